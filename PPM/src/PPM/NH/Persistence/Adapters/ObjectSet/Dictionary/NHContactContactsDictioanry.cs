/*
 * Exposes a contact's ContactInfoProperty rows as a string dictionary keyed by Name. Each member
 * scans the contact's InfoProperties list directly, with no separate index. Every write touches
 * the list and the session together: the indexer setter creates or updates a row and calls
 * SaveOrUpdate, while removals delete the row in the session and then drop it from the list.
 * Enumeration, Keys and Values return snapshots.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;

namespace PPM.NH.Persistence.Adapters.ObjectSet.Dictionary
{
    /// <summary>
    /// A contact's contacts (kind → value), kept as its ContactInfoProperty rows; every write goes
    /// straight to the session.
    /// </summary>
    public class NHContactContactsDictioanry : IDictionary<string, string>
    {
        private readonly IPpmSession _session;
        private readonly Contact _contact;

        public NHContactContactsDictioanry(IPpmSession session, NHContact contact)
        {
            _session = session;
            // Only the entity is kept, not the adapter, so every member works on its
            // InfoProperties list.
            _contact = contact.CoreObject;
        }

        private IList<ContactInfoProperty> Items
        {
            get { return _contact.InfoProperties; }
        }

        private ContactInfoProperty Find(string key)
        {
            // SingleOrDefault throws if two rows share a name, so names are expected to be unique
            // per contact.
            return Items.SingleOrDefault(x => x.Name == key);
        }

        private bool Delete(ContactInfoProperty item)
        {
            if (item == null)
                return false;
            _session.Delete(item);
            // The return value says whether the list held the row; the session delete has already
            // been issued either way.
            return Items.Remove(item);
        }

        /// <summary>
        /// An unknown key reads as null; setting it adds the contact.
        /// </summary>
        public string this[string key]
        {
            get
            {
                var item = Find(key);
                // A key stored with a null value also reads as null; ContainsKey tells the two
                // cases apart.
                return item != null ? item.Value : null;
            }
            set
            {
                var item = Find(key);
                if (item == null)
                {
                    // A new row is linked to the contact and added to the list before it is saved.
                    item = new ContactInfoProperty { Name = key, Contact = _contact };
                    Items.Add(item);
                }
                item.Value = value;
                // SaveOrUpdate covers both the newly created row and an existing one whose value
                // changed.
                _session.SaveOrUpdate(item);
            }
        }

        public void Add(string key, string value)
        {
            // Unlike the indexer setter, Add refuses a key that already exists.
            if (ContainsKey(key))
                throw new DuplicateKeyException(key);
            this[key] = value;
        }

        public void Add(KeyValuePair<string, string> item)
        {
            Add(item.Key, item.Value);
        }

        public bool ContainsKey(string key)
        {
            return Find(key) != null;
        }

        public bool Contains(KeyValuePair<string, string> item)
        {
            // Both name and value must match. For example, the pair ("mail", "x") against a stored
            // ("mail", "y") is neither contained nor removed.
            return Items.Any(x => x.Name == item.Key && x.Value == item.Value);
        }

        public bool Remove(string key)
        {
            return Delete(Find(key));
        }

        public bool Remove(KeyValuePair<string, string> item)
        {
            return Delete(Items.SingleOrDefault(x => x.Name == item.Key && x.Value == item.Value));
        }

        public void Clear()
        {
            // The list is copied first because each Delete removes the row from the list being
            // iterated.
            Items.ToList().ForEach(x => Delete(x));
        }

        public bool TryGetValue(string key, out string value)
        {
            value = this[key];
            // When the key is missing, value is null, matching what the indexer returns.
            return ContainsKey(key);
        }

        public ICollection<string> Keys
        {
            get { return Items.Select(x => x.Name).ToList(); }
        }

        public ICollection<string> Values
        {
            get { return Items.Select(x => x.Value).ToList(); }
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public bool IsReadOnly
        {
            // This reflects whether the underlying entity list is read-only.
            get { return Items.IsReadOnly; }
        }

        public void CopyTo(KeyValuePair<string, string>[] array, int arrayIndex)
        {
            // There is no bounds check up front; an array too short for Count items throws
            // IndexOutOfRangeException partway through the copy.
            foreach (var item in this)
                array[arrayIndex++] = item;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return Items.Select(x => new KeyValuePair<string, string>(x.Name, x.Value)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
