using PPM.NH.Persistence.NHEngine;

namespace PPM.NH.Persistence.Adapters.HistoryObjects
{
    /// <summary>
    /// класс-обертка для истории объекта.
    /// </summary>
    public abstract class NHObjectHistory
    {
        /// <summary>
        /// сессия.
        /// </summary>
        protected readonly IPpmSession _session;

        /// <summary>
        /// конструктор.
        /// </summary>
        /// <param name="session">сессия.</param>
        protected NHObjectHistory(IPpmSession session)
        {
            // Derived history wrappers write their change records through this session.
            _session = session;
        }
    }
}
