using System;
using System.Collections.Generic;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    /// <summary>
	/// класс-обертка для Системного объекта.
	/// </summary>
    public abstract class NHSystemObject : IStoredObject, IPpmNhObject<SystemObject>
    {
        /// <summary>
		/// сессия.
		/// </summary>
        protected IPpmSession _session;

        /// <summary>
        /// Системный объект.
        /// </summary>
        protected SystemObject _systemObject;

        /// <summary>
		/// Системный объект.
		/// </summary>
        public SystemObject CoreObject
        {
            get { return _systemObject; }
            protected set { _systemObject = value; }
        }

        /// <summary>
		/// создать объект.
		/// </summary>
		/// <param name="session">сессия.</param>
		/// <param name="coreObject">Системный объект.</param>
        public void Create(IPpmSession session, SystemObject coreObject)
        {
            _session = session;
            _systemObject = coreObject;
        }

        /// <summary>
		/// удаление.
		/// </summary>
        public virtual void RemoveMe()
        {
            // Deletes only the underlying system object; derived wrappers clear their own children
            // first.
            _session.Delete(_systemObject);
        }

        #region Реализация IStoredObject

        /// <summary>
		/// комментарии к объектам.
		/// </summary>
		/// <returns>система формата время(ключ) + комментарий(значение).</returns>
        public IDictionary<DateTime, string> Comments
        {
            get
            {
                // A new dictionary wrapper is returned on each access, and it works directly on
                // the session.
                return new SystemObjectCommentsDictionary(_systemObject, _session);
            }
        }

        /// <summary>
		/// аттачи.
		/// </summary>
        public IAttachmentsCollection Attachments
        {
            get { return new NHAttachmentsCollection(_session, this); }
        }

        /// <summary>
		/// профиль объекта.
		/// </summary>
        public IPProfilerStorage Storage
        {
            // A system object has no storage profile of its own, so this always throws.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
		/// id объекта.
		/// </summary>
        public string ID
        {
            get { return _systemObject.ID; }
        }

        #endregion
    }
}
