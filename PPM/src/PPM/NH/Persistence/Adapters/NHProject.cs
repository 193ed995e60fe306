/*
 * Adapts a persisted Project entity to the IProject interface. Create binds the session and entity
 * and must run before any other member. Scalar setters write the entity and call session Update at
 * once. Goals, Customer, Manager, User and Sponsor are kept as user properties under reserved
 * keys. The history, milestone, model and calendar members build a new wrapper over the same
 * entity and session on every access. RemoveMe clears the milestones before deleting the project.
 */
using System;
using System.Collections.Generic;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    /// <summary>
	/// класс-обертка для объекта проект.
	/// </summary>
    public class NHProject : NHSystemObject, IProject, IPpmNhObject<Project>
    {
        /// <summary>
        /// Reserved keys for the named text fields; they share the store behind Properties, so they
        /// also appear among its entries.
        /// </summary>
        private static class ProjectPropertiesConstantNames
        {
            public const string Goals = "@$GOALS";
            public const string Customer = "@$CUSTOMER";
            public const string Manager = "@$MANAGER";
            public const string User = "@$USER";
            public const string Sponsor = "@$SPONSOR";
        }

        /// <summary>
        /// Assigned only in Create; until then Properties returns null and the five text properties
        /// throw NullReferenceException.
        /// </summary>
        UserPropertiesRepository<ProjectUserProperty> _userPropertiesRepository;

        /// <summary>
		/// Проект.
		/// </summary>
        public new Project CoreObject { get { return (Project)base.CoreObject; } }

        /// <summary>
		/// создать объект.
		/// </summary>
		/// <param name="session">сессия.</param>
		/// <param name="project">проект.</param>
        public void Create(IPpmSession session, Project project)
        {
            // Must run first: it sets _session and the core object that the following lines read.
            base.Create(session, project);
            // Binds the repository to this project as the owner of its ProjectUserProperty
            // records.
            _userPropertiesRepository = new UserPropertiesRepository<ProjectUserProperty>(session, CoreObject);

            // A project with no calendar gets an all-days-work one, saved on its own; the project
            // is not updated here.
            if (CoreObject.Calendar == null)
            {
                CoreObject.Calendar = DefaultCalendarFactory.AllDaysWork();
                _session.Save(CoreObject.Calendar);
            }
        }

        /// <summary>
		/// удалить.
		/// </summary>
        public new void RemoveMe()
        {
            // Because this method hides rather than overrides RemoveMe, the milestone step runs
            // only when called through an NHProject reference.
            Milestones.Clear();
            base.RemoveMe();
        }

        #region Реализация IProject

        /// <summary>
		/// параметры проекта.
		/// </summary>
        public IDictionary<string, string> Properties
        {
            // Returns the live repository, so writes through it are persisted immediately.
            get { return _userPropertiesRepository; }
        }

        /// <summary>
		/// название проекта.
		/// </summary>
        public string Name
        {
            get { return CoreObject.Name; }
            set
            {
                CoreObject.Name = value;
                // Every assignment issues Update, even when the name is unchanged.
                _session.Update(CoreObject);
            }
        }

        /// <summary>
		/// дата окончания проекта.
		/// </summary>
        public IHistory<DateTime?> DueDate
        {
            get
            {
                // A fresh wrapper on each read; it holds only the entity and the session.
                return new HistoryObjects.NHProjectDueDateHistory(CoreObject, _session);
            }
        }

        /// <summary>
		/// ответственный за проект.
		/// </summary>
        public IHistory<IWorker> Leader
        {
            get
            {
                return new HistoryObjects.NHProjectLeaderHistory(CoreObject, _session);
            }
        }

        /// <summary>
		/// цели.
		/// </summary>
        public string Goals
        {
            // Reads return null when the key is absent; writes are saved at once through the
            // repository indexer.
            get { return _userPropertiesRepository[ProjectPropertiesConstantNames.Goals]; }
            set { _userPropertiesRepository[ProjectPropertiesConstantNames.Goals] = value; }
        }

        /// <summary>
		/// заказчик.
		/// </summary>
        public string Customer
        {
            get { return _userPropertiesRepository[ProjectPropertiesConstantNames.Customer]; }
            set { _userPropertiesRepository[ProjectPropertiesConstantNames.Customer] = value; }
        }

        /// <summary>
		/// менеджер.
		/// </summary>
        public string Manager
        {
            get { return _userPropertiesRepository[ProjectPropertiesConstantNames.Manager]; }
            set { _userPropertiesRepository[ProjectPropertiesConstantNames.Manager] = value; }
        }

        /// <summary>
		/// потребитель.
		/// </summary>
        public string User
        {
            get { return _userPropertiesRepository[ProjectPropertiesConstantNames.User]; }
            set { _userPropertiesRepository[ProjectPropertiesConstantNames.User] = value; }
        }

        /// <summary>
		/// спонсоры.
		/// </summary>
        public string Sponsor
        {
            get { return _userPropertiesRepository[ProjectPropertiesConstantNames.Sponsor]; }
            set { _userPropertiesRepository[ProjectPropertiesConstantNames.Sponsor] = value; }
        }

        /// <summary>
		/// состояние проекта.
		/// </summary>
        public IHistory<PPMObjects.ProjectState?> State
        {
            get
            {
                // Built on each read, like DueDate and Leader.
                return new HistoryObjects.NHProjectStateHistory(CoreObject, _session);
            }
        }

        /// <summary>
        /// режим работы проекта.
        /// </summary>
        public WorkMode Mode
        {

            // The mode is stored as the entity's integer Type and cast directly to WorkMode.
            get { return (WorkMode)CoreObject.Type; }
            set
            {
                int i = (int)value;
                // Update is skipped when the value is unchanged, so setting the same mode makes no
                // session call.
                if (CoreObject.Type != i)
                {
                    CoreObject.Type = i;
                    _session.Update(CoreObject);
                }
            }
        }

        /// <summary>
        /// коллекция виртуальных моментов жизни.
        /// </summary>
        public IObjectsCollection<IMilestone> Milestones
        {
            get
            {
                // The factory lambda gives every newly created milestone this project as its
                // owner.
                return new PpmNHobjectsCollection<NHMilestone, IMilestone, Milestone>(_session, CoreObject.Milestones, () => new Milestone() { Project = CoreObject });

            }
        }

        /// <summary>
		/// рабочие характеристики.
		/// </summary>
        public IWorksModel<IProjectSummary> this[IModel model]
        {
            get
            {
                // The model must be an NHModel; any other IModel implementation throws
                // InvalidCastException.
                return new NHWorksModel<NHProjectSummary, ProjectSummary, Project, IProjectSummary>(_session, (NHModel)model, CoreObject);
            }
        }

        /// <summary>
		/// календарь.
		/// </summary>
        public ICalendar Calendar
        {
            get
            {
                return new NHCalendar(_session, CoreObject.Calendar);
            }
        }

        /// <summary>
		/// доп. затраты.
		/// </summary>
        public double? AdditionalCost
        {
            get
            {
                return CoreObject.AdditionalCost;
            }
            set
            {
                CoreObject.AdditionalCost = value;
                // As with Name, Update runs on every assignment.
                _session.Update(CoreObject);
            }
        }

        #endregion
    }
}
