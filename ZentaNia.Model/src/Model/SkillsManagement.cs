using System.Linq;
using ZentaNia.Core;

namespace ZentaNia.Model
{
	/// <summary>
	/// Управление списком навыков
	/// </summary>
	public static class SkillsManagement
	{
		/// <summary>
		/// Добавление нового навыка 
		/// </summary>
		/// <param name="model"></param>
		/// <param name="skillName">Название добавляемого навыка</param>
		public static void NewSkill(this ProjectsDataModel model, string skillName)
		{
			Contract.IsNotEmpty(skillName);
			// A skill name must be unique; adding a name that is already in the list breaks the
			// contract.
			Contract.IsFalse(model.Classifiers.Skills.Contains(skillName));
			using (model.NewTransaction())
			{
				model.Classifiers.Skills.Add(skillName);
				model.Classifiers.Skills.Save();
			}
		}


		/// <summary>
		/// Удаление навыка из списка управления
		/// </summary>
		/// <param name="model"></param>
		/// <param name="skillName">Название удаляемого навыка</param>
		public static void DeleteSkill(this ProjectsDataModel model, string skillName)
		{
			Contract.IsNotEmpty(skillName);
			// Only the classifier list is changed here; workers and work parts that still name
			// this skill keep it.
			Contract.IsTrue(model.Classifiers.Skills.Contains(skillName));
			using (model.NewTransaction())
			{
				model.Classifiers.Skills.Remove(skillName);
				model.Classifiers.Skills.Save();
			}
		}

		/// <summary>
		/// Изменение навыка в списке управления. Этот метод также меняет навыки
		/// из объектов Worker и Work Part в списке
		/// </summary>
		/// <param name="model"></param>
		/// <param name="oldSkillName"></param>
		/// <param name="newSkillName"></param>
		public static void RenameSkill(this ProjectsDataModel model, string oldSkillName, string newSkillName)
		{
			Contract.IsNotEmpty(oldSkillName);
			Contract.IsNotEmpty(newSkillName);
			Contract.IsTrue(model.Classifiers.Skills.Contains(oldSkillName));
			Contract.IsFalse(model.Classifiers.Skills.Contains(newSkillName));

			using (model.NewTransaction())
			{
				// Inserting at the old index before removing keeps the renamed skill at the same
				// position in the ordered list.
				model.Classifiers.Skills.Insert(model.Classifiers.Skills.IndexOf(oldSkillName), newSkillName);
				model.Classifiers.Skills.Remove(oldSkillName);
				model.Classifiers.Skills.Save();

		
                // Each worker's own skill list is rewritten in place, so the skill keeps its
                // position there too; SilentSaveChanges is called once per changed worker.
                foreach (Worker w in model.Workers.Where(w => w.Skills.Contains(oldSkillName)))
				{
					w.Skills[w.Skills.IndexOf(oldSkillName)] = newSkillName;
					w.SilentSaveChanges();
				}
				
                // Work parts carry a single skill name, so every part that used the old name is
                // switched to the new one inside the same transaction.
                foreach(WorkPart wp in model.EmploymentsData.AllWorks.Where(w => w.Skill == oldSkillName))
                {
                    wp.Skill = newSkillName;
                }
			}
		}
	}
}
