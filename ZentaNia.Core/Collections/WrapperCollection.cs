/*
 * Gives a WeakObservableCollection the read-only live interface. Reads go straight to the source,
 * and the source's weak ContentChanged event is relayed as this wrapper's CollectionChanged and
 * its four weak events, with the wrapper as sender.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using ZentaNia.Core.Weak;

namespace ZentaNia.Core
{
    /// <summary>A live read-only view of a <see cref="WeakObservableCollection{T}"/>.</summary>
    public class WrapperCollection<T> : IReadOnlyCollection<T>
    {
        private readonly WeakObservableCollection<T> _source;
        private readonly CollectionEvents _events;
        /// <summary>
        /// Held in a field so the receiver stays referenced as long as the wrapper is.
        /// </summary>
        private readonly EventReceiver _receiver;

        public WrapperCollection(WeakObservableCollection<T> source)
        {
            _source = source;
            _events = new CollectionEvents(this);
            // The source's arguments are passed on unchanged; only the sender becomes this
            // wrapper.
            _receiver = new EventReceiver<NotifyCollectionChangedEventArgs>((x, e) =>
            {
                var handler = CollectionChanged;
                if (handler != null) handler(this, e);
                _events.Raise(e);
            });
            source.ContentChanged.AddReceiver(_receiver);
        }

        public int Count
        {
            // Read live from the source, never cached.
            get { return _source.Count; }
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public IWeakEvent Added { get { return _events.Added; } }
        public IWeakEvent Removed { get { return _events.Removed; } }
        public IWeakEvent Reset { get { return _events.Reset; } }
        public IWeakEvent Changed { get { return _events.Changed; } }

        public IEnumerator<T> GetEnumerator()
        {
            return _source.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
