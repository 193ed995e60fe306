/*
 * Defines a Calendar subtype that adds no members of its own.
 */
namespace PPM.NH.Core
{
	/// <summary>
	/// Gets its empty DayExceptions list and zeroed week fields from Calendar's constructor.
	/// </summary>
	public class CommonCalendar : Calendar
	{ }
}
