/*
 * Value-producing helpers for the navigation tree, called with item and display state to get
 * visibility, row height, font weight and ready-built WPF elements. The worker tooltip looks at
 * sibling projects under the project's parent to list every project the same worker is assigned
 * to.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ZentaNia.Controls;
using ZentaNia.Display;
using ZentaNia.Model;
using Visi = System.Windows.Visibility;
using ZentaNia.Calculation;
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Core;

namespace ZentaNia.Views
{
    /// <summary>
    /// Преобразует элемент навигации любого типа для свойств элементов дерева
    /// </summary>
    public class NavItemConverter : UniConverter
    {
        static readonly double HeightNormMultiplier = 0.6 * NavigationItem.MinHeight;
        private static double Amount2Height(double Amount)  {
            return Math.Log(1 + Amount) * NavigationItem.MinHeight;
        }
        /// <summary>
        /// Projects each child's Data and keeps only the values that are Worker instances.
        /// </summary>
        public IEnumerable<Worker> Children2Workers(IEnumerable<NavigationItem> en) {
            return en.Select(x => x.Data).OfType<Worker>();
        }

        /// <summary>
        /// In working-time diagrams with a selection, only items at the same level and under the
        /// same parent as the selected item can show the eye. Any item can still be hidden by its
        /// own HasEye flag.
        /// </summary>
        public Visi GetEyeVisibility(DiagramTypes diagramType, NavigationItem selectedItem, NavigationItem currentItem)
        {
            if (selectedItem != null && diagramType == DiagramTypes.WorkingTime)
            {
                //видимость для глаза в режиме диаграмм
                if (selectedItem.Level != currentItem.Level || selectedItem.Parent != currentItem.Parent)
                    return Visi.Hidden;
            }

            if (!currentItem.HasEye)
                return Visi.Hidden;

            return Visi.Visible;
        }

        public Visibility GetColorVisibility(DiagramTypes diagramType, NavigationItem currentItem)
        {
            // In planning mode only top-level items (Level 1 or less) keep their color marker.
            return diagramType == DiagramTypes.Planning && currentItem.Level > 1 ? Visi.Hidden : Visi.Visible;
        }

        /// <summary>
        /// Only planning diagrams scale the row. Every other diagram type resets item.Height to
        /// MinHeight.
        /// </summary>
        public double GetHeight(NavigationItem item, WorkAmount amount, DaysRange range, WorkingCalendar calendar, AmountType calcMode, double workingDayHours, double workingDayTasks, DiagramTypes diagramType)
        {
            if (diagramType != DiagramTypes.Planning)
                return item.Height = NavigationItem.MinHeight;

            var workDays = RangeTools.WorkDaysCount(range, calendar);
            var calendarWorkingDayValue =
                calcMode == AmountType.Hours
                    ? workingDayHours
                    : workingDayTasks;
            var value = amount.ToRational(calcMode).ToDouble();
            // если значение не определено
            if (workDays < double.Epsilon || calendarWorkingDayValue < double.Epsilon)
                //ставим минимальную высоту строки
                //и выходим
                return NavigationItem.MinHeight;

            // The amount is divided by capacity, which is working days times per-day value.
            // Log(1+ratio) grows slowly, so a ratio of about 1.72 (e−1) gives exactly MinHeight
            // and about 6.39 gives twice MinHeight.
            var realHeight = Amount2Height(value / (workDays * calendarWorkingDayValue));

            // Ratios below about 1.72 give less than MinHeight, so the Max keeps every row at
            // least MinHeight tall.
            return
                item.Height = Math.Max(NavigationItem.MinHeight, realHeight);
        }

        public FontWeight GetWorkerFontWeight(bool isBold)
        {
            if (isBold)
                return FontWeights.Bold;
            return FontWeights.Normal;
        }

        /// <summary>
        /// Builds a two-column grid: an auto-width name column and a date column that takes the
        /// rest. When the name equals the default name, only the date is shown, alone in column 1.
        /// </summary>
        public Grid GetMilestoneNameElement(Milestone milestone, DateTime finishDate, string defaultName, string name, bool setTooltip)
        {
            var res = new Grid();
            if (setTooltip)
            {
                res.ToolTip = milestone.DisplayName;
            }
            res.ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = GridLength.Auto
            });
            res.ColumnDefinitions.Add(new ColumnDefinition());

            var secondary = finishDate.ToShortDateString();
            if (name != defaultName)
            {
                var first = new TextBlock(new Run(name))
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    MaxWidth = 100
                };
                res.Children.Add(first);

                // With a custom name shown (trimmed at 100 pixels), the date becomes a
                // parenthesised suffix, for example "Design (01.02.2024)".
                secondary = $" ({finishDate.ToShortDateString()})";
            }

            var second = new TextBlock(new Run(secondary))
            {
                VerticalAlignment = VerticalAlignment.Center,
                TextTrimming = TextTrimming.CharacterEllipsis
            };
            Grid.SetColumn(second, 1);
            res.Children.Add(second);
            return res;
        }
    }

    /// <summary>
    /// Построение содержания всплывающего окна для сотрудника с указанием занятости
    /// </summary>
    public class WorkerToolTipConverter : UniConverter
    {
        public double BoundVeryLow { get; set; }
        public double BoundLow { get; set; }
        public double BoundNorm { get; set; }
        public double BoundHigh { get; set; }
        public double BoundVeryHigh { get; set; }

        //проходимся по всем сотрудникам проектов родителя
        public TextBlock GetContent(Worker employee, int percent, NavigationItem parent)
        {
            // The workload summary only makes sense for a worker listed under a project, so other
            // parents get no tooltip.
            if (!(parent is ProjectNavigationItem))
                return null;

            var res = new TextBlock();

            res.Inlines.Add(new Bold(new Run(employee.Name + " - " + GetWorkLoadText(percent))));
            res.Inlines.Add(new LineBreak());

            // The project's parent is the group whose child projects are scanned, so every project
            // assignment of this worker in that group is counted.
            var items = (parent.Parent.Children).OfType<ProjectNavigationItem>();
            var workers = items.SelectMany(p => p.Children).OfType<EmployeeNavigationItem>();

            var samePosts = workers.Where(w => w.Employee.Equals(employee));

            // The localized format receives the percent and the number of matching assignments.
            var load = string.Format(App.RString("WorkLoadInProjects"), percent, samePosts.Count());
            res.Inlines.Add(new Run(load));
            res.Inlines.Add(new LineBreak());

            //show each project
            foreach (var mi in samePosts)
            {
                res.Inlines.Add(new LineBreak());
                res.Inlines.Add(new Run(mi.Parent.Name));
            }
            return res;
        }
        /// <summary>
        /// Checks run in a fixed order: very low, low, very high, then high, and anything left over
        /// is normal. With bounds 20, 50, 100 and 150, a value of 120 gives the high text and 150
        /// gives very high.
        /// </summary>
        public string GetWorkLoadText(int percent)
        {
            if (percent <= BoundVeryLow)
            {
                return App.RString("WorkLoadVeryLowText");
            }

            if (percent <= BoundLow)
            {
                return App.RString("WorkLoadLowText");
            }
            if (percent >= BoundVeryHigh)
            {
                return App.RString("WorkLoadVeryHighText");
            }
            if (percent >= BoundHigh)
            {
                return App.RString("WorkLoadHighText");
            }
            else
            {
                return App.RString("WorkLoadNormText");
            }

        }
    }
}
