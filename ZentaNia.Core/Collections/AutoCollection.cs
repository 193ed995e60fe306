using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ZentaNia.Core.Weak;

namespace ZentaNia.Core
{
    /// <summary>
    /// A live filtered and sorted projection of a source collection. It is evaluated again when
    /// the source changes and when a trigger given to UpdateOn fires.
    /// </summary>
    public class AutoCollection<T> : ProtectedCollection<T>
    {
        private readonly IReadOnlyCollection<T> _source;
        private readonly EventReceiver _refresh, _itemRefresh;
        private readonly Updater _updater;
        private readonly List<Func<T, IWeakEvent>> _itemTriggers = new List<Func<T, IWeakEvent>>();
        private readonly List<IWeakEvent> _itemEvents = new List<IWeakEvent>();
        private Func<T, bool> _filter;
        private Comparison<T> _comparison;
        private bool _delaySort, _sortNow, _sortPosted;

        internal AutoCollection(IReadOnlyCollection<T> source)
        {
            _source = source;
            _updater = new Updater(Update);
            _refresh = new EventReceiver(() => Refresh(false));
            _itemRefresh = new EventReceiver(() => Refresh(false));
            source.Changed.AddReceiver(_refresh);
            Refresh(true);
        }

        /// <summary>Keeps only the items that pass the filter (and every earlier one).</summary>
        public AutoCollection<T> FilteredBy(Func<T, bool> filter)
        {
            var before = _filter;
            _filter = before == null ? filter : x => before(x) && filter(x);
            Refresh(true);
            return this;
        }

        /// <summary>Evaluates the collection again when the trigger fires.</summary>
        public AutoCollection<T> UpdateOn(IWeakEvent trigger)
        {
            trigger.AddReceiver(_refresh);
            return this;
        }

        /// <summary>Evaluates the collection again when the trigger of any source item fires.</summary>
        public AutoCollection<T> UpdateOn(Func<T, IWeakEvent> itemTrigger)
        {
            _itemTriggers.Add(itemTrigger);
            Refresh(true);
            return this;
        }

        public AutoCollection<T> SortedOn(Comparison<T> comparison)
        {
            _comparison = comparison;
            _delaySort = false;
            Refresh(true);
            return this;
        }

        /// <summary>
        /// Sorts as SortedOn, but after a change the new order is applied later, through the
        /// current SynchronizationContext (the dispatcher), so a burst of changes sorts once.
        /// Without a context the sort is done at once.
        /// </summary>
        public AutoCollection<T> DelaySortedOn(Comparison<T> comparison)
        {
            _comparison = comparison;
            _delaySort = true;
            Refresh(true);
            return this;
        }

        private void Refresh(bool sortNow)
        {
            _sortNow |= sortNow;
            _updater.Run();
        }

        private void Update()
        {
            var items = _source.ToList();
            FollowItemTriggers(items);
            var wanted = _filter == null ? items : items.Where(_filter).ToList();
            bool sort = _comparison != null;
            if (sort && _delaySort && !_sortNow)
            {
                var context = SynchronizationContext.Current;
                if (context != null)
                {
                    sort = false;
                    if (!_sortPosted)
                    {
                        _sortPosted = true;
                        context.Post(x =>
                        {
                            _sortPosted = false;
                            Refresh(true);
                        }, null);
                    }
                }
            }
            _sortNow = false;
            if (sort)
                wanted = wanted.OrderBy(x => x, Comparer<T>.Create(_comparison)).ToList();
            CollectionSync.Apply(Collection, wanted, sort || _comparison == null);
        }

        private void FollowItemTriggers(List<T> items)
        {
            foreach (var e in _itemEvents)
                e.RemoveReceiver(_itemRefresh);
            _itemEvents.Clear();
            if (_itemTriggers.Count == 0) return;
            var seen = new HashSet<IWeakEvent>();
            foreach (var item in items)
                foreach (var trigger in _itemTriggers)
                {
                    var e = trigger(item);
                    if (e != null && seen.Add(e))
                    {
                        e.AddReceiver(_itemRefresh);
                        _itemEvents.Add(e);
                    }
                }
        }
    }
}
