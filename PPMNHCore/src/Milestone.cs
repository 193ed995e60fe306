using System.Collections.Generic;

namespace PPM.NH.Core
{
	/// <summary>
	/// Веха
	/// </summary>
	public class Milestone : SystemObject, IHasUserProperties<MilestoneUserProperty>, IHasSummary<MilestoneSummary>, IHasWorks
	{
		/// <summary>
		/// Создает объект класса Milestone
		/// </summary>
		public Milestone()
		{
			// All collections are created here, so none of them is null on a new milestone.
			WorkParts = new List<WorkPart>();
			UserProperties = new List<MilestoneUserProperty>();
			this.Summaries = new List<MilestoneSummary>();
		}
		/// <summary>
		/// Имя вехи
		/// </summary>
		public virtual string Name
		{
			get;
			set;
		}
		/// <summary>
		/// Проект
		/// </summary>
		public virtual Project Project
		{
			get;
			set;
		}
		/// <summary>
		/// Набор объемов работ
		/// </summary>
		public virtual IList<WorkPart> WorkParts
		{
			get; protected set;
		}
		/// <summary>
		/// Целевая веха
		/// </summary>
		public virtual Milestone TargetMilestone
		{
			// A milestone is its own target milestone; Project throws instead.
			get { return this; }
		}
		/// <summary>
		/// Экземпляры пользовательских свойств
		/// </summary>
		public virtual IList<MilestoneUserProperty> UserProperties { get; protected set; }

		/// <summary>
		///  Кеш с суммарными расчетами для вехи по моделям 
		/// </summary>
		public virtual IList<MilestoneSummary> Summaries
		{
			// This holds cached summaries, one per model. Nothing here enforces that there is only
			// one per model or keeps them current when work changes.
			get; protected set;
		}
	}
}
