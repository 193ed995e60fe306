using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;

namespace PPM.NH.Persistence
{
    /// <summary>
    /// Wraps stored entities in their adapters. A null entity gives a null adapter.
    /// </summary>
    public static class PpmNhObjectFactory<T, TS>
        where T : IPpmNhObject<TS>, new()
        where TS : Entity, new()
    {
        public static T Create(IPpmSession session, TS coreObject)
        {
            if (coreObject == null)
                return default(T);
            var obj = new T();
            obj.Create(session, coreObject);
            return obj;
        }

        /// <summary>
        /// Saves a new entity in the session and wraps it.
        /// </summary>
        public static T Create(IPpmSession session)
        {
            var coreObject = new TS();
            session.Save(coreObject);
            return Create(session, coreObject);
        }
    }
}
