/*
 * Builds a fixed spacer entry with no eye toggle, unchecked, at height 17 and order index 1, under
 * the ID "separator".
 */
namespace ZentaNia.Display
{
    public sealed class SeparatorNavigationItem : NavigationItem
    {
        public SeparatorNavigationItem(): base("separator",null)
        {
            HasEye = false;
            IsChecked = false;
            OrderIndex = 1;
            Height = 17;
        }

        public override object Accept( INavigationNodeVisitor visitor )
        {
            return visitor.Visit(this);
        }
    }
}
