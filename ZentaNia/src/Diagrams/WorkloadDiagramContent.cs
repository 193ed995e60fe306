/*
 * Recalculates a workload deviation series for a WPF control and builds smooth curve shapes from
 * point lists. Changes to Odd, Item, Smoothing or visibility, and any trigger advised with
 * _updateOnChange, all end in DelayUpdateData. It folds bursts into one deferred
 * CalculateDeviation on the control's dispatcher and stores the result in Data.
 * CanonicalSplineHelper turns points into Path shapes of cardinal-spline segments, breaking the
 * curve at vertical steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

using Core = ZentaNia.Core;
using Disp = ZentaNia.Display;
using Calc = ZentaNia.Calculation;
using Weak = ZentaNia.Core.Weak;

namespace ZentaNia.Diagrams
{
	public class WorkloadDiagramContent : ContentControl
	{
		public static readonly DependencyProperty OddProperty =
			DependencyProperty.Register("Odd", typeof(Disp.ObjectsDisplayData), typeof(WorkloadDiagramContent), new PropertyMetadata(OddChanged));
		public static readonly DependencyProperty ItemProperty =
			DependencyProperty.Register("Item", typeof(Disp.NavigationItem), typeof(WorkloadDiagramContent), new PropertyMetadata(UpdateDataOnItemChanged));
		public static readonly DependencyProperty SmoothingProperty =
				DependencyProperty.Register("Smoothing", typeof(int), typeof(WorkloadDiagramContent), new PropertyMetadata(UpdateDataOnValueChanged));
		/// <summary>
		/// Data is the control's output; in this file only the DelayUpdateData callback writes it,
		/// and it starts as an empty series.
		/// </summary>
		public static readonly DependencyProperty DataProperty =
				DependencyProperty.Register("Data", typeof(Calc.DataOnRange<double>), typeof(WorkloadDiagramContent),
				new PropertyMetadata((Calc.DataOnRange<double>)Calc.DataOnRange.EmptyOf<double>()));

		/// <summary>
		/// Set while a recalculation is pending, so further change notifications before it runs do
		/// not schedule another.
		/// </summary>
		private bool _delayStarted;

		/// <summary>
		/// One receiver shared by the display-data triggers and the item's DiagramItem trigger; the
		/// constructor creates it before any property callback can advise it.
		/// </summary>
		Weak.EventReceiver _updateOnChange;

		private static Calc.DiagramDataItem CalcWorkloadItemNorm(Disp.NavigationItem navItem, Calc.DaysRange normRange, bool isShowInactiveEmployees)
		{
			var workers = Disp.EmployeeEnumerator.GetEmployees(navItem, isShowInactiveEmployees).Distinct().ToList();
			Calc.DiagramDataItem result = null;
			// Distinct makes an employee reached twice count once. With three employees the norm
			// is an AggregateItem summing their three efficiency diagrams over normRange; with one
			// it is that employee's diagram; with none it is DiagramDataItem.Empty.
			if (workers.Count > 1)
			{
				var items = new Core.WeakObservableCollection<Calc.DiagramDataItem>();
				Core.CollectionExtentions.AddRange<Calc.DiagramDataItem>(items, workers.Select(x => x.GetEfficiencyDiagram(normRange)).Cast<Calc.DiagramDataItem>());
				result = new Calc.AggregateItem(Calc.WorkAmountExtensions.Sum) {Target = Core.ReadOnlyCollectionExtentions.ToReadOnly<Calc.DiagramDataItem>(items)};
			}
			else if (workers.Count == 1)
			{
				result = workers.Single().GetEfficiencyDiagram(normRange);
			}
			else
			{
				result = Calc.DiagramDataItem.Empty;
			}
			result.GetData();
			return result;
		}

		private void DelayUpdateData()
		{
			// The flag is cleared only after Data is assigned, so notifications that arrive while
			// the callback runs are absorbed by it.
			if (!_delayStarted)
			{
				_delayStarted = true;
				Core.DispatcherExtensions.Delay(Dispatcher, () =>
				{
						Data = CalculateDeviation();
						_delayStarted = false;
				});
			}
		}

		private Calc.DataOnRange<double> CalculateDeviation()
		{
			// Returns an empty series when no display data or item is set or the control is
			// hidden; the IsVisibleChanged handler reruns the update when visibility changes.
			if (Odd == null || Item == null || !IsVisible)
				return Calc.DataOnRange.EmptyOf<double>();
			Calc.DiagramDataItem diagramItem = Item.DiagramItem;
			if (diagramItem.Range.Length > 0)
			{
				var newItem = CalcWorkloadItemNorm(Item, diagramItem.Range, Odd.IsShowInactiveEmployees);
				return Calc.Deviator.GetDeviation(diagramItem, newItem, Odd.Model.Options.CalculationMode, Smoothing);
			}
			return Calc.DataOnRange.EmptyOf<double>();
		}


		private static IEnumerable<Weak.IWeakEvent> RequiredTriggersOf(Disp.ObjectsDisplayData odd)
		{
			// As an iterator, this check runs only when the sequence is enumerated, which ToList
			// in both advise helpers does at once; both use this same list, so each trigger added
			// is later removed.
			Core.Contract.IsNotNull(odd);
			yield return odd.Model.OptionsChangedTrigger;
			yield return odd.Model.EmploymentsData.ReportDateChanged;
			yield return odd.Model.AnyWorkerEfficiencyTrigger;
		}

		private void AdviseOddEvents(Disp.ObjectsDisplayData val)
		{
			RequiredTriggersOf(val).ToList()
				.ForEach(x => x.AddReceiver(_updateOnChange));
		}

		private void UnadviseOddEvents(Disp.ObjectsDisplayData val)
		{
			RequiredTriggersOf(val).ToList()
				.ForEach(x => x.RemoveReceiver(_updateOnChange));

		}

		private static void UpdateDataOnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var diag = d as WorkloadDiagramContent;
			diag.DelayUpdateData();
		}

		private static void UpdateDataOnItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var diag = d as WorkloadDiagramContent;
			// Subscribes the new item before unsubscribing the old one, then schedules a
			// recalculation against the new item.
			if (e.NewValue != null)
				diag.AdviseOnDiagramChanged(e.NewValue as Disp.NavigationItem);
			if (e.OldValue != null)
				diag.UnadviseOnDiagramChanged(e.OldValue as Disp.NavigationItem);
			diag.DelayUpdateData();
		}
		
		private void AdviseOnDiagramChanged(Disp.NavigationItem x)
		{ x.Triggers["DiagramItem"].AddReceiver(_updateOnChange); }
		
		private void UnadviseOnDiagramChanged(Disp.NavigationItem x)
		{ x.Triggers["DiagramItem"].RemoveReceiver(_updateOnChange); }

		public WorkloadDiagramContent()
		{
			_updateOnChange = new Weak.EventReceiver(DelayUpdateData);
			IsVisibleChanged += WorkloadDiagramContent_IsVisibleChanged;
		}

		void WorkloadDiagramContent_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{ DelayUpdateData(); }

		/// <summary>
		/// Odd changes resubscribe and schedule a recalculation.
		/// </summary>
		private static void OddChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var dia = d as WorkloadDiagramContent;
			if (e.OldValue != null)
				dia.UnadviseOddEvents(e.OldValue as Disp.ObjectsDisplayData);
			if (e.NewValue != null)
				dia.AdviseOddEvents(e.NewValue as Disp.ObjectsDisplayData);
			dia.DelayUpdateData();
		}


		public Disp.ObjectsDisplayData Odd
		{
			get { return (Disp.ObjectsDisplayData)GetValue(OddProperty); }
			set { SetValue(OddProperty, value); }
		}

		public Disp.NavigationItem Item
		{
			get { return (Disp.NavigationItem)GetValue(ItemProperty); }
			set { SetValue(ItemProperty, value); }
		}
		public int Smoothing
		{
			get { return (int)GetValue(SmoothingProperty); }
			set { SetValue(SmoothingProperty, value); }
		}
		public Calc.DataOnRange<double> Data
		{
			get { return (Calc.DataOnRange<double>)GetValue(DataProperty); }
			set { SetValue(DataProperty, value); }
		}
	}

	public static class CanonicalSplineHelper
	{
		public static Shape GetCombinedSpline(IEnumerable<Point> points, double tension, bool isClosed, double tolerance)
		{
			// points is enumerated several times (First, ToArray, Take), so it must be non-empty
			// and yield the same sequence each time.
			Core.Contract.IsTrue(points.Any());
			var geometry = new PathGeometry { FillRule = FillRule.Nonzero };
			var figure = new PathFigure { StartPoint = points.First() };
			geometry.Figures.Add(figure);
			var list = points.ToArray();
			int startIndex = 0;
			int splineLength = 0;
			// Splits the points into runs between vertical steps (equal X). Example with X values
			// 0, 1, 2, 2, 3, 4: at i = 3 the pair (2, 2) is vertical, so points 0 to 2 become one
			// spline and a straight line goes to point 3; at the last index i = 5, splineLength is
			// 5 - 3 + 1 = 3, so points 3 to 5 become the second spline.
			for (int i = 1; i < list.Length; i++)
			{
				var px = list[i - 1];
				var py = list[i];
				if (Core.Equality.ApproximatelyEquals(px.X, py.X) || i == list.Length - 1)
				{
					// try draw spline
					splineLength = i - startIndex;
					if (!Core.Equality.ApproximatelyEquals(px.X, py.X) && i == list.Length - 1)
						++splineLength;
					var splineList = points.Take(startIndex + splineLength).Skip(startIndex);
					if (splineList.Any())
					{
						var spline = CreateSpline(new PointCollection(splineList), tension, null, false, false, tolerance);
						// Only the segments are copied; the sub-spline's own start point is
						// dropped because the figure already ends there.
						Core.CollectionExtentions.AddRange<PathSegment>(figure.Segments, spline.Figures.Single().Segments);
					}
					if (Core.Equality.ApproximatelyEquals(px.X, py.X))
						figure.Segments.Add(new LineSegment(py, true));

					startIndex = i;
				}

			}
			if (isClosed)
			{
				figure.Segments.Add(new LineSegment(list.First(), true));
			}

			var result = new Path
			{
				Data = geometry,
				StrokeThickness = 1,
				Stroke = Brushes.Black,
				Stretch = Stretch.Fill,
				HorizontalAlignment = HorizontalAlignment.Left,
				VerticalAlignment = VerticalAlignment.Center
			};
			return result;
		}


		public static Shape GetSpline(IEnumerable<Point> points, double tension, bool isClosed, bool isFilled, double tolerance)
		{
			PathGeometry info = CreateSpline(new PointCollection(points), tension, null, isClosed, isFilled, tolerance);
			var result = new Path
			{
				Data = info,
				StrokeThickness = 1,
				Stroke = Brushes.Black,
				Stretch = Stretch.Fill,
				HorizontalAlignment = HorizontalAlignment.Left,
				VerticalAlignment = VerticalAlignment.Center
			};
			return result;
		}


		static PathGeometry CreateSpline(PointCollection pts, double tension, DoubleCollection tensions, bool isClosed, bool isFilled, double tolerance)
		{
			// Null or empty input gives null; a single point gives a figure holding only its start
			// point.
			if (pts == null || pts.Count < 1)
				return null;

			var figureSegment = new PolyLineSegment();
			PathFigure figure = new PathFigure();
			figure.IsClosed = isClosed;
			figure.IsFilled = isFilled;
			figure.StartPoint = pts[0];
			figure.Segments.Add(figureSegment);

			var result = new PathGeometry();
			result.Figures.Add(figure);

			if (pts.Count < 2)
				return result;

			// With two points, an open curve draws one segment with each end point as its own
			// neighbour, so both end tangents are tension * (pts[1] - pts[0]); a closed curve
			// draws there and back.
			if (pts.Count == 2)
			{
				if (!isClosed)
					Segment(figureSegment.Points, pts[0], pts[0], pts[1], pts[1], tension, tension, tolerance);
				else
				{
					Segment(figureSegment.Points, pts[1], pts[0], pts[1], pts[0], tension, tension, tolerance);
					Segment(figureSegment.Points, pts[0], pts[1], pts[0], pts[1], tension, tension, tolerance);
				}
				return result;
			}

			var localTensions = (tensions != null && tensions.Count > 0);

			// Segment i runs from pts[i] to pts[i + 1] with pts[i - 1] and pts[i + 2] as tangent
			// neighbours; at the ends an open curve repeats the end point and a closed one wraps
			// around, and the last index draws only the closing segment.
			for (var i = 0; i < pts.Count; i++)
			{
				var currentTension = localTensions ? tensions[i % tensions.Count] : tension;
				var nextTension = localTensions ? tensions[(i + 1) % tensions.Count] : tension;

				if (i == 0)
					Segment(figureSegment.Points, isClosed ? pts[pts.Count - 1] : pts[0],
							pts[0], pts[1], pts[2], currentTension, nextTension, tolerance);
				else if (i == pts.Count - 2)
					Segment(figureSegment.Points, pts[i - 1], pts[i], pts[i + 1],
							isClosed ? pts[0] : pts[i + 1], currentTension, nextTension, tolerance);
				else if (i == pts.Count - 1)
				{
					if (isClosed)
						Segment(figureSegment.Points, pts[i - 1], pts[i], pts[0],
							pts[1], currentTension, nextTension, tolerance);
				}
				else
					Segment(figureSegment.Points, pts[i - 1], pts[i], pts[i + 1],
							pts[i + 2], currentTension, nextTension, tolerance);
			}

			return result;
		}

		static void Segment(PointCollection points, Point pt0, Point pt1,
				Point pt2, Point pt3, double T1, double T2, double tolerance)
		{
			/*	Hermite segment converted to polynomial form.
			
				given:
					Q(0) = pt1	Q(1) = pt2	(tangent at pt1) = (pt2 - pt0) * T1
											(tangent at pt2) = (pt3 - pt1) * T2
			*/

			// If calculation errors (wrong tension, T1 = 0... etc) we will get double.Infinity or double.NaN.
			double deltaT0X = T1 * (pt2.X - pt0.X);
			double deltaT0Y = T1 * (pt2.Y - pt0.Y);
			double deltaT1X = T2 * (pt3.X - pt1.X);
			double deltaT1Y = T2 * (pt3.Y - pt1.Y);

			// Coefficients of Q(t) = a t^3 + b t^2 + c t + d; at t = 1 they sum to pt2, and c is
			// the tangent at pt1.
			double ax = deltaT0X + deltaT1X + 2 * pt1.X - 2 * pt2.X;
			double ay = deltaT0Y + deltaT1Y + 2 * pt1.Y - 2 * pt2.Y;
			double bx = -2 * deltaT0X - deltaT1X - 3 * pt1.X + 3 * pt2.X;
			double by = -2 * deltaT0Y - deltaT1Y - 3 * pt1.Y + 3 * pt2.Y;
			double cx = deltaT0X;
			double cy = deltaT0Y;
			double dx = pt1.X;
			double dy = pt1.Y;

			// number of points, default
			var np = (int)((Math.Abs(pt1.X - pt2.X) + Math.Abs(pt1.Y - pt2.Y)) / tolerance);
			for (int i = 1; i < np; i++)
			{
				// calculate the location of an interpolated point
				double t = (double)i / (np - 1);
				var pt = new Point(ax * t * t * t + bx * t * t + cx * t + dx,
														ay * t * t * t + by * t * t + cy * t + dy);
				points.Add(pt);
			}
		}
	}
}
