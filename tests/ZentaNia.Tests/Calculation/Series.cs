/*
 * A diagram item for tests that serves fixed whole-hour amounts, one per day, from a given first
 * day, plus a complete amount that can be set separately. Set and the Complete setter store their
 * input and call Invalidate so the base class computes again. Calculate then returns exactly what
 * was stored.
 */
using System;
using System.Linq;
using ZentaNia.Calculation;

namespace ZentaNia.Tests.Calculation
{
    /// <summary>A diagram item over given hours per day, from a first day on.</summary>
    public class Series : DiagramDataItem
    {
        private WorkAmount[] _values;
        private WorkAmount _complete;

        public Series(DateTime first, params int[] hours)
        {
            Set(first, hours);
        }

        public void Set(DateTime first, params int[] hours)
        {
            // Each count becomes that many hours with zero tasks.
            _values = hours.Select(h => new WorkAmount(h, 0)).ToArray();
            // The range ends on the last given day: three counts from a Monday give Monday to
            // Wednesday.
            Range = new DaysRange(first, first.AddDays(hours.Length - 1));
            Invalidate();
        }

        public WorkAmount Complete
        {
            set { _complete = value; Invalidate(); }
        }

        protected override WorkAmount[] Calculate(out WorkAmount complete)
        {
            complete = _complete;
            return _values;
        }

        public static bool IsWorkday(DateTime day)
        {
            return day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday;
        }
    }
}
