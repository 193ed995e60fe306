/*
 * Wraps an NHibernate ISession behind IPpmSession and tracks at most one transaction. Most members
 * pass straight through to the session. SaveOrUpdateCopy and Merge both call ISession.Merge, and
 * LoadAll uses a Criteria query. Commit and Rollback do nothing without an active transaction.
 * Dispose disposes the session.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using NHibernate.Linq;

namespace PPM.NH.Persistence.NHEngine
{
    public class PpmSession : IPpmSession, IDisposable
    {
        private readonly NHibernate.ISession _session;
        private NHibernate.ITransaction _transaction;

        public PpmSession(NHibernate.ISession session)
        {
            _session = session;
        }

        public void Save(object obj)
        {
            _session.Save(obj);
        }

        public void SaveOrUpdate(object obj)
        {
            _session.SaveOrUpdate(obj);
        }

        public void SaveOrUpdateCopy(object obj)
        {
            _session.Merge(obj);
        }

        public void Delete(object obj)
        {
            _session.Delete(obj);
        }

        public void Flush()
        {
            _session.Flush();
        }

        public void Evict(object obj)
        {
            _session.Evict(obj);
        }

        /// <summary>
        /// Load may return an uninitialized proxy and fail only on first access if the row is
        /// missing; Get returns null instead.
        /// </summary>
        public T Load<T>(object id)
        {
            return _session.Load<T>(id);
        }

        public void Merge(object obj)
        {
            _session.Merge(obj);
        }

        public IEnumerable<T> LoadAll<T>() where T: class
        {
            return _session.CreateCriteria<T>().List<T>();
        }

        public IQueryable<T> Linq<T>()
        {
            return _session.Query<T>();
        }

        public void Update(object obj)
        {
            _session.Update(obj);
        }

        public void Dispose()
        {
            _session.Dispose();
        }

        public T Get<T>(object id)
        {
            return _session.Get<T>(id);
        }

        /// <summary>
        /// Each call replaces the stored transaction, so Commit and Rollback act on the most recent
        /// one only.
        /// </summary>
        public void BeginTransaction()
        {
            _transaction = _session.BeginTransaction();
        }

        /// <summary>
        /// Does nothing when no transaction was begun or it has already ended.
        /// </summary>
        public void Commit()
        {
            if(_transaction != null)
                if(_transaction.IsActive)
                    _transaction.Commit();

        }

        public void Clear()
        {
            _session.Clear();
        }

        public void Rollback()
        {
            if(_transaction != null)
                if(_transaction.IsActive)
                    _transaction.Rollback();
        }
    }
}
