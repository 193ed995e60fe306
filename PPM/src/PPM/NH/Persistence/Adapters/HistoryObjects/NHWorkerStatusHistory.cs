/*
 * Keeps a worker's status as an IHistory: Current reads the worker's nullable CurrentStatus,
 * Modify sets it and appends a dated WorkerStatus record, and History maps those records by start
 * date to a status and a comment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;
using WorkerStatus = PPMObjects.WorkerStatus;

namespace PPM.NH.Persistence.Adapters.HistoryObjects
{
    public class NHWorkerStatusHistory : NHObjectHistory, IHistory<WorkerStatus?>
    {
        protected readonly Worker _worker;

        internal NHWorkerStatusHistory(Worker worker, IPpmSession session)
            : base(session)
        {
            _worker = worker;
        }

        public WorkerStatus? Current
        {
            get { return _worker.CurrentStatus != null ? (WorkerStatus?)_worker.CurrentStatus.Value : null; }
        }

        public void Modify(WorkerStatus? newValue, String comment)
        {
            // A null newValue clears the status and is still recorded, as an entry whose Status is
            // null.
            _worker.CurrentStatus = newValue == null ? null : (int?)newValue;
            var ws = new PPM.NH.Core.WorkerStatus { Comment = comment, Status = newValue == null ? null : (int?)newValue.Value, FromDate = DateTime.Now, Worker = _worker };
            // The record is saved before it joins the worker's collection.
            _session.Save(ws);
            _worker.WorkerStatuses.Add(ws);
        }

        public IDictionary<DateTime, KeyValuePair<WorkerStatus?, string>> History
        {
            get
            {
                // As with any ToDictionary, two records with the same FromDate throw.
                return _worker.WorkerStatuses.ToDictionary(x => x.FromDate, y => new KeyValuePair<WorkerStatus?, string>(y.Status == null ? null : (WorkerStatus?)y.Status, y.Comment));
            }
        }
    }
}
