/*
 * Gives one worker's view of one model: the worker's employments within that model's work parts
 * and the worker's calendar exceptions.
 */
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    public class NHWorkerModelSummary : IWorkerModelSummary
    {
        private readonly IPpmSession _session;
        private readonly Model _model;
        private readonly Worker _worker;

        /// <summary>
        /// Leaves model and worker unset; only the three-argument constructor supplies what the
        /// properties read.
        /// </summary>
        public NHWorkerModelSummary(IPpmSession session)
        {
            _session = session;
        }

        public NHWorkerModelSummary(IPpmSession session, Model model, Worker worker)
        {
            _session = session;
            _model = model;
            _worker = worker;
        }

        /// <summary>
        /// Flattens the employments of every work part in the model and keeps those whose worker
        /// has this worker's ID. Workers are matched by ID, not by reference, and the result is a
        /// snapshot list.
        /// </summary>
        public IObjectsList<IEmployment> Employments
        {
            get
            {
                return
                    new PpmNHobjectsCollection<NHEmployment, IEmployment, Core.Employment>(_session,
                        _model.WorkParts.SelectMany(x=>x.Employments).Where(x=>x.Worker != null && x.Worker.ID == _worker.ID).ToList());
            }
        }

        public ICollection<DayExceptionDefinition> CalendarExceptions
        {
            get
            {
                return new DayExceptionCollection(_session, _worker.Calendar);
            }
        }
    }
}
