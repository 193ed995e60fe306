/*
 * Worker cost data: a timeline of regular costs, special cost entries and a calendar.
 */
using System.Collections.Generic;
namespace PPMObjects
{
    public interface IWorkerCost
    {
        ITimeline<RegularCostEntry> RegularCost { get; }
        ICollection<CostEntry> SpecialCosts { get; }
        ICalendar Calendar { get; }
    }
}
