using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;

namespace PPM.NH.Persistence
{
    /// <summary>
    /// Adapter contract. Create binds the wrapper to its session and entity and must be called
    /// before any other member.
    /// </summary>
    public interface IPpmNhObject<T> where T : Entity
    {
        T CoreObject { get; }
        void Create(IPpmSession session, T coreObject);

        /// <summary>
        /// removes itself and all dependent objects from database
        /// </summary>
        void RemoveMe();
    }
}
