/*
 * Holds navigation items and disposes each one when it is removed.
 */
using System;
using System.Collections.ObjectModel;

using ZentaNia.Model;

using ZentaNia.Core;
using ZentaNia.Core.Weak;

namespace ZentaNia.Display
{
    public class NavigationItemCollection : ProtectedCollection<NavigationItem>, IDisposable
    {
        private EventReceiver<ObjectEventArgs> _disposeCaller;

        public NavigationItemCollection()
        {
            _disposeCaller = new EventReceiver<ObjectEventArgs>((x, y) => y.Arg.As<IDisposable>().Dispose());
            Removed.AddReceiver(_disposeCaller);
        }

        public virtual void Dispose()
        {
            // Removes items one at a time from the end until the collection is empty.
            while (Count > 0)
                Collection.RemoveAt(Collection.Count - 1);
        }
    }
}
