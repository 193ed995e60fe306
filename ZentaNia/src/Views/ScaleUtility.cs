/*
 * Builds the timeline element trees that the scale providers show: an endless sequence of month or
 * year parent elements, each holding child elements for days, weeks, months or quarters. A public
 * or internal entry point pairs one parent enumerator with one child builder, and the parent
 * enumerator passes each parent's range to that builder. Parents advance one month or one year per
 * step, forward or backward, and never end. Callers must therefore bound the enumeration
 * themselves.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using ZentaNia.Calculation;

namespace ZentaNia.Views
{
    static class ScaleUtility
    {
        private static string GetMonthName(DateTime firstDate) => firstDate.ToString("MMMM yyyy");

        private static string GetWeekDayName(DateTime dt) => dt.ToString("ddd");

        /// <summary>
        /// One child per day of the range, with a single-day range, the day number on the right and
        /// the short weekday name on the left.
        /// </summary>
        private static IEnumerable<TimelineElement> GetDaysElements(DaysRange r) => r.GetDays().Select(x =>
            new TimelineElement()
            {
                RightTitle = x.Day.ToString(),
                LeftTitle = GetWeekDayName(x),
                ShowLeft = true,
                ShowRight = true,
                Range = new DaysRange(x, x)
            });

        /// <summary>
        /// Groups the range's days into week chunks that end on the last day of the current
        /// culture's week, so chunks at the range edges may be partial weeks.
        /// </summary>
        private static IEnumerable<TimelineElement> GetWeekElements(DaysRange r)
        {
            var enumerator = r.GetDaysEnum().GetEnumerator();

            var cldr = CultureInfo.CurrentCulture;

            var first = cldr.DateTimeFormat.FirstDayOfWeek;
            // The last weekday is the one before the first; e.g. a Monday (1) start gives (1 + 6)
            // % 7 = 0, Sunday.
            var last = (DayOfWeek)(((int)first + 6) % 7);

            while (enumerator.MoveNext())
            {
                var first_element = enumerator.Current;

                var last_element = first_element;

                // Extends the chunk until it reaches the week's last day or the days run out; the
                // outer MoveNext then starts the next chunk.
                while (last_element.DayOfWeek != last && enumerator.MoveNext())
                {
                    last_element = enumerator.Current;
                }

                yield return new TimelineElement()
                {
                    Range = new DaysRange(first_element, last_element),
                    LeftTitle = first_element.Day.ToString(),
                    RightTitle = last_element.Day.ToString(),
                    ShowLeft = first_element.DayOfWeek == first,
                    ShowRight = last_element.DayOfWeek == last
                };
            }
        }

        private static IEnumerable<TimelineElement> GetMonthsElements(DaysRange r)
        {
            var enumerator = r.GetDaysEnum().GetEnumerator();

            while (enumerator.MoveNext())
            {
                var first_element = enumerator.Current;
                var last_element = first_element;

                // Extends the chunk until the current day is the last day of its month, so each
                // chunk covers one calendar month or its part inside the range.
                while (last_element.Day != DateTime.DaysInMonth(last_element.Year,last_element.Month)
                    && enumerator.MoveNext())
                {
                    last_element = enumerator.Current;
                }

                yield return new TimelineElement()
                {
                    Range = new DaysRange(first_element, last_element),
                    LeftTitle = first_element.ToString("MMM"),
                    ShowLeft = first_element.Day == 1,
                    ShowRight = false
                };
            }
        }

        private static IEnumerable<TimelineElement> GetQuartsElements(DaysRange r)
        {
            var range = new DaysRange(r.First,r.Last);

            // Each pass emits one quarter, clipped to the range end, then restarts the range on
            // the day after it.
            while (range.Length > 1)
            {
                var first_element = range.First;

                // Quarter of the month; e.g. May gives (5 + 2) / 3 = 2, so the last month is 6 and
                // Last is June 30.
                var quart = (first_element.Month + 2)/ 3;

                var last_month = quart * 3;

                DateTime Last = new DateTime(first_element.Year, last_month, DateTime.DaysInMonth(first_element.Year, last_month));

                DateTime lastDay = Last;

                if (lastDay > range.Last)
                {
                    lastDay = range.Last;
                }

                yield return new TimelineElement()
                {
                    Range = new DaysRange(first_element, lastDay),
                    LeftTitle = " " + ((Quarts)quart).ToString(),
                    ShowLeft = first_element.Day==1 && (first_element.Month % 3 == 1),
                    ShowRight = false
                };

                range = new DaysRange(lastDay.AddDays(1), range.Last);
            }
        }

        private static DaysRange MonthRange(DateTime firstDate)
        {
            var monthRange = new DaysRange(new DateTime(firstDate.Year, firstDate.Month, 1), new DateTime(firstDate.Year, firstDate.Month, DateTime.DaysInMonth(firstDate.Year, firstDate.Month)));
            return monthRange;
        }

        private static DaysRange YearRange(DateTime dt)
        {
            var monthRange = new DaysRange(new DateTime(dt.Year, 1, 1), new DateTime(dt.Year, 12, 31));
            return monthRange;
        }

        private static IEnumerable<TimelineElement> GetMonthsEnumeration(DateTime dtFirstMonth, Boolean Forward, Func<DaysRange, IEnumerable<TimelineElement>> ChildrenBuilder)
        {
            var firstDate = dtFirstMonth;

            // Endless loop: the enumeration stops only when the consumer stops asking.
            while (true)
            {
                // Only the year and month of firstDate are used, so a day shift from AddMonths
                // (e.g. Jan 31 to Feb 28) does not change later months.
                var monthRange = MonthRange(firstDate);

                var obj = new TimelineElement()
                {
                    LeftTitle = GetMonthName(firstDate),
                    Range = monthRange,
                    ShowLeft = true,
                    Children = ChildrenBuilder(monthRange).ToArray()
                };

                firstDate = firstDate.AddMonths(Forward ? 1 : -1);

                yield return obj;
            }
        }

        private static IEnumerable<TimelineElement> GetYearsEnumeration(DateTime dtFirstMonth, Boolean Forward, Func<DaysRange, IEnumerable<TimelineElement>> ChildrenBuilder)
        {
            var firstDate = dtFirstMonth;

            while (true)
            {
                var yearRange = YearRange(firstDate);

                var elm = new TimelineElement()
                {
                    LeftTitle = firstDate.Year.ToString(),
                    Range = yearRange,
                    ShowLeft = true,
                    ShowRight = false,
                    Children = ChildrenBuilder(yearRange).ToArray()
                };

                firstDate = firstDate.AddYears(Forward ? 1 : -1);

                yield return elm;
            }
        }

        public static IEnumerable<TimelineElement> MonthsByDaysEnumeration(DateTime dtFirstMonth, Boolean Forward) => GetMonthsEnumeration(dtFirstMonth, Forward, GetDaysElements);

        public static IEnumerable<TimelineElement> MonthsByWeeksEnumeration(DateTime dtFirstMonth, Boolean Forward) => GetMonthsEnumeration(dtFirstMonth, Forward, GetWeekElements);

        internal static IEnumerable<TimelineElement> YearsByMonthsEnumeration(DateTime innerDate, Boolean Forward)=> GetYearsEnumeration(innerDate, Forward, GetMonthsElements);

        internal static IEnumerable<TimelineElement> YearsByQuartsEnumeration(DateTime innerDate, Boolean Forward) => GetYearsEnumeration(innerDate, Forward, GetQuartsElements);
        /// <summary>
        /// Starts at 1 so the quarter number from GetQuartsElements casts directly to its name.
        /// </summary>
        private enum Quarts
        {
            I = 1,
            II,
            III,
            IV
        }
    }
}
