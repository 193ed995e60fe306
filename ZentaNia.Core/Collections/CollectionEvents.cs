/*
 * Three helpers for the live collections. CollectionEvents turns a CollectionChanged argument into
 * per-item Added and Removed events, plus Reset and Changed. CollectionSync edits an
 * ObservableCollection in place until it matches a wanted list, so observers see small changes
 * rather than a reset. Updater reruns an update that was asked for again while it ran. AutoIndex
 * and the projections pair an Updater with CollectionSync.Apply.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using ZentaNia.Core.Weak;

namespace ZentaNia.Core
{
    /// <summary>The four weak events of a collection, raised from its CollectionChanged arguments.</summary>
    internal sealed class CollectionEvents : IWeakCollectionEvents
    {
        private readonly object _sender;
        private readonly WeakEvent _added, _removed, _reset, _changed;

        public CollectionEvents(object sender)
        {
            _sender = sender;
            _added = new WeakEvent(sender);
            _removed = new WeakEvent(sender);
            _reset = new WeakEvent(sender);
            _changed = new WeakEvent(sender);
        }

        public IWeakEvent Added { get { return _added; } }
        public IWeakEvent Removed { get { return _removed; } }
        public IWeakEvent Reset { get { return _reset; } }
        public IWeakEvent Changed { get { return _changed; } }

        public void Raise(NotifyCollectionChangedEventArgs e)
        {
            // A Move lists the moved item in both OldItems and NewItems, so it raises no Removed
            // or Added; a Replace raises Removed, then Added.
            if (e.Action != NotifyCollectionChangedAction.Move)
            {
                if (e.OldItems != null)
                    foreach (var x in e.OldItems) _removed.Raise(_sender, new ObjectEventArgs(x));
                if (e.NewItems != null)
                    foreach (var x in e.NewItems) _added.Raise(_sender, new ObjectEventArgs(x));
            }
            // A Clear reports Reset with no OldItems, so no Removed fires for each item.
            if (e.Action == NotifyCollectionChangedAction.Reset)
                _reset.Raise(_sender, EventArgs.Empty);
            _changed.Raise(_sender, e);
        }
    }

    /// <summary>Brings a collection to a wanted content with the fewest removals, inserts and moves.</summary>
    internal static class CollectionSync
    {
        /// <summary>
        /// Stands in for null items, since a Dictionary key cannot be null.
        /// </summary>
        private static readonly object NullKey = new object();

        /// <summary>Items are the same when they are one object (or equal values).</summary>
        private sealed class SameItem : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y)
            {
                // Value types compare by Equals and references only by identity, so two equal but
                // distinct strings count as different items.
                return x is ValueType ? object.Equals(x, y) : ReferenceEquals(x, y);
            }

            public int GetHashCode(object x)
            {
                return x is ValueType ? x.GetHashCode() : RuntimeHelpers.GetHashCode(x);
            }
        }

        private static readonly SameItem Comparer = new SameItem();

        internal static object Key<T>(T item)
        {
            return (object)item ?? NullKey;
        }

        internal static Dictionary<object, TValue> NewMap<TValue>()
        {
            return new Dictionary<object, TValue>(Comparer);
        }

        /// <summary>
        /// Makes target hold the wanted items; with reorder false the kept items stay where they
        /// are and the missing ones are appended.
        /// </summary>
        internal static void Apply<T>(ObservableCollection<T> target, IList<T> wanted, bool reorder)
        {
            var missing = NewMap<int>();
            int n;
            foreach (var x in wanted)
            {
                missing.TryGetValue(Key(x), out n);
                missing[Key(x)] = n + 1;
            }
            // missing holds how often each item is still wanted. Walking backward keeps RemoveAt
            // from shifting indexes not yet visited; each kept item uses up one count, and extra
            // copies are removed.
            for (int i = target.Count - 1; i >= 0; i--)
            {
                var k = Key(target[i]);
                if (missing.TryGetValue(k, out n) && n > 0)
                    missing[k] = n - 1;
                else
                    target.RemoveAt(i);
            }
            for (int i = 0; i < wanted.Count; i++)
            {
                var x = wanted[i];
                var k = Key(x);
                // Before step i, target already matches wanted up to i-1. Example: target [b,c,a],
                // wanted [a,b,a]: c was removed and a counted once, so a is inserted at 0 and the
                // rest already match.
                if (reorder && i < target.Count && Comparer.Equals(Key(target[i]), k))
                    continue;
                if (missing[k] > 0)
                {
                    missing[k]--;
                    if (reorder) target.Insert(i, x); else target.Add(x);
                }
                else if (reorder)
                {
                    // No copy is left to add, so this item sits further on in target; the prefix
                    // already matches, so the search starts at i+1 (target [b,a] with wanted [a,b]
                    // moves index 1 to 0).
                    int j = i + 1;
                    while (!Comparer.Equals(Key(target[j]), k)) j++;
                    target.Move(j, i);
                }
            }
        }
    }

    /// <summary>Runs an update, once more if it was asked for again while it ran.</summary>
    internal sealed class Updater
    {
        private readonly Action _update;
        private bool _running, _again;

        public Updater(Action update)
        {
            _update = update;
        }

        public void Run()
        {
            // A call from inside the update only marks another pass, so a receiver triggered by
            // the update's own changes does not recurse.
            if (_running)
            {
                _again = true;
                return;
            }
            _running = true;
            try
            {
                do
                {
                    _again = false;
                    _update();
                } while (_again);
            }
            finally
            {
                _running = false;
            }
        }
    }
}
