/*
 * Calendar settings: working weekdays as flags, the first day of the week, and exception rules.
 */
using System.Collections.Generic;

namespace PPMObjects
{

    public interface ICalendar
    {
        string Name { get; set; }
        WeekDays Workdays { get; set; }
        System.DayOfWeek WeekStarts { get; set; }
        /// <summary>
        /// IsWorkingDay uses these rules to override the Workdays flags for single dates.
        /// </summary>
        ICollection<DayExceptionDefinition> Exceptions { get; }
    }
}
