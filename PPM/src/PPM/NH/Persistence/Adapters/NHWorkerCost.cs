/*
 * Groups a worker's cost views behind IWorkerCost: the regular cost timeline, the special cost
 * collection and the calendar. All three adapters are built once in the constructor from the same
 * session and worker, and the properties return those same instances on every read.
 */
using System.Collections.Generic;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    public class NHWorkerCost : IWorkerCost
    {
        private readonly IPpmSession _session;
        private readonly NHWorker _worker;
        private readonly NHWorkerRegularCost _workerRegularCost;
        private readonly NHWorkerCostCollection _workerCostCollection;
        private readonly NHCalendar _calendar;

        public NHWorkerCost(IPpmSession session, NHWorker worker)
        {
            _session = session;
            _worker = worker;
            _workerRegularCost = new NHWorkerRegularCost(session, worker);
            _workerCostCollection = new NHWorkerCostCollection(session, worker);
            // Built from the worker's own Calendar reference, which WorkerMap maps as nullable.
            _calendar = new NHCalendar(session, worker.CoreObject.Calendar);
        }

        public ITimeline<RegularCostEntry> RegularCost
        {
            get { return _workerRegularCost; }
        }

        public ICollection<CostEntry> SpecialCosts
        {
            get { return _workerCostCollection; }
        }

        public ICalendar Calendar
        {
            get { return _calendar; }
        }
    }
}
