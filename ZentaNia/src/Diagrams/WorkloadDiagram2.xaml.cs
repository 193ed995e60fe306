/*
 * Lays out the workload diagram's bound inputs as dependency properties and builds the tooltip of
 * each colored run of days. The rows follow the navigation tree's scroll:
 * ProgressDiagram2.ScrollRows moves BandsTreeView both when VerticalOffset changes and when the
 * tree loads. AdviseMouseEvents hooks a rectangle so that its tooltip is made only when the mouse
 * enters it, from the day percents in its Tag and the converters in the control's resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZentaNia.Bind;
using ZentaNia.Calculation;
using ZentaNia.Display;
using ZentaNia.Tips;
using ZentaNia.Views;

namespace ZentaNia.Diagrams
{
    /// <summary>
    /// The workload diagram: one row per entry, colored by the percent of its workers' capacity
    /// that the row's work takes each day.
    /// </summary>
    public partial class WorkloadDiagram2 : UserControl
    {
        public static readonly DependencyProperty EntriesProperty = DependencyProperty.Register("Entries", typeof(IEnumerable<NavigationItem>), typeof(WorkloadDiagram2));
        public IEnumerable<NavigationItem> Entries
        {
            get => (IEnumerable<NavigationItem>)GetValue(EntriesProperty);
            set => SetValue(EntriesProperty, value);
        }

        /// <summary>
        /// DateTime.Today is read once, when the metadata is built, so the default is the day the
        /// type was first used, not the current day.
        /// </summary>
        public static readonly DependencyProperty LeftDateProperty = DependencyProperty.Register("LeftDate", typeof(DateTime), typeof(WorkloadDiagram2), new PropertyMetadata(DateTime.Today));
        public DateTime LeftDate
        {
            get => (DateTime)GetValue(LeftDateProperty);
            set => SetValue(LeftDateProperty, value);
        }

        public static readonly DependencyProperty DayWidthProperty = DependencyProperty.Register("DayWidth", typeof(double), typeof(WorkloadDiagram2), new PropertyMetadata(10.0)); // 10px/day
        public double DayWidth
        {
            get => (double)GetValue(DayWidthProperty);
            set => SetValue(DayWidthProperty, value);
        }

        /// <summary>
        /// The navigation tree's scroll, which the rows follow as ProgressDiagram2's do.
        /// </summary>
        public static readonly DependencyProperty VerticalOffsetProperty = DependencyProperty.Register("VerticalOffset", typeof(double), typeof(WorkloadDiagram2), new PropertyMetadata((d, e) => ProgressDiagram2.ScrollRows(((WorkloadDiagram2)d).BandsTreeView, (double)e.NewValue)));
        public double VerticalOffset
        {
            get => (double)GetValue(VerticalOffsetProperty);
            set => SetValue(VerticalOffsetProperty, value);
        }

        private void BandsTreeView_Loaded(object sender, RoutedEventArgs e)
        {
            // The change callback runs only when the offset changes, so the offset already held
            // when the tree loads is applied here.
            ProgressDiagram2.ScrollRows(BandsTreeView, VerticalOffset);
        }

        public WorkloadDiagram2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A run of days of one color shows its workload as a tooltip; its Tag holds the percent
        /// of each day, the row's Tag the navigation item.
        /// </summary>
        internal void AdviseMouseEvents(DrawingRectangle rect)
        {
            rect.MouseEnter += Rect_MouseEnter;
        }

        private void Rect_MouseEnter(object sender, MouseEventArgs e)
        {
            var rect = (DrawingRectangle)sender;
            var days = (Dictionary<DateTime, double>)rect.Tag;
            // Min and Max throw on an empty collection, so a run without days gets no tooltip.
            if (days.Count == 0)
                return;
            var colors = (WorkloadPercentToColorConverter)Resources["WorkloadPercentToColorConverter"];
            var texts = (WorkerToolTipConverter)Resources["WorkerToolTipConverter"];
            // Percents are rounded before comparing: days at 79.6 and 80.4 both round to 80, so
            // min equals max and PercentValue shows a single 80.
            int min = (int)Math.Round(days.Values.Min()), max = (int)Math.Round(days.Values.Max());
            // The title comes from the Tag of the rectangle's parent element; status, brush and
            // norm flag all follow the maximum percent, and norm holds only strictly between the
            // bounds.
            rect.ToolTip = new WorkloadDiagramTooltip
            {
                Title = ((NavigationItem)((FrameworkElement)rect.Parent).Tag).Name,
                Status = texts.GetWorkLoadText(max),
                PercentValue = min == max ? max.ToString() : string.Empty,
                PercentMinValue = min.ToString(),
                PercentMaxValue = max.ToString(),
                Range = new DaysRange(days.Keys.Min(), days.Keys.Max()),
                WorkloadBrush = colors.GetTextBrush(max),
                IsStatusNorm = max > texts.BoundLow && max < texts.BoundHigh,
                IsRangeOneDay = days.Count == 1
            };
        }
    }
}
