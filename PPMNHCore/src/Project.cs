using System;
using System.Collections.Generic;
using System.Linq;

namespace PPM.NH.Core
{
	/// <summary>
	/// Проект
	/// </summary>
	public class Project : SystemObject, IHasUserProperties<ProjectUserProperty>, IHasSummary<ProjectSummary>, IHasWorks
	{
		/// <summary>
		/// Создает новый объект Project
		/// </summary>
		public Project()
		{
			ProjectDueDates = new List<ProjectDueDate>();
			ProjectLeaders = new List<ProjectLeader>();
			ProjectStates = new List<ProjectState>();
			Milestones = new List<Milestone>();
			UserProperties = new List<ProjectUserProperty>();
			Summaries = new List<ProjectSummary>();
			// Type defaults to zero.
			Type = 0;
		}
		/// <summary>
		/// Имя проекта
		/// </summary>
		public virtual string Name
		{
			get; set;
		}
		/// <summary>
		/// Дополнительные затраты
		/// </summary>
		public virtual double? AdditionalCost
		{
			get; set;
		}
		/// <summary>
		/// Дата окончания
		/// </summary>
		public virtual DateTime? CurrentDueTime
		{
			// CurrentDueTime, CurrentState and CurrentLeader are stored separately from their
			// history lists. Nothing here keeps them in step, so whoever appends a history entry
			// must also update the current value.
			get; set;
		}
		/// <summary>
		/// Текущее состояние
		/// </summary>
		public virtual int? CurrentState
		{
			get; set;
		}
		/// <summary>
		/// Текущий лидер
		/// </summary>
		public virtual Worker CurrentLeader
		{
			get; set;
		}
		/// <summary>
		/// Календарь проекта
		/// </summary>
		public virtual Calendar Calendar
		{
			get; set;
		}

		/// <summary>
		/// Тип проекта
		/// </summary>
		public virtual int Type
		{
			get; set;
		}
		/// <summary>
		/// Коллекция дат окончания проекта
		/// </summary>
		public virtual IList<ProjectDueDate> ProjectDueDates
		{
			get; protected set;
		}
		/// <summary>
		/// Коллекция состояний проекта
		/// </summary>
		public virtual IList<ProjectState> ProjectStates
		{
			get; protected set;
		}
		/// <summary>
		/// Коллекция ведущих проекта
		/// </summary>
		public virtual IList<ProjectLeader> ProjectLeaders
		{
			get; protected set;
		}
		/// <summary>
		/// Коллекция вех
		/// </summary>
		public virtual IList<Milestone> Milestones
		{
			get;
			protected set;
		}
		/// <summary>
		/// Экземпляры пользовательских свойств
		/// </summary>
		public virtual IList<ProjectUserProperty> UserProperties { get; protected set; }

		/// <summary>
		///  Закешированные значения суммарного анализа проекта
		/// </summary>
		public virtual IList<ProjectSummary> Summaries
		{
			get; protected set;
		}

		/// <summary>
		/// Набор объемов работ
		/// </summary>
		public virtual IList<WorkPart> WorkParts
		{
			get
			{
				// Each read builds a new list from the milestones' work parts. Adding to the
				// returned list does not change the project, and with lazy loading every
				// milestone's collection is loaded.
				return this.Milestones.SelectMany(x => x.WorkParts).ToList();
			}
		}
		/// <summary>
		/// Целевая веха
		/// </summary>
		public virtual Milestone TargetMilestone
		{
			get
			{
				// A project has no single target milestone, so IHasWorks callers must not read
				// this through a Project.
				throw new System.NotSupportedException();
			}
		}
	}
}
