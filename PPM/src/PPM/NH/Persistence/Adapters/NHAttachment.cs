/*
 * Wraps a stored file record as an attachment that exposes its name and path. Create must run
 * first, since every other member reads the session and record it binds. Setting Name writes to
 * the record and updates it through the session at once.
 */
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    public class NHAttachment : IPpmNhObject<StoredFile>, IAttachment
    {
        private IPpmSession _session;
        protected StoredFile _storedFile;

        /// <summary>
        /// Until this runs both fields are null, so Name and Path would throw a
        /// NullReferenceException.
        /// </summary>
        public void Create(IPpmSession session, StoredFile coreObject)
        {
            _session = session;
            _storedFile = coreObject;
        }

        public StoredFile CoreObject
        {
            get
            {
                return _storedFile;
            }
        }

        public void RemoveMe()
        {
        }
        #region IAttachment Members

        public string Name
        {
            get
            {
                return _storedFile.Name;
            }
            set
            {
                _storedFile.Name = value;
                _session.Update(_storedFile);
            }
        }

        public string Path
        {
            get
            {
                return _storedFile.Path;
            }
        }

        #endregion
    }
}
