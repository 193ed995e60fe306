using System;

namespace PPM.NH.Core
{
	/// <summary>
	/// Сводная информация по проекту/вехе/разрезу по моделям
	/// </summary>
    public abstract class WorksSummary : Entity
    {
        /// <summary>
        /// Стоимость по плановым работам
        /// </summary>
		public virtual double Cost
		{
		    // Cost is the cost of planned work.
		    get; set;
		}

	    /// <summary>
	    /// Дата окончания фактически выполненных работ
	    /// </summary>
		public virtual DateTime Finish
		{
		    // Finish is non-nullable, so an empty summary still holds some date, such as
		    // DateTime.MinValue.
		    get; set;
		}
	    /// <summary>
	    /// Объем работ по плану (или фаркту - если <see cref="IsPlan"/> = false)
	    /// </summary>
		public virtual double WorkAmount
		{
		    // The meaning of this amount depends on IsPlan: planned work when true, actual work
		    // when false.
		    get; set;
		}
	    /// <summary>
	    /// работы плановые или фактически выполненные
	    /// </summary>
		public virtual bool IsPlan
		{
		    get; set;
		}
	    /// <summary>
	    /// Модель, для которой был расчет анализа
	    /// </summary>
		public virtual Model Model
		{
		    // A summary is cached for each model, so the same owner can have several summaries.
		    get; set;
		}
    }

	/// <summary>
	/// Анализ Вехи
	/// </summary>
	public class MilestoneSummary : WorksSummary
	{
		/// <summary>
		/// Веха для которой был расчет анализа
		/// </summary>
		public virtual Milestone Milestone
		{
			get; set;
		}
	}

	/// <summary>
	/// Сводный анализ проекта
	/// </summary>
	public class ProjectSummary : WorksSummary
	{
		/// <summary>
		/// Самая раняя дата начала работ в анализируемом проекте/вехе
		/// </summary>
		public virtual DateTime? Start
		{
			// Start is nullable because a project may have no dated work.
			get; set;
		}
		/// <summary>
		/// Проект, для которого был проведен анализ
		/// </summary>
		public virtual Project Project
		{
			get; set;
		}
	}
}
