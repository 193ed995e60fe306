/*
 * Checks the IsWorkingDay extension on ICalendar. The Workdays mask decides a day unless a
 * Workdays exception covers it. Such an exception can only turn a day off into a working day. A
 * null calendar counts every day as working.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PPMObjects;
using Xunit;

namespace ZentaNia.Tests.Persistence
{
    public class CalendarExtensionsTests
    {
        private class Calendar : ICalendar
        {
            public string Name { get; set; }
            public WeekDays Workdays { get; set; }
            public DayOfWeek WeekStarts { get; set; }
            public ICollection<DayExceptionDefinition> Exceptions { get; } = new List<DayExceptionDefinition>();
        }

        /// <summary>
        /// 14 December 2026 is a Monday, and 19 December is the Saturday of the same week.
        /// </summary>
        private static readonly DateTime Monday = new DateTime(2026, 12, 14);
        private static readonly DateTime Saturday = new DateTime(2026, 12, 19);

        private static Calendar FiveDays() => new Calendar
        {
            Workdays = WeekDays.Monday | WeekDays.Tuesday | WeekDays.Wednesday | WeekDays.Thursday | WeekDays.Friday
        };

        /// <summary>
        /// Setting Start equal to Finish with EveryDays makes the exception cover that one day.
        /// </summary>
        private static DayExceptionDefinition OneDay(ExceptionTypes type, DateTime day) => new DayExceptionDefinition
        {
            Type = type, Start = day, Finish = day, Pattern = new EveryDays()
        };

        [Fact]
        public void WeekdayMaskDecides()
        {
            var c = FiveDays();
            Assert.True(c.IsWorkingDay(Monday));
            Assert.False(c.IsWorkingDay(Saturday));
        }

        [Fact]
        public void WorkdaysExceptionNeverRemovesAWorkday()
        {
            var d = FiveDays();
            d.Exceptions.Add(OneDay(ExceptionTypes.Workdays, Monday));
            Assert.True(d.IsWorkingDay(Monday));
        }

        [Fact]
        public void WorkdaysExceptionAddsADayOff()
        {
            var c = FiveDays();
            c.Exceptions.Add(OneDay(ExceptionTypes.Workdays, Saturday));
            Assert.True(c.IsWorkingDay(Saturday));
            // Sunday, the day after, stays off, because the exception covers only its own day.
            Assert.False(c.IsWorkingDay(Saturday.AddDays(1)));
            // Its days, as listed, are the days that it makes working.
            Assert.Equal(new[] { Saturday }, c.Exceptions.Single());
        }

        [Fact]
        public void NullCalendarTreatsEveryDayAsWorking()
        {
            ICalendar c = null;
            // An extension method is a static call, so a null receiver reaches it without a
            // NullReferenceException.
            Assert.True(c.IsWorkingDay(Saturday));
        }
    }
}
