using System.Linq;
using System;
using ExternalProjectImporter;
using ModelWorker = ZentaNia.Model.Worker;

namespace ZentaNia.Import
{
	internal class PerformerLink : ObjectLink<performerType, ModelWorker>
	{
		public PerformerLink(performerType x, ModelWorker y) : base(x, y)
		{ }

		//Создать работника по данным из файла
		public PerformerLink(performerType performer) : base(performer) { }

		protected override ModelWorker createInstance(performerType _imported, ImportContext ctx)
		{
			var newWorker = ctx.Model.NewWorker(); 
			newWorker.Name = _imported.DisplayName;

			//Автозаполнение полей производителя работ
			var contactTags = from ContactTags x in System.Enum.GetValues(typeof(ContactTags))
							  select x;
			// Only attributes named after a ContactTags member, in any case, and not empty become
			// contacts, under the member's name (MPP and Project Server send empty ones, which the
			// contacts view never stores); two such attributes of one member make Contacts.Add throw.
			var attribs = _imported.attribute.Where(x => !string.IsNullOrEmpty(x.value)).Join(contactTags, x => x.name, y => y.ToString(), (x, y) => new performerTypeAttribute { name = y.ToString(), value = x.value }, StringComparer.OrdinalIgnoreCase);
			foreach (performerTypeAttribute x in attribs)
				newWorker.Contacts.Add(x.name, x.value);

			if (_imported.skill != null)
			{
				// Skills unknown to the classifier list are added to it as well, so the new worker
				// never holds a skill missing from the list.
				foreach (string skill in _imported.skill.Except(newWorker.Skills))
				{
					newWorker.Skills.Add(skill);
					if (!newWorker.Model.Classifiers.Skills.Contains(skill))
						newWorker.Model.Classifiers.Skills.Add(skill);
				}
				newWorker.Model.Classifiers.Skills.Save();
			}
				
			return newWorker;
		}

		protected override void UpdateInstance(performerType _imported, ModelWorker _created)
		{
			if (_imported == null)
				return;
			
			var contactTags = from ContactTags x in System.Enum.GetValues(typeof(ContactTags))
							  select x;

			var attribs = _imported.attribute.Where(x => !string.IsNullOrEmpty(x.value)).Join(contactTags, x => x.name, y => y.ToString(), (x, y) => new performerTypeAttribute { name = y.ToString(), value = x.value }, StringComparer.OrdinalIgnoreCase);
			
			foreach (performerTypeAttribute x in attribs)
			{
			    // Contacts already set on an existing worker are kept; imported values only fill
			    // in the missing ones.
			    if (_created.Contacts.ContainsKey(x.name)) continue;
			    _created.Contacts.Add(x.name, x.value);
			}
		}
	}
}
