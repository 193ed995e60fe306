using System;

namespace ZentaNia.Core.Weak
{
    /// <summary>
    /// A value computed from an owner that is held weakly. The value is cached until one of the
    /// triggers fires; then ChangeTrigger announces that the next read computes it again.
    /// </summary>
    public class WeakFunction<T>
    {
        private readonly WeakReference _owner;
        private readonly Func<object, T> _factory;
        private readonly EventReceiver _invalidator;
        private readonly WeakEvent _changeTrigger;
        private bool _isValid;
        private T _value;

        public WeakFunction(IWeakEvent[] triggers, object owner, Func<object, T> factory)
        {
            _owner = new WeakReference(owner);
            _factory = factory;
            _changeTrigger = new WeakEvent(this);
            _invalidator = new EventReceiver(() =>
            {
                _isValid = false;
                _value = default(T);
                _changeTrigger.Raise();
            });
            _invalidator.AdviseTo(triggers);
        }

        /// <summary>The cached value; the default of T once the owner is gone.</summary>
        public T Value
        {
            get
            {
                if (!_isValid)
                {
                    var owner = _owner.Target;
                    if (owner == null) return default(T);
                    _value = _factory(owner);
                    _isValid = true;
                }
                return _value;
            }
        }

        public IWeakEvent ChangeTrigger
        {
            get { return _changeTrigger; }
        }
    }
}
