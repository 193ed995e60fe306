/*
 * Merges one chosen weak event of every item in a collection into a single weak event. Each item's
 * event is forwarded through one receiver into the inner event. When the collection's Changed
 * event fires, a second receiver drops the old subscriptions and subscribes to the events selected
 * from the current items. Both receivers are fields, which keeps these subscriptions alive for as
 * long as this object lives.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZentaNia.Core.Weak
{
    /// <summary>
    /// Fires when the selected event of any item of a collection fires, following the items as
    /// they are added and removed.
    /// </summary>
    public class CompoundWeakEvent : IWeakEvent
    {
        private readonly WeakEvent _event = new WeakEvent(null);
        private readonly IWeakCollectionEvents _items;
        private readonly Func<IEnumerable<IWeakEvent>> _select;
        private readonly EventReceiver _forward, _follow;
        private readonly List<IWeakEvent> _sources = new List<IWeakEvent>();

        private CompoundWeakEvent(IWeakCollectionEvents items, Func<IEnumerable<IWeakEvent>> select)
        {
            _items = items;
            _select = select;
            // Passes the item event's own sender and arguments through, rather than the inner
            // event's null sender.
            _forward = new EventReceiver((sender, e) => _event.Raise(sender, e));
            _follow = new EventReceiver(Follow);
            items.Changed.AddReceiver(_follow);
            // Subscribes to the items already present, before any change arrives.
            Follow();
        }

        public static CompoundWeakEvent Create<T>(IReadOnlyCollection<T> items, Func<T, IWeakEvent> selector)
        {
            return new CompoundWeakEvent(items, () => items.Select(selector));
        }

        private void Follow()
        {
            foreach (var e in _sources)
                e.RemoveReceiver(_forward);
            _sources.Clear();
            // The selector runs again over the live collection, so added items are picked up and
            // removed ones are left out.
            _sources.AddRange(_select());
            foreach (var e in _sources)
                e.AddReceiver(_forward);
        }

        public void AddReceiver(EventReceiver receiver)
        {
            _event.AddReceiver(receiver);
        }

        public void RemoveReceiver(EventReceiver receiver)
        {
            _event.RemoveReceiver(receiver);
        }
    }
}
