/*
 * Draws the timeline side of a progress diagram: a WPF control whose rows in BandsTreeView scroll
 * with a navigation tree and map dates to horizontal pixels through LeftDate and DayWidth.
 * Hovering a band builds a tooltip from that row's plan and actual ranges. Hovering a milestone
 * flag on an expanded row adds arrows linking the flag to its work part rows, and leaving the flag
 * removes them. The arrows are made with the "Arrows" style fetched in the constructor and are
 * found again by that same Style instance. BandTemplateSelector picks each row's template by
 * visiting its navigation node and naming either a band template or an empty one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Model;
using ZentaNia.Calculation;
using ZentaNia.Core.Presentation;

namespace ZentaNia.Diagrams
{
    /// <summary>
    /// Interaction logic for ProgressDiagram2.xaml
    /// </summary>
    public partial class ProgressDiagram2 : UserControl
    {
        public IEnumerable<NavigationItem> Entries
        {
            get => (IEnumerable<NavigationItem>)GetValue(EntriesProperty);
            set => SetValue(EntriesProperty, value);
        }

        /// <summary>
        /// The PropertyMetadata default is evaluated once, when the static field is initialized, so
        /// every instance defaults to the day the class was first used, not the day it was created.
        /// </summary>
        public static readonly DependencyProperty LeftDateProperty = DependencyProperty.Register("LeftDate", typeof(DateTime), typeof(ProgressDiagram2), new PropertyMetadata(DateTime.Today));
        public DateTime LeftDate
        {
            get => (DateTime)GetValue(LeftDateProperty);
            set => SetValue(LeftDateProperty, value);
        }

        /// <summary>
        /// DayWidth converts both ways: mouse X divided by it gives days in border_MouseEnter, and
        /// day counts times it give arrow widths.
        /// </summary>
        public static readonly DependencyProperty DayWidthProperty = DependencyProperty.Register("DayWidth", typeof(double), typeof(ProgressDiagram2), new PropertyMetadata(10.0)); // 10px/day
        public double DayWidth
        {
            get => (double)GetValue(DayWidthProperty);
            set => SetValue(DayWidthProperty, value);
        }

        public static readonly DependencyProperty EntriesProperty = DependencyProperty.Register("Entries", typeof(IEnumerable<NavigationItem>), typeof(ProgressDiagram2), new PropertyMetadata(OnEntriesChanged));
        /// <summary>
        /// If BandsTreeView has no items yet, this makes its ItemsSource binding re-read its
        /// source; once ItemsSource is set, a change to Entries does nothing here.
        /// </summary>
        private static void OnEntriesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var diagram = d as ProgressDiagram2;
            if (diagram.BandsTreeView.ItemsSource == null)
            {
                diagram.BandsTreeView.GetBindingExpression(ItemsControl.ItemsSourceProperty).UpdateTarget();
            }
        }

        /// <summary>
        /// Each new offset goes straight to ScrollRows; if the rows have no ScrollViewer yet the
        /// value is dropped there and applied again on Loaded.
        /// </summary>
        public static readonly DependencyProperty VerticalOffsetProperty = DependencyProperty.Register("VerticalOffset", typeof(double), typeof(ProgressDiagram2), new PropertyMetadata((d, e) => ScrollRows(((ProgressDiagram2)d).BandsTreeView, (double)e.NewValue)));

        /// <summary>
        /// The rows follow the navigation tree's scroll: DiagramView binds VerticalOffset to the
        /// tree's offset (TVVerticalOffset). Before the rows' template is applied there is no
        /// ScrollViewer yet, so BandsTreeView_Loaded scrolls them once it is.
        /// </summary>
        internal static void ScrollRows(TreeView rows, double offset)
        {
            // The first ScrollViewer that GetTree yields is taken as the rows' scroller.
            var scroll = rows.GetTree().OfType<ScrollViewer>().FirstOrDefault();
            if (scroll != null)
                scroll.ScrollToVerticalOffset(offset);
        }

        private void BandsTreeView_Loaded(object sender, RoutedEventArgs e)
        {
            ScrollRows(BandsTreeView, VerticalOffset);
        }
        public double VerticalOffset
        {
            get => (double)GetValue(VerticalOffsetProperty);
            set => SetValue(VerticalOffsetProperty, value);
        }

        public static readonly DependencyProperty CalendarProperty = DependencyProperty.Register("Calendar", typeof(WorkingCalendar), typeof(ProgressDiagram2));
        public WorkingCalendar Calendar
        {
            get => (WorkingCalendar)GetValue(CalendarProperty);
            set => SetValue(CalendarProperty, value);
        }

        /// <summary>
        /// Registered without metadata, so until bound it holds default(DateTime), which is
        /// DateTime.MinValue; it is passed to the tooltip builder, which also receives the control
        /// itself and so can reach the other settings registered here.
        /// </summary>
        public static readonly DependencyProperty ReportDateProperty = DependencyProperty.Register("ReportDate", typeof(DateTime), typeof(ProgressDiagram2));
        public DateTime ReportDate
        {
            get => (DateTime)GetValue(ReportDateProperty);
            set => SetValue(ReportDateProperty, value);
        }

        public static readonly DependencyProperty MinCompletePercentProperty = DependencyProperty.Register("MinCompletePercent", typeof(double), typeof(ProgressDiagram2));
        public double MinCompletePercent
        {
            get => (double)GetValue(MinCompletePercentProperty);
            set => SetValue(MinCompletePercentProperty, value);
        }

        public static readonly DependencyProperty WorkingDayHoursProperty = DependencyProperty.Register("WorkingDayHours", typeof(double), typeof(ProgressDiagram2));
        public double WorkingDayHours
        {
            get => (double)GetValue(WorkingDayHoursProperty);
            set => SetValue(WorkingDayHoursProperty, value);
        }

        public static readonly DependencyProperty WorkingDayTasksProperty = DependencyProperty.Register("WorkingDayTasks", typeof(double), typeof(ProgressDiagram2));
        public double WorkingDayTasks
        {
            get => (double)GetValue(WorkingDayTasksProperty);
            set => SetValue(WorkingDayTasksProperty, value);
        }

        public static readonly DependencyProperty CalcModeProperty = DependencyProperty.Register("CalcMode", typeof(AmountType), typeof(ProgressDiagram2));
        public AmountType CalcMode
        {
            get => (AmountType)GetValue(CalcModeProperty);
            set => SetValue(CalcModeProperty, value);
        }

        #region Milestones, flags and arrows

        /// <summary>
        /// Set once in the constructor; arrows get this exact instance and Flag_MouseLeave
        /// recognizes them by reference comparison with it.
        /// </summary>
        Style _arrowsStyle;

        public ProgressDiagram2()
        {
            InitializeComponent();
            // TryFindResource returns null instead of throwing when the key is missing, which the
            // contract check then catches.
            _arrowsStyle = TryFindResource("Arrows") as Style;
            Contract.IsNotNull(_arrowsStyle);
        }

        /// <summary>
        /// Each call adds another subscription, so advising the same flag twice makes every handler
        /// run twice per event.
        /// </summary>
        internal void AdviseMouseEvents(MilestoneFlag flag)
        {
            flag.MouseEnter += new MouseEventHandler(Flag_MouseEnter);
            flag.MouseLeave += new MouseEventHandler(Flag_MouseLeave);
        }

        private void border_MouseEnter(object sender, MouseEventArgs e)
        {
            // Pixels become fractional days: with DayWidth 10 and X of 35 the offset is 3.5 days,
            // and the next line cuts it to the day three days after a midnight LeftDate. X is
            // measured relative to the whole control, not the border.
            var dt = LeftDate.AddDays(e.GetPosition(this).X / DayWidth);
            var selDate = new DateTime(dt.Year, dt.Month, dt.Day);
            CreateBandTooltip(sender as Border, selDate);
        }

        private void CreateBandTooltip(Border border, DateTime selDate)
        {
            Contract.IsNotNull(border);
            Contract.IsFalse(selDate == DateTime.MinValue);

            // The band is the ContentControl named BandContent; its content's Tag is an object[3] of
            // item, plan range and actual range. A separator row (EmptyBandDataTemplate) has no
            // BandContent and a row without dates an empty canvas without a Tag: no tooltip then.
            var contentControl = border.GetTree().OfType<ContentControl>().SingleOrDefault(f => f.Name == "BandContent");
            // SingleOrDefault throws if the border's tree holds more than one BandContent; none
            // yields null and the early return.
            var data = contentControl == null ? null : (contentControl.Content as FrameworkElement)?.Tag as object[];
            if (data == null)
                return;
            // The casts below rely on exactly this layout: item first, then the plan range, then
            // the actual range.
            Contract.AreEqual(3, data.Length);

            var item = (NavigationItem)data[0];
            var planRange = (DaysRange)data[1];
            var actualRange = (DaysRange)data[2];
            var tooltip = ProgressDiagramToolTipBuilder.GetTooltip(item, this, planRange, actualRange, ReportDate);
            // A null result clears the tooltip; an existing ToolTip is reused by swapping its
            // Content, otherwise a new one is created.
            if (tooltip == null)
            {
                border.ToolTip = null;
            }
            else if (border.ToolTip != null)
            {
                (border.ToolTip as ContentControl).Content = tooltip;
            }
            else
            {
                border.ToolTip = new ToolTip { Content = tooltip };
            }
        }

        private void Flag_MouseEnter(object sender, MouseEventArgs e)
        {
            var flag = sender as MilestoneFlag;

            var tvi = flag.GetAncestor<TreeViewItem>();
            var item = tvi.Header as NavigationItem;

            // The row's band canvas is the Canvas whose Tag is an object[] with this row's item
            // first, the same Tag layout CreateBandTooltip reads.
            var canva = tvi.GetTree().OfType<Canvas>().Where(c => c.Tag != null && c.Tag is Object[]).FirstOrDefault(c => Equality.IsEquals((c.Tag as Object[])[0], item));

            // Arrows need the child rows to be visible so their heights can be measured, hence
            // only for expanded rows with children; the tooltip is added in every case.
            if ((canva != null) && (item != null) && (item.HasChildren) && (item.IsExpanded))
            {
                CalculateAndDrawFlagArrows(flag, item, tvi, canva);
            }

            AddFlagTooltip(flag);
        }

        private void AddFlagTooltip(MilestoneFlag flag)
        {
            var converter = new Views.ToolTipConverter();
            var milestone = flag.BaseMilestone;
            var data = DataContext as ObjectsDisplayData;
            // Both Single calls throw unless there is exactly one match: one grouping with this
            // PersistID, and one milestone item for the flag's milestone. DataContext must also be
            // ObjectsDisplayData.
            var groupByMilestone = data.GroupingTypes.Single(g => g.PersistID == "Grouping_Projects_Milestones");
            // Milestone items sit two levels below the grouping: its children, then their
            // children.
            var miItems = groupByMilestone.Children.SelectMany(p => p.Children).OfType<MilestoneNavigationItem>();
            var miItem = miItems.Single(i => i.MileStone.Equals(milestone));
            flag.ToolTip = converter.GetMilestoneFlagToolTip(miItem, milestone, milestone.DisplayName, milestone.Model.EmploymentsData.All, flag.State);
        }

        private void CalculateAndDrawFlagArrows(MilestoneFlag flag, NavigationItem item, TreeViewItem parentTvi, Canvas parentCanva)
        {
            var milestone = flag.BaseMilestone;
            // Starts three pixels above the bottom of the parent's own row; adding each child
            // row's ActualHeight makes top the bottom edge of that child row, and the arrow is
            // centered by subtracting half that height.
            double top = item.Height - 3;
            double width = 20;

            foreach (NavigationItem wp in item.Children.OfType<WorkPartNavigationItem>())
            {
                var tvi = GetChildItem(parentTvi, wp);
                var range = wp.DiagramItem.Range;

                top += tvi.ActualHeight;

                var milestones = MilestoneEnumerator.GetMilestones(wp);
                // Only work parts whose first milestone is the hovered one get an arrow; the
                // others still advance top so later rows line up.
                if (milestones.Any() && milestones.FirstOrDefault().Equals(milestone))
                {
                    // True when the milestone finishes on or after the work part's last day, so
                    // the arrow runs from the band's end to the flag and is anchored by its right
                    // edge.
                    var isMilestoneAfter = milestone.FinishDate >= range.Last;
                    // Width is DayWidth times the gap's length in days plus 15 pixels; with
                    // DayWidth 10 and a gap of length 4 it is 55.
                    double rangeWidth = DayWidth * new DaysRange(range.Last, milestone.FinishDate.AddDays(-1)).Length + 15;

                    if (!isMilestoneAfter)
                    {
                        // When the milestone comes before the band's end, the arrow spans from the
                        // day after the milestone to the band's last day, or to the day before the
                        // band's start if the whole band begins after the milestone, padded by 13
                        // instead of 10 pixels.
                        var date = (range.First > milestone.FinishDate) ? range.First.AddDays(-1) : range.Last;
                        double shift = (range.First > milestone.FinishDate) ? 13 : 10;
                        rangeWidth = DayWidth * new DaysRange(milestone.FinishDate.AddDays(1), date).Length + shift;
                    }
                    else if (milestone.FinishDate == range.Last)
                    {
                        // A milestone on the band's last day leaves no gap, so the minimum width
                        // is used.
                        rangeWidth = width;
                    }

                    // Whatever the case, an arrow is never narrower than 20 pixels.
                    if (rangeWidth < width)
                    {
                        rangeWidth = width;
                    }

                    var arrow = new ContentControl();
                    arrow.Style = _arrowsStyle;
                    arrow.Width = rangeWidth;
                    Canvas.SetTop(arrow, top - tvi.ActualHeight / 2);
                    if (isMilestoneAfter)
                    {
                        // SetRight counts from the canvas' right edge, so the arrow's right edge
                        // lands 8 pixels right of the flag's left and the arrow extends leftward.
                        Canvas.SetRight(arrow, parentCanva.ActualWidth - Canvas.GetLeft(flag) - 8);
                    }
                    else
                    {
                        // Here the left edge sits 5 pixels left of the flag and the arrow extends
                        // right.
                        Canvas.SetLeft(arrow, Canvas.GetLeft(flag) - 5);
                    }

                    if (!parentCanva.Children.Contains(arrow))
                    {
                        parentCanva.Children.Add(arrow);
                    }
                }
            }
        }

        private void Flag_MouseLeave(object sender, MouseEventArgs e)
        {
            var flag = sender as MilestoneFlag;

            var tvi = flag.GetAncestor<TreeViewItem>();

            if (tvi == null)
                return;

            var item = tvi.Header as NavigationItem;

            var canva = tvi.GetTree().OfType<Canvas>().Where(c => c.Tag != null && c.Tag is Object[]).Where(c => Equality.IsEquals((c.Tag as Object[])[0], item)).FirstOrDefault();

            if ((canva == null) || (item == null))
                return;

            if (!item.HasChildren || !item.IsExpanded)
                return;

            // Walking backwards keeps the indexes still to be visited valid as elements are
            // removed.
            for (var i = canva.Children.Count - 1; i >= 0; i--)
            {
                var uie = canva.Children[i];
                var style = (uie as FrameworkElement).Style;
                // A reference comparison: only elements given _arrowsStyle in
                // CalculateAndDrawFlagArrows match.
                if (style == _arrowsStyle)
                {
                    canva.Children.Remove(uie);
                }
            }
        }

        private TreeViewItem GetChildItem(TreeViewItem parentTvi, NavigationItem child)
        {
            // Matches by the navigation item's Equals and returns null when no realized item
            // matches.
            return parentTvi.GetTree().OfType<TreeViewItem>().Where(i => (i.Header as NavigationItem).Equals(child)).FirstOrDefault();
        }
        #endregion

        /// <summary>
        /// A right click selects the row unless its item is already chosen; marking the event
        /// handled stops the bubbling MouseDown from reaching handlers on enclosing elements such
        /// as outer tree items.
        /// </summary>
        private void TreeItem_MouseDown(object sender, MouseButtonEventArgs args)
        {
            var item = sender as TreeViewItem;
            if (item != null && item.Header is NavigationItem 
                && args.ChangedButton == MouseButton.Right)
            {
                var data = item.Header as NavigationItem;
                if (!data.IsChoosed)
                {
                    item.IsSelected = true;
                }
                args.Handled = true;
            }
        }
    }

    public class BandTemplateSelector : DataTemplateSelector, INavigationNodeVisitor
    {
        /// <summary>
        /// Resource keys looked up from the container when a row's template is chosen.
        /// </summary>
        const string bandTemplateName = "BandDataTemplate";
        const string emptyTemplateName = "EmptyBandDataTemplate";

        /// <summary>
        /// Set to true where the selector serves a workload diagram; the constructor leaves it
        /// false.
        /// </summary>
        public bool ForWorkloadDiagram { get; set; }

        public BandTemplateSelector()
        {
            ForWorkloadDiagram = false;
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Without App.Me or a NavigationItem no template is chosen, which leaves the choice to
            // the ItemsControl's other template settings.
            if (App.Me == null || !(item is NavigationItem))
                return null;

            var navItem = (item as NavigationItem);
            // Accept dispatches to the Visit overload for the node's runtime type, and that result
            // names the template. TryFindResource searches the container, its ancestors and the
            // application resources, and gives null if the key is absent.
            var templateName = navItem.Accept(this).ToString().OrIfEmpty(emptyTemplateName);
            return (DataTemplate)((FrameworkElement)container).TryFindResource(templateName);
        }

        public object Visit(EmployeeNavigationItem employeeNavigationItem)
        {
            return bandTemplateName;
        }

        public object Visit(ProjectNavigationItem projectNavigationItem)
        {
            return bandTemplateName;
        }

        public object Visit(GroupingType groupingType)
        {
            return new NotImplementedException();
        }

        public object Visit(NavigationGroupItem groupItem)
        {
            // In a workload diagram the Nobody group gets no band, only the empty row.
            if (ForWorkloadDiagram && groupItem.IsNobody)
                return emptyTemplateName;

            return bandTemplateName;
        }

        public object Visit(SeparatorNavigationItem separatorNavigationItem)
        {
            // Separators never get a band, so CreateBandTooltip finds no BandContent on them.
            return emptyTemplateName;
        }

        public object Visit(WorkPartNavigationItem workPartNavigationItem)
        {
            return bandTemplateName;
        }

        public object Visit(MilestoneNavigationItem milestoneNavigationItem)
        {
            return bandTemplateName;
        }
    }
    
}
