/*
 * Stores a worker's maximum daily output as a step timeline. Each WorkerOutput row is a change
 * point, and its value holds from its FromDate until the next change point. TimelineHelper finds
 * the point in effect at a date. A generated default entry with 0.0 stands in when nothing
 * applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    internal static class TimelineHelper<T> where T : Timeline
    {
        /// <summary>
        /// Returns the entry with the latest FromDate on or before dt. Example: entries at Jan 1
        /// with 5.0 and Mar 1 with 8.0 give 5.0 for Feb 10 and 8.0 for Apr 2. A date before Jan 1
        /// calls defaultValue. OrderBy is stable, so among equal dates the last one in the sequence
        /// wins.
        /// </summary>
        public static T GetTimelineValue(IEnumerable<T> timeline,
            DateTime dt, Func<T> defaultValue)
        {
            if (timeline.Count() == 0)
                return defaultValue();

            var res = timeline.Where(x => x.FromDate <= dt);

            if (res.Count() == 0)
                return defaultValue();

            return res.OrderBy(x => x.FromDate).Last();
        }
    }

    public class NHWorkerOutput :
        ITimeline<double>
    {
        private readonly IPpmSession _session;
        private readonly NHWorker _worker;
        public const double DefaultValue = 0.0;

        public NHWorkerOutput(IPpmSession session, NHWorker worker)
        {
            _session = session;
            _worker = worker;
        }

        /// <summary>
        /// The new point is added to the worker's collection and saved at once, so later reads in
        /// this session see it.
        /// </summary>
        private void CreateChangePoint(DateTime fromDate,
            double value)
        {
            var newWo = new WorkerOutput { FromDate = fromDate, Worker = _worker.CoreObject, OutputValue = value };
            _worker.CoreObject.WorkerOutputs.Add(newWo);
            _session.Save(newWo);
        }

        public double this[DateTime dt]
        {
            get
            {
                return
                    TimelineHelper<WorkerOutput>.GetTimelineValue(_worker.CoreObject.WorkerOutputs, dt,
                          () => new WorkerOutput
                              {
                                  OutputValue = DefaultValue
                              }).OutputValue.Value;
            }
        }

        /// <summary>
        /// dtFrom must not be null; dtFrom.Value throws on null. A dtTo past SqlCompactDateTime.Max
        /// is clamped before it is checked. Only dtFrom becomes a change point.
        /// </summary>
        public void SetValue4Range(DateTime? dtFrom, DateTime? dtTo, double value)
        {
            if (dtTo != null)
                if (dtTo.Value > SqlCompactDateTime.Max)
                    dtTo = SqlCompactDateTime.Max;
            if (!SqlCompactDateTime.Check(dtFrom.Value))
                throw new ArgumentOutOfRangeException("dtFrom");
            if (dtTo != null && !SqlCompactDateTime.Check(dtTo.Value))
                throw new ArgumentOutOfRangeException("dtTo");

            CreateChangePoint(dtFrom.Value, value);
        }

        public IEnumerable<DateTime> ChangePoints
        {
            get
            {
                return _worker.CoreObject.WorkerOutputs.Select(x => x.FromDate);
            }
        }
    }
}
