/*
 * Keeps a worker's current position and its dated history in step. Modify sets the position cached
 * on the worker, saves a new WorkerPosition row through the session and appends it to the worker's
 * list. History then reads that list back, keyed by start date, as position and comment pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters.HistoryObjects
{
    /// <summary>
    /// Position history of one worker. Current reads the position cached on the worker.
    /// </summary>
    public class NHWorkerPositionHistory : NHObjectHistory, IHistory<string>
    {
        protected readonly Worker _worker;

        internal NHWorkerPositionHistory(Worker worker, IPpmSession session)
            : base(session)
        {
            _worker = worker;
        }

        public string Current
        {
            get { return _worker.CurrentPosition; }
        }

        public void Modify(string newValue, string comment)
        {
            _worker.CurrentPosition = newValue;
            // FromDate is the local time of the call, so each change starts at the moment Modify
            // runs.
            var wp = new WorkerPosition { Comment = comment, Position = newValue, FromDate = DateTime.Now, Worker = _worker };
            _session.Save(wp);
            _worker.WorkerPositions.Add(wp);
        }

        public IDictionary<DateTime, KeyValuePair<string, string>> History
        {
            get
            {
                // If two entries share a FromDate, ToDictionary throws ArgumentException.
                return _worker.WorkerPositions.ToDictionary(x => x.FromDate, y => new KeyValuePair<string, string>(y.Position, y.Comment));
            }
        }
    }
}
