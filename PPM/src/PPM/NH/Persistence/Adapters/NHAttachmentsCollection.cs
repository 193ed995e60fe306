/*
 * Presents a system object's stored files as a collection of attachments. Add, Remove and Clear
 * change both the object's StoredFiles list and the session, so the list and the store move
 * together. Reads wrap each StoredFile in a new NHAttachment, so two reads of the same file give
 * distinct wrappers. Items are matched by record ID rather than by wrapper identity.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    public class NHAttachmentsCollection : IAttachmentsCollection
    {
        private readonly IPpmSession _session;
        private readonly SystemObject _systemObject;

        public NHAttachmentsCollection(IPpmSession session, NHSystemObject systemObject)
        {
            _session = session;
            // Only the core object is kept; every operation below works on its StoredFiles list.
            _systemObject = systemObject.CoreObject;
        }

        #region IAttachmentsCollection Members

        public IAttachment Add(string FilePath)
        {
            // Linking both sides before Save keeps the record's owner and the owner's list
            // consistent.
            var storedFile = new StoredFile { Path = FilePath, SystemObject = _systemObject };
            _systemObject.StoredFiles.Add(storedFile);
            _session.Save(storedFile);
            return PpmNhObjectFactory<NHAttachment, StoredFile>.Create(_session, storedFile);
        }

        public void Remove(IAttachment item)
        {
            // Only NHAttachment items work here, as any other IAttachment fails the cast;
            // SingleOrDefault throws if two files share an ID.
            var storedFile =
                _systemObject.StoredFiles.Where(x => x.ID == ((NHAttachment) item).CoreObject.ID).SingleOrDefault();
            if (storedFile != null)
            {
                _session.Delete(storedFile);
                _systemObject.StoredFiles.Remove(storedFile);
            }
        }

        public void Clear()
        {
            // ToList gives a List so ForEach can run; each record is deleted through the session
            // before the list itself is emptied.
            _systemObject.StoredFiles.ToList().ForEach(x => _session.Delete(x));
            _systemObject.StoredFiles.Clear();
        }

        #endregion

        #region IEnumerable<IAttachment> Members

        public IEnumerator<IAttachment> GetEnumerator()
        {
            // The wrappers are built into a list at call time, so later changes do not affect a
            // running enumeration.
            return
                _systemObject.StoredFiles.Select(x => PpmNhObjectFactory<NHAttachment, StoredFile>.Create(_session, x))
                    .ToList()
                    .GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region IObjectsList<IAttachment> Members

        public int Count
        {
            get { return _systemObject.StoredFiles.Count; }
        }

        public IAttachment this[int index]
        {
            // Each index access creates a fresh wrapper around the record at that position.
            get { return PpmNhObjectFactory<NHAttachment, StoredFile>.Create(_session, _systemObject.StoredFiles[index]); }
        }

        public bool Contains(IAttachment item)
        {
            return _systemObject.StoredFiles.Where(x => x.ID == ((NHAttachment)item).CoreObject.ID).Count() > 0;
        }
        #endregion
    }
}
