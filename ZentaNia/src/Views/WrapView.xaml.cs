/*
 * Backs a WPF control that shows a stored list of text items and lets the user check or uncheck
 * them, add several at once through a dialog, and delete them. The stored list comes in through
 * Items. Its change callback moves the CollectionChanged subscription to the new collection, and
 * each later change refreshes IsEmpty and re-pulls the items view's multi-binding. Checked values
 * live in SelectedItems, which the add, delete and check handlers keep in step with Items. Every
 * add or delete is followed by Items.Save().
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ZentaNia.Core;
using ZentaNia.Elements;
using ZentaNia.Model;

namespace ZentaNia.Views
{
    public partial class WrapView
    {
        #region Dependency properties

        public static DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(WrapView));

        public string Header { get { return (string)GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }

        public static DependencyProperty NewItemHeaderProperty = DependencyProperty.Register("NewItemHeader", typeof(string), typeof(WrapView));

        public string NewItemHeader { get { return (string)GetValue(NewItemHeaderProperty); } set { SetValue(NewItemHeaderProperty, value); } }

        // Список всех элементов добавленных для редактируемого
        public static DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(StoredClassifier), typeof(WrapView), new PropertyMetadata(ItemsChanged));

        /// <summary>
        /// Setting this runs ItemsChanged, which rewires the collection subscription.
        /// </summary>
        public StoredClassifier Items { get { return (StoredClassifier)GetValue(ItemsProperty); } set { SetValue(ItemsProperty, value); } }

        public static DependencyProperty SelectedItemsProperty = DependencyProperty.Register("SelectedItems", typeof(ObservableCollection<string>), typeof(WrapView));

        /// <summary>
        /// Must be non-null before any add, delete or check handler runs, since they call Add,
        /// Remove and Contains on it directly.
        /// </summary>
        public ObservableCollection<string> SelectedItems { get { return (ObservableCollection<string>)GetValue(SelectedItemsProperty); } set { SetValue(SelectedItemsProperty, value); } }

        public static DependencyProperty NotDeletedItemsProperty = DependencyProperty.Register("NotDeletedItems", typeof(IEnumerable<string>), typeof(WrapView));

        public IEnumerable<string> NotDeletedItems { get { return (IEnumerable<string>)GetValue(NotDeletedItemsProperty); } set { SetValue(NotDeletedItemsProperty, value); } }

        public static DependencyProperty IsEmptyProperty = DependencyProperty.Register("IsEmpty", typeof(bool), typeof(WrapView));

        public bool IsEmpty { get { return (bool)GetValue(IsEmptyProperty); } set { SetValue(IsEmptyProperty, value); } }

        public static readonly DependencyProperty HeaderTooltipProperty = DependencyProperty.Register("HeaderTooltip", typeof(string), typeof(WrapView));

        public string HeaderTooltip { get { return (string)GetValue(HeaderTooltipProperty); } set { SetValue(HeaderTooltipProperty, value); } }

        #endregion Dependency properties

        // Конструктор
        public WrapView()
        {
            InitializeComponent();
        }

        // Событие при изменении коллекции обрабатывается изнутри control-а
        private static void ItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var wrapView = (WrapView)d;

            if (e.OldValue != null)
            {
                var oldCollection = (StoredClassifier)e.OldValue;
                // Detach from the old collection so it no longer refreshes this view after being
                // replaced.
                oldCollection.CollectionChanged -= wrapView.Items_CollectionChanged;
            }

            if (e.NewValue != null)
            {
                var newCollection = (StoredClassifier)e.NewValue;
                newCollection.CollectionChanged += wrapView.Items_CollectionChanged;
            }

            // Replacing the collection raises no CollectionChanged, so IsEmpty is recomputed here;
            // setting Items to null gives IsEmpty true.
            wrapView.UpdateEmptyValue();
        }

        private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            UpdateEmptyValue();

            // Re-evaluates the multi-binding behind itemsView's ItemsSource so the displayed items
            // follow the changed collection.
            var bindingExpression = BindingOperations.GetMultiBindingExpression(this.itemsView, ItemsControl.ItemsSourceProperty);
            bindingExpression.UpdateTarget();
        }

        private void UpdateEmptyValue()
        {
            IsEmpty = Items == null || Items.Count == 0;
        }

        // Кнопка ДОБАВИТЬ в Панельке Элементах
        private void Add_Click(object sender, RoutedEventArgs e)
        {
            AddNewElement(string.Empty);
        }

        // Новый Диалог для добавления новых элементов
        private void AddNewElement(string selectedText)
        {
            // Только для удобства создаём переменную...
            var newElementDialog = new NewTextItemWindow
            {
                Name = "NewElementDialog",
                Title = NewItemHeader,
                SelectedName = selectedText,
                Comment = StringTable.WrapViewAddManyItem,
                Owner = App.Me.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };

            // ShowDialog returns a nullable bool; only an accepted dialog (true) goes on, while
            // cancel or close leaves everything unchanged.
            if (newElementDialog.ShowDialog() == true)
            {
                // Splits on comma and semicolon; empty parts (e.g. "a,,b" or a trailing ",") are
                // dropped after trimming, and a value typed twice is kept once.
                string[] splittedText = newElementDialog.SelectedName.Split(new[] { '\u002c', '\u003b' });

                // Example: " a; b,,a " splits into " a", " b", "", "a " and becomes ["a", "b"].
                string[] addedItems = splittedText.Select(s => s.Trim()).Where(s => s.Length > 0).Distinct().ToArray();

                // One clash with the stored list rejects the whole batch, so nothing is added
                // partially.
                foreach (string addedItem in addedItems)
                    if (Items.Contains(addedItem))
                    {
                        string message = string.Format(StringTable.WrapViewItemExist, addedItem);
                        MessageBox.Show(message, Header, MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        // Reopens the dialog prefilled with the user's full text, e.g. "b, a" when
                        // "a" already exists. The return ends this call so the rejected batch is
                        // never added; the nested call handles the retry.
                        AddNewElement(newElementDialog.SelectedName);
                        return;
                    }

                // The batch holds distinct values, none of them in the stored list yet.
                foreach (string addedItem in addedItems)
                {
                    // Поставить галочку у вновь созданного элемента
                    SelectedItems.Add(addedItem);
                    // добавить введённое значение в существующий выпадающий список
                    Items.Add(addedItem);
                    // Saved once per added item, not once per batch.
                    Items.Save();
                }
            }
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            // Each delete button's Tag carries the item text, and the contract requires it to
            // still be in the stored list.
            var text = (sender as Button).Tag as string;
            Contract.IsTrue(Items.Contains(text));

            // The value is unchecked before it leaves the list, so SelectedItems never keeps a
            // value that Items no longer has.
            SelectedItems.Remove(text);

            Items.Remove(text);
            Items.Save();
        }

        private void ItemCheck_Click(object sender, RoutedEventArgs e)
        {
            // Each checkbox's DataContext is the item string itself.
            var text = (sender as CheckBox).DataContext as string;
            Contract.IsNotNull(text);

            // Toggles membership: an unchecked value is added and a checked one is removed. The
            // return stops the value just added from being removed again.
            if (!SelectedItems.Contains(text))
            {
                SelectedItems.Add(text);
                return;
            }

            SelectedItems.Remove(text);
        }
    }
}
