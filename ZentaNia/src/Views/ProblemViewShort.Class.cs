/*
 * Turns problem data into layout values for a timeline of problem bands. It groups problems by
 * their object and checks whether an object is the selected navigation item. It also converts date
 * ranges into pixel offsets and widths. GetContent builds a Canvas with one band per range. Each
 * band's Width and Canvas.Left are bound back through this converter's Multiply and
 * Max5AndMultiply together with the control's DayWidth, so the bands rescale whenever DayWidth
 * changes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Model;
using ZentaNia.Display;

namespace ZentaNia.Views
{
    internal class ProblemZoneConverter: UniConverter
    {
        public System.Collections.Generic.Dictionary<object, System.Collections.Generic.List<Problem>> GroupProblems(System.Collections.Generic.IEnumerable<Problem> problems)
        {
            if (problems == null)
            {
                return null;
            }
            var result = new System.Collections.Generic.Dictionary<object, System.Collections.Generic.List<Problem>>();
            foreach (var problem in problems)
            {
                // Problems whose GetObject values are equal under the dictionary's key comparison
                // end up in one list, and the first such problem starts that list.
                if (result.ContainsKey(problem.GetObject()))
                {
                    result[problem.GetObject()].Add(problem);
                }
                else
                {
                    result.Add(problem.GetObject(), problem.AsOne().ToList());
                }
            }
            return result;
        }

        public bool IsObjectSelected(object item, NavigationItem selectedItem)
        {
            if (selectedItem == null)
            {
                return false;
            }
            if (selectedItem.Data == null)
            {
                return false;
            }
            // Matching data alone is not enough, because the navigation item must also be
            // selected.
            return selectedItem.Data.Equals(item) && selectedItem.IsSelected;
        }

        public double GetLeft(DateTime leftDate, double dayWidth, IReadOnlyCollection<DaysRange> ranges)
        {
            if (ranges == null)
            {
                return 0.0;
            }
            if (!ranges.Any())
            {
                return 0.0;
            }
            // Gives the pixel offset of the earliest range start from leftDate. For example, with
            // dayWidth 20 and the earliest start 3 days after leftDate, the offset is 60. It goes
            // negative if that start comes before leftDate.
            return dayWidth *(ranges.Select(r => r.First).Min() - leftDate).TotalDays;
        }

        public Thickness GetMargin(DateTime leftDate, double dayWidth, IReadOnlyCollection<DaysRange> ranges)
        {
            if (ranges == null)
            {
                return new Thickness(0,0,0,0);
            }
            return new Thickness(GetLeft(leftDate, dayWidth, ranges), 0, 0, 0);
        }

        public double Multiply(double d1, double d2)
        {
            return d1 * d2;
        }

        public double Max5AndMultiply(double d1, double d2)
        {
            // The 5-pixel floor keeps very short ranges visible. For example, a 0.1-day range at
            // DayWidth 20 would be 2 pixels wide but is drawn at 5.
            return Math.Max(5.0, Multiply(d1, d2));
        }

        public Canvas GetContent(ProblemZone userControl, IReadOnlyCollection<DaysRange> ranges, Problem problem)
        {
            var result = new Canvas();
            // Empty or missing input still gives an empty Canvas, not null.
            if (problem == null || ranges == null || !ranges.Any())
            {
                return result;
            }
            // Band positions are measured from the earliest start, so the first band sits at Left
            // 0.
            var leftDate = ranges.Select(r => r.First).Min();
            var style = (Style)userControl.Resources["ProblemBandStyle"];
            foreach (var range in ranges)
            {
                var uiElement = new ContentControl { Style = style };
                var t_width = range.Length;
                uiElement.SetBinding(FrameworkElement.WidthProperty, CreateBinding<ProblemZoneConverter>(this, "Max5AndMultiply", t_width.AsBinding(), userControl.AsBindingTo("DayWidth")));
                // For example, a range starting 2.5 days after leftDate gets Left 25 when DayWidth
                // is 10.
                var t_left = (range.First - leftDate).TotalDays;
                uiElement.SetBinding(Canvas.LeftProperty, CreateBinding<ProblemZoneConverter>(this, "Multiply", t_left.AsBinding(), userControl.AsBindingTo("DayWidth")));
                result.Children.Add(uiElement);
                // Each band shows the problems of the day under the mouse.
                userControl.AdviseMouseEvents(uiElement);
            }
            return result;
        }
    }
}
