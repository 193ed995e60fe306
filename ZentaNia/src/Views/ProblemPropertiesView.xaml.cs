/*
 * Shows a list of problems partially and lets the user expand or shrink it by changing
 * VisibleItemsCount. Each new Items collection resets the count to the MinVisibleItems resource.
 * Show more adds the ItemsViewStep resource and stops at the item count, Collapse returns to the
 * minimum, and All shows every item. Both step sizes come from resources at click time.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;

using ZentaNia.Model;

namespace ZentaNia.Views
{
    public partial class ProblemPropertiesView : UserControl
    {
        public ProblemPropertiesView()
        {
            InitializeComponent();
        }
        public IEnumerable<Problem> Items
        {
            get { return (IEnumerable<Problem>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }
        public static DependencyProperty ItemsProperty =
            DependencyProperty.Register("Items", typeof(IEnumerable<Problem>), typeof(ProblemPropertiesView),
            new PropertyMetadata(new PropertyChangedCallback(OnItemsChanged)));

        /// <summary>
        /// Fires for every new Items collection, so the view starts again at the minimum count
        /// instead of keeping an expansion made for the previous list.
        /// </summary>
        private static void OnItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ProblemPropertiesView).SetMinVisibleItems();
        }
        public int VisibleItemsCount
        {
            get { return (int)GetValue(VisibleItemsCountProperty); }
            set { SetValue(VisibleItemsCountProperty, value); }
        }

        public static DependencyProperty VisibleItemsCountProperty =
          DependencyProperty.Register("VisibleItemsCount", typeof(int), typeof(ProblemPropertiesView));
        
        /// <summary>
        /// FindResource searches this element, its ancestors and the application resources, and
        /// throws if the key is found nowhere.
        /// </summary>
        private void SetMinVisibleItems()
        {
            this.VisibleItemsCount = (int)FindResource("MinVisibleItems");
        }
        private void ShowMore_Click(object sender, RoutedEventArgs e)
        {
            // With 12 items, a step of 5 and 10 visible, this gives Math.Min(12, 15) = 12, so
            // repeated clicks never push the count past the number of items.
            VisibleItemsCount = Math.Min(Items.Count(), VisibleItemsCount + OneStep());
        }

        private void Collapse_Click(object sender, RoutedEventArgs e)
        {
            SetMinVisibleItems();
        }

        private void All_Click(object sender, RoutedEventArgs e)
        {
            VisibleItemsCount = Items.Count();
        }
        private int OneStep()
        {
            return (int)FindResource("ItemsViewStep");
        }
    }
}
