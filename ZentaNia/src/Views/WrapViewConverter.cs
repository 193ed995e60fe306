/*
 * Supplies helper methods that views call to order, check, style and show delete buttons for
 * string items, based on the selected and protected item collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Collections.ObjectModel;

using ZentaNia.Display;
using PPMObjects;

namespace ZentaNia.Views
{
    public class WrapViewConverter : Core.UniConverter
    {
        public IEnumerable<string> SortItems(Model.StoredClassifier items, ObservableCollection<string> selectedItems)
        {
            // Without items or a selection there is nothing to reorder, so items comes back as is,
            // including null.
            if (items == null || selectedItems == null)
            {
                return items;
            }

            // Selected items come first, then the rest, each group keeping its original order; for
            // items a, b, c with c selected the result is c, a, b.
            return items.Where(i => selectedItems.Contains(i)).Concat(items.Where(i => !selectedItems.Contains(i)));
        }

        public bool IsChecked(ObservableCollection<string> selectedItems, String curItem)
        {
            if (selectedItems == null)
            {
                return false;
            }

            return selectedItems.Contains(curItem);
        }

        public FontWeight GetFontWeight(bool isChecked)
        {
            return isChecked ? FontWeights.Bold : FontWeights.Normal;
        }

        /// <summary>
        /// Items listed in notDeletedItems get Hidden, which keeps their layout space; everything
        /// else, including every item when the list is null, shows the button.
        /// </summary>
        public Visibility GetDeleteButtonVisibility(IEnumerable<string> notDeletedItems, string curItem)
        {
            if(notDeletedItems == null)
                return Visibility.Visible;

            if (!notDeletedItems.Contains(curItem))
                return Visibility.Visible;
                
            return Visibility.Hidden;
        }
    }
}
