/*
 * A live read-only collection backed by a private ObservableCollection. Only a subclass writes to
 * it, through Collection, and each change is forwarded first to CollectionChanged and then to the
 * weak events.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using ZentaNia.Core.Weak;

namespace ZentaNia.Core
{
    /// <summary>
    /// A live collection that is read-only to the outside; the subclass fills it through
    /// <see cref="Collection"/>, whose changes raise the events.
    /// </summary>
    public class ProtectedCollection<T> : IReadOnlyCollection<T>
    {
        private readonly ObservableCollection<T> _collection = new ObservableCollection<T>();
        private readonly CollectionEvents _events;

        protected ProtectedCollection()
        {
            _events = new CollectionEvents(this);
            _collection.CollectionChanged += (x, e) =>
            {
                // Copied to a local so that a handler removed in the meantime cannot leave a null
                // to call.
                var handler = CollectionChanged;
                if (handler != null) handler(this, e);
                _events.Raise(e);
            };
        }

        /// <summary>
        /// Returned as is, so every write through it raises the events.
        /// </summary>
        protected ObservableCollection<T> Collection
        {
            get { return _collection; }
        }

        public int Count
        {
            get { return _collection.Count; }
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public IWeakEvent Added { get { return _events.Added; } }
        public IWeakEvent Removed { get { return _events.Removed; } }
        public IWeakEvent Reset { get { return _events.Reset; } }
        public IWeakEvent Changed { get { return _events.Changed; } }

        public IEnumerator<T> GetEnumerator()
        {
            // Enumerates the live list, so a change during enumeration makes the enumerator throw.
            return _collection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
