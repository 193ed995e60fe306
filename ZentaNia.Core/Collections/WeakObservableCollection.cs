using System.Collections.ObjectModel;
using System.Collections.Specialized;
using ZentaNia.Core.Weak;

namespace ZentaNia.Core
{
    /// <summary>
    /// An ObservableCollection that also reports its changes through a weak event, so that views
    /// over it (ToReadOnly) do not keep themselves alive by subscribing.
    /// </summary>
    public class WeakObservableCollection<T> : ObservableCollection<T>
    {
        private WeakEvent _contentChanged;

        /// <summary>Fires after every change, with the NotifyCollectionChangedEventArgs.</summary>
        public IWeakEvent ContentChanged
        {
            get { return _contentChanged ?? (_contentChanged = new WeakEvent(this)); }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            if (_contentChanged != null) _contentChanged.Raise(this, e);
        }
    }
}
