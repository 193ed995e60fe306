using System;
using System.Collections.Generic;

namespace ZentaNia.Core.Weak
{
    /// <summary>
    /// A weak event raised by its owner. Raise calls the live receivers with the sender given to
    /// the constructor and drops the receivers that were collected.
    /// </summary>
    public class WeakEvent : IWeakEvent
    {
        private readonly object _sender;
        private readonly List<WeakReference> _receivers = new List<WeakReference>();
        private int _pruneAt = 16;

        public WeakEvent(object sender)
        {
            _sender = sender;
        }

        public void AddReceiver(EventReceiver receiver)
        {
            if (receiver == null) throw new ArgumentNullException("receiver");
            // Dead receivers of an event that is seldom raised are dropped here as the list grows.
            if (_receivers.Count >= _pruneAt)
            {
                _receivers.RemoveAll(x => !x.IsAlive);
                _pruneAt = Math.Max(16, _receivers.Count * 2);
            }
            _receivers.Add(new WeakReference(receiver));
        }

        /// <summary>Removes one subscription of the receiver, as removing a .NET event handler does.</summary>
        public void RemoveReceiver(EventReceiver receiver)
        {
            var i = _receivers.FindIndex(x => x.Target == receiver);
            if (i >= 0) _receivers.RemoveAt(i);
        }

        public void Raise()
        {
            Raise(_sender, EventArgs.Empty);
        }

        internal void Raise(object sender, EventArgs e)
        {
            // The live receivers are taken first, so receivers may subscribe or leave meanwhile.
            var live = new List<EventReceiver>(_receivers.Count);
            _receivers.RemoveAll(x =>
            {
                var r = (EventReceiver)x.Target;
                if (r != null) live.Add(r);
                return r == null;
            });
            foreach (var r in live)
                r.Invoke(sender, e);
        }
    }
}
