using System;

namespace PPMObjects
{
    public class CostEntry
    {
        #region IWorkerCost

        /// <summary>
        /// Cost for one person-hour fo work
        /// </summary>
        public virtual double Cost { get; set; }
        /// <summary>
        /// The date range over which Cost applies.
        /// </summary>
        public virtual DateTime DateFrom { get; set; }
        public virtual DateTime DateTo { get; set; }

        #endregion
    }
}
