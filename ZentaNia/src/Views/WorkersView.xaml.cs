using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZentaNia.Display;
using ZentaNia.Elements;
using ZentaNia.Model;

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
        /// The chosen or selected items of the first two levels (ObjectsDisplayData.GetChoosedItems)
        /// that have a diagram item; a separator row has none.
        /// </summary>
        public IEnumerable<NavigationItem> GetChoosedItems()
        {
            var odd = DataContext as ObjectsDisplayData;
            return odd == null ? Enumerable.Empty<NavigationItem>() : odd.GetChoosedItems().Where(x => x.DiagramItem != null);
        }

        private void WorkersTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (SelectedItem != null)
                SelectedItem(this, e);
        }

        #region Rename in the row (RenameTemplate)

        private void RenameBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = (TextBox)sender;
            box.SelectAll();
            box.Focus();
        }

        private void RenameBox_KeyDown(object sender, KeyEventArgs e)
        {
            var box = (TextBox)sender;
            if (e.Key == Key.Return)
            {
                EndRename(box);
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                // The binding updates explicitly, so this puts the unchanged name back and the
                // editing ends with it.
                box.GetBindingExpression(TextBox.TextProperty).UpdateTarget();
                EndRename(box);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the box keeps the typed name, as in the properties bar. It also fires after
        /// Return or Escape has ended the editing; the item is then no longer editing (or the box
        /// has left the tree), and nothing happens.
        /// </summary>
        private void RenameBox_LostFocus(object sender, RoutedEventArgs e)
        {
            EndRename((TextBox)sender);
        }

        /// <summary>
        /// Saves as PropertiesBar.SaveNewName does: ending the editing gives the typed name to the
        /// object (NavigationItem.OnCompleteEditInPlace), then a ModelItem is saved. An empty name
        /// keeps the row editing; a failed save is shown and the row is edited again.
        /// </summary>
        private static void EndRename(TextBox box)
        {
            var item = box.DataContext as NavigationItem;
            if (item == null || !item.IsEditing)
                return;
            var owner = Window.GetWindow(box);
            box.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            item.IsEditing = false;
            if (item.IsEditing)
                return;
            var modelItem = item.Data as ModelItem;
            FailMessage fm;
            if (modelItem != null && !modelItem.SaveChanges(out fm))
            {
                PPExceptionWindow.Display(StringTable.SaveImpossible, fm, owner);
                item.IsEditing = true;
            }
        }

        #endregion
    }
}
