/*
 * Edits the day exceptions of a WorkingCalendar held as the control's DataContext. Add places a
 * draft exception in the Details panel's DataContext. The add button or OnOK commits the draft to
 * Calendar.Exceptions and selects it, cancel drops it, and the delete command removes a listed
 * exception. When the RaiseNew storyboard completes, the text box gets focus; the handler is
 * attached on Loaded and detached on Unloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PPMObjects;

using ZentaNia.Model;
using ZentaNia.Elements;
using System.Windows.Media.Animation;

namespace ZentaNia.Views
{
    public partial class SheduleView : UserControl, IElementWithOKCancel
    {
        public SheduleView()
        {
            InitializeComponent();
        }
        #region Header
        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register
            (
                "Header",
                typeof(string),
                typeof(SheduleView),
                new PropertyMetadata()
            );

        public string HeaderTooltip
        {
            get { return (string)GetValue(HeaderTooltipProperty); }
            set { SetValue(HeaderTooltipProperty, value); }
        }
        public static readonly DependencyProperty HeaderTooltipProperty = DependencyProperty.Register
            (
                "HeaderTooltip",
                typeof(string),
                typeof(SheduleView),
                new PropertyMetadata()
            );
        #endregion
        /// <summary>
        /// Calendar is only a typed view of DataContext, so setting either replaces the other; the
        /// cast throws if DataContext holds some other type.
        /// </summary>
        public WorkingCalendar Calendar
        {
            get { return (WorkingCalendar)this.DataContext; }
            set { this.DataContext = value; }
        }
        /// <summary>
        /// Yields freshly localized strings on each enumeration; the first one, the Vacation
        /// string, is the default category for a new exception.
        /// </summary>
        public IEnumerable<string> AllCategories
        {
            get
            {
                yield return App.RString(@"Vacation");
                yield return App.RString(@"Business");
            }
        }
        /// <summary>
        /// Pairs the two exception types with display captions; every read builds new objects.
        /// </summary>
        public IEnumerable<NamedExceptionType> ItemTypes
        {
            get
            {
                yield return new NamedExceptionType
                { Type = ExceptionTypes.Workdays, Caption = StringTable.Workdays };
                yield return new NamedExceptionType
                { Type = ExceptionTypes.NonWorkdays, Caption = StringTable.Holidays };
            }
        }
        public class NamedExceptionType
        {
            public ExceptionTypes Type { get; set; }
            public string Caption { get; set; }
        }
        private void Add_Click(object sender, RoutedEventArgs e)
        {
            // The draft repeats every day (Step 1), starts tomorrow, has no finish and marks
            // non-working days; it stays outside the calendar until AddNewException commits it.
            Details.DataContext = new DayExceptionDefinition
            {
                Pattern = new EveryDays { Step = 1 },
                Start = DateTime.Today.AddDays(1),
                Finish = null,
                Type = ExceptionTypes.NonWorkdays,
                Category = AllCategories.First()
            };
        }
        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            AddNewException();
        }
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Nothing was added to the calendar yet, so dropping the draft is the whole undo.
            Details.DataContext = null;
        }
        private void Delete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The command parameter carries the exception to delete; any other parameter, or no
            // calendar, leaves the list unchanged.
            var item = e.Parameter as DayExceptionDefinition;
            if (item != null && Calendar != null)
            {
                Calendar.Exceptions.Remove(item);
            }
        }
        /// <summary>
        /// Focus textbox after animation ends
        /// </summary>
        private void OnAnimationRaiseCompleted(object sender, EventArgs e)
        {
            textBox.Focus();
        }

        private void SheduleViewControl_Loaded(object sender, RoutedEventArgs e)
        {
            // TryFindResource returns null when the key is missing, so the subscription is simply
            // skipped.
            var storyboard = TryFindResource(@"RaiseNew") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Completed += OnAnimationRaiseCompleted;
            }
        }

        private void SheduleViewControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaching here matters because the storyboard comes from resources, so its Completed
            // event would otherwise keep calling into an unloaded control.
            var storyboard = TryFindResource(@"RaiseNew") as Storyboard;
            if (storyboard != null)
            {
                storyboard.Completed -= OnAnimationRaiseCompleted;
            }
        }
        #region IElementWithOKCancel Members
        //при выборе ОК добавляем всякие незаконченные вещи, например, 
        //введенное, но еще не добавленное исключение.
        public void OnOK()
        {
            AddNewException();

            var storyboard = TryFindResource(@"RaiseNew") as Storyboard;
            if (storyboard != null)
            {
                // Removes the storyboard's clocks from this control, so the properties it animated
                // go back to their non-animated values.
                storyboard.Remove(this);
            }
        }
        private void AddNewException()
        {
            // Does nothing when no draft is pending, so calling it from both the add button and
            // OnOK is harmless.
            var exception = Details.DataContext as DayExceptionDefinition;
            if (exception != null)
            {
                Calendar.Exceptions.Add(exception);
                WDExceptionsList.SelectedItem = exception;
                // Clearing the draft after it is added means a second call cannot add the same
                // object twice.
                Details.DataContext = null;
            }
        }
        /// <summary>
        /// Cancel does no work here; a pending draft is not committed.
        /// </summary>
        public void OnCancel()
        {
        }
        #endregion
    }
}
