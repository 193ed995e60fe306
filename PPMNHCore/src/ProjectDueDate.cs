using System;

namespace PPM.NH.Core
{
	/// <summary>
	/// Дата окончания проекта
	/// </summary>
	public class ProjectDueDate : History
	{
		/// <summary>
		/// Дата окончания
		/// </summary>
		public virtual DateTime? DueTime
		{
			// The date may be null even though a record exists.
			get; set;
		}

		/// <summary>
		///  Проект
		/// </summary>
		public virtual Project Project
		{
			// This record is one entry in Project.ProjectDueDates.
			get; set;
		}
	}
}
