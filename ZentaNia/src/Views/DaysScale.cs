/*
 * Supplies a timeline scale of month elements, each split into one child element per day,
 * enumerated forward or backward from a given date, with a default day size of 22.
 */
using System;
using System.Collections.Generic;

namespace ZentaNia.Views
{
    class DaysScale : TimelineScaleProvider
    {
        public DaysScale() : this(22) { }

        public DaysScale(int ds)
        {
            DaySize = ds;
        }

        public override IEnumerable<TimelineElement> GetElements(DateTime innerDate)
            => ScaleUtility.MonthsByDaysEnumeration(innerDate, true);

        public override IEnumerable<TimelineElement> ReverseGetElements(DateTime innerDate)
            => ScaleUtility.MonthsByDaysEnumeration(innerDate, false);
    }
}
