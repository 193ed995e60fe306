/*
 * Decides which entries of a WPF context menu show each time it opens, based on the menu's data
 * context. Items whose Tag is an updater decide their own visibility. Separators are first all
 * made visible, then a separator that directly follows another visible separator is hidden.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZentaNia.Display;

namespace ZentaNia.Elements
{
    public class PPContextMenu : ContextMenu
    {
       
        public PPContextMenu()
        {
            this.Opened += PPContextMenu_Opened;
        }

        void PPContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            ObjectsDisplayData data = this.DataContext as ObjectsDisplayData;
            // When the data context is not display data, the menu keeps whatever visibility it had
            // before.
            if(data == null)
            {
                return;
            }

            // Resetting separators first keeps separators hidden on an earlier opening from
            // staying hidden now.
            this.Items.OfType<Separator>().ToList().ForEach(x => x.Visibility = Visibility.Visible);
            var list = this.Items.OfType<MenuItem>().Where(x => x.Tag is IMenuItemUpdater).ToList();

            foreach (MenuItem mi in list)
            {
                var updater = mi.Tag as IMenuItemUpdater;
                if (updater.IsVisible(mi, data))
                    mi.Visibility = Visibility.Visible;
                else
                    mi.Visibility = Visibility.Collapsed;
            }
            
            var visibles = Items.Cast<FrameworkElement>().Where(x => x.Visibility == Visibility.Visible);
            bool isLastSeparator = false;

            // The flag stays true after a hidden separator, so a run collapses to one; for example
            // Item, Sep, Sep, Sep, Item keeps only the first separator.
            foreach (var item in visibles)
            {
                // съедаем избыточные разделители
                if(isLastSeparator && item is Separator)
                {
                    item.Visibility = Visibility.Collapsed;
                }
                isLastSeparator = item is Separator;
            }
        }
   
    }
}
