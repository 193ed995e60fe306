/*
 * Lets the user keep a history of cost entries held in a WorkerCost collection, with CurrentValue
 * following the last entry. Starting an edit adds a new CostChangeEntry to the collection at once
 * and sets IsEdit. Apply or Return then keeps that entry, and Cancel or Escape removes it again.
 * While IsEdit is true, collection notifications leave CurrentValue alone, so it stays on the
 * entry being typed. OnEntriesChanged moves the CollectionChanged subscription from the old
 * collection to the new one whenever Entries is replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Specialized;
using ZentaNia.Model;
using ZentaNia.Core;
using System.Diagnostics.CodeAnalysis;
using ZentaNia.Elements;

namespace ZentaNia.Views
{
    /// <summary>
    /// Interaction logic for WorkerCosts.xaml
    /// </summary>
    public partial class WorkerCosts : UserControl
    {
        public WorkerCosts()
        {
            InitializeComponent();
        }
        //WPF.NOTE! Do NOT use ArgumentNullException when argument must be never null
        //Use Core.Contract.IsNotNull for such assertions.
        //If null, the exception will be thrown.

        /// <summary>
        /// see #479
        /// </summary>
        public WorkerCost Entries
        {
            // Bindings and SetValue skip this setter; OnEntriesChanged updates CurrentValue for
            // them.
            get { return (WorkerCost)GetValue(EntriesProperty); }
            set
            {
                SetValue(EntriesProperty, value);
                // The property system does not call OnEntriesChanged when the same collection is
                // assigned again, so this call still refreshes CurrentValue in that case.
                UpdateState();
            }
        }

        /// <summary>
        /// Registered with OnEntriesChanged so that the CollectionChanged subscription always
        /// belongs to the collection currently assigned.
        /// </summary>
        private static readonly DependencyProperty EntriesProperty
            = DependencyProperty.Register(@"Entries",
                typeof(WorkerCost), typeof(WorkerCosts),
                new PropertyMetadata(OnEntriesChanged));

        /// <summary>
        /// Holds the last entry, or null when Entries is null or empty; during an edit it is the
        /// entry created by BeginEdit.
        /// </summary>
        public CostChangeEntry CurrentValue
        {
            get { return (CostChangeEntry)GetValue(CurrentValueProperty); }
            set { SetValue(CurrentValueProperty, value); }
        }

        private static readonly DependencyProperty CurrentValueProperty
            = DependencyProperty.Register(@"CurrentValue",
                typeof(CostChangeEntry), typeof(WorkerCosts),
                new PropertyMetadata());

        /// <summary>
        /// Its default is false; BeginEdit sets it to true, and Apply, Cancel, Return and Escape
        /// set it back.
        /// </summary>
        public bool IsEdit
        {
            get { return (bool)GetValue(IsEditProperty); }
            set { SetValue(IsEditProperty, value); }
        }

        private static readonly DependencyProperty IsEditProperty
            = DependencyProperty.Register(@"IsEdit",
                typeof(bool), typeof(WorkerCosts),
                new PropertyMetadata());

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters")]
        private static void OnEntriesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Unsubscribing keeps a replaced collection from still driving this control's state.
            if (e.OldValue != null)
            {
                ((WorkerCost)e.OldValue).CollectionChanged -= (d as WorkerCosts).WorkerCosts_CollectionChanged;
            }
            if (e.NewValue != null)
            {
                ((WorkerCost)e.NewValue).CollectionChanged += (d as WorkerCosts).WorkerCosts_CollectionChanged;
            }
            // The current cost shows as soon as the entries are set, e.g. when the passport opens.
            (d as WorkerCosts).UpdateState();
        }

        private void WorkerCosts_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During an edit, the Add and Remove calls made here would otherwise move CurrentValue
            // away from the entry being edited.
            if (!IsEdit) UpdateState();
        }

        private void UpdateState()
        {
            // With three entries CurrentValue becomes the third one; with none, or no collection,
            // it becomes null.
            if (Entries == null || Entries.Count == 0)
            {
                CurrentValue = null;
            }
            else
            {
                CurrentValue = Entries.Last();
            }
        }

        private void defineValue_Click(object sender, RoutedEventArgs e)
        {
            BeginEdit(null);
        }

        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            ApplyCurrentValue();
        }

        private void ApplyCurrentValue()
        {
            // The entry added by BeginEdit is normally already in the collection, so usually only
            // the edit flag is cleared. Update is called after every Add and Remove on Entries in
            // this control.
            if (!Entries.Contains(CurrentValue))
            {
                Entries.Add(CurrentValue);
                Entries.Update();
            }
            IsEdit = false;
            UpdateState();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Entries.Remove(CurrentValue);
            Entries.Update();
            IsEdit = false;
            UpdateState();
        }

        private void costsEditor_KeyDown(object sender, KeyEventArgs e)
        {
            // Return does the same as Apply and Escape the same as Cancel; keys pressed outside an
            // edit are ignored.
            if (IsEdit && e.Key == Key.Return)
            {
                ApplyCurrentValue();
            }
            else if (IsEdit && e.Key == Key.Escape)
            {
                Entries.Remove(CurrentValue);
                Entries.Update();
                IsEdit = false;
                UpdateState();
            }
        }

        private void Change_Click(object sender, RoutedEventArgs e)
        {
            BeginEdit(CurrentValue);
        }

        /// <summary>
        /// With a null template (define) the entry is 0 with no From date and range Day. With a
        /// template (change) it copies Value and Range and starts today, e.g. Value 120 gives a new
        /// entry of 120 from today.
        /// </summary>
        private void BeginEdit(CostChangeEntry template)
        {
            Contract.IsNotNull(Entries);

            double val = 0;
            DateTime? from = null;
            CostRange range = CostRange.Day;
            if (template != null)
            {
                val = template.Value;
                from = DateTime.Today;
                range = template.Range;
            }
            CurrentValue = new CostChangeEntry() { From = from, Range = range, Value = val };
            Entries.Add(CurrentValue);
            Entries.Update();
            IsEdit = true;
            // Selecting the text means the first keystroke replaces the copied value.
            NewValue.SelectAll();
            NewValue.Focus();
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            Entries.Remove((sender as Button).CommandParameter as CostChangeEntry);
            Entries.Update();
            // The history animation runs only when the last entry is removed while the list is
            // still shown; FindResource throws if the storyboard is absent.
            if (Entries.Count == 0 && listView.ActualHeight > 0)
            {
                Storyboard storyboard = (Storyboard)FindResource(@"OnClickHideHistory");
                storyboard.Begin();
            }
        }
    }
}
