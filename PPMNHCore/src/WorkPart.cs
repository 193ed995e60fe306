using System;
using System.Collections.Generic;

namespace PPM.NH.Core
{
	/// <summary>
	/// Объем работ
	/// </summary>
	public class WorkPart : Entity
	{
		/// <summary>
		/// Создает обект WorkPart
		/// </summary>
		public WorkPart()
		{
			// The list starts empty rather than null, so callers can add assignments to a new work
			// part straight away.
			Employments = new List<Employment>();
		}

		/// <summary>
		/// Имя
		/// </summary>
		public virtual string Name
		{
			get; set;
		}
		/// <summary>
		/// Объем в человеко-днях
		/// </summary>
		public virtual string AmountRational
		{
			// The volume is kept as a string, so callers parse it themselves before doing any
			// arithmetic.
			get; set;
		}
		/// <summary>
		/// Объём работ по аппроксимации
		/// </summary>
		public virtual string AltAmountRational
		{
			// This is stored as a string in the same way as AmountRational.
			get; set;
		}
		/// <summary>
		/// Дата начала работ
		/// </summary>
		public virtual DateTime? WorkBeginAt
		{
			// Both dates are nullable; nothing here checks that the begin date comes before the
			// finish date.
			get; set;
		}
		/// <summary>
		/// Дата окончания работ
		/// </summary>
		public virtual DateTime? WorkFinishAt
		{
			get; set;
		}
		/// <summary>
		/// Требуемый скилл
		/// </summary>
		public virtual Skill MajorSkill
		{
			get; set;
		}
		/// <summary>
		/// Модель
		/// </summary>
		public virtual Model Model
		{
			get; set;
		}
		/// <summary>
		/// Milestones
		/// </summary>
		public virtual Milestone Milestone
		{
			// This is the milestone that owns the work part; Project.WorkParts collects work parts
			// through it.
			get; set;
		}
		/// <summary>
		/// Коллекция назначения
		/// </summary>
		public virtual IList<Employment> Employments
		{
			get; set;
		}
	}
}
