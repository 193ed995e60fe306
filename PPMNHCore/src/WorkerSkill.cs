namespace PPM.NH.Core
{
	/// <summary>
	/// Навыки сотрудника
	/// </summary>
	public class WorkerSkill : Entity
	{
		/// <summary>
		/// Навык
		/// </summary>
		public virtual Skill Skill
		{
			// This is a link entity between a skill and a worker; both sides keep lists of these
			// links.
			get; set;
		}

		/// <summary>
		/// Сотрудник
		/// </summary>
		public virtual Worker Worker
		{
			get; set;
		}
	}
}
