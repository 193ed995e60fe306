/*
 * Defines calendar exception rules and the repeat patterns that produce their dates. In the step
 * patterns, GetFirst finds the first date that fits at or after a start, and GetNext steps to the
 * following one. Enumerating a DayExceptionDefinition and the base Includes both walk that
 * sequence. EveryDays answers Includes by arithmetic instead. The dates keep the time of day of
 * their start, so day tests compare by Date.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PPMObjects // namespace PPMObjects
{
    /// <summary>
    /// A holiday or extra-workday rule; enumerating it yields its dates from Start up to, and
    /// including, Finish.
    /// </summary>
    [Serializable]
    public class DayExceptionDefinition : IEnumerable<DateTime>
    {
        public DayExceptionDefinition()
        {
            // Each instance gets a new Guid here, and the private setter keeps it fixed
            // afterwards.
            Id = Guid.NewGuid();
        }
        public Guid Id { get; private set; }
        public string Category { get; set; }
        public string Comment { get; set; }
        public ExceptionTypes Type { get; set; }
        public DateTime? Start { get; set; }
        public RepeatPattern Pattern { get; set; }
        public int? RepeatCount { get; set; }
        public DateTime? Finish { get; set; }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<DateTime>)this).GetEnumerator();
        }

        IEnumerator<DateTime> IEnumerable<DateTime>.GetEnumerator()
        {
            // Without Start the sequence begins at DateTime.MinValue, and without Finish it never
            // ends, so callers must bound it, for example with Take.
            DateTime t = Pattern.GetFirst(Start ?? DateTime.MinValue);
            // This comparison includes the time of day: a Start at 09:00 and a Finish at midnight
            // of the same date yield nothing for that date.
            while (Finish == null || t <= Finish.Value)
            {
                yield return t;
                t = Pattern.GetNext(t);
            }
        }
    }
    [Serializable]
    public abstract class RepeatPattern
    {
        public abstract DateTime GetFirst(DateTime begin);
        public abstract DateTime GetNext(DateTime current);
        /// <summary>
        /// Steps through each occurrence from the first until it passes testDay, so the cost grows
        /// with the distance from firstDay; with no firstDay it starts at DateTime.MinValue.
        /// </summary>
        public virtual bool Includes(DateTime? firstDay, DateTime testDay)
        {
            DateTime t = GetFirst(firstDay ?? DateTime.MinValue);
            while (t <= testDay)
            {
                // The match is by Date alone, because occurrences carry the start's time of day.
                if (t.Date == testDay.Date) return true;
                t = GetNext(t);
            }
            return false;
        }
    }
    [Serializable]
    public abstract class StepPattern : RepeatPattern
    {
        /// <summary>
        /// Step defaults to 1, so each qualifying day or week is used unless set otherwise.
        /// </summary>
        protected StepPattern() : base() { Step = 1; }
        public uint Step { get; set; }
    }
    [Serializable]
    public class EveryDays : StepPattern
    {
        public override DateTime GetFirst(DateTime begin) { return begin; }
        public override DateTime GetNext(DateTime current)
        {
            // With Step 2, an occurrence on the 1st is followed by the 3rd.
            return current + TimeSpan.FromDays(Step);
        }
        public override bool Includes(DateTime? firstDay, DateTime testDay)
        {
            // Days before firstDay are never included, whatever the step.
            if (firstDay != null && testDay.Date < firstDay.Value.Date)
                return false;
            // With firstDay Jan 1 and Step 3, Jan 7 gives n = 6 and is included, while Jan 8 gives
            // 7 and is not.
            int n = (int)(testDay.Date - (firstDay ?? DateTime.MinValue).Date).TotalDays;
            return n % Step == 0;
        }
    }
    [Serializable]
    public class EveryWeek : StepPattern
    {
        public DayOfWeek[] Days { get; set; }
        public override DateTime GetFirst(DateTime begin)
        {
            // With an empty Days, every date fits, so GetNext advances one day at a time.
            if (Days.Length == 0)
                return begin;
            // Moves forward to the next listed weekday, which is at most six steps when Days is
            // not empty.
            while (!Days.Contains(begin.DayOfWeek))
                begin += TimeSpan.FromDays(1);
            return begin;
        }
        public override DateTime GetNext(DateTime current)
        {
            // At the latest listed weekday (Sunday counts as lowest), it skips Step - 1 whole
            // weeks plus a day. With Days {Mon, Fri} and Step 2, a Friday moves eight days ahead
            // to a Saturday, and GetFirst then lands on the Monday two weeks after the previous
            // one.
            if (Days.Length > 0 && current.DayOfWeek == Days.Max())
                current += TimeSpan.FromDays((7u * (Step - 1)) + 1);
            else
                current += TimeSpan.FromDays(1);
            return GetFirst(current);
        }
    }
    [Serializable]
    public class EveryMonthDay : StepPattern
    {
        public int Day { get; set; }
        public override DateTime GetFirst(DateTime begin)
        {
            throw new NotSupportedException();
        }

        public override DateTime GetNext(DateTime current)
        {
            throw new NotSupportedException();
        }
    }
    public class EveryMonthWeekDay : StepPattern
    {
        public int WeekNum { get; set; }
        WeekDays Days { get; set; }
        public override DateTime GetFirst(DateTime begin)
        {
            throw new NotSupportedException();
        }
        public override DateTime GetNext(DateTime current)
        {
            throw new NotSupportedException();
        }
    }
    public abstract class EveryYear : RepeatPattern
    {
        int Month { get; set; }
    }
    public class EveryYearDay : EveryYear
    {
        public int Day { get; set; }
        public override DateTime GetFirst(DateTime begin)
        {
            throw new NotSupportedException();
        }
        public override DateTime GetNext(DateTime current)
        {
            throw new NotSupportedException();
        }
    }
    public class EveryYearWeekday : EveryYear
    {
        public int WeekNum { get; set; }
        WeekDays Days { get; set; }
        public override DateTime GetFirst(DateTime begin)
        {
            throw new NotSupportedException();
        }
        public override DateTime GetNext(DateTime current)
        {
            throw new NotSupportedException();
        }
    }
}
