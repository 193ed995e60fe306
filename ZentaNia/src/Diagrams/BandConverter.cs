/*
 * Produces the values and visual content for the bands of a progress diagram and a workload
 * diagram on a day-based timeline. Small methods turn dates and a day width into margins, widths,
 * clip shapes and flag positions. The content builders hand MultiBindings back to this same
 * converter with a method name as parameter, so those values follow changes of the diagram's
 * DayWidth. GetProgressContent draws planned and overdue bars plus, for top-level items, milestone
 * flags, and records the ranges it drew in the canvas Tag. GetWorkloadContent splits a day series
 * into grid columns of equal colour.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using ZentaNia.Bind;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Model;
using ZentaNia.Views;

namespace ZentaNia.Diagrams
{
	public class BandConverter : UniConverter
	{
		/// <summary>
		/// Returned by the margin methods whenever either date is DateTime.MinValue, the marker for
		/// an unset date.
		/// </summary>
		public static Thickness _zeroMargin = new Thickness(0, 0, 0, 0);

		public double GetReverse(double digit)
		{
			return -digit;
		}

		/// <summary>
		/// Unchecked progress bands stay faintly visible at 10% opacity, while unchecked workload
		/// bands (GetWorkloadBandOpacity) become fully transparent.
		/// </summary>
		public double GetProgressBandOpacity(bool isChecked)
		{
			return isChecked ? 1 : 0.1;
		}

		public Brush GetProgressBandFill(NavigationItem item, Color color, Color parentColor)
		{
			// Top-level items (Level 1) use their own colour in a light-to-dark vertical gradient;
			// deeper levels take the parent's colour, fading from its light tone to the plain
			// colour.
			Color fillColor = item.Level == 1 ? color : parentColor;
			return item.Level == 1
				? new LinearGradientBrush(fillColor.ToLight(0.8), fillColor.ToDark(0.2), 90)
				: new LinearGradientBrush(fillColor.ToLight(1), fillColor, 90);
		}

		public double GetWorkloadBandOpacity(bool isChecked)
		{
			return isChecked ? 1 : 0;
		}

		public bool GetWorkloadBandEnabled(bool isChecked)
		{
			return isChecked ? true : false;
		}

		/// <summary>
		/// Items with children are always shown; leaf items appear only while their parent is
		/// expanded.
		/// </summary>
		public Visibility IsVisible(bool hasChildren, bool parentIsExpanded)
		{
			if (hasChildren)
				return Visibility.Visible;
			return parentIsExpanded ? Visibility.Visible : Visibility.Collapsed;
		}

		/// <summary>
		/// Left margin that places a band at its first day: the day offset from the timeline's left
		/// date times the day width, minus one pixel. E.g. dayWidth 20 and firstDay three days
		/// after leftDate give 20*3-1 = 59.
		/// </summary>
		public Thickness GetMarginWithSmooth(DateTime leftDate, DateTime firstDay, double dayWidth, int Smoothing)
		{
			if (firstDay == DateTime.MinValue || leftDate == DateTime.MinValue)
				return _zeroMargin;

			// With week smoothing the start moves to the first day of the range that ExtendToWeeks
			// makes from the single day, so the band lines up with the widened range.
			if (SmoothingDiagramItem.UseWeekSmoothing(Smoothing))
				firstDay = new DaysRange(firstDay, firstDay).ExtendToWeeks().First;

			return new Thickness(dayWidth*(firstDay - leftDate).TotalDays - 1, 0, 0, 0);
		}

		/// <summary>
		/// Same result as GetMarginWithSmooth without the week adjustment.
		/// </summary>
		public Thickness GetMargin(DateTime leftDate, DateTime firstDay, double dayWidth)
		{
			if (firstDay == DateTime.MinValue || leftDate == DateTime.MinValue)
				return _zeroMargin;

			return new Thickness(dayWidth*(firstDay - leftDate).TotalDays - 1, 0, 0, 0);
		}

		/// <summary>
		/// The shadow sits three pixels right of and below the band. E.g. dayWidth 10 and firstDay
		/// two days after leftDate give a left of 23 and a top of 3.
		/// </summary>
		public Thickness GetShadowMargin(DateTime leftDate, DateTime firstDay, double dayWidth)
		{
			if (firstDay == DateTime.MinValue || leftDate == DateTime.MinValue)
				return _zeroMargin;

			return new Thickness(dayWidth*(firstDay - leftDate).TotalDays + 3, 3, 0, 0);
		}

		/// <summary>
		/// Four pixels narrower than the band, clamped at zero for very short ranges or small day
		/// widths.
		/// </summary>
		public double GetShadowWidth(DaysRange range, double dayWidth)
		{
			return Math.Max(0, dayWidth*range.Length - 4);
		}

		/// <summary>
		/// Items with children get ZIndex 1 and others 0, so parent bands stack above leaf bands
		/// that share their panel.
		/// </summary>
		public int GetZIndex(bool hasChildren)
		{
			return hasChildren ? 1 : 0;
		}

		/// <summary>
		/// A black border marks only a band that is both selected and checked; in every other case
		/// no border brush is set.
		/// </summary>
		public Brush GetBorderBrush(bool isSelected, bool isChecked)
		{
			if (isSelected == false || isChecked == false)
				return null;
			return Brushes.Black;
		}

		/// <summary>
		/// Rounded clip for the band canvas: the band width (day width times range length) less the
		/// left and right border, and the height less the bottom border, each clamped at zero. E.g.
		/// dayWidth 10, a range of Length 5, borders of 1 and height 20 give a 48 by 19 rectangle.
		/// </summary>
		public Geometry GetCanvaClip(double dayWidth, double height, DaysRange range, Thickness borderThickness,
		                             double clipRadius)
		{
			double h = height - borderThickness.Bottom;
			h = h >= 0d ? h : 0d;
			double w = dayWidth*range.Length - borderThickness.Left - borderThickness.Right;
			w = w >= 0d ? w : 0d;
			return new RectangleGeometry(new Rect(0, 0, w, h), clipRadius, clipRadius);
		}

		/// <summary>
		/// The flag's tail fills the tree row below the flag, three pixels short, and never goes
		/// negative; FillMilestones binds it to the row's and the flag's ActualHeight.
		/// </summary>
		public double GetTailHeight(double tvItemHeight, double flagHeight)
		{
			return Math.Max(0, tvItemHeight - flagHeight - 3);
		}

		/// <summary>
		/// Adding one day puts the flag at the end of the finish day, two pixels back. E.g.
		/// dayWidth 10 and finishDate equal to first give 10*1-2 = 8.
		/// </summary>
		public double GetFlagLeft(DateTime finishDate, double dayWidth, DateTime first)
		{
			return dayWidth*(finishDate.AddDays(1) - first).TotalDays - 2;
		}

		/// <summary>
		/// Adds one flag per milestone of the item to a child canvas of canva. Each flag's left
		/// position, tail height and state are bound so they follow the milestone, the day width
		/// and the row height, and the flag is hooked to the diagram's mouse handlers.
		/// </summary>
		private void FillMilestones(ProgressDiagram2 diagram, TreeViewItem tvItem, NavigationItem item, DateTime first, DateTime reportDt, Canvas canva)
		{
			double maxLeft = 0d;
			var milestonesCanvas = new Canvas();
			canva.Children.Add(milestonesCanvas);

			foreach (Milestone milestone in MilestoneEnumerator.GetMilestones(item))
			{
				var milestoneFlag = new MilestoneFlag(milestone)
				                    	{
				                            Height = NavigationItem.MinHeight/1.25
				                        };

				#region milestoneFlag.Left

				// The converter parameter names GetFlagLeft, whose three arguments match these
				// bindings in order: finish date, day width and the first date.
				var leftBinding = new MultiBinding
				                  	{
				                  		Converter = this,
				                  		ConverterParameter = "GetFlagLeft"
				                  	};
				leftBinding.Bindings.Add(new Binding("FinishDate")
				                         	{
				                         		Source = milestone
				                         	});
				leftBinding.Bindings.Add(new Binding(ProgressDiagram2.DayWidthProperty.Name)
				                         	{
				                         		Source = diagram
				                         	});
				// A path-less binding with a Source yields that object itself, here the fixed
				// first date.
				leftBinding.Bindings.Add(new Binding
				                         	{
				                         		Source = first
				                         	});
				milestoneFlag.SetBinding(Canvas.LeftProperty, leftBinding);

				#endregion

				#region milestoneFlag.Tail.Height

				var tailHeightBinding = new MultiBinding
				                        	{
				                        		Converter = this,
				                        		ConverterParameter = "GetTailHeight"
				                        	};
				tailHeightBinding.Bindings.Add(new Binding("ActualHeight") {Source = tvItem});
				tailHeightBinding.Bindings.Add(new Binding("ActualHeight") {Source = milestoneFlag});
				milestoneFlag.Tail.SetBinding(FrameworkElement.HeightProperty, tailHeightBinding);

				#endregion

				#region milestoneFlag.State

				var stateBinding = new MultiBinding
				                   	{
				                   		Converter = new MilestoneFlagConverter(),
				                   		ConverterParameter = "GetState"
				                   	};
				stateBinding.Bindings.Add(new Binding {Source = milestone});
				stateBinding.Bindings.Add(new Binding("DueDate") {Source = milestone});
				stateBinding.Bindings.Add(new Binding("FactDate") {Source = milestone});
				stateBinding.Bindings.Add(new Binding {Source = reportDt});
				stateBinding.Bindings.Add(new Binding("Works") {Source = milestone.Project});
				milestoneFlag.SetBinding(MilestoneFlag.StateProperty, stateBinding);

				#endregion

				milestonesCanvas.Children.Add(milestoneFlag);

				diagram.AdviseMouseEvents(milestoneFlag);

				// maxLeft tracks the largest left position read back from the flags.
				if (maxLeft < Canvas.GetLeft(milestoneFlag))
					maxLeft = Canvas.GetLeft(milestoneFlag);
			}

			// Only a positive maximum widens the canvas; with no flags, or flags at zero, the
			// canvas keeps its width.
			if (maxLeft > double.Epsilon)
				canva.Width = maxLeft;
		}

		/// <summary>
		/// Returns an empty zero-width canvas when hidden or when either date is unset. Otherwise a
		/// clipped inner canvas gets a gray bar for planned work up to the work point and possibly
		/// a red bar, and top-level items also get milestone flags.
		/// </summary>
		public Canvas GetProgressContent(TreeViewItem tvItem, ProgressDiagram2 diagram, Visibility visible, double height, Thickness borderThickness,
		                                 double clipRadius, DateTime reportDt, WorkingCalendar calendar, double workingDayHours, double workingDayTasks, AmountType calcMode,
			double minCompletePercent, NavigationItem item, DateTime first, DateTime last, WorkAmount totalAmount, WorkAmount completedWork, bool isExpanded)
		{
			var result = new Canvas {HorizontalAlignment = HorizontalAlignment.Left, Width = 0};

			if (visible != Visibility.Visible || first == DateTime.MinValue|| last == DateTime.MinValue)
				return result;

			var mainCanva = new Canvas();
			result.Children.Add(mainCanva);

			var blackBrush = (Brush) diagram.Resources["BlackGradient"];
			var redBrush = (Brush) diagram.Resources["RedGradient"];

			DaysRange grayRange = DaysRange.Empty;
			DaysRange redRange = DaysRange.Empty;

			// The gray bar ends at workPoint, and in the lag case the red bar starts from it.
			DateTime workPoint = item.DiagramItem.CalculateWorkPoint(calcMode);

			#region .Clip

			var clipBinding = new MultiBinding
			                  	{
			                  		Converter = this,
			                  		ConverterParameter = "GetCanvaClip"
			                  	};

			clipBinding.Bindings.Add(new Binding(ProgressDiagram2.DayWidthProperty.Name)
			                         	{
			                         		Source = diagram
			                         	});
			clipBinding.Bindings.Add(new Binding {Source = height});
			clipBinding.Bindings.Add(new Binding {Source = item.DiagramItem.Range});
			clipBinding.Bindings.Add(new Binding {Source = borderThickness});
			clipBinding.Bindings.Add(new Binding {Source = clipRadius});
			mainCanva.SetBinding(UIElement.ClipProperty, clipBinding);

			#endregion

			// The gray bar stops at the work point but never goes past last. E.g. a workPoint
			// after last gives blackEnd = last; a workPoint before first leaves blackEnd before
			// first, so no gray bar is drawn.
			var blackEnd = workPoint > last ? last : workPoint;

			bool plannedWorkExists = blackEnd > first;
			if (plannedWorkExists)
			{
				#region плановые работы

				var plannedRect = new System.Windows.Shapes.Rectangle
				                  	{
				                  		Height = NavigationItem.MinHeight/4,
				                  		Fill = blackBrush,
										Opacity = 0.5
				                  	};

				#region .Width

				// Width comes from PoligonWidthConverter given the range first..blackEnd and the
				// day width, so it rescales with DayWidth.
				var widthBinding = new MultiBinding
				                   	{
				                   		Converter = Singleton.GetInstance<PoligonWidthConverter>()
				                   	};
				widthBinding.Bindings.Add(new Binding {Source = new DaysRange(first, blackEnd)});
				widthBinding.Bindings.Add(new Binding(ProgressDiagram2.DayWidthProperty.Name)
				                          	{
				                          		Source = diagram
				                          	});
				plannedRect.SetBinding(FrameworkElement.WidthProperty, widthBinding);
				mainCanva.Children.Add(plannedRect);
				grayRange = new DaysRange(first, blackEnd);


				#endregion
				#endregion
			}

			// The time of day is dropped from the report date. redEnd is last when the report day
			// is after last, otherwise the day before the report day; e.g. last on the 10th and a
			// report on the 5th at 14:00 give redEnd on the 4th.
			var diagramCurrentDate = new DateTime(reportDt.Year, reportDt.Month, reportDt.Day);
			var redRangeMaybe = new DaysRange(workPoint, diagramCurrentDate);
			var redEnd = diagramCurrentDate > last ? last : diagramCurrentDate.AddDays(-1);
			// A lag exists only when the work point lies strictly between first and redEnd and the
			// span from the work point to the report day holds at least one working day of the
			// calendar.
			bool isLagExists = workPoint > first && workPoint < redEnd &&
			                   redRangeMaybe.WorkDaysCount(calendar) > 0;

			#region Просроченные работы

			if (isLagExists)
			{
				var lagRect = new System.Windows.Shapes.Rectangle
				              	{
				              		Height = NavigationItem.MinHeight/4,
				              		Fill = redBrush,
									Opacity = 0.5
				              	};

				#region .Left

				// The red bar starts where the gray bar ends. In this branch blackEnd equals
				// workPoint, because workPoint is below redEnd, which is never after last.
				var leftBinding = new MultiBinding
				                  	{
				                  		Converter = Singleton.GetInstance<PoligonWidthConverter>()
				                  	};

				leftBinding.Bindings.Add(new Binding{Source = new DaysRange(first, blackEnd)});
				leftBinding.Bindings.Add(new Binding(ProgressDiagram2.DayWidthProperty.Name)
				                         	{
				                         		Source = diagram
				                         	});
				lagRect.SetBinding(Canvas.LeftProperty, leftBinding);

				#endregion

				#region .Width

				var widthBinding = new MultiBinding
				                   	{
				                   		Converter = Singleton.GetInstance<PoligonWidthConverter>()
				                   	};
				widthBinding.Bindings.Add(new Binding {Source = new DaysRange(workPoint, redEnd.AddDays(-1))});
				widthBinding.Bindings.Add(new Binding(ProgressDiagram2.DayWidthProperty.Name)
				                          	{
				                          		Source = diagram
				                          	});
				lagRect.SetBinding(FrameworkElement.WidthProperty, widthBinding);

				#endregion

				mainCanva.Children.Add(lagRect);
				// The range kept for the Tag starts the day after the work point and ends at
				// redEnd.
				redRange = new DaysRange((workPoint.AddDays(1)), redEnd);
			} else if (!plannedWorkExists && !item.DiagramItem.IsWorkCompleted && first < diagramCurrentDate)
			{
				#region Опережение

				// With no gray bar drawn, unfinished work that began before the report day is
				// drawn red from first to the day before the report day, or to last if that comes
				// earlier.
				var lagRect = new System.Windows.Shapes.Rectangle
				              	{
				              		Height = NavigationItem.MinHeight/4,
				              		Fill = redBrush,
									Opacity = 0.5
				              	};

				#region .Width

				redEnd = last < diagramCurrentDate ? last : diagramCurrentDate.AddDays(-1);

				var widthBinding = new MultiBinding
				                   	{
				                   		Converter = Singleton.GetInstance<PoligonWidthConverter>()
				                   	};
				widthBinding.Bindings.Add(new Binding {Source = new DaysRange(first, redEnd)});
				widthBinding.Bindings.Add(new Binding(ProgressDiagram2.DayWidthProperty.Name)
				                          	{
				                          		Source = diagram
				                          	});
				lagRect.SetBinding(FrameworkElement.WidthProperty, widthBinding);

				#endregion

				mainCanva.Children.Add(lagRect);
				redRange = new DaysRange(first, redEnd);

				#endregion
			}

			#endregion

			// The Tag carries the item and the gray and red ranges, the same values
			// ProgressDiagramToolTipBuilder.GetTooltip takes; a range stays DaysRange.Empty when
			// its bar was not drawn.
			result.Tag = new object[] {item, grayRange, redRange};

			// Milestone flags are added only for top-level items, directly on result rather than
			// on the clipped inner canvas, so the band's clip does not cut them.
			if (item.Level != 1)
			    return result;

			FillMilestones(diagram, tvItem, item, first, reportDt, result);

			return result;
		}

		/// <summary>
		/// True when item is selectedItem or one of its direct children; deeper descendants are not
		/// searched. Two nulls count as selected, while a null item with a non-null selection does
		/// not.
		/// </summary>
		public bool IsItemOrChildsSelected(NavigationItem item, NavigationItem selectedItem)
		{
			if (item == null && selectedItem != null)
				return false;
			if (item == selectedItem)
				return true;
			if (item.Children == null)
				return false;
			return item.Children.Contains(selectedItem);
		}

		/// <summary>
		/// Decides whether workload values under 100 are kept: always in the
		/// Grouping_Workers_Projects grouping, otherwise for any item that is not a project, work
		/// part or milestone. When this is false, GetWorkloadContent raises values below 100 to
		/// 100.
		/// </summary>
		public static bool HasLowPercents(NavigationItem item)
		{
			Contract.IsNotNull(item);
			GroupingType gr = GroupingType.GetGroupingTypeOf(item);
			Contract.IsNotNull(gr);
			if (gr.PersistID == "Grouping_Workers_Projects")
				return true;
			if (item is ProjectNavigationItem || item is WorkPartNavigationItem || item is MilestoneNavigationItem)
				return false;
			return true;
		}

		/// <summary>
		/// Builds a clipped grid for a workload band in which each run of consecutive days with the
		/// same brush becomes one star-sized column holding a DrawingRectangle, so column widths
		/// stay proportional to day counts. An empty grid comes back when the band is hidden or has
		/// no data.
		/// </summary>
		public Grid GetWorkloadContent(DataOnRange<double> deviation, WorkloadDiagram2 diagram, Visibility visible, double height,
		                               WorkloadPercentToColorConverter workloadColorConverter,
		                               WorkerToolTipConverter workerToolTipConverter, NavigationItem navItem, bool isExpanded)
		{
			var items = new KeyValuePair<int, Brush>();
			var dic = new System.Collections.Generic.Dictionary<DateTime, double>();
			DaysRange range = deviation.Range;
			DateTime[] rangeDays = range.GetDays();

			var grid = new Grid {ClipToBounds = true, Tag = navItem};

			if (visible != Visibility.Visible || deviation.Data.Length == 0)
				return grid;

			int length = deviation.Data.Length;
			var converter = new GridLengthConverter();

			// One extra pass after the last day closes the final run.
			for (int i = 0; i <= length; i++)
			{
				double data = i < length ? deviation.Data[i] : 0;
				// E.g. 80 for a project item outside the Grouping_Workers_Projects grouping is
				// shown as 100.
				if (data < 100 && HasLowPercents(navItem) == false)
				{
					data = 100;
				}

				// On the extra pass the brush is null, which differs from the open run's brush, so
				// the last run gets closed.
				Brush brush = i < length ? workloadColorConverter.GetBrush(data) : null;

				// The first day opens the first run.
				if (i == 0)
					items = new KeyValuePair<int, Brush>(i, brush);

				// A column is closed when the colour changes, or on the pass after the last day so
				// the final run is written.
				if (items.Value.Equals(brush) == false)
				{
					// The rectangle's Tag is the dictionary of day values gathered for the run
					// being closed; a fresh dictionary starts for the next run.
					var rect = new DrawingRectangle
					           	{
					           		HorizontalAlignment = HorizontalAlignment.Stretch,
					           		Height = height - 4,
					           		RectBrush = items.Value,
					           		Tag = dic
					           	};

					#region .Width

					// The run covers items.Key up to i-1. E.g. colour change at i=3 from key 0
					// gives 3*; the pass at i=6 after a last day of 5 from key 3 gives 3*.
					int cnt = i - items.Key;
					var width = (GridLength) converter.ConvertFromString(cnt + "*");
					grid.ColumnDefinitions.Add(new ColumnDefinition {Width = width});
					Grid.SetColumn(rect, grid.ColumnDefinitions.Count - 1);

					#endregion

					diagram.AdviseMouseEvents(rect);

					grid.Children.Add(rect);
					items = new KeyValuePair<int, Brush>(i, brush);
					dic = new System.Collections.Generic.Dictionary<DateTime, double>();
				}
				// Day i is added after any closing, so it lands in the dictionary of the run it
				// begins or continues.
				if (i < length)
					dic.Add(rangeDays[i], data);
			}
			return grid;
		}
	}
}
