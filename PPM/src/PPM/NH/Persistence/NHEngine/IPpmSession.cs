/*
 * Declares the persistence operations that adapters call on a session: saving, updating, merging,
 * deleting and evicting objects; loading by id or loading all; LINQ queries; and flushing and
 * clearing. Transactions are controlled through BeginTransaction, Commit and Rollback on the
 * session itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PPM.NH.Persistence.NHEngine
{
    /// <summary>
    /// Represents a database session. Abstracts the NHibernate ISession.
    /// </summary>
    public interface IPpmSession : IDisposable
    {
        void Save(object obj);
        
        void SaveOrUpdate(object obj);
        
        void SaveOrUpdateCopy(object obj);
        
        void Delete(object obj);
        
        void Flush();
        
        void Evict(object obj);
        
        T Load<T>(object id);

        T Get<T>(object id);

        IEnumerable<T> LoadAll<T>() where T : class;

        IQueryable<T> Linq<T>();
        
        void Merge(object obj);

        void Update(object obj);

        void BeginTransaction();

        void Commit();

        void Rollback();

        void Clear();
    }
}
