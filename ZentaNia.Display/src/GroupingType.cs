/*
 * Defines a top-level navigation node whose children come lazily from a supplied provider delegate
 * and stay cached until Refresh clears them. It also finds the top ancestor of any item and checks
 * that the ancestor is such a node.
 */
using ZentaNia.Core;
using System;

namespace ZentaNia.Display
{
    public sealed class GroupingType : NavigationItem
    {
        private Func<IReadOnlyCollection<NavigationItem>> _provider;

        public KeyHandlerAttribute KeyHandler { get; internal set; }
        public override object Accept(INavigationNodeVisitor visitor)
        {
            return visitor.Visit(this);
        }
        internal GroupingType(string nm, string id, Func<IReadOnlyCollection<NavigationItem>> provider) : base(id,null)
        {
            Name = nm;
            _provider = provider;
        }
        internal void Refresh()
        {
            base.Children = null;
        }
        public System.Windows.Media.Brush ImageBrush { get; set; }
        public override IReadOnlyCollection<NavigationItem> Children
        {
            get
            {
                // The first read after construction or Refresh calls the provider once and caches
                // its result through the base setter.
                return base.Children ?? (base.Children = _provider());
            }
            protected set
            {
                throw new NotSupportedException();
            }
        }
        public static GroupingType GetGroupingTypeOf( NavigationItem item )
        {
            // Search for the root item
            var pnt            = item;
            var rootItem         = (NavigationItem)null;
            // Climbs until Parent is null; for item→P→null, rootItem ends as P, and an item with
            // no parent is its own root.
            while(pnt != null )
            {
                rootItem = pnt.Parent ?? pnt;
                pnt      = pnt.Parent;
            }
            // It should be the group item.
            Verify.IsTrue(rootItem is GroupingType);
            return rootItem as GroupingType;
        }
    }
}
