/*
 * Describes one kind of problem produced by a ProblemFactory, with an id, a description and a
 * distance type. RangeTo uses the distance type to measure how far a problem's day range lies from
 * today. The measure is either the span from today to the first day, the span to whichever end is
 * nearer, or a span of today alone when distance is unsupported.
 */
using System;
using System.Linq;
using ZentaNia.Calculation;
using ZentaNia.Core;

namespace ZentaNia.Model
{
    public class ProblemType
    {
        internal ProblemType(ProblemFactory owner, Guid id, ProblemDistanceType dtype, String descr)
        {
            Factory = owner;
            Description = descr;
            ID = id;
            DistanceType = dtype;
        }

        public String Description { get; private set; }

        public ProblemFactory Factory { get; private set; }

        public Guid ID { get; private set; }

        public Boolean AllowDistance { get { return DistanceType != ProblemDistanceType.Unsupported; } }
        public ProblemDistanceType DistanceType { get; private set; }

        /// <summary>
        /// Returns a range with today at one end. Its length is the distance to the problem's
        /// range, as chosen by DistanceType.
        /// </summary>
        internal DaysRange RangeTo(DateTime today, DaysRange r)
        {
            switch (DistanceType)
            {
                case ProblemDistanceType.ByFirstDay:
                    return CreateRange(today, r.First);
                case ProblemDistanceType.ByNearestDay:
                    // Today falls inside the range, so the distance is zero.
                    if (r.Contains(today))
                        return new DaysRange(today, today);
                    var begin = CreateRange(today, r.First);
                    var end = CreateRange(today, r.Last);
                    // With today at day 5 and a range of days 10 to 20, the spans are 5–10 and
                    // 5–20, so 5–10 wins. With today at day 25, the spans are 10–25 and 20–25, so
                    // 20–25 wins. On equal lengths the end span is returned.
                    if (begin.Length < end.Length)
                        return begin;
                    else
                        return end;
                case ProblemDistanceType.Unsupported:
                    return new DaysRange(today, today);
                default:
                    // Reached only for a DistanceType value not listed above. If Fail returns, a
                    // default DaysRange is given back.
                    Verify.Fail("Unsupported DistanceType : " + DistanceType.ToString());
                    return new DaysRange();
            }
        }

        /// <summary>
        /// Orders the two dates so the range runs forward whether today is before or after the
        /// other day.
        /// </summary>
        static DaysRange CreateRange(DateTime d1, DateTime d2)
        {
            return new DaysRange(DateTimeTools.Min(d1, d2), DateTimeTools.Max(d1, d2));
        }
    }
}
