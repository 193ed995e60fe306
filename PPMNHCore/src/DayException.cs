namespace PPM.NH.Core
{
	/// <summary>
	/// Исключение календаря
	/// </summary>
	public class DayException : Entity
	{
		/// <summary>
		/// Признак рабочего дня
		/// </summary>
		public virtual byte[] Data
		{
			// This is a raw byte array whose layout is decided by its readers.
			get; set;
		}
	}
}
