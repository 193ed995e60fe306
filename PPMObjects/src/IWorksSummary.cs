/*
 * Totals for a set of works: amount, cost and finish date.
 */
using System;

namespace PPMObjects
{
    // in days
    public interface IWorksSummary
    {
        double WorkAmount { get; set; }
        double Cost { get; set; }
        DateTime Finish { get; set; }
    }
}
