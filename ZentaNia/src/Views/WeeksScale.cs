/*
 * Supplies a timeline scale of month elements, each split into week chunks, enumerated forward or
 * backward from a given date. The default constructor sets a day size of 7.
 */
using System;
using System.Collections.Generic;

namespace ZentaNia.Views
{
    class WeeksScale : TimelineScaleProvider
    {
        public WeeksScale()
        {
            DaySize = 7;
        }

        public WeeksScale(int ds)
        {
            DaySize = ds;
        }

        public override IEnumerable<TimelineElement> GetElements(DateTime innerDate)
            => ScaleUtility.MonthsByWeeksEnumeration(innerDate, true);

        public override IEnumerable<TimelineElement> ReverseGetElements(DateTime innerDate)
            => ScaleUtility.MonthsByWeeksEnumeration(innerDate, false);
    }
}
