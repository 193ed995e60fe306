/*
 * Weekday bit flags; the flags can be combined into a set of working days.
 */
using System;

namespace PPMObjects
{
    [Flags]
    public enum WeekDays
    {
        Unknown = 0,
        /// <summary>
        /// Each value equals 1 &lt;&lt; (int)DayOfWeek, which IsWorkingDay relies on when it masks
        /// Workdays.
        /// </summary>
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64,
        /// <summary>
        /// The short names are aliases with the same bit values.
        /// </summary>
        Sun = Sunday,
        Mon = Monday,
        Tue = Tuesday,
        Wed = Wednesday,
        Thu = Thursday,
        Fri = Friday,
        Sat = Saturday,
        /// <summary>
        /// Default covers Monday to Friday, 62 in total.
        /// </summary>
        Default = Monday | Tuesday | Wednesday | Thursday | Friday,
    }
}
