using System.Collections.Generic;

namespace PPM.NH.Core
{
	/// <summary>
	/// Календарь
	/// </summary>
	public class Calendar : Entity
	{
		/// <summary>
		/// Создает объект Calendar
		/// </summary>
		public Calendar()
		{
			// Defaults of zero mean a new calendar has no working days until they are set.
			DayExceptions = new List<CalendarDayException>();
			WeekStartsAt = 0;
			WeekWorkDays = 0;
		}
		/// <summary>
		/// Название
		/// </summary>
		public virtual string Name
		{
			get; set;
		}
		/// <summary>
		/// Номер первого рабочего дня недели
		/// </summary>
		public virtual int WeekStartsAt
		{
			// The day numbering convention is not fixed by this code.
			get; set;
		}
		/// <summary>
		/// Количество рабочих дней в неделе
		/// </summary>
		public virtual int WeekWorkDays
		{
			get; set;
		}

		/// <summary>
		/// Исключения календаря
		/// </summary>
		public virtual IList<CalendarDayException> DayExceptions
		{
			get; set;
		}
	}
}
