/*
 * Menu-item visibility rules that decide from the current selection of a display whether a menu
 * command is shown. One rule checks item count and runtime types against a configured list, the
 * other requires every selected item to be a milestone with no fact date.
 */
using System;
using ZentaNia.Display;
using System.Linq;
using ZentaNia.Model;
using ZentaNia.Elements;
using System.Windows.Controls;
using System.Collections.Generic;
using ZentaNia.Controls;

namespace ZentaNia.Views
{
    /// <summary>
    /// Shows the item only when every selected item's exact runtime type is in SupportedTypes; a
    /// subclass of a listed type does not match.
    /// </summary>
    public class OneItemOfSupportedTypes : IMenuItemUpdater
    {
        public List<Type> SupportedTypes {
            get { return _supportedTypes; }
        }

        private List<Type> _supportedTypes = new List<Type>();
        #region IMenuItemUpdater Members

        public bool IsSingle { get; set; }
        public bool IsMulti { get; set; }
        /// <summary>
        /// IsSingle hides the item for two or more selected items, and IsMulti hides it for zero or
        /// one. With neither flag set, an empty selection is visible because All is true on an
        /// empty sequence.
        /// </summary>
        public bool IsVisible(MenuItem item, ObjectsDisplayData odd)
        {
            var items = odd.GetChoosedItems().ToList();
            if (IsSingle && items.Count() > 1)
            {
                return false;
            }

            if (IsMulti && items.Count() <= 1)
            {
                return false;
            }
            return items.All(x => SupportedTypes.Contains(x.GetType()));
        }

        #endregion
    }
    /// <summary>
    /// Прополагает, что выбранные элементы относятся к одному типу - "Веха"
    /// </summary>
    public class IncompleteMilestones : IMenuItemUpdater
    {
        #region IMenuItemUpdater Members

        /// <summary>
        /// An empty selection also returns true here.
        /// </summary>
        public bool IsVisible(MenuItem item, ObjectsDisplayData odd)
        {
            return odd.GetChoosedItems().All(x => x is MilestoneNavigationItem && !(x as MilestoneNavigationItem).MileStone.FactDate.HasValue);
        }

        #endregion
    }
}
