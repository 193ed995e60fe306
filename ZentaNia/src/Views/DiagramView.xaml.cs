/*
 * Code-behind for a control that shows one of three diagrams (cost, progress or workload) over a
 * shared timeline and keeps that choice, the timeline scale and a vertical scroll offset in sync
 * with its data context and a separate scroll viewer. When the data context changes, ScaleIndex
 * and DiagramType are rebound two-way to it, and the matching diagram and radio button are then
 * shown. A diagram change always passes through SetDiagram, whether it comes from a radio button
 * click, the data context or the bound property. The GoTo overloads move the timeline so that a
 * day or range comes into view. Mouse handlers start a timeline drag-scroll once the pointer moves
 * a few units with the left button held.
 */
namespace ZentaNia.Views
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Windows.Input;
	using Calculation;
	using Core;
	using Diagrams;
	using Display;
	using Elements;
	using Model;

	/// <summary>
	/// Interaction logic for DiagramView.xaml
	/// </summary>
	public partial class DiagramView
	{
		public DiagramView()
		{
			InitializeComponent();
		}

		#region Properties

		#region Dependency Properties

		/// <summary>
		/// The default of 2 is an index into TimeLineView.ScaleProviders, so every value set here
		/// must be a valid index into that collection.
		/// </summary>
		public static readonly DependencyProperty ScaleIndexProperty = DependencyProperty.Register(
			"ScaleIndex", typeof(int), typeof(DiagramView),
			new PropertyMetadata(2, OnScaleIndexChanged));

		/// <summary>
		/// Mirrors the content offset of the scroll viewer given to BindVerticalOffsetTo, and the
		/// mouse wheel handler reads it.
		/// </summary>
		public static readonly DependencyProperty TVVerticalOffsetProperty =
			DependencyProperty.Register("TVVerticalOffset", typeof(double),
				typeof(DiagramView));

		public double TVVerticalOffset
		{
			get { return (double) GetValue(TVVerticalOffsetProperty); }
			set { SetValue(TVVerticalOffsetProperty, value); }
		}

		public DiagramTypes DiagramType
		{
			get { return (DiagramTypes) GetValue(DiagramTypeProperty); }
			set { SetValue(DiagramTypeProperty, value); }
		}

		public static readonly DependencyProperty DiagramTypeProperty =
			DependencyProperty.Register("DiagramType", typeof(DiagramTypes), typeof(DiagramView), new PropertyMetadata(DiagramTypes.Cost, OnDiagramTypeChanged));

		#endregion

		private static void OnDiagramTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue == e.OldValue) return;
			(d as DiagramView).SetDiagram((DiagramTypes) e.NewValue);
		}

		public int ScaleIndex
		{
			get { return (int) GetValue(ScaleIndexProperty); }
			set { SetValue(ScaleIndexProperty, value); }
		}

		/// <summary>
		/// Maps the new index to a scale provider and applies it to the timeline.
		/// </summary>
		private static void OnScaleIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue == e.OldValue) return;
			(d as DiagramView).timeline.Scale = TimeLineView.ScaleProviders[(int) e.NewValue];
		}

		/// <summary>
		/// Diagrams are created lazily from resources: the first time one is chosen it is added to
		/// DiagramGrid, and later it is only made visible again. All children are collapsed first
		/// so that only the chosen one shows. Every child of DiagramGrid must be a UserControl, and
		/// every child of stackPanelDTypes must be a RadioButton whose Tag is a DiagramTypes value,
		/// or the casting loops throw.
		/// </summary>
		private void SetDiagram(DiagramTypes type)
		{
			UserControl newdiagram = null;

			if (type == DiagramTypes.Cost) newdiagram = Resources["CostDiagram"] as UserControl;
			if (type == DiagramTypes.Progress) newdiagram = Resources["ProgressDiagram2"] as UserControl;
			if (type == DiagramTypes.Workload) newdiagram = Resources["WorkloadDiagram2"] as UserControl;

			foreach (UserControl control in DiagramGrid.Children)
				control.Visibility = Visibility.Collapsed;

			if (newdiagram != null)
			{
				if (DiagramGrid.Children.Contains(newdiagram))
					newdiagram.Visibility = Visibility.Visible;
				else
				{
					DiagramGrid.Children.Add(newdiagram);
					newdiagram.BringIntoView();
				}
			}

			foreach (RadioButton control in stackPanelDTypes.Children)
				control.IsChecked = (DiagramTypes) control.Tag == type;
		}

		#endregion

		#region Methods

		public void GoTo(DateTime day)
		{
			timeline.GoToWithAnimation(day);
		}

		/// <summary>
		/// Scrolls only when the range lies wholly outside the visible span. The right edge is
		/// LeftDate plus ActualWidth/DaySize days, so a width of 700 and a DaySize of 35 show 20
		/// days. A range wholly to the right is reached at its first day, and one wholly to the
		/// left at its last day.
		/// </summary>
		public void GoTo(DaysRange range)
		{
			timeline.ForcingDateAnimation();
			DateTime first = range.First;
			DateTime last = range.Last;
			DateTime leftDate = timeline.LeftDate;
			DateTime date2 = timeline.LeftDate.AddDays(timeline.ActualWidth/timeline.DaySize);
			if (date2 < first)
			{
				GoTo(first);
			}
			else if (leftDate > last)
			{
				GoTo(last);
			}
		}

		/// <summary>
		/// The smallest signed difference from LeftDate belongs to the earliest day across all
		/// ranges, even when that day lies before the view. The ranges must yield at least one day,
		/// since Min throws on an empty sequence.
		/// </summary>
		public void GoTo(IEnumerable<DaysRange> ranges)
		{
			IEnumerable<DateTime> dates = ranges.SelectMany(r => r.GetDaysEnum());
			double minDelta = dates.Min(d => (d - timeline.LeftDate).TotalDays);
			DateTime date = dates.Where(d => (d - timeline.LeftDate).TotalDays == minDelta).FirstOrDefault();

			GoTo(date); 
		}

		public void GoTo(NavigationItem navItem)
		{
			if (navItem != null && navItem.DiagramItem != null)
				GoTo(navItem.DiagramItem.Range);
		}
		#endregion

		#region Private methods

		/// <summary>
		/// The first inner binding of the header text is refreshed before DiagramType changes.
		/// Setting DiagramType then runs SetDiagram through the property callback and pushes the
		/// value back to the data source through the two-way binding.
		/// </summary>
		private void ButtonsDiagramType_Click(object sender, RoutedEventArgs e)
		{
			OverrideCursor.SetWaitWhileDispatcherExecute(true);
			MultiBindingExpression be = BindingOperations.GetMultiBindingExpression(DiagramHeaderText, TextBlock.TextProperty);
			be.BindingExpressions.FirstOrDefault().UpdateTarget();
			DiagramType = (DiagramTypes) (sender as RadioButton).Tag;
		}

		#endregion

		#region UI Events

		#region diagramView

		private void diagramView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// DataContext must be an ObjectsDisplayData. ScaleIndex and DiagramType are bound two-way
			// to each new context.
			SetBinding(ScaleIndexProperty, new Binding("ScaleIndex") {Source = this.DataSource, Mode = BindingMode.TwoWay});
			SetBinding(DiagramTypeProperty, new Binding("DiagramType") {Source = this.DataSource, Mode = BindingMode.TwoWay});
			UpdateDTypesButtons();
		}

		/// <summary>
		/// Only the first radio button whose Tag equals the source's type is checked, and
		/// SetDiagram runs for it. If no button matches, the shown diagram stays as it was.
		/// </summary>
		private void UpdateDTypesButtons()
		{
			foreach (FrameworkElement control in stackPanelDTypes.Children)
				if (control is RadioButton && control.Tag.Equals(DataSource.DiagramType))
				{
					(control as RadioButton).IsChecked = true;
					SetDiagram(DataSource.DiagramType);
					break;
				}
		}

		#endregion

		#region private properties

		private ObjectsDisplayData DataSource { get { return (ObjectsDisplayData) DataContext; } }

		#endregion

		/// <summary>
		/// The binding's DataItem is the scroll viewer passed to BindVerticalOffsetTo, so that
		/// method must run before the first wheel event. One 120-unit notch moves the view by 60.
		/// Leaving Handled false lets the event go on to other handlers.
		/// </summary>
		private void DiagramGrid_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
			var cd = GetBindingExpression(TVVerticalOffsetProperty).DataItem as ScrollViewer;
			cd.ScrollToVerticalOffset(TVVerticalOffset - e.Delta/2);
			e.Handled = false;
		}

		internal void BindVerticalOffsetTo(ScrollViewer scroll)
		{
			this.SetBinding(TVVerticalOffsetProperty, new Binding("ContentVerticalOffset") {Source = scroll});
		}

		/// <summary>
		/// Set on left button down and cleared on leave or button up, so a drag can only begin
		/// while the button is held inside the control.
		/// </summary>
		private bool bMouseDown;
		private Point pointOfMouse;

		private void diagramView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			bMouseDown = true;
			pointOfMouse = e.GetPosition(this);
		}

		private void diagramView_MouseMove(object sender, MouseEventArgs e)
		{
			if (bMouseDown)
			{
				// A move of more than 3 units from the press point starts the drag-scroll.
				// Clearing the flag makes that happen just once per press.
				if (Point.Subtract(pointOfMouse, e.GetPosition(this)).Length > 3)
				{
					timeline.BeginScrollContent();
					bMouseDown = false;
				}
			}
		}


		private void diagramView_MouseLeave(object sender, MouseEventArgs e)
		{
			bMouseDown = false;
		}

		private void diagramView_MouseUp(object sender, MouseButtonEventArgs e)
		{
			bMouseDown = false;
		}
		#endregion
	}
}
