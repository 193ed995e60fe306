namespace PPM.NH.Core
{
	/// <summary>
	/// Календарное исключение
	/// </summary>
	public class CalendarDayException : DayException
	{
		/// <summary>
		/// Календарь
		/// </summary>
		public virtual Calendar Calendar
		{
			// This is a back-reference to the owning calendar's DayExceptions.
			get;
			set;
		}

	}
}
