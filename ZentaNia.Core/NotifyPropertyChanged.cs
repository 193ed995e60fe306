using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using ZentaNia.Core.Weak;

namespace ZentaNia.Core
{
    /// <summary>
    /// Base of the observable objects: Modified raises PropertyChanged and the weak triggers of
    /// the property and of any change.
    /// </summary>
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        private PropertyTriggers _triggers;
        private List<object> _children;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The weak events of this object: one per property name, and anyChange.</summary>
        public PropertyTriggers Triggers
        {
            get { return _triggers ?? (_triggers = new PropertyTriggers(this)); }
        }

        /// <summary>
        /// Announces a change of the property; an empty (or null) name means every property.
        /// </summary>
        protected void Modified(string propertyName)
        {
            var e = new PropertyChangedEventArgs(propertyName);
            var handler = PropertyChanged;
            if (handler != null) handler(this, e);
            if (_triggers != null) _triggers.Raise(e);
        }

        /// <summary>
        /// Keeps the child collection alive with this object and reports its content changes
        /// through anyChange.
        /// </summary>
        protected void RegisterChild(object child)
        {
            (_children ?? (_children = new List<object>())).Add(child);
            var collection = child as INotifyCollectionChanged;
            if (collection != null)
                collection.CollectionChanged += (x, y) =>
                {
                    if (_triggers != null) _triggers.RaiseAnyChange(new PropertyChangedEventArgs(string.Empty));
                };
        }
    }

    /// <summary>The trigger table of a <see cref="NotifyPropertyChanged"/>, created on first use.</summary>
    public sealed class PropertyTriggers
    {
        private readonly object _owner;
        private readonly Dictionary<string, WeakEvent> _events = new Dictionary<string, WeakEvent>();
        private WeakEvent _anyChange;

        internal PropertyTriggers(object owner)
        {
            _owner = owner;
        }

        /// <summary>Fires when the named property is modified.</summary>
        public IWeakEvent this[string propertyName]
        {
            get
            {
                WeakEvent e;
                if (!_events.TryGetValue(propertyName, out e))
                    _events.Add(propertyName, e = new WeakEvent(_owner));
                return e;
            }
        }

        /// <summary>Fires on every modification, with its PropertyChangedEventArgs.</summary>
        public IWeakEvent anyChange
        {
            get { return _anyChange ?? (_anyChange = new WeakEvent(_owner)); }
        }

        internal void Raise(PropertyChangedEventArgs e)
        {
            WeakEvent t;
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                foreach (var each in _events.Values.ToList())
                    each.Raise(_owner, e);
            }
            else if (_events.TryGetValue(e.PropertyName, out t))
                t.Raise(_owner, e);
            RaiseAnyChange(e);
        }

        internal void RaiseAnyChange(PropertyChangedEventArgs e)
        {
            if (_anyChange != null) _anyChange.Raise(_owner, e);
        }
    }
}
