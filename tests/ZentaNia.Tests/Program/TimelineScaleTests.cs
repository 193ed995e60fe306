/*
 * Tests two of the timeline's zoom levels. WeeksScale yields month headers whose children are the
 * weeks inside each month, and YearsScale yields years split into quarters. GetElements walks
 * forward from the period that holds the given date, while ReverseGetElements walks backward. Each
 * child is checked through Describe's one-line rendering.
 */
using System;
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Views;
using Xunit;

namespace ZentaNia.Tests.Program
{
    /// <summary>The headers of the timeline's zoom levels (TimeLineView.ScaleProviders).</summary>
    public class TimelineScaleTests
    {
        /// <summary>
        /// Renders a child as its titles, its range and its flags, so a full week inside February
        /// reads "5-11 02-05..02-11 LR".
        /// </summary>
        static string Describe(TimelineElement e) =>
            $"{e.LeftTitle}-{e.RightTitle} {e.Range.First:MM-dd}..{e.Range.Last:MM-dd} {(e.ShowLeft ? "L" : "")}{(e.ShowRight ? "R" : "")}";

        [Fact]
        public void MonthsSplitIntoTheCulturesWeeks()
        {
            // 1 February 2012 is a Wednesday, so the month's first week is cut to 1-4.
            using (CultureScope.InvariantCulture()) // weeks run Sunday to Saturday
            {
                var months = new WeeksScale().GetElements(new DateTime(2012, 2, 15)).Take(2).ToList();
                Assert.Equal("February 2012", months[0].LeftTitle);
                // Weeks are clipped to the month: the first lacks L, the last lacks R, and the
                // leap year ends it on the 29th.
                Assert.Equal(new[] { "1-4 02-01..02-04 R", "5-11 02-05..02-11 LR", "12-18 02-12..02-18 LR", "19-25 02-19..02-25 LR", "26-29 02-26..02-29 L" },
                    months[0].Children.Select(Describe));
                Assert.Equal(new DateTime(2012, 3, 1), months[1].Range.First);
                // Element 0 of the reverse walk is February itself, so element 1 is January.
                Assert.Equal(new DateTime(2012, 1, 1), new WeeksScale().ReverseGetElements(new DateTime(2012, 2, 15)).ElementAt(1).Range.First);
            }
        }

        [Fact]
        public void YearsSplitIntoQuarters()
        {
            var years = new YearsScale().GetElements(new DateTime(2012, 8, 1)).Take(2).ToList();
            Assert.Equal("2012", years[0].LeftTitle);
            // Each quarter has its numeral, with a leading space, as the left title, an empty
            // right title, and only the left flag.
            Assert.Equal(new[] { " I- 01-01..03-31 L", " II- 04-01..06-30 L", " III- 07-01..09-30 L", " IV- 10-01..12-31 L" },
                years[0].Children.Select(Describe));
            Assert.Equal("2013", years[1].LeftTitle);
            // Walking backward from August 2012, element 0 is 2012 and element 1 is 2011.
            Assert.Equal("2011", new YearsScale().ReverseGetElements(new DateTime(2012, 8, 1)).ElementAt(1).LeftTitle);
        }
    }
}
