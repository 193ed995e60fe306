/*
 * Keeps a project's current due date together with a dated log of its changes. Modify writes the
 * new value onto the project and updates it through the session, then appends and saves a
 * ProjectDueDate record stamped with the local time of the change. Current reads the project field
 * directly, while History rebuilds the log as a dictionary keyed by change time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters.HistoryObjects
{
    public class NHProjectDueDateHistory : NHObjectHistory, IHistory<DateTime?>
    {
        protected readonly Project _project;

        internal NHProjectDueDateHistory(Project project, IPpmSession session) : base(session)
        {
            _project = project;
        }

        public DateTime? Current
        {
            get { return _project.CurrentDueTime; }
        }

        public void Modify(DateTime? newValue, string comment)
        {
            // The project is updated before the record is built, so Current already shows the new
            // value even if saving the record later fails.
            _project.CurrentDueTime = newValue;
            _session.Update(_project);

            var record = new ProjectDueDate
                            {
                                Comment = comment,
                                DueTime = newValue,
                                FromDate = DateTime.Now,
                                Project = _project,
                            };
            // Adding to the in-memory collection lets History include this change without
            // reloading the project.
            _project.ProjectDueDates.Add(record);
            _session.Save(record);
        }

        public IDictionary<DateTime, KeyValuePair<DateTime?, string>> History
        {
            get
            {
                // Built anew on each read; two records with the same FromDate make ToDictionary
                // throw.
                return _project.ProjectDueDates.ToDictionary(x => x.FromDate,
                                                             y => new KeyValuePair<DateTime?, string>(y.DueTime,
                                                                                                      y.Comment));
            }
        }
    }
}
