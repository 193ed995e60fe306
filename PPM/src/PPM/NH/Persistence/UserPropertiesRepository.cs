/*
 * Exposes an entity's UserProperty records as a string-to-string dictionary keyed by property
 * name. Every lookup scans the owner's UserProperties collection in memory. The indexer setter
 * reuses the property with that name, or creates one through UserPropertyFactory, and saves it
 * with SaveOrUpdate. Removals delete the record through the session and then drop it from the
 * owner's collection. Writes reach the session as they happen.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;

namespace PPM.NH.Persistence
{
    public class UserPropertiesRepository<T> : IDictionary<String, String>
            where T : UserProperty, new()
    {
        readonly IPpmSession _session;
        readonly IHasUserProperties<T> _ppmObject;

        protected internal UserPropertiesRepository(IPpmSession session, IHasUserProperties<T> ppmObject)
        {
            _session = session;
            _ppmObject = ppmObject;
        }

        /// <summary>
        /// Returns null when the name is absent; SingleOrDefault throws InvalidOperationException
        /// if two properties share the name.
        /// </summary>
        T GetProperty(string propertyName)
        {
            return _ppmObject.UserProperties.Where(x => x.Name == propertyName).SingleOrDefault();
        }

        #region IDictionary Members

        public bool ContainsKey(string key)
        {
            return GetProperty(key) != null;
        }

        public void Add(string key, string value)
        {
            // Unlike the indexer and Add(KeyValuePair), this overload refuses an existing key and
            // throws DuplicateKeyException.
            if (ContainsKey(key))
                throw new DuplicateKeyException(key);

            this[key] = value;
        }

        public bool Remove(string key)
        {
            var toRemove = _ppmObject.UserProperties.Where(x => x.Name == key).SingleOrDefault();
            if (toRemove == null)
                return false;

            // The record is deleted in the session first, then removed from the owner's
            // collection.
            _session.Delete(toRemove);
            _ppmObject.UserProperties.Remove(toRemove);
            return true;
        }

        public bool TryGetValue(string key, out string value)
        {
            var property = GetProperty(key);
            if (property == null)
            {
                value = null;
                return false;
            }

            value = property.Value;
            return true;
        }

        public string this[string propertyName]
        {
            get
            {
                var prop = GetProperty(propertyName);
                // An absent key yields null rather than KeyNotFoundException, so null cannot tell
                // a missing key from a stored null value.
                return prop != null ? prop.Value : null;
            }
            set
            {
                // On both paths the name, value and owner are set before SaveOrUpdate, so a new
                // property is tied to this owner.
                var prop = GetProperty(propertyName) ?? UserPropertyFactory.CreateProperty<T>(_ppmObject);

                prop.Name = propertyName;
                prop.Value = value;
                prop.CoreObject = _ppmObject;
                _session.SaveOrUpdate(prop);
            }
        }

        public ICollection<string> Keys
        {
            // Keys and Values return list snapshots, so changing them does not touch the stored
            // properties.
            get { return _ppmObject.UserProperties.Select(x => x.Name).ToList(); }
        }

        public ICollection<string> Values
        {
            get { return _ppmObject.UserProperties.Select(x => x.Value).ToList(); }
        }

        public void Save()
        {
            // Calls SaveOrUpdate again for every property currently in the owner's collection.
            _ppmObject.UserProperties.ToList().ForEach(x => _session.SaveOrUpdate(x));
        }

        #endregion

        #region ICollection<KeyValuePair<string,string>> Members

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return _ppmObject.UserProperties.Select(x => new KeyValuePair<string, string>(x.Name, x.Value)).GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region ICollection<KeyValuePair<string,string>> Members


        public void Add(KeyValuePair<string, string> item)
        {
            // Overwrites an existing key instead of throwing.
            this[item.Key] = item.Value;
        }

        public void Clear()
        {
            // Deletes every record through the session, then empties the collection.
            _ppmObject.UserProperties.ToList().ForEach(x => _session.Delete(x));
            _ppmObject.UserProperties.Clear();
        }

        public bool Contains(KeyValuePair<string, string> item)
        {
            var tmp = GetProperty(item.Key);
            if (tmp == null)
                return false;
            return tmp.Value == item.Value;
        }

        public void CopyTo(KeyValuePair<string, string>[] array, int arrayIndex)
        {
            _ppmObject.UserProperties.Select(x => new KeyValuePair<string, string>(x.Name, x.Value)).ToList().CopyTo(array, arrayIndex);
        }

        public bool Remove(KeyValuePair<string, string> item)
        {
            // Removes a property only when both its name and its value match the pair.
            var toRemove = _ppmObject.UserProperties.Where(x => x.Name == item.Key && x.Value == item.Value).SingleOrDefault();
            if (toRemove == null)
                return false;

            _session.Delete(toRemove);
            _ppmObject.UserProperties.Remove(toRemove);
            return true;
        }

        public int Count
        {
            get { return _ppmObject.UserProperties.Count; }
        }

        public bool IsReadOnly
        {
            get { return _ppmObject.UserProperties.IsReadOnly; }
        }

        #endregion


    }
}
