/*
 * Adapts a persisted Worker, a kind of contact, to IWorker. Its history, skills, output, cost and
 * per-model views are all new wrapper objects that share this adapter's session. Creating a worker
 * gives it a default calendar if it has none. Removal first clears every reference to the worker
 * and then deletes the contact.
 */
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.Adapters.HistoryObjects;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;
using WorkerStatus = PPMObjects.WorkerStatus;

namespace PPM.NH.Persistence.Adapters
{
    public class NHWorker : NHContact,
        IWorker, IPpmNhObject<Worker>
    {
        public new Worker CoreObject
        {
            get { return (Worker) base.CoreObject; }
        }

        /// <summary>
        /// A worker without a calendar gets an all-days-working calendar, which is saved at once so
        /// the worker can refer to it.
        /// </summary>
        public void Create(IPpmSession session, Worker worker)
        {
            base.Create(session, worker);
            if (CoreObject.Calendar == null)
            {
                CoreObject.Calendar = DefaultCalendarFactory.AllDaysWork();
                _session.Save(CoreObject.Calendar);
            }
        }

        /// <summary>
        /// Before deleting, this sets to null every employment's Worker, every department's
        /// Director where the worker is director and every department's Deputy where it is deputy.
        /// </summary>
        public override void RemoveMe()
        {
            CoreObject.Employments.ToList().ForEach(x =>
                {
                    x.Worker = null;
                    _session.Update(x);
                });
            CoreObject.DirectorOfDepartments.ToList().ForEach(x =>
                {
                    x.Director = null;
                    _session.Update(x);
                });
            CoreObject.DeputyOfDepartments.ToList().ForEach(x =>
                {
                    x.Deputy = null;
                    _session.Update(x);
                });

            // The flush writes those nulled references before base.RemoveMe deletes the worker, so
            // no stored row still points at it.
            _session.Flush();
            base.RemoveMe();
        }

        public IHistory<WorkerStatus?> Status
        {
            get
            {
                return new NHWorkerStatusHistory(CoreObject, _session);
            }
        }

        public string DisplayName
        {
            get { return CoreObject.DisplayName; }
            // Unlike the plain setters in NHWorkPart, this one sends the change to the session at
            // once.
            set
            {
                CoreObject.DisplayName = value;
                _session.Update(CoreObject);
            }
        }

        public IHistory<string> Position 
        {
            get
            {
                return new NHWorkerPositionHistory(CoreObject, _session);
            }
        }


        public ICollection<string> Skills
        {
            get { return new NHWorkerSkillsCollection(_session, this); }
        }

        public ITimeline<double> MaxOutputPerDay
        {
            get
            {
                return new NHWorkerOutput(_session, this);
            }
        }

        public IWorkerCost Cost
        {
            get
            {
                return new NHWorkerCost(_session, this);
           
            }
        }

        /// <summary>
        /// The model must be an NHModel, because the cast reads its core entity.
        /// </summary>
        public IWorkerModelSummary this[IModel model]
        {
            get { return new NHWorkerModelSummary(_session, ((NHModel)model).CoreObject, CoreObject);}
        }
    }
}
