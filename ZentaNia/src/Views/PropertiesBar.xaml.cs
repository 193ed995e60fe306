/*
 * Shows and edits the properties of the selected object. Changes to SelectedObject are coalesced:
 * the first change queues UpdateSelectionChanged at Background priority, and later ones are
 * dropped until it runs, since it reads only the current value before showing or removing the
 * ShowObjectProperties storyboard. Name editing runs through a TextBox whose Tag holds the
 * ModelItem being renamed, while the button and text block that open or cancel editing carry that
 * TextBox in their own Tag. The typed name reaches the item only on Return or lost focus, where it
 * is saved, or else it is rolled back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Threading;
using ZentaNia.Core;
using ZentaNia.Core.Presentation;
using ZentaNia.Elements;
using ZentaNia.Display;
using ZentaNia.Model;

namespace ZentaNia.Views
{
    public partial class PropertiesBar : System.Windows.Controls.UserControl
    {
        public PropertiesBar()
        {
            InitializeComponent();
        }

        public object SelectedObject
        {
            get { return GetValue(SelectedObjectProperty); }
            set { SetValue(SelectedObjectProperty, value); }
        }

        /// <summary>
        /// Assumes DataContext is an ObjectsDisplayData; any other non-null type throws
        /// InvalidCastException.
        /// </summary>
        private ObjectsDisplayData Odd
        {
            get { return (ObjectsDisplayData)DataContext; }
            set { DataContext = value; }
        }

        #region Rename Logic

        private void renButton_Click(object sender, RoutedEventArgs e)
        {
            TextBox editBox = ((sender as Button).Tag as TextBox);
            BeginNameEditing(editBox);
        }

        private void ClickNameEditor(object sender, MouseButtonEventArgs e)
        {
            TextBox editBox = ((sender as TextBlock).Tag as TextBox);
            BeginNameEditing(editBox);
        }

        private static void BeginNameEditing(TextBox editBox)
        {
            editBox.Visibility = Visibility.Visible;
            editBox.SelectAll();
            editBox.Focus(); // Setting focus there because the element may well have been inside a text block
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            TextBox editBox = ((sender as Button).Tag as TextBox);
            UndoNameEditing(editBox);
        }

        private void EditName_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox editBox = sender as TextBox;
            // Return saves and Escape restores the stored name; any other key is left unhandled so
            // it reaches the box as normal typing.
            if (e.Key == Key.Return)
            {
                SaveNewName(editBox);
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                UndoNameEditing(editBox);
                e.Handled = true;
            }
            else
                e.Handled = false;           
        }

        /// <summary>
        /// Reloads the text from the bound Name, because the binding uses an explicit source update
        /// and the typed value would otherwise stay in the box. A name that a failed save left in
        /// the item is undone first, so the stored name comes back.
        /// </summary>
        private static void UndoNameEditing(TextBox editBox)
        {
            var item = editBox.Tag as ModelItem;
            if (item != null && item.IsChanged)
                item.UndoChanges();
            editBox.GetBindingExpression(TextBox.TextProperty).UpdateTarget();
            editBox.Visibility = Visibility.Hidden;
        }

        private static void SaveNewName(TextBox editBox)
        {
            // Pushes the typed text into the bound item first, so SaveChanges sees the new name.
            editBox.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            // Without a ModelItem in Tag there is nothing to save, so the box just closes.
            if (editBox.Tag is ModelItem)
            {
                FailMessage fm;
                if ((editBox.Tag as ModelItem).SaveChanges(out fm))
                    editBox.Visibility = Visibility.Hidden;
                else
                {
                    // On failure the box stays visible and regains focus, and the unsaved name
                    // stays in the item until UndoNameEditing undoes it.
                    PPExceptionWindow.Display(StringTable.SaveImpossible, fm, Window.GetWindow(editBox));
                    editBox.Focus();
                }
            }
            else
                editBox.Visibility = Visibility.Hidden;
        }

        #endregion

        /// <summary>
        /// Leaving the box counts as confirming the edit, the same as pressing Return.
        /// </summary>
        private void EditName_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox editBox = sender as TextBox;
            SaveNewName(editBox);
        }

        /// <summary>
        /// Lists the works by the start of their WorkRange, earliest first.
        /// </summary>
        private void TreeViewProjectActivityWorks_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as TreeView).Items.SortDescriptions.Add(new SortDescription("WorkRange.First", ListSortDirection.Ascending));
        }

        private void TreeViewMilestoneWorks_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as TreeView).Items.SortDescriptions.Add(new SortDescription("WorkRange.First", ListSortDirection.Ascending));
        }

        private void OpenLink_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Passes the command parameter, as text, to the navigator held by the display data.
            Odd.Navigator.NavigateTo(e.Parameter.ToString());
        }

        /// <summary>
        /// True while an UpdateSelectionChanged call is queued and has not yet run.
        /// </summary>
        private bool _waitingForUpdate;

        private void UpdateSelectionChanged()
        {
            if (SelectedObject == null && ObjectProps.IsVisible)
            {
                // Removing the storyboard returns the properties it animated to their base values.
                Storyboard sb = FindResource("ShowObjectProperties") as Storyboard;
                sb.Remove(this);
            }
            else if (SelectedObject != null && !ObjectProps.IsVisible)
            {
                Storyboard sb = FindResource("ShowObjectProperties") as Storyboard;
                // Begins as controllable so that the later Remove call can stop it and drop the
                // values it set.
                sb.Begin(this, true);
            }
            // Cleared last, so a change arriving after this point queues a fresh update.
            _waitingForUpdate = false;
        }

        private void OnSelectedObjectChanged(object oldVal, object newVal)
        {
            // Batching change-notifications and applying updates after they arrive,
            // improves performance significantly.
            if (!_waitingForUpdate)
            {
                _waitingForUpdate = true;
                this.Dispatcher.BeginInvoke(DispatcherPriority.Background,
                    new Action(UpdateSelectionChanged));
            }
        }

        internal void BeginEditName()
        {
            // Deferred through Dispatcher.Delay, then looks up the EditName box under PropertyBar;
            // it expects that child to exist as a TextBox.
            Dispatcher.Delay(() =>
                {
                    TextBox nameBox = PropertyBar.FindChildByName("EditName") as TextBox;
                    BeginNameEditing(nameBox);
                });
        }

        /// <summary>
        /// The default value is null, and every change goes through the static callback into the
        /// instance OnSelectedObjectChanged.
        /// </summary>
        public static DependencyProperty SelectedObjectProperty = DependencyProperty.Register("SelectedObject",
            typeof(object), typeof(PropertiesBar), new PropertyMetadata(OnSelectedObjectChanged));

        private static void OnSelectedObjectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as PropertiesBar).OnSelectedObjectChanged(e.OldValue, e.NewValue);
        }
    }
}
