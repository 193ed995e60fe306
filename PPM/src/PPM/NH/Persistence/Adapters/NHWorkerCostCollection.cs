/*
 * Presents a worker's WorkerCost entities as a mutable collection of CostEntry values.
 * NHWorkerCostEntry wraps one entity and reads and writes its amount and dates directly.
 * NHWorkerCostCollection creates fresh wrappers on each enumeration and keeps the worker's Costs
 * collection and the session in step on Add, Remove and Clear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    public class NHWorkerCostEntry : CostEntry
    {
        private readonly WorkerCost _cost;

        public NHWorkerCostEntry(WorkerCost cost)
        {
            _cost = cost;
        }

        public String Id
        {
            get { return _cost.ID; }
        }

        public override Double Cost
        {
            get { return _cost.Amount; }
            // These setters change the wrapped entity only; nothing here calls the session.
            set { _cost.Amount = value; }
        }

        public override DateTime DateTo
        {
            get { return _cost.ToDate; }
            set { _cost.ToDate = value; }
        }

        public override DateTime DateFrom
        {
            get { return _cost.FromDate; }
            set { _cost.FromDate = value; }
        }
    }

    public class NHWorkerCostCollection : ICollection<CostEntry>
    {
        private readonly IPpmSession _session;
        private readonly NHWorker _worker;

        public NHWorkerCostCollection(IPpmSession session, NHWorker worker)
        {
            _session = session;
            _worker = worker;
        }


        public IEnumerator<CostEntry> GetEnumerator()
        {
            return _worker.CoreObject.Costs.Select(x => (CostEntry)new NHWorkerCostEntry(x)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Add(CostEntry item)
        {
            // The values of item are copied into a new entity, so item itself stays unlinked, and
            // any CostEntry subtype can be added.
            var newCost = new WorkerCost { Worker = _worker.CoreObject, Amount = item.Cost, FromDate = item.DateFrom, ToDate = item.DateTo };
            _session.Save(newCost);
            _worker.CoreObject.Costs.Add(newCost);
        }

        public void Clear()
        {
            // ToList takes a copy, so every cost is deleted from the session before the collection
            // itself is emptied.
            _worker.CoreObject.Costs.ToList().ForEach(x => _session.Delete(x));
            _worker.CoreObject.Costs.Clear();
        }

        public bool Contains(CostEntry item)
        {
            // Contains and Remove accept only NHWorkerCostEntry items, because the cast fails for
            // any other type. They match an item to a stored cost by ID, not by reference.
            var workerCost = (NHWorkerCostEntry)item;
            return _worker.CoreObject.Costs.Where(x => x.ID == workerCost.Id).Count() > 0;
        }

        public void CopyTo(CostEntry[] array, int arrayIndex)
        {
            // List.CopyTo throws if the array has no room for every entry from arrayIndex onward.
            _worker.CoreObject.Costs.Select(x => new NHWorkerCostEntry(x)).Cast<CostEntry>().ToList().CopyTo(array, arrayIndex);
        }

        public bool Remove(CostEntry item)
        {
            var workerCost = (NHWorkerCostEntry)item;
            // If no cost has the ID, the method returns false and changes nothing. A cost that is
            // found is deleted from the session and removed from the worker.
            var delTarget = _worker.CoreObject.Costs.Where(x => x.ID == workerCost.Id).SingleOrDefault();
            if (delTarget != null)
            {
                _session.Delete(delTarget);
                _worker.CoreObject.Costs.Remove(delTarget);
                return true;
            }
            return false;
        }

        public int Count
        {
            get { return _worker.CoreObject.Costs.Count; }
        }

        public bool IsReadOnly
        {
            get { return _worker.CoreObject.Costs.IsReadOnly; }
        }

    }

}
