using System;
using System.Collections.Generic;
using System.Linq;
using PPMObjects;
using ZentaNia.Calculation;
using ZentaNia.Core;

namespace ZentaNia.Model
{
    /// <summary>
    /// Day ranges counted in the working days of a calendar. A null calendar makes every day a
    /// working day (CalendarExtensions.IsWorkingDay).
    /// </summary>
    public static class RangeTools
    {
        public static IEnumerable<DateTime> WorkDays(this DaysRange range, WorkingCalendar calendar)
        {
            return range.GetDaysEnum().Where(d => calendar.IsWorkingDay(d));
        }

        public static int WorkDaysCount(this DaysRange range, WorkingCalendar calendar)
        {
            return range.WorkDays(calendar).Count();
        }

        /// <summary>
        /// The day reached by moving days working days from the given one (backwards when
        /// negative); 0 gives the day itself. Null when the calendar has no working day within a
        /// year of the way, or the way leaves the calendar.
        /// </summary>
        public static DateTime? SkipWorkDaysFrom(this WorkingCalendar calendar, DateTime from, int days)
        {
            int step = Math.Sign(days), idle = 0;
            DateTime day = from.Date;
            for (int left = Math.Abs(days); left > 0; )
            {
                if (idle > 366 || (step > 0 ? day >= DateTime.MaxValue.Date : day <= DateTime.MinValue.Date))
                    return null;
                day = day.AddDays(step);
                if (calendar.IsWorkingDay(day)) { left--; idle = 0; }
                else idle++;
            }
            return day;
        }

        /// <summary>
        /// The amount spread evenly over the working days of the range, one value a day; a range
        /// with no working day spreads it over all its days.
        /// </summary>
        public static WorkAmount[] Distribute(this DaysRange range, WorkAmount amount, WorkingCalendar calendar)
        {
            var working = range.GetDays().Select(d => calendar.IsWorkingDay(d)).ToArray();
            if (!working.Contains(true))
                working = working.Select(x => true).ToArray();
            if (working.Length == 0)
                return new WorkAmount[0];
            var perDay = amount / working.Count(x => x);
            return working.Select(x => x ? perDay : WorkAmount.Zero).ToArray();
        }

        /// <summary>
        /// The working day by which the ratio (0 to 1) of the range's working days has passed,
        /// counting the calendar days when the range has no working day.
        /// </summary>
        public static DateTime SplitRange(this DaysRange range, WorkingCalendar calendar, Rational ratio)
        {
            var days = range.WorkDays(calendar).ToArray();
            if (days.Length == 0)
                days = range.GetDays();
            if (days.Length == 0)
                return range.First;
            return days[Math.Min(days.Length, Math.Max(1, Numbers.Roundup(ratio * days.Length))) - 1];
        }

        /// <summary>
        /// DiagramDataItem.GetForecastDate with the working days of a calendar, as the problem
        /// finder counts them.
        /// </summary>
        public static DateTime? GetForecastDate(this DiagramDataItem item, double minComplete, DateTime reportDate, WorkingCalendar calendar, AmountType calcMode)
        {
            return item.GetForecastDate(minComplete, reportDate, calcMode, r => r.WorkDaysCount(calendar), (dt, days) => calendar.SkipWorkDaysFrom(dt, days));
        }
    }
}
