using System;
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Core.Weak;

namespace ZentaNia.Core
{
    /// <summary>
    /// A live group-by index of a collection. With a key collection, every key of it has an
    /// entry; otherwise the keys are those of the values. Each entry is a live collection.
    /// </summary>
    public class AutoIndex<TKey, TValue>
    {
        private readonly IReadOnlyCollection<TValue> _values;
        private readonly IReadOnlyCollection<TKey> _keys;
        private readonly Func<TValue, TKey> _key;
        private readonly EventReceiver _update;
        private readonly Updater _updater;
        private readonly Dictionary<TKey, Entry> _entries = new Dictionary<TKey, Entry>();
        private HashSet<TKey> _known = new HashSet<TKey>();

        internal AutoIndex(IReadOnlyCollection<TValue> values, IReadOnlyCollection<TKey> keys, Func<TValue, TKey> key)
        {
            _values = values;
            _keys = keys;
            _key = key;
            _updater = new Updater(Update);
            _update = new EventReceiver(_updater.Run);
            values.Changed.AddReceiver(_update);
            if (keys != null) keys.Changed.AddReceiver(_update);
            _updater.Run();
        }

        /// <summary>Fires when a key leaves the index, with the values it had.</summary>
        public event EventHandler<KeyRemovedEventArgs<TKey, TValue>> KeyRemoved;

        /// <summary>The live values of the key (empty for a key that has none).</summary>
        public IReadOnlyCollection<TValue> this[TKey key]
        {
            get { return GetEntry(key); }
        }

        public IEnumerable<TValue> Values
        {
            get { return _entries.Values.SelectMany(x => x); }
        }

        private Entry GetEntry(TKey key)
        {
            Entry e;
            if (!_entries.TryGetValue(key, out e))
                _entries.Add(key, e = new Entry(this));
            return e;
        }

        private void Update()
        {
            var groups = new Dictionary<TKey, List<TValue>>();
            if (_keys != null)
                foreach (var k in _keys)
                    if (k != null) groups[k] = new List<TValue>();
            foreach (var v in _values)
            {
                var k = _key(v);
                if (k == null) continue;
                List<TValue> list;
                if (!groups.TryGetValue(k, out list))
                {
                    if (_keys != null) continue;
                    groups.Add(k, list = new List<TValue>());
                }
                list.Add(v);
            }
            foreach (var g in groups)
                GetEntry(g.Key).Set(g.Value);
            var removed = _known.Where(k => !groups.ContainsKey(k)).ToList();
            _known = new HashSet<TKey>(groups.Keys);
            foreach (var k in removed)
            {
                var e = _entries[k];
                var values = e.ToList();
                _entries.Remove(k);
                e.Set(new List<TValue>());
                var handler = KeyRemoved;
                if (handler != null) handler(this, new KeyRemovedEventArgs<TKey, TValue>(k, values));
            }
        }

        private sealed class Entry : ProtectedCollection<TValue>
        {
            // The index keeps the entries up to date, so an entry in use keeps the index alive.
            private readonly AutoIndex<TKey, TValue> _index;

            public Entry(AutoIndex<TKey, TValue> index)
            {
                _index = index;
            }

            public void Set(IList<TValue> values)
            {
                CollectionSync.Apply(Collection, values, true);
            }
        }
    }

    public class KeyRemovedEventArgs<TKey, TValue> : EventArgs
    {
        public KeyRemovedEventArgs(TKey key, IEnumerable<TValue> values)
        {
            Key = key;
            Values = values;
        }

        public TKey Key { get; private set; }

        public IEnumerable<TValue> Values { get; private set; }
    }
}
