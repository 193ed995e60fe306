/*
 * Exposes a project's leader as an IHistory of workers: Current wraps the project's CurrentLeader
 * in a worker adapter, Modify replaces the leader and keeps the ProjectLeader records in step in
 * both the project's collection and the session, and History turns those records into a map keyed
 * by start date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters.HistoryObjects
{
    public class NHProjectLeaderHistory : NHObjectHistory, IHistory<IWorker>
    {
        private readonly Project _project;

        internal NHProjectLeaderHistory(Project project, IPpmSession session)
            : base(session)
        {
            _project = project;
        }

        public IWorker Current
        {
            get
            {
                return _project.CurrentLeader == null ? null : PpmNhObjectFactory<NHWorker, Worker>.Create(_session, _project.CurrentLeader);
            }
        }

        public void Modify(IWorker newValue, string comment)
        {
            // The record for the outgoing leader is found by project and current leader, then
            // removed and deleted rather than kept; SingleOrDefault throws if more than one record
            // matches.
            var old = _session.Linq<ProjectLeader>().Where(x => x.Project == _project && x.Worker == _project.CurrentLeader).SingleOrDefault();
            if (old != null)
            {
                _project.ProjectLeaders.Remove(old);
                _session.Delete(old);
            }
            if (newValue == null)
            {
                _project.CurrentLeader = null;
                _session.Update(_project);
                return;
            }
            // newValue must be an NHWorker, because any other IWorker fails the cast.
            _project.CurrentLeader = ((NHWorker)newValue).CoreObject;
            var history = new ProjectLeader { Comment = comment, Worker = ((NHWorker)newValue).CoreObject, FromDate = DateTime.Now, Project = _project };
            _project.ProjectLeaders.Add(history);
            _session.Save(history);
            _session.Update(_project);
        }

        public IDictionary<DateTime, KeyValuePair<IWorker, string>> History
        {
            get
            {
                // The map is keyed by FromDate, so two records with the same start time make
                // ToDictionary throw.
                return _project.ProjectLeaders.ToDictionary(x => x.FromDate, y => new KeyValuePair<IWorker, string>(PpmNhObjectFactory<NHWorker, Worker>.Create(_session, y.Worker), y.Comment));
            }
        }
    }
}
