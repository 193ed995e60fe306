using System.Collections.Generic;
using System.Linq;
using ExternalProjectImporter;
using ZentaNia.Elements;
using ModelWorker = ZentaNia.Model.Worker;

namespace ZentaNia.Import
{
	using Core;

	/// <summary>
	/// Представляет собой механизм, который предназначен для определения производителей работ среди работников
	/// </summary>
	internal static class WorkersImporter
	{
		/// <summary>
		/// Запускет процесс связывания работников с производителями работ
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="wi"></param>
		/// <remarks>Во-первых создается список ID производителей ресурсов, на которые есть ссылка в элементах иерархии
		/// В список нет необходимости включать списки ответственных лиц для каждой задачи, так как записи по этим ID в данных производителей работ заданы всегда на момент импорта проекта из файла. Этот список выглядит так:
		/// <list type="Bulleted">
		/// <item>
		/// <term>project-plan</term>
		/// <description>"performers" - задано всегда; "leader-id" - задано всегда; "workitems\performer-id" - часто не задано; "workitems\performer" - часто не задано; "workitems\allocations\allocation\performer" - ригодится лишь в двух форматах, по трое в обоих (в Basecamp выполняется форматом project-tracking.xml)
		/// </description>
		/// </item>
		/// <item>
		/// <term>project-tracking</term>
		/// <description>"performers" - задано всегда; "leader-id" - задано всегда; "workitems\performer-id" - часто не задано; "workitems\performer" - часто не задано; "workitems\allocations\allocation\performer" - ригодится лишь в двух форматах, по трое в обоих (в Basecamp выполняется форматом project-tracking.xml)</description>
		/// </item>
		/// <item>
		/// <term>vCalendar</term>
		/// <description>"K Performers:"</description>
		/// </item>
		/// </list>
		/// Во-вторых, на основе каждого ID производителя работ  строится PerformerLink. PerformerLink является классом, который по основному назначению выполняет роль ассоциации между данными из файла импорта ExternalProjectImporter.performerType и созданным работником
		/// </remarks>
		public static void ImportWorkers(ImportContext ctx, LongWorkItem wi)
		{
			// An import with no performers, or with no work items, links nobody and leaves the
			// context unchanged.
			if ((ctx.Data.performers == null) || !ctx.Data.performers.Any())
				return;

			IEnumerable<WorkItemType> items;
			if (ctx.Data is ProjectPlan)
				items = (ctx.Data as ProjectPlan).workitems;
			else if (ctx.Data is ProjectTrack)
				items = (ctx.Data as ProjectTrack).workitems;
			else
				throw new System.InvalidOperationException();
			
			if (items == null || !items.Any())
				return;

			// Only performers named by some work item are collected; Distinct keeps a performer
			// used by several items from getting more than one link.
			var ids = (from x in items
					   where x.performer != null && x.performer.Any()
					   from p in x.performer
					   select p.ID).Distinct();

			// The join keeps the order of the performers list, and any ID that has no performer
			// entry is dropped.
			var workers = from p in ctx.Data.performers
						  join x in ids.ToArray() on p.ID equals x
						  select p;

			foreach (performerType perf in workers)
			{
				ctx.SetPerformerLink(perf.ID, ctx.CreatePerformerLink(perf));
			}

			// The leader is linked even when no work item names him, but only if exactly one
			// performer has that ID; none or duplicates are skipped.
			if (!string.IsNullOrEmpty(ctx.Data.leaderID) &&
				!workers.Any(p => p.ID == ctx.Data.leaderID))
			{
				var leader = ctx.Data.performers.Where(p => p.ID == ctx.Data.leaderID);
				if (leader.Count() == 1)
				{
					ctx.SetPerformerLink(leader.Single().ID, ctx.CreatePerformerLink(leader.Single()));
				}
			}
		}


		private static PerformerLink CreatePerformerLink(this ImportContext ctx, performerType perf)
		{
			string workerID = string.Empty;
			// An entry in the project's import settings wins over matching by name or contacts; if
			// the mapped ID no longer exists, matching falls back to contacts.
			if (ctx.Project.ImportSettings.PerformersToWorkers.Keys.Contains(perf.ID))
				workerID = ctx.Project.ImportSettings.PerformersToWorkers[perf.ID];
			// Поиск работника по id, заданному в профиле импорта проекта
			ModelWorker wrk = ctx.Model.Workers.FirstOrDefault(x => x.ID == workerID);
			if (wrk == null)
				// Если работник не найден, по id, заданному в профиле импорта проекта, 
				// то поиск работника по ряду контактов, в том числе ФИО, aka DisplayName производителя из импортируемых данных
				wrk = ctx.Model.Workers.FirstOrDefault(x => x.Match(perf));
			if (wrk != null)
				return new PerformerLink(perf, wrk);
			// No match gives a link that creates a new worker when it is first resolved.
			return new PerformerLink(perf);
		}

		/// <summary>
		/// Определяет, существует ли совпадение между работником и производителем работ
		/// </summary>
		/// <param name="wrk">Работник</param>
		/// <param name="perf">Производитель работ</param>
		/// <returns></returns>
		/// <remarks>Совпадение по контактам контролируется с помощью ряда признаков в классе класса performerTypeAttribute.  </remarks>
		public static bool Match(this ModelWorker wrk, performerType perf)
		{
			if (wrk == null || perf == null)
				throw new System.ArgumentNullException();
			// Names are compared without regard to case, so "Ivanov" matches "IVANOV".
			if (wrk.Name.ToLower() == perf.DisplayName.ToLower())
				return true;
			var AllContactTags = (from ContactTags x in System.Enum.GetValues(typeof(ContactTags))
								 select x.ToString()).ToList();
			// Only attributes whose name equals a ContactTags member, in any case, and whose value
			// is not empty take part, under the member's name; one matching contact is enough.
			IEnumerable<performerTypeAttribute> y =
				from x in perf.attribute
				where !string.IsNullOrEmpty(x.value)
				select x;
			return y.Join(AllContactTags, x => x.name, t => t, (x, t) => wrk.ContactIs(t, x.value), System.StringComparer.OrdinalIgnoreCase).Any(x => x);
		}

		/// <summary>
		/// Определяет, существует ли совпадения между значением контакта работника и значением, импортированным из файла
		/// </summary>
		/// <param name="wrk">Работник</param>
		/// <param name="contactType">Тип контакта</param>
		/// <param name="contactValue">Значение контакта</param>
		/// <returns></returns>
		private static bool ContactIs(this ModelWorker wrk, string contactType, string contactValue)
		{
			string _ContactValue;
			// A worker without this contact type never matches on it.
			if (!wrk.Contacts.TryGetValue(contactType, out _ContactValue))
				return false;
			return _ContactValue.IsEquals(contactValue);
		}
	}
}
