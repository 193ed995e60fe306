/*
 * Checks which days of one week count as working, and where skipping working days and splitting
 * the week land. It also checks how a work amount spreads over the days, including with a calendar
 * that has no working days.
 */
using System;
using System.Linq;
using PPMObjects;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Model;
using Xunit;

namespace ZentaNia.Tests.Model
{
    /// <summary>RangeTools over the model's WorkingCalendar: Mon-Fri, a holiday on Wednesday and a working Saturday.</summary>
    public class RangeToolsTests
    {
        private static readonly DateTime Monday = new DateTime(2010, 1, 4);
        /// <summary>
        /// Seven days, Monday through Sunday, both ends included.
        /// </summary>
        private static readonly DaysRange Week = new DaysRange(Monday, Monday.AddDays(6));

        private static WorkingCalendar Calendar()
        {
            var c = new WorkingCalendar();
            // A single-day exception: its start and finish are the same day.
            c.Exceptions.Add(new DayExceptionDefinition { Type = ExceptionTypes.Holidays, Start = Monday.AddDays(2), Finish = Monday.AddDays(2), Pattern = new EveryDays() });
            c.Exceptions.Add(new DayExceptionDefinition { Type = ExceptionTypes.Workdays, Start = Monday.AddDays(5), Finish = Monday.AddDays(5), Pattern = new EveryDays() });
            return c;
        }

        [Fact]
        public void WorkDaysFollowTheWeekAndTheExceptions()
        {
            var c = Calendar();
            Assert.Equal(new[] { 4, 5, 7, 8, 9 }, Week.WorkDays(c).Select(d => d.Day));
            Assert.Equal(5, RangeTools.WorkDaysCount(Week, c));
            // The four working days after Monday are Tuesday, Thursday, Friday and the working
            // Saturday.
            Assert.Equal(Monday.AddDays(5), c.SkipWorkDaysFrom(Monday, 4));
            // One step back from Monday skips the weekend to the Friday before.
            Assert.Equal(new DateTime(2010, 1, 1), c.SkipWorkDaysFrom(Monday, -1));
            Assert.Equal(Monday, c.SkipWorkDaysFrom(Monday, 0));
            // Two fifths of the five working days are two days, Monday and Tuesday, so the split
            // falls on Tuesday.
            Assert.Equal(Monday.AddDays(1), Week.SplitRange(c, new Rational(2) / 5));
        }

        [Fact]
        public void AmountGoesToTheWorkDaysOrToAllDaysWithoutThem()
        {
            // Ten hours over five working days give two per working day and nothing on Wednesday
            // or Sunday.
            Assert.Equal(new[] { 2, 2, 0, 2, 2, 2, 0 }, Week.Distribute(new WorkAmount(10, 5), Calendar()).Select(a => (int)a.Hours.ToDouble()));
            // A calendar without working days: no day to skip to, and the amount over every day.
            var none = new WorkingCalendar { WorkingDays = WeekDays.Unknown };
            Assert.Null(none.SkipWorkDaysFrom(Monday, 1));
            Assert.Equal(Enumerable.Repeat(1, 7), Week.Distribute(new WorkAmount(7, 7), none).Select(a => (int)a.Tasks.ToDouble()));
        }
    }
}
