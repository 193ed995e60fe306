using System;

namespace ZentaNia.Core.Weak
{
    /// <summary>
    /// The handler side of a weak event. Weak events hold it weakly, so the subscriber keeps it
    /// in a field for as long as it wants to be called.
    /// </summary>
    public class EventReceiver
    {
        private readonly EventHandler _handler;

        public EventReceiver(Action action)
            : this((sender, e) => action())
        {
        }

        public EventReceiver(EventHandler handler)
        {
            _handler = handler;
        }

        /// <summary>Runs the handler now, as if an event had come (used for the initial load).</summary>
        public void Ping()
        {
            Invoke(null, EventArgs.Empty);
        }

        /// <summary>Subscribes this receiver to every given event.</summary>
        public void AdviseTo(params IWeakEvent[] events)
        {
            foreach (var e in events)
                e.AddReceiver(this);
        }

        internal void Invoke(object sender, EventArgs e)
        {
            _handler(sender, e);
        }
    }

    /// <summary>A receiver whose handler takes the event's own argument type.</summary>
    public class EventReceiver<TArgs> : EventReceiver
        where TArgs : EventArgs
    {
        public EventReceiver(EventHandler<TArgs> handler)
            : base((sender, e) => handler(sender, e as TArgs))
        {
        }
    }
}
