/*
 * Supplies a timeline scale of year elements, each split into quarter children, enumerated forward
 * or backward from a given date, with a fractional default day size of 0.3.
 */
using System;
using System.Collections.Generic;

namespace ZentaNia.Views
{
    class YearsScale : TimelineScaleProvider
    {
        public YearsScale() : this(0.3) { }

        public YearsScale(double ds)
        {
            DaySize = ds;
        }

        public override IEnumerable<TimelineElement> GetElements(DateTime innerDate)
            => ScaleUtility.YearsByQuartsEnumeration(innerDate, true);

        public override IEnumerable<TimelineElement> ReverseGetElements(DateTime innerDate)
         => ScaleUtility.YearsByQuartsEnumeration(innerDate, false);
    }
}
