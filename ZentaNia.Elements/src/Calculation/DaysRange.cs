#define CODE_ANALYSIS
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using ZentaNia.Core;

namespace ZentaNia.Calculation
{
    /// <summary>
    /// Range of days represents dates from First to Last values.
    /// Can handle invalid ranges (where Last less than First) by making them one day long.
    /// Can hold a empty range.
    /// </summary>
    public struct DaysRange
    {
        /// <summary>
        /// Represents an empty <see cref="DaysRange"/>
        /// </summary>
        public static readonly DaysRange Empty = default(DaysRange);

        private DateTime _first;
        private DateTime _last;

        /// <summary>
        /// Range of days represents dates from First to Last values.
        /// </summary>
        /// <param name="first">First day in range</param>
        /// <param name="last">Last day (which is included) in range</param>
        public DaysRange(DateTime first, DateTime last)
        {
            _first = first.Date;
            // Dates are cut to midnight and Last is raised to First, so an inverted pair such as
            // (2012-01-05, 2012-01-02) becomes the one-day range [2012-01-05,2012-01-05].
            _last = DateTimeTools.Max(_first, last.Date);
        }
        /// <summary>
        /// Tests whether two <see cref="DaysRange"/> instances are equivalent.
        /// </summary>
        /// <param name="obj">A <see cref="DaysRange"/> to test with the current</param>
        /// <returns>true if the two objects are the same; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            return (obj is DaysRange) &&
                this == ((DaysRange)obj);
        }
        /// <summary>
        /// Generates a hash code for this DaysRange
        /// </summary>
        /// <returns>A hash code for this DaysRange</returns>
        public override int GetHashCode()
        {
            return _first.GetHashCode() ^ _last.GetHashCode();
        }
        /// <summary>
        /// True for Empty and also for a range built from (MinValue, MinValue); both have Length 0
        /// and count as no range in Union, Merge and ToString.
        /// </summary>
        private bool IsNil
        {
            get { return _first == _last && _last.Equals(DateTime.MinValue); }
        }
        /// <summary>
        /// Gets and sets first day in range
        /// </summary>
        public DateTime First
        {
            get { return _first; }
            // While Last is MinValue, as on Empty, the value is taken unclamped; otherwise First
            // is clamped so it never passes Last.
            set { _first = Last == DateTime.MinValue ? value.Date :
                DateTimeTools.Min(value.Date, Last); }
        }
        /// <summary>
        /// Gets and sets last day in range
        /// </summary>
        public DateTime Last
        {
            get { return _last; }
            set { _last = DateTimeTools.Max(value.Date, First); }
        }
        /// <summary>
        /// Gets the length of range in days.
        /// Both First and Last days are included.
        /// For example, (20-12-2010,20-12-2010) range length equals 1.
        /// </summary>
        public int Length
        {
            get
            {
                if (IsNil)
                {
                    return 0;
                }
                
                // Both values are midnights, so TotalDays is a whole number; adding 1 counts both
                // ends: [2012-01-01,2012-01-03] gives 2 + 1 = 3.
                return ((int)(Last - First).TotalDays) + 1;
            }
        }
        /// <summary>
        /// Gets the <see cref="Length"/> without the First and Last days
        /// </summary>
        public int InnerLength
        {
            get { return Math.Max(0, Length - 2); }
        }

        /// <summary>
        /// Gets the Index of the day in <see cref="GetDaysEnum"/>
        /// </summary>
        /// <param name="day">The day to find in</param>
        public int Index(DateTime day)
        {
            // There is no bounds check: days before First give negative values and days after Last
            // give values >= Length. The time part is kept and the cast truncates toward zero.
            return (int)day.Subtract(_first).TotalDays;
        }
        /// <summary>
        /// Represents all days between <see cref="First"/> and <see cref="Last"/>
        /// values
        /// </summary>
        [SuppressMessage("Microsoft.Design",
            "CA1024:UsePropertiesWhereAppropriate")]
        public DateTime[] GetDays()
        {
            // A struct's own members cannot be used inside a lambda, so First is copied to a local
            // first.
            DateTime firstDay = First;
            return E.CreateArray(Length, i => firstDay.AddDays(i));
        }
        /// <summary>
        /// Represents all days between <see cref="First"/> and <see cref="Last"/>
        /// values
        /// </summary>
        [SuppressMessage("Microsoft.Design",
            "CA1024:UsePropertiesWhereAppropriate")]
        public IEnumerable<DateTime> GetDaysEnum()
        {
            // Without this check, Empty would yield DateTime.MinValue, because First <= Last holds
            // for it.
            if (Length == 0)
            {
                yield break;
            }
            TimeSpan duration = TimeSpan.FromDays(1);
            DateTime day = First;
            while (day <= Last)
            {
                yield return day;
                day += duration;
            }
        }
        /// <summary>
        /// Returns true if range contains day
        /// </summary>
        /// <param name="day">Day to check</param>
        public bool Contains(DateTime day)
        {
            return day.Date >= First && day.Date <= Last;
        }
        /// <summary>
        /// Compare ranges by their First and Last
        /// </summary>
        public static bool operator ==(DaysRange rangeA, DaysRange rangeB)
        {
            return rangeA.First == rangeB.First && rangeA.Last == rangeB.Last;
        }
        ///<summary>
        /// Compare ranges by their First and Last
        /// </summary>
        public static bool operator !=(DaysRange rangeA, DaysRange rangeB)
        {
            return !(rangeA == rangeB);
        }
        /// <summary>
        /// Merges two ranges by taking minimal First and maximal Last.
        /// Example: [2012-01-01,2012-01-01] and [2012-01-02, 2012-01-02]
        /// merges to [2012-01-01,2012-01-02]
        /// </summary>
        public static DaysRange Union(DaysRange rangeA, DaysRange rangeB)
        {
            // Empty is skipped so that its MinValue bounds do not stretch the union down to
            // MinValue.
            if (rangeA.IsNil)
            {
                return rangeB;
            }
            if (rangeB.IsNil)
            {
                return rangeA;
            }
            return new DaysRange(
                DateTimeTools.Min(rangeA.First, rangeB.First),
                DateTimeTools.Max(rangeA.Last, rangeB.Last));
        }
        /// <summary>
        /// Intersect two ranges by taking maximal First and minimal Last
        /// Example: [2012-01-01,2012-01-01] and [2012-01-02, 2012-01-02]
        /// intersect to empty range and
        /// [2012-01-02,2012-01-02] and [2012-01-01, 2012-01-02] intersect to [2012-01-02,2012-01-02]
        /// [2012-01-01,2012-01-04] and [2012-01-02, 2012-01-03] intersect to [2012-01-02,2012-01-03]
        /// </summary>
        public static DaysRange Intersect(DaysRange rangeA, DaysRange rangeB)
        {
            if (!rangeA.Intersects(rangeB))
            {
                return DaysRange.Empty;
            }
            return new DaysRange(
                DateTimeTools.Max(rangeA.First, rangeB.First),
                DateTimeTools.Min(rangeA.Last, rangeB.Last));
        }
        /// <summary>
        /// Represenst day range between two ranges (see example).
        /// Example: [2012-01-01,2012-01-01] and [2012-01-03, 2012-01-05]
        /// produces [2012-01-02,2012-01-02]
        /// [2012-01-01,2012-01-01] and [2012-01-02, 2012-01-02] produces empty range
        /// [2012-01-01,2012-01-01] and [2012-01-01, 2012-01-01] produces empty range
        /// </summary>
        public static DaysRange Between(DaysRange rangeA, DaysRange rangeB)
        {
            // A gap exists only when at least one whole day lies strictly between the ranges;
            // either argument order gives the same result.
            if (rangeA.Last.AddDays(1) <= rangeB.First.AddDays(-1))
            {
                return new DaysRange(
                    rangeA.Last.AddDays(1),
                    rangeB.First.AddDays(-1));
            }
            if (rangeB.Last.AddDays(1) <= rangeA.First.AddDays(-1))
            {
                return new DaysRange(
                    rangeB.Last.AddDays(1),
                    rangeA.First.AddDays(-1));
            }
            return DaysRange.Empty;
        }
        /// <summary>
        /// Returns true if this and <paramref name="daysRange"/> have common days
        /// </summary>
        public bool Intersects(DaysRange daysRange)
        {
            // Checking both directions also catches a range that wholly contains the other, where
            // neither end of the inner range's container lies inside it.
            return Contains(daysRange.First)
                || Contains(daysRange.Last)
                || daysRange.Contains(First)
                || daysRange.Contains(Last);
        }
        /// <summary>
        /// Returns string representation of range (ToShortDateString() prints)
        /// </summary>
        public override string ToString()
        {
            if (IsNil)
            {
                return string.Empty;
            }
            if (First == Last)
            {
                return First.ToShortDateString();
            }
            return string.Format(CultureInfo.CurrentCulture, "{0} - {1}",
                First.ToShortDateString(),
                Last.ToShortDateString());
        }
        /// <summary>
        /// Merges (see <see cref="Union"/>) ranges when they have common days
        /// or directly adjoin each other.
        /// </summary>
        [SuppressMessage("Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0")]
        public static IEnumerable<DaysRange> Merge(
            IEnumerable<DaysRange> ranges)
        {
            // Only intersecting or adjoining ranges merge here, since Between of adjoining ranges
            // is Empty.
            return Merge(ranges, x => false);
        }
        /// <summary>
        /// Merges (see <see cref="Union"/>) ranges when they have common days,
        /// or when all days between them satisfy cretirion func <paramref name="mergeOver"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0")]
        public static IEnumerable<DaysRange> Merge(
            IEnumerable<DaysRange> ranges,
            Func<DateTime, bool> mergeOver)
        {
            Contract.IsNotNull(ranges);
            List<DaysRange> work = new List<DaysRange>();
            foreach (var current in ranges)
            {
                // Empty ranges are dropped from the result.
                if (current.IsNil)
                {
                    continue;
                }
                // Every stored range that can merge with current is removed and folded into one
                // union, so a range that bridges several earlier ones joins them all. Merged
                // ranges go to the end, so the output follows arrival order, not date order.
                List<DaysRange> overlapped = work.Where(
                    x => current.CanMergeWith(ref x, mergeOver)).ToList();
                if (!overlapped.Any())
                {
                    work.Add(current);
                }
                else
                {
                    DaysRange union = current;
                    foreach (var overlap in overlapped)
                    {
                        work.Remove(overlap);
                        union = Union(union, overlap);
                    }
                    work.Add(union);
                }
            }
            return work;
        }
        private bool CanMergeWith(ref DaysRange x, Func<DateTime,bool> mergeOver)
        {
            // Example: [2012-01-01,2012-01-05] and [2012-01-08,2012-01-09] have the gap
            // [2012-01-06,2012-01-07]. They merge only if mergeOver is true for both gap days.
            DaysRange between = DaysRange.Between(x, this);
            return x.Intersects(this)
                || between.IsNil
                || between.GetDays().All(mergeOver);
        }
        /// <summary>
        /// Returns middle of range between <see cref="First"/> and <see cref="Last"/>
        /// </summary>
        public DateTime Center()
        {
            // Adds half the day count, so Length 3 from 2012-01-01 gives 2012-01-02 12:00, and
            // Length 2 gives 2012-01-02 00:00.
            return First.AddDays(Length / 2d);
        }
        /// <summary>
        /// Returns the first range in <paramref name="ranges"/> that has nearest day
        /// to <paramref name="dt"/>, or an empty range when there are no ranges
        /// </summary>
        public static DaysRange FindNearestRange(IEnumerable<DaysRange> ranges, DateTime dt)
        {
            if (ranges == null)
            {
                return Empty;
            }
            if (!ranges.Any())
            {
                return Empty;
            }
            // A containing range wins, and the first one in sequence order is taken. The sequence
            // is enumerated several times, so it must yield the same items each time.
            var where = ranges.Where(r => r.Contains(dt));
            if (where.Any())
            {
                return where.First();
            }
            var minDFirst = ranges.Min(r => Math.Abs((r.First - dt).TotalDays));
            var minDLast = ranges.Min(r => Math.Abs((r.Last - dt).TotalDays));
            // The distance includes dt's time part. On a tie between the nearest First and the
            // nearest Last, the Last side wins.
            if (minDFirst < minDLast)
            {
                return ranges.First(r => Math.Abs((r.First - dt).TotalDays).Equals(minDFirst));
            }
            else
            {
                return ranges.First(r => Math.Abs((r.Last - dt).TotalDays).Equals(minDLast));
            }
        }
        /// <summary>
        /// Returns the first range in <paramref name="ranges"/> whose nearest day is most
        /// distant from <paramref name="dt"/>, or an empty range when there are no ranges
        /// </summary>
        public static DaysRange FindDistantRange(IEnumerable<DaysRange> ranges, DateTime dt)
        {
            if (ranges == null)
            {
                return Empty;
            }
            if (!ranges.Any())
            {
                return Empty;
            }
            // Ranges containing dt are excluded; if every range contains dt, the first range is
            // returned.
            var distant = ranges.Where(r => !r.Contains(dt));
            if (!distant.Any())
            {
                return ranges.First();
            }
            // Each range's distance is the nearer of its two ends. For dt 2012-01-10,
            // [01-01,01-03] scores min(9,7) = 7 and [01-20,01-21] scores 10, so the second is
            // chosen.
            var maxDistance = distant.Max(r =>
                Math.Abs((r.First - dt).TotalDays) <
                Math.Abs((r.Last - dt).TotalDays)
                    ? Math.Abs((r.First - dt).TotalDays)
                    : Math.Abs((r.Last - dt).TotalDays));
            return distant.First(r =>
                    Math.Abs((r.First - dt).TotalDays) <
                    Math.Abs((r.Last - dt).TotalDays)
                    ? Math.Abs((r.First - dt).TotalDays) == maxDistance
                    : Math.Abs((r.Last - dt).TotalDays) == maxDistance);
        }
        /// <summary>
        /// Extends to week bounds. 
        /// Example: [2012-02-01,2012-02-02] extends to [2012-01-30,2012-02-05] 
        /// (week with Monday as first day of week: 30-01-2012 is Monday, 05-02-2012 is Sunday)
        /// </summary>
        public DaysRange ExtendToWeeks()
        {
            DaysRange result = new DaysRange(First, Last);
            // Empty is returned unchanged.
            if (result.Length == 0)
            {
                return result;
            }
            // The week start comes from the current culture, so results differ between cultures.
            DayOfWeek first = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            DayOfWeek last = (DayOfWeek)((((int)first + 6)) % 7);
            DateTime tFirst = result.First;
            DateTime tLast = result.Last;
            // The Monday case in the summary works out as follows: Wednesday 3 - Monday 1 = 2, so
            // First moves back 2 days. Sunday 0 - Thursday 4 = -4, which becomes 3, so Last moves
            // forward 3 days.
            double tFirstLength = -WeekMod((int)tFirst.DayOfWeek - (int)first);
            double tLastLength = WeekMod((int)last - (int)tLast.DayOfWeek);
            tFirst = tFirst.AddDays(tFirstLength);
            tLast = tLast.AddDays(tLastLength);
            return new DaysRange(tFirst, tLast);
        }

        /// <summary>
        /// Maps -6..6 into 0..6. Non-positive values get 7 added, so 0 becomes 7 % 7 = 0.
        /// </summary>
        private static int WeekMod(int p)
        {
            return p > 0 ?
                p % 7 :
                WeekMod(7 + p);
        }
    }
}
