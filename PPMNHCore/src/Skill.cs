using System.Collections.Generic;

namespace PPM.NH.Core
{
	/// <summary>
	/// Профессиональный навык
	/// </summary>
	public class Skill
	{
		/// <summary>
		/// Создает объект Skill
		/// </summary>
		public Skill()
		{
			// Skill does not derive from Entity, so it has no ID property of its own.
			WorkerSkills = new List<WorkerSkill>();
		}
		/// <summary>
		/// Имя скилла
		/// </summary>
		public virtual string SkillName
		{
			get; set;
		}
		/// <summary>
		/// Сотрудники скилла
		/// </summary>
		public virtual IList<WorkerSkill> WorkerSkills
		{
			get; set;
		}
	}
}
