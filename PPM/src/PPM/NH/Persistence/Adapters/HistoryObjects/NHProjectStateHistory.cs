/*
 * Exposes a project's state as a history. The current value comes from the project's CurrentState
 * integer. Each change writes that field and also appends a new dated ProjectState record, which
 * is saved through the session. Nullable integers are cast to and from the enum, and null passes
 * through unchanged both ways. History turns the stored records into a dictionary keyed by their
 * FromDate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using InternalProjectState = PPMObjects.ProjectState;

namespace PPM.NH.Persistence.Adapters.HistoryObjects
{
    /// <summary>
	/// класс-обертка для истории состояний проекта.
	/// </summary>
    public class NHProjectStateHistory : NHObjectHistory, PPMObjects.IHistory<InternalProjectState?>
    {
        /// <summary>
        /// текущий проект.
        /// </summary>
        protected readonly Project _project;

        /// <summary>
        /// конструктор.
        /// </summary>
        /// <param name="project">проект.</param>
        /// <param name="session">сессия.</param>
        internal NHProjectStateHistory(Project project, IPpmSession session)
            : base(session)
        {
            _project = project;
        }

        /// <summary>
		/// текущее состояние.
		/// </summary>
        public InternalProjectState? Current
        {
            get
            {
                int? value = _project.CurrentState;
                // A stored null stays null, and any other integer is cast straight to the enum;
                // for example, a stored 2 becomes the enum member whose value is 2.
                return value == null ? null : (InternalProjectState?)value;
            }
        }

        /// <summary>
		/// внести изменения.
		/// </summary>
		/// <param name="newValue">новое состояние.</param>
		/// <param name="comment">комментарий.</param>
        public void Modify(InternalProjectState? newValue, string comment)
        {
            // Current reads this field, so it returns newValue as soon as Modify has run.
            _project.CurrentState = newValue == null ? (int?)null : (int?)newValue;

            // FromDate is local time from DateTime.Now and becomes this record's key in History.
            ProjectState projectState = new ProjectState
            {
                Comment = comment,
                State = newValue == null ? (int?)null : (int?)newValue,
                FromDate = DateTime.Now,
                Project = _project
            };
            // The record is added to the project's in-memory collection and also saved on its own,
            // so History sees it without a reload.
            _project.ProjectStates.Add(projectState);
            _session.Save(projectState);
        }

        /// <summary>
		/// история.
		/// </summary>
        public IDictionary<DateTime, KeyValuePair<InternalProjectState?, string>> History
        {
            get
            {
                // ToDictionary throws ArgumentException when two records share a FromDate, for
                // example two Modify calls within the clock's resolution.
                return _project.ProjectStates.ToDictionary(
                            x => x.FromDate,
                            y =>
                            {
                                int? state = y.State;
                                // Same null-preserving conversion as in Current.
                                InternalProjectState? qq = state == null ? (InternalProjectState?)null : (InternalProjectState?)state;
                                return new KeyValuePair<InternalProjectState?, string>(qq, y.Comment);
                            });
            }
        }
    }
}
