/*
 * Supplies binding helpers for a problems panel. They trim the problem list to a visible count,
 * compute the more-count and button visibilities, and build the header. They also fill inline text
 * with clickable day ranges and a project or employee link. The sequence methods treat a null list
 * as empty or hidden, and count by enumerating the whole sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using ZentaNia.Calculation;
using ZentaNia.Controls;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Model;
using Commands = ZentaNia.Elements.Commands;

namespace ZentaNia.Views
{
    public class ProblemsViewConverter : UniConverter
    {
        public IEnumerable<Problem> VisibleItems(IEnumerable<Problem> all, int visibleCount)
        {
            if (all == null)
                return null;
            // Take returns fewer items when the list is shorter than visibleCount; a zero or
            // negative count yields none.
            return all.Take(visibleCount);
        }

        public string AvailableMore(IEnumerable<Problem> all, int visibleCount, int maxMore)
        {
            if (all == null)
                return string.Empty;
            // Clamped to 0..maxMore: 12 problems, 5 visible and maxMore 10 give min(10, 7) = 7;
            // with 15 visible, -3 becomes 0.
            return Math.Max(0, Math.Min(maxMore, all.Count() - visibleCount)).ToString();
        }

        public Visibility MoreButtonVisibility(IEnumerable<Problem> all, int visibleCount)
        {
            if (all == null)
                return Visibility.Collapsed;
            // Hidden once every problem is already shown.
            if (visibleCount >= all.Count())
                return Visibility.Collapsed;
            return Visibility.Visible;
        }

        public Visibility CollapseButtonVisibility(int minVisibleCount, int visibleCount)
        {
            // Collapse only appears after the list has grown past its minimum.
            if (visibleCount <= minVisibleCount)
                return Visibility.Collapsed;
            return Visibility.Visible;
        }

        public Visibility AllButtonVisibility(IEnumerable<Problem> all, int visibleCount)
        {
            if (all == null)
                return Visibility.Collapsed;
            if (visibleCount >= all.Count())
                return Visibility.Collapsed;
            return Visibility.Visible;
        }

        public string GetHeader(IEnumerable<Problem> all, FormatNumberStringConverter problemCounter)
        {
            Contract.IsNotNull(problemCounter);
            // A null list is headed as zero problems; the formatted text is upper-cased in both
            // cases.
            if (all == null)
                return problemCounter.GetString(0).ToUpper();
            return problemCounter.GetString(all.Count()).ToUpper();
        }

        public static IEnumerable<Inline> CreateRangeslink(IEnumerable<DaysRange> ranges)
        {
            // Copied to an array so the last index is known for the separator check.
            var daysRanges = ranges.ToArray();
            var result = new List<Inline>();
            for (int i = 0; i < daysRanges.Length; i++)
            {
                result.Add(new Hyperlink(new Run(daysRanges[i].ToString()))
                               {
                                   Command = Commands.Get(Commands.Names.GoToDaysRange),
                                   CommandParameter = daysRanges[i],
                                   Foreground = Brushes.Red,
                                   TextDecorations = null,
                                   BaselineAlignment = BaselineAlignment.Subscript
                               });
                // Separators go only between links: three ranges give link, ", ", link, ", ",
                // link.
                if (i < daysRanges.Length - 1)
                    result.Add(new Run(", "));
            }
            return result;
        }

        public object FillRangeInlines(InlineCollection inCol, Problem problem)
        {
            if (problem == null)
                return null;
            // The project is preferred; the cast gives both operands of ?? one type, and the
            // employee is used only when the project is null.
            var item = (ModelItem)problem.Project ?? problem.Employee;
            inCol.AddRange(CreateRangeslink(problem.Ranges));

            if (item != null)
            {
                inCol.Add(new Run(", ") {BaselineAlignment = BaselineAlignment.Subscript });
                inCol.Add(new Hyperlink(new Run(item.Name))
                {
                    Command = Commands.Get(Commands.Names.OpenLink),
                    CommandParameter = item == null ? null : Navigation.CreateSessionURI(item).ToString()
                });
            }
            // Ends the text with a colon after the ranges and item name; the inlines are appended
            // to inCol, and the method always returns null.
            inCol.Add(new Run(":") { BaselineAlignment = BaselineAlignment.Subscript });

            return null;
        }

        public Brush GetBorderThickness(IEnumerable<Problem> problems)
        {
            if (problems == null) return SystemColors.ActiveBorderBrush;
            // Plain border brush when there are no problems, light coral when at least one exists.
            return !problems.Any() ? SystemColors.ActiveBorderBrush : Brushes.LightCoral;
        }
    }
}
