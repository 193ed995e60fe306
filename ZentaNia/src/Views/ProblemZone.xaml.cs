/*
 * Handles mouse hover for a timeline of problems, building each tooltip fresh when the mouse
 * enters an element. The X position is turned into a date from LeftDate and DayWidth. Each problem
 * with exactly one range covering that date is listed with its range and project name. Group
 * elements get a summary tooltip that counts the group's problems per type, using converters from
 * the control's resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Model;

namespace ZentaNia.Views
{
	public partial class ProblemZone
	{
		#region Dependency Properties

		public static readonly DependencyProperty LeftDateProperty =
			DependencyProperty.Register("LeftDate", typeof(DateTime), typeof(ProblemZone));

		public static readonly DependencyProperty DayWidthProperty =
			DependencyProperty.Register("DayWidth", typeof(double), typeof(ProblemZone));

		public static readonly DependencyProperty ProblemsProperty =
			DependencyProperty.Register("Problems", typeof(IEnumerable<Problem>), typeof(ProblemZone));

		#endregion Dependency Properties

		#region CLR wrapping

		public DateTime LeftDate
		{
			get { return (DateTime)GetValue(LeftDateProperty); }
			set { SetValue(LeftDateProperty, value); }
		}

		public double DayWidth
		{
			get { return (double)GetValue(DayWidthProperty); }
			set { SetValue(DayWidthProperty, value); }
		}

		public IEnumerable<Problem> Problems
		{
			get { return (IEnumerable<Problem>)GetValue(ProblemsProperty); }
			set { SetValue(ProblemsProperty, value); }
		}

		#endregion CLR wrapping

		public ProblemZone()
		{
			InitializeComponent();
		}

		internal void AdviseMouseEvents(FrameworkElement element)
		{
			// Only MouseEnter is attached, so the tooltip is rebuilt every time the mouse enters a
			// registered element.
			element.MouseEnter += Problem_MouseEnter;
		}

		private void Problem_MouseEnter(object sender, MouseEventArgs e)
		{
			var text = new TextBlock();
			{
				// The position is measured against this control, not the sender; for example, X
				// 150 with DayWidth 30 is LeftDate plus 5 days, including any fraction of a day.
				var x = LeftDate.AddDays(e.GetPosition(this).X / DayWidth);

				foreach (var p in Problems)
				{
					// Adding one day to Last makes the whole final day count, since x carries a
					// time-of-day fraction.
					var pToday = p.Ranges.Where(r => r.First <= x && x <= r.Last.AddDays(1));

					// Problems with no range or with several ranges covering x are left out.
					if (pToday.Count() == 1)
					{
						text.Inlines.Add(new Bold(new Run(p.Description)));
						text.Inlines.Add(new Run(" (" + pToday.First() + ")"));
						if (p.Project != null && !String.IsNullOrEmpty(p.Project.Name))
							text.Inlines.Add(new Run(" " + p.Project.Name));
						text.Inlines.Add(new LineBreak());
					}
				}

				text.Inlines.Add(new LineBreak());
				text.Inlines.Add(new Run(x.ToLongDateString()));
			}

			{
				var tooltip = new System.Windows.Controls.ToolTip { Content = text };
				System.Windows.Controls.ToolTipService.SetInitialShowDelay(tooltip, 10);
				(sender as FrameworkElement).ToolTip = tooltip;
			}
		}

		private void groupView_MouseEnter(object sender, MouseEventArgs e)
		{
			// The unboxing cast throws unless the DataContext is exactly a KeyValuePair<object,
			// List<Problem>>.
			var group = (KeyValuePair<object, List<Problem>>)(sender as FrameworkElement).DataContext;
			Contract.IsNotNull(group);
			var nameConverter = Resources["NavigationItemType"] as NavigationItemType;
			Contract.IsNotNull(nameConverter);
			var countConverter = Resources["ProblemsCountConverter"] as FormatNumberStringConverter;
			Contract.IsNotNull(countConverter);

			var text = new TextBlock
			{
				TextWrapping = TextWrapping.Wrap,
				MaxWidth = ToolTipConverter.ToolTipMaxWidth
			};
			// The heading is the key's kind in nominative singular with its first letter
			// capitalised, followed by the key's name in bold.
			text.Inlines.Add(nameConverter.GetString(group.Key, WordCase.Nominative, WordNumber.Singular).UpperFirst());
			text.Inlines.Add(" ");
			text.Inlines.AddBoldText(nameConverter.GetName(group.Key));
			text.Inlines.Add(StringTable.ProblemTooltipHas);
			// Problems are grouped by Type, giving one line per type with its count and the type's
			// description.
			var problemTypes = group.Value.GroupBy((i) => i.Type);
			foreach (var t in problemTypes)
			{
				text.Inlines.AddBreak();
				text.Inlines.Add("- ");
				text.Inlines.AddBoldText(t.Count().ToString());
				// Only the second word of the converter's text for this count is used, placed
				// after the bold number.
				text.Inlines.Add(" " + countConverter.GetString(t.Count()).SecondWord());
				text.Inlines.Add(StringTable.ProblemTooltipTypeCount);
				text.Inlines.AddTextInQuotes(t.Key.Description, true);
				if (t == problemTypes.Last())
					text.Inlines.Add(";");
				else
					text.Inlines.Add(".");
			}
			text.Inlines.AddBreak();
			text.Inlines.AddBreak();
			text.Inlines.AddItalicText(StringTable.ProblemTooltipComment);

			(sender as FrameworkElement).ToolTip = new System.Windows.Controls.ToolTip() { Content = text };
		}
	}
}
