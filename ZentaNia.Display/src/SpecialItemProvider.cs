/*
 * Supplies an optional navigation item whose presence follows a visibility flag. The base class
 * raises ShouldBeVisibleChanged only when the flag actually changes, and it tracks the one created
 * item. Callers must alternate CreateItem and RemoveItem. The collection-backed provider sets the
 * flag from whether a watched collection has any items, and builds its item from that collection.
 */
using System;
using System.Linq;

using ZentaNia.Model;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using PPMObjects;

namespace ZentaNia.Display
{
    public abstract class SpecialItemProvider
    {
        private bool _shbVis = false;
        public event EventHandler ShouldBeVisibleChanged;
        protected abstract NavigationItem ItemFactory();
        public bool ShouldBeVisible
        {
            get
            {
                return _shbVis;
            }
            protected set
            {
                if (_shbVis != value)
                {
                    _shbVis = value;
                    ShouldBeVisibleChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public NavigationItem Item { get; private set; }
        
        public NavigationItem CreateItem()
        {
            // The contract requires that no item exists yet, so CreateItem cannot run twice
            // without RemoveItem in between.
            Contract.IsNull(Item);
            Item = ItemFactory();
            return Item;
        }

        public NavigationItem RemoveItem()
        {
            Contract.IsNotNull(Item);
            var item = Item;
            Item = null;
            return item;
        }
    }

    public class SpecialCollectionItemProvider : SpecialItemProvider
    {
        private Func<NavigationItemCollection, NavigationItem> _f;
        private NavigationItemCollection _c;
        private EventReceiver _u;

        public SpecialCollectionItemProvider(NavigationItemCollection items, Func<NavigationItemCollection, NavigationItem> factory)
        {
            Contract.IsNotNull(items);
            Contract.IsNotNull(factory);

            _u = new EventReceiver((x, y) => UpdateState());
            _f = factory;
            _c = items;

            _c.Changed.AddReceiver(_u);

            UpdateState();
        }

        private void UpdateState()
        {
            // This is re-evaluated on every change to the watched collection, so the collection
            // becoming empty hides the item.
            ShouldBeVisible = _c.Any();
        }

        protected override NavigationItem ItemFactory()
        {
            var ni = _f(_c);

            // Every item built by this provider gets OrderIndex 2 before it is returned.
            ni.OrderIndex = 2;

            return ni;
        }
    }
}
