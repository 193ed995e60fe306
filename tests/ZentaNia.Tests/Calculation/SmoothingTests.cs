/*
 * Checks the diagram items that derive daily hours from other items: smoothing, week smoothing,
 * multiplying and summing. Each test reads an item through Hours, changes its source or the
 * collection behind it, and reads again, so the results must follow their inputs without the item
 * being rebuilt.
 */
using System;
using System.Linq;
using ZentaNia.Calculation;
using ZentaNia.Core;
using Xunit;

namespace ZentaNia.Tests.Calculation
{
    public class SmoothingTests
    {
        // Sunday: the first day of the invariant culture's week.
        private static readonly DateTime Sunday = new DateTime(2012, 1, 1);

        /// <summary>
        /// Lists the item's hours day by day in the order GetData yields them, so each expected
        /// array is compared position by position.
        /// </summary>
        private static Rational[] Hours(DiagramDataItem item)
        {
            return item.GetData().Select(x => x.Hours).ToArray();
        }

        [Fact]
        public void RunsBetweenZerosAreSmoothedApart()
        {
            var smoothed = Smoother.Smooth(new double[] { 1, 2, 3, 0, 5 }, 2, new DoubleSmoothHelper());
            // The run 1, 2, 3 before the zero keeps its sum of 6 as 4/3 + 2 + 8/3, while the zero
            // and the 5 after it come back unchanged.
            Assert.Equal(new[] { 1.333, 2, 2.667, 0, 5 }, smoothed.Select(x => Math.Round(x, 3)));
        }

        [Fact]
        public void SmoothingItemFollowsItsSource()
        {
            using (CultureScope.InvariantCulture())
            {
                var source = new Series(Sunday, 0, 4, 8, 4, 8, 4, 0);
                var item = new SmoothingDiagramItem(source, 2);
                Rational third = new Rational(1) / 3;
                // The expected values add up to 84/3 = 28, the same as the source's 0+4+8+4+8+4+0.
                Assert.Equal(new[] { 0, 16 * third, 16 * third, 20 * third, 16 * third, 16 * third, 0 }, Hours(item));

                source.Set(Sunday, 0, 3, 3, 3, 3, 3, 0);
                Assert.Equal(new Rational(3), Hours(item)[3]);
            }
        }

        [Fact]
        public void WeekSmoothingSpreadsEachWeekEvenly()
        {
            using (CultureScope.InvariantCulture())
            {
                var source = new Series(Sunday.AddDays(3), 7, 7);
                var week = new WeekSmoothDiagramItem(source);
                // Even before Smooth is set, the item spans the whole Sunday-to-Saturday week,
                // with zeros around the source's Wednesday and Thursday.
                Assert.Equal(new Rational[] { 0, 0, 0, 7, 7, 0, 0 }, Hours(week));

                week.Smooth = true;
                // The week's 14 hours spread over 7 days give 2 a day.
                Assert.Equal(Enumerable.Repeat(new Rational(2), 7), Hours(week));
                Assert.Equal(new DaysRange(Sunday, Sunday.AddDays(6)), week.Range);
            }
        }

        [Fact]
        public void MultipliedItemFollowsItsSourceAndItsMultiplier()
        {
            // As an employee's share of a skill group: his workload divided by his skills.
            var source = new Series(Sunday, 8, 4);
            var skills = new WeakObservableCollection<string> { "C#", "SQL" };
            // Math.Max keeps an empty skill list at factor 1 rather than 1.0 / 0.
            var share = new MultiplyItem(source, skills.ContentChanged.CreateFunction(skills, x => 1.0 / Math.Max(1, x.Count)));
            Assert.Equal(new Rational[] { 4, 2 }, Hours(share));

            source.Set(Sunday, 2, 6, 10);
            Assert.Equal(new Rational[] { 1, 3, 5 }, Hours(share));
            skills.Remove("SQL");
            Assert.Equal(new Rational[] { 2, 6, 10 }, Hours(share));
        }

        [Fact]
        public void AggregateSumsItsItemsOverTheirUnion()
        {
            var a = new Series(Sunday, 1, 2);
            var b = new Series(Sunday.AddDays(1), 10, 20);
            var items = new WeakObservableCollection<DiagramDataItem> { a, b };
            var total = new AggregateItem(x => x.Sum()) { Target = items.ToReadOnly() };
            // Over the union from Sunday to Tuesday the totals are 1, then 2 + 10, then 20; once b
            // is removed, the range shrinks back to a's two days.
            Assert.Equal(new Rational[] { 1, 12, 20 }, Hours(total));

            a.Set(Sunday, 5, 5);
            Assert.Equal(new Rational[] { 5, 15, 20 }, Hours(total));
            items.Remove(b);
            Assert.Equal(new Rational[] { 5, 5 }, Hours(total));
        }
    }
}
