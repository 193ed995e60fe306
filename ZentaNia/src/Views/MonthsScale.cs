/*
 * Supplies a timeline scale of year elements, each split into month children, enumerated forward
 * or backward from a given date, with a default day size of 1.
 */
using System;
using System.Collections.Generic;

namespace ZentaNia.Views
{
    class MonthsScale : TimelineScaleProvider
    {
        public MonthsScale() : this(1) { }

        public MonthsScale(int ds)
        {
            DaySize = ds;
        }

        public override IEnumerable<TimelineElement> GetElements(DateTime innerDate)
            => ScaleUtility.YearsByMonthsEnumeration(innerDate, true);

        public override IEnumerable<TimelineElement> ReverseGetElements(DateTime innerDate)
         => ScaleUtility.YearsByMonthsEnumeration(innerDate, false);
    }
}
