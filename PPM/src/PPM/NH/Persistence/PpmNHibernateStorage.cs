/*
 * Base class for storages built from a database configuration. It opens a single session lazily
 * and reuses it for its lifetime. Projects, departments, workers, modeling, unassigned works and
 * the common calendar are exposed as wrappers over that session, and a new wrapper is built on
 * each access. A flag tracks the open transaction, so BeginTransaction must alternate with Commit
 * or Rollback.
 */
using System;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.Adapters;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;
using NHCalendar = PPM.NH.Persistence.Adapters.NHCalendar;
using NHDepartment = PPM.NH.Persistence.Adapters.NHDepartment;
using NHProject = PPM.NH.Persistence.Adapters.NHProject;
using NHWorker = PPM.NH.Persistence.Adapters.NHWorker;
using NHWorkPart = PPM.NH.Persistence.Adapters.NHWorkPart;

namespace PPM.NH.Persistence
{
    /// <summary>
    /// виртуальное хранилище ппм объектов.
    /// </summary>
    public abstract class PpmNHibernateStorage : IPProfilerStorage
    {
        /// <summary>
        /// Used both to build the session factory and by CreateDatabase.
        /// </summary>
        private readonly DbConfiguration _dbConfiguration;

        /// <summary>
        /// Fixed at 1 and exposed by DBVersion.
        /// </summary>
        readonly int DB_VERSION = 1;
        IPpmSession _session;
        /// <summary>
        /// Set by BeginTransaction and cleared only after Commit or Rollback returns; if
        /// Session.Commit throws, the flag stays true, so Rollback is still accepted.
        /// </summary>
        bool IsTransactionOpened;

        /// <summary>
        /// версия бд.
        /// </summary>
        public int DBVersion
        {
            get { return DB_VERSION; }
        }

        /// <summary>
        /// сессия.
        /// </summary>
        protected IPpmSession Session
        {
            // A session factory is built and a session opened on first access only; later reads
            // return the same session.
            get { return _session ?? (_session = new PpmSessionFactory(_dbConfiguration).GetSession()); }
        }

        /// <summary>
        /// конструктор.
        /// </summary>
        /// <param name="dbConfiguration">конфигурация бд.</param>
        protected PpmNHibernateStorage(DbConfiguration dbConfiguration)
        {
            _dbConfiguration = dbConfiguration;
        }

        /// <summary>
        /// создать бд.
        /// </summary>
        public void CreateDatabase()
        {
            // Works from the configuration alone and does not open the session.
            PpmSessionFactory.CreateDb(_dbConfiguration);
        }

        /// <summary>
        /// очистить кэш.
        /// </summary>
        public void ClearCache()
        {
            Session.Clear();
        }

        /// <summary>
        /// начать транзакцию.
        /// </summary>
        public void BeginTransaction()
        {
            // A second BeginTransaction without Commit or Rollback throws
            // InvalidOperationException.
            if (IsTransactionOpened)
                throw new InvalidOperationException();
            IsTransactionOpened = true;
            Session.BeginTransaction();
        }

        /// <summary>
        /// подтвердить транзакию.
        /// </summary>
        public void Commit()
        {
            if (!IsTransactionOpened)
                throw new InvalidOperationException();
            Session.Commit();
            IsTransactionOpened = false;
        }

        /// <summary>
        /// откатить транзакцию.
        /// </summary>
        public void Rollback()
        {
            if (!IsTransactionOpened)
                throw new InvalidOperationException();
            Session.Rollback();
            IsTransactionOpened = false;
        }
        #region сущности

        /// <summary>
        /// коллекция проектов.
        /// </summary>
        public IObjectsCollection<IProject> Projects
        {
            get
            {
                // Projects and Workers get no preloaded list, whereas Departments runs LoadAll on
                // every read of its property.
                return new PpmNHobjectsCollection<NHProject, IProject, Project>(Session, () => new Project());
            }
        }

        /// <summary>
        /// виды работ.
        /// </summary>
        public IModeling Modeling
        {
            get
            {
                return new NHModeling(Session);
            }

        }

        /// <summary>
        /// отделы.
        /// </summary>
        public IObjectsCollection<IDepartment> Departments
        {
            get
            {
                return new PpmNHobjectsCollection<NHDepartment, IDepartment, Department>(Session, Session.LoadAll<Department>().ToList(), () => new Department());
            }
        }

        /// <summary>
        /// рабочие.
        /// </summary>
        public IObjectsCollection<IWorker> Workers
        {
            get
            {
                return new PpmNHobjectsCollection<NHWorker, IWorker, Worker>(Session, () => new Worker());
            }
        }

        /// <summary>
        /// коллекция запчастей, без привязки к проекту.
        /// </summary>
        /// <param name="model">модель проекта.</param>
        /// <returns>коллекция запчастей.</returns>
        public IObjectsCollection<IWorkPart> GetOtherWorks(IModel model)
        {
            // A null model throws NullReferenceException carrying the text "model".
            if (model == null)
                throw new NullReferenceException("model");
            // The model must be an NHModel, and every work it holds must be an NHWorkPart, or the
            // casts throw InvalidCastException.
            var nhModel = (NHModel) model;
            // Keeps only works with no target milestone, materialized as entity objects.
            var se = model.Works.Where(x => x.TargetMilestone == null).Select(x => ((NHWorkPart) x).CoreObject).ToList();
            // Works created through this collection get the model's entity as their Model.
            return new PpmNHobjectsCollection<NHWorkPart, IWorkPart, WorkPart>(Session, se, () => new WorkPart{Model = nhModel.CoreObject});
        }

        /// <summary>
        /// календарь.
        /// </summary>
        public ICalendar Calendar
        {
            get
            {
                // SingleOrDefault passes null when no CommonCalendar is stored and throws when
                // more than one is.
                return new NHCalendar(Session, Session.LoadAll<CommonCalendar>().SingleOrDefault());
            }
        }

        public void Flush()
        {
            Session.Flush();
        }

        #endregion сущности
    }
}
