/*
 * Gives Fact and Plan works summaries for one model and one summary owner, such as a milestone or
 * a project. It also exposes the owner's work parts in that model. A missing summary is created,
 * saved and attached on first access. New work parts get the model and the owner's target
 * milestone.
 */
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    public class NHWorksModel<T, TU, TS, I> : IWorksModel<I>
        where T : NHWorksSummary<TU>, I
        where TU : WorksSummary
        where TS : IHasSummary<TU>, IHasWorks
        where I: IWorksSummary 
    {
        private readonly IPpmSession _session;
        private readonly TS _hasSummaryObject;
        private readonly NHModel _model;

        public I Fact
        {
            get { return GetWorksSummaryObject(isPlan: false); }
        }

        public I Plan
        {
            get { return GetWorksSummaryObject(isPlan: true); }
        }

        public NHWorksModel(IPpmSession session, NHModel model, TS hasSummaryObject)
        {
            _session = session;
            _hasSummaryObject = hasSummaryObject;
            _model = model;
        }

        /// <summary>
        /// Looks up the single summary with the requested IsPlan flag. SingleOrDefault throws if
        /// more than one matches. If none exists, it builds one through the two-argument factory,
        /// sets the flag, saves it and adds it to the owner's Summaries.
        /// </summary>
        private I GetWorksSummaryObject(bool isPlan)
        {
            var res = _hasSummaryObject.Summaries.Where(x=>x.IsPlan == isPlan).SingleOrDefault();
            if (res == null)
            {
                var newObj =
                    NHWorksSummaryFactory<T, TU>.Create(_hasSummaryObject, _model.CoreObject);
                newObj.CoreObject.IsPlan = isPlan;
                _session.Save(newObj.CoreObject);
                _hasSummaryObject.Summaries.Add(newObj.CoreObject);
                return (I)newObj;
            }
            else
            {
                return (I)NHWorksSummaryFactory<T, TU>.Create(res);
            }
        }

        /// <summary>
        /// Only work parts whose model ID matches this model are listed. CreateWorkPart is passed
        /// along as the way to add a new one.
        /// </summary>
        public IObjectsCollection<IWorkPart> Works
        {
            get
            {
                return
                    new PpmNHobjectsCollection<NHWorkPart, IWorkPart, Core.WorkPart>(_session,
                        _hasSummaryObject.WorkParts.Where(x=> x.Model.ID == _model.ID).ToList(), ()
                        => CreateWorkPart());
            }
        }

        /// <summary>
        /// The new work part is saved, then added to both the model's and the target milestone's
        /// WorkParts, so both sides in memory reflect it.
        /// </summary>
        private WorkPart CreateWorkPart()
        {
            var res = new WorkPart
                {
                    Model = _model.CoreObject,
                    Milestone = _session.Get<Milestone>(_hasSummaryObject.TargetMilestone.ID)
                };
            _session.Save(res);
            _model.CoreObject.WorkParts.Add(res);
            _hasSummaryObject.TargetMilestone.WorkParts.Add(res);
            return res;
        }
    }
}
