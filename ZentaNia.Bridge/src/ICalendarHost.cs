/*
 * Exposes a calendar store, a default working calendar and a settable overload flag.
 */
using PPMObjects;
using ZentaNia.Model;

namespace ZentaNia.Bridge {
	public interface ICalendarHost {
		bool IsCalendarOverloaded {get;set;}
		ICalendar CalendarStore {get;}
		WorkingCalendar DefaultCalendar {get;}
	}
}
