/*
 * Adapts a Milestone entity to IMilestone on top of NHSystemObject, adding user properties,
 * removal of child work parts and per-model works summaries. The members marked new hide the base
 * ones, so they do not run when called through a reference typed as NHSystemObject.
 */
using System.Collections.Generic;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    public class NHMilestone : NHSystemObject, IMilestone, IPpmNhObject<Milestone>
    {
        UserPropertiesRepository<MilestoneUserProperty> _userPropertiesRepository;

        public new Milestone CoreObject
        {
            get
            {
                return (Milestone)base.CoreObject;
            }
        }

        public new void Create(IPpmSession session, Milestone milestone)
        {
            base.Create(session, milestone);
            // Create must run before Properties is read, because the repository for this milestone
            // and session is built only here.
            _userPropertiesRepository = new UserPropertiesRepository<MilestoneUserProperty>(session, CoreObject);
        }

        public IDictionary<string, string> Properties
        {
            get
            {
                return _userPropertiesRepository;
            }
        }

        public new void RemoveMe()
        {
            // Child work parts are cleared through the collection wrapper before the milestone's
            // own removal, so dependents go first.
            var children = new PpmNHobjectsCollection<NHWorkPart, IWorkPart, WorkPart>(_session, CoreObject.WorkParts);
            children.Clear();

            base.RemoveMe();
        }

        #region IMilestone Members

        public string Name
        {
            get
            {
                return CoreObject.Name;
            }
            set
            {
                CoreObject.Name = value;
                _session.Update(CoreObject);
            }
        }

        public IProject Project
        {
            get
            {
                return PpmNhObjectFactory<NHProject, Project>.Create(_session, CoreObject.Project);
            }
        }

        public IWorksModel<IWorksSummary> this[IModel model]
        {
            // A new works model is built on every access; the model argument must be an NHModel,
            // or the cast throws InvalidCastException.
            get { return new NHWorksModel<NHMilestoneSummary, MilestoneSummary, Milestone, IWorksSummary>(_session, (NHModel)model, CoreObject); }
        }

        #endregion
    }
}
