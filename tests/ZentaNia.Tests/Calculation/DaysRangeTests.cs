/*
 * Unit tests for day-range arithmetic, all set in January 2012, where 2 January is a Monday and
 * 7–8 January are a weekend. They check union, intersection, the gap between ranges, whole-day
 * containment and merging of DaysRange values, then a workday norm and a Series' velocity and
 * forecast date, with Series.IsWorkday as the calendar.
 */
using System;
using System.Linq;
using ZentaNia.Calculation;
using ZentaNia.Core;
using Xunit;

namespace ZentaNia.Tests.Calculation
{
    public class DaysRangeTests
    {
        private static DaysRange R(int first, int last)
        {
            return new DaysRange(new DateTime(2012, 1, first), new DateTime(2012, 1, last));
        }

        [Fact]
        public void UnionSpansBothAndSkipsEmpty()
        {
            // 1–2 and 5–9 unite to 1–9, gap included, and Empty adds nothing.
            Assert.Equal(R(1, 9), DaysRange.Union(R(1, 2), R(5, 9)));
            Assert.Equal(R(5, 9), DaysRange.Union(DaysRange.Empty, R(5, 9)));
            Assert.Equal(0, DaysRange.Empty.Length);
        }

        [Fact]
        public void IntersectionKeepsCommonDaysOnly()
        {
            Assert.Equal(R(3, 4), DaysRange.Intersect(R(1, 4), R(3, 9)));
            Assert.Equal(R(2, 3), DaysRange.Intersect(R(1, 9), R(2, 3)));
            Assert.Equal(DaysRange.Empty, DaysRange.Intersect(R(1, 2), R(3, 4)));
            // Between gives the days strictly between the ranges, 5–6 for 1–4 and 7–9, even with
            // the later range passed first.
            Assert.Equal(R(5, 6), DaysRange.Between(R(7, 9), R(1, 4)));
        }

        [Fact]
        public void ContainsBothEndsWhateverTheTime()
        {
            var r = R(2, 4);
            // Ends count as whole days: 23:00 on the last day is inside, midnight of the next day
            // is not, and 2–4 has length 3.
            Assert.True(r.Contains(new DateTime(2012, 1, 4, 23, 0, 0)));
            Assert.False(r.Contains(new DateTime(2012, 1, 5)));
            Assert.Equal(3, r.Length);
            Assert.Equal(R(5, 5), new DaysRange(new DateTime(2012, 1, 5), new DateTime(2012, 1, 2)));
        }

        [Fact]
        public void MergeJoinsAdjoiningRangesAndGapsThatMayBeSkipped()
        {
            // A merged range goes to the end.
            Assert.Equal(new[] { R(9, 9), R(1, 4) }, DaysRange.Merge(new[] { R(1, 2), R(9, 9), R(3, 4) }));
            // 7-8 January 2012 is a weekend.
            Assert.Equal(new[] { R(2, 10) }, DaysRange.Merge(new[] { R(2, 6), R(9, 10) }, d => !Series.IsWorkday(d)));
        }

        [Fact]
        public void WorkdaysOverACalendarGiveTheNorm()
        {
            // 2–15 January holds ten workdays, so ten times the workday amount (8, 1) gives (80,
            // 10); Saturday 7 January gets the non-workday amount, Zero.
            var norm = new DiagramProjection(new WorkdayFunction(new WorkAmount(8, 1), WorkAmount.Zero, Series.IsWorkday), R(2, 15));
            Assert.Equal(new WorkAmount(80, 10), norm.TotalAmount);
            Assert.Equal(WorkAmount.Zero, norm[new DateTime(2012, 1, 7)]);
        }

        [Fact]
        public void ForecastCountsWorkdaysAtTheVelocitySoFar()
        {
            // Ten days of 8h from Monday 2 January, 20h done by 7 January against 40h planned.
            var plan = new Series(new DateTime(2012, 1, 2), Enumerable.Repeat(8, 10).ToArray()) { Complete = new WorkAmount(20, 0) };
            GetWorkdaysCount count = r => r.GetDaysEnum().Count(Series.IsWorkday);
            // Moves forward n workdays, stepping over non-workdays; Friday 6 January with n = 1
            // lands on Monday 9 January.
            SkipWorkdays skip = (d, n) => { while (n-- > 0) do d = d.AddDays(1); while (!Series.IsWorkday(d)); return d; };

            // Done over planned by 7 January: 20 / 40 = 1/2.
            Assert.Equal(new Rational(1) / 2, plan.VelocityAt(new DateTime(2012, 1, 7), AmountType.Hours));
            // 8 workdays at half speed take 16 workdays.
            Assert.Equal(new DateTime(2012, 1, 23), plan.GetForecastDate(10, new DateTime(2012, 1, 7), AmountType.Hours, count, skip));
            Assert.Null(plan.GetForecastDate(30, new DateTime(2012, 1, 7), AmountType.Hours, count, skip));
        }
    }
}
