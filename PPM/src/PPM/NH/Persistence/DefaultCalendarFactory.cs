/*
 * Creates two preset calendar objects that are not yet persisted: a plain Calendar and a
 * CommonCalendar. Each gets a fixed name and takes WeekStartsAt from the current culture's first
 * day of week, so that value depends on the thread's culture at call time. The two differ only in
 * type, name and WeekWorkDays mask.
 */
using System.Globalization;
using PPM.NH.Core;

namespace PPM.NH.Persistence
{
    public static class DefaultCalendarFactory
    {
        #region Pre-configured Calendars
        public static PPM.NH.Core.Calendar AllDaysWork()
        {
            return new PPM.NH.Core.Calendar
                       {
                           Name = "Календарь по-умолчанию",
                           WeekStartsAt = (int)DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek,
                           WeekWorkDays = 0x7f
                       };
        }

        public static CommonCalendar CommonCalendar()
        {
            return new CommonCalendar
            {
                Name = "Глобальный календарь",
                WeekStartsAt = (int)DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek,
                WeekWorkDays = 0x3E
            };
        }
        #endregion
    }
}
