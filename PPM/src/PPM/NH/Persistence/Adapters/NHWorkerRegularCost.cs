using System;
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    /// <summary>
    /// A worker's regular cost over time. Each change point holds the cost and period in effect
    /// from its date on.
    /// </summary>
    public class NHWorkerRegularCost : ITimeline<RegularCostEntry>
    {
        private readonly IPpmSession _session;
        private readonly NHWorker _worker;

        public NHWorkerRegularCost(IPpmSession session, NHWorker worker)
        {
            _session = session;
            _worker = worker;
        }

        private IList<WorkerRegularCost> Costs
        {
            get { return _worker.CoreObject.RegularCosts; }
        }

        private void CreateChangePoint(DateTime fromDate, RegularCostEntry value)
        {
            var cost = new WorkerRegularCost { FromDate = fromDate, Worker = _worker.CoreObject, Amount = value.Cost, Period = value.Period };
            Costs.Add(cost);
            _session.Save(cost);
        }

        /// <summary>
        /// Dates with no entry in effect read as a zero cost with an empty period.
        /// </summary>
        public RegularCostEntry this[DateTime dt]
        {
            get
            {
                var cost = TimelineHelper<WorkerRegularCost>.GetTimelineValue(Costs, dt, () => new WorkerRegularCost());
                return new RegularCostEntry { Cost = cost.Amount, Period = cost.Period };
            }
        }

        /// <summary>
        /// The change points inside the range are replaced by one at its start; the value in
        /// effect at dtTo goes on after it. A null dtFrom starts the range at the earliest date.
        /// </summary>
        public void SetValue4Range(DateTime? dtFrom, DateTime? dtTo, RegularCostEntry value)
        {
            var from = dtFrom ?? SqlCompactDateTime.Min;
            if (dtTo != null && dtTo.Value > SqlCompactDateTime.Max)
                dtTo = SqlCompactDateTime.Max;
            if (!SqlCompactDateTime.Check(from))
                throw new ArgumentOutOfRangeException("dtFrom");
            if (dtTo != null && !SqlCompactDateTime.Check(dtTo.Value))
                throw new ArgumentOutOfRangeException("dtTo");

            if (dtTo != null && Costs.Any(x => x.FromDate < dtTo) && !Costs.Any(x => x.FromDate == dtTo))
                CreateChangePoint(dtTo.Value, this[dtTo.Value]);
            foreach (var cost in Costs.Where(x => x.FromDate >= from && (dtTo == null || x.FromDate < dtTo)).ToList())
            {
                Costs.Remove(cost);
                _session.Delete(cost);
            }
            CreateChangePoint(from, value);
        }

        public IEnumerable<DateTime> ChangePoints
        {
            get { return Costs.Select(x => x.FromDate).OrderBy(x => x); }
        }
    }
}
