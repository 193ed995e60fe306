using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZentaNia.Display;

namespace ZentaNia.Views
{
    /// <summary>
    /// The navigation tree of the main page: the items of the current grouping of the
    /// ObjectsDisplayData it is bound to.
    /// </summary>
    public partial class WorkersView : UserControl
    {
        public WorkersView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised when another item of the tree is selected.
        /// </summary>
        public event RoutedEventHandler SelectedItem;

        public bool HasChoosedItems
        {
            get { return GetChoosedItems().Any(); }
        }

        /// <summary>
        /// The chosen or selected items of the first two levels (ObjectsDisplayData.GetChoosedItems).
        /// </summary>
        public IEnumerable<NavigationItem> GetChoosedItems()
        {
            var odd = DataContext as ObjectsDisplayData;
            return odd == null ? Enumerable.Empty<NavigationItem>() : odd.GetChoosedItems();
        }

        private void WorkersTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (SelectedItem != null)
                SelectedItem(this, e);
        }
    }
}
