/*
 * Decides whether a date is a working day: the calendar's weekday flags give the default, and
 * matching exception rules can flip it.
 */
using System;
using System.Linq;

namespace PPMObjects
{
    public static class CalendarExtensions
    {
        public static bool IsWorkingDay(this ICalendar c, DateTime dt) 
        {
            // With no calendar, every day counts as working.
            if (c == null) return true;
            // DayOfWeek numbers map onto WeekDays bits: Saturday (6) gives 64, which is not in
            // Default (62), so Saturday is off.
            int n = (1 << (int)dt.DayOfWeek);
            bool result = 0 != ((int)c.Workdays & n);
            if (c.Exceptions.Count == 0) return result;
            // Holiday rules can only turn a working day off, and workday rules can only turn an
            // off day on.
            result = result ? !c.Exceptions.Any(x => x.Type == ExceptionTypes.Holidays && x.IsExceptionDay(dt)) :
                                c.Exceptions.Any(x => x.Type == ExceptionTypes.Workdays && x.IsExceptionDay(dt));
            return result;
        }
        public static bool IsExceptionDay(this DayExceptionDefinition ded, DateTime day)
        {
            // The Start and Finish window is checked by date first, so the pattern is only walked
            // for days inside it.
            if (ded.Start != null && ded.Start.Value > day.Date) return false;
            if (ded.Finish != null && ded.Finish.Value < day.Date) return false;
            return ded.Pattern.Includes(ded.Start, day);
        }
    }
    public enum ExceptionTypes { Holidays, Workdays, Holiday = Holidays, NonWorkdays = Holidays, Workday = Workdays }
}
