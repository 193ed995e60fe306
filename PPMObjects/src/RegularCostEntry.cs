/*
 * A value type pairing a cost with the period it applies to.
 */
using System;

namespace PPMObjects
{
    public struct RegularCostEntry
    {
        /// <summary>
        /// As a struct, it can serve as the value type of ITimeline in IWorkerCost.
        /// </summary>
        public double Cost;
        public TimeSpan Period;
    }
}
