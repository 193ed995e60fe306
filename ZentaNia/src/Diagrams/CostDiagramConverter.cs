/*
 * Builds a WPF Canvas that shows the current level's items as stacked filled areas over days, with
 * an optional green norm line summed from workers' efficiency data and four value grid lines.
 * BuildContent filters the items, turns each into a possibly smoothed day series, adds the series
 * into running totals over the union of their ranges, and then draws the layers, the norm and the
 * grid in that order. Each shape holds geometry in day and value units and is stretched to size.
 * Its left, top, width and height come from multibindings to the view's left date, day width and
 * the canvas's actual height, so one shared scale value, bottomLine, maps values to pixels for
 * every shape. DrawSpline passes the upper envelope of earlier layers to the next call, so the
 * layers must be drawn from index 0 upward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Model;
using ZentaNia.Views;
using Stretch = System.Windows.Media.Stretch;
using PointCollection = System.Windows.Media.PointCollection;
using Run = System.Windows.Documents.Run;
using ZentaNia.Bridge;

namespace ZentaNia.Diagrams
{
    /// <summary>
    /// The class itself is the converter for the grid lines' margin and text bindings, which name
    /// GetValueLineMargin and GetValueLineText as the converter parameter.
    /// </summary>
    internal class CostDiagramConverter : UniConverter
    {

        /// <summary>
        /// Returns null when the view is hidden, the source is null, or no current-level item has a
        /// diagram item with a non-empty range. Otherwise it returns a new canvas holding all
        /// shapes, with their bindings already attached.
        /// </summary>
        public Canvas BuildContent (CostDiagramSource diagramSource, bool change, CostDiagram2 costView, Visibility visible, int smoothing)
        {
            if (visible != Visibility.Visible || diagramSource == null) {
                return null;
            }
            var odd = diagramSource.Odd;
                
            // The list comes back reversed, so index 0 here is the last item of the current level
            // and becomes the lowest layer of the stack.
            var itemsForPieDiagram = GetItemsForPieDiagram(odd);
            if (itemsForPieDiagram == null || !itemsForPieDiagram.Any()) {
                return null;
            }
                
            var DiagConverter = DiagramViewConverter.Instance;
            var calcMode = odd.Model.Options.CalculationMode;
            // One series per item, in the same order as itemsForPieDiagram. DrawSpline relies on
            // this order when it pairs slices[index] with items[index].
            var slices = itemsForPieDiagram.Select(ni => CreateSmoothedData(ni.DiagramItem, calcMode, smoothing)).ToList();

            // The chart spans the union of all item ranges. Every layer and the norm are indexed
            // by days from its first day.
            var totalR = TotalRange(slices.Select(x => x.Range));

            DateTime totalLast = totalR.Last;
                
            // The result is null when any current-level item has Level above 1, or when there are
            // no workers. In that case no norm is drawn.
            double[] normData = GenerateOptimalWorkload(odd, totalR, smoothing, calcMode);
            // ClipToBounds keeps stretched shapes that are positioned outside the visible dates
            // from drawing over neighbouring controls.
            var diagHolder = new Canvas {
                ClipToBounds = true,
                Margin = new Thickness(0, 40, 0, 0)
            };

            // datas[i] is the sum of layers 0..i for each day, so the last array is the top of the
            // whole stack.
            List<double[]> datas = CreateLevelSequence(slices, totalR, calcMode);

            // bottomLine is the value that the full canvas height stands for. It is the highest
            // stacked total or norm value plus 15% headroom. For example, a top of 200 gives 230.
            double bottomLine1 = datas.SelectMany(x => x).Concat(normData ?? new double[] { }).Max() * 1.15;
            // prevPoints is filled by each DrawSpline call with the upper envelope drawn so far.
            // It starts as null so the first layer is smoothed without a lower bound.
            List<Point> prevPoints = null;

            for (var index = 0; index < datas.Count; index++) {
                DrawSpline(costView, odd, slices, datas, ref prevPoints, totalR, smoothing, bottomLine1, diagHolder, itemsForPieDiagram, index);
            }

            // The multiplier only scales the norm title and the grid labels and positions. The
            // layers themselves are drawn unscaled.
            double bottomMultiply = GetMultiplySmoothK(smoothing, odd.Model.Options.DefaultCalendar);
            DrawNorm(normData, smoothing, bottomLine1, bottomMultiply, ref diagHolder, costView, totalR, calcMode, odd.ScaleIndex, smoothing);
            DrawValueGrid(bottomLine1, bottomMultiply, ref diagHolder, costView, calcMode);
            return diagHolder;
        }

        /// <summary>
        /// The calculation mode chooses which amount the item's diagram yields. Smoothing of 0 or
        /// less leaves the series as it is.
        /// </summary>
        private DataOnRange<double> CreateSmoothedData(DiagramDataItem diagramDataItem, AmountType calcMode, Int32 smoothing)
        {
            var result = diagramDataItem.DoublesOfDiagram(calcMode);
            return smoothing > 0 ? Smoother.SmoothIt(result, smoothing) : result;
        }
        /// <summary>
        /// Draws layer index as one filled shape from the baseline up to its running total, over
        /// the days of that item's own range only.
        /// </summary>
        private void DrawSpline(CostDiagram2 costView, ObjectsDisplayData odd, List<DataOnRange<double>> slices, List<double[]> datas, ref List<Point> prevPoints, DaysRange totalR, Int32 smoothing, double bottomLine, Canvas diagHolder, List<NavigationItem> items, int index)
        {

            var calendar = odd.Model.Options.DefaultCalendar;
            // The offset of this item's first day within the total range is where its points start
            // on the X axis.
            int firstDayIndex = totalR.Index(slices[index].Range.First);
            int lastDayIndex = firstDayIndex + slices[index].Range.Length;
            // The running total is read only over the item's own days, so a layer does not draw
            // across days before or after its item.
            var sliceValues = datas[index].Skip(firstDayIndex).Take(slices[index].Range.Length);
            // Each day becomes a flat step of two points. For example, day 3 with value 5 gives
            // (3,5) and (4,5). Neighbouring days therefore share an X at their boundary.
            var unsmoothedPoints = sliceValues.SelectMany((d, i) => new[] { new Point(firstDayIndex + i, d), new Point(firstDayIndex + i + 1, d) }).ToList();
            // This rewrites the step points in place, and prevPoints keeps the smoothed top from
            // dipping below the layers beneath.
            SmoothSteps(unsmoothedPoints, prevPoints, smoothing);

            // The envelope now includes this layer, so the next, higher layer is smoothed against
            // it.
            prevPoints = MergeTopPoints(prevPoints, unsmoothedPoints);

            // ReSharper disable once RetValDiscarded
            var top = unsmoothedPoints.Distinct().Select(p => new Point(p.X, bottomLine - p.Y));

            // Y is flipped to screen direction (bottomLine minus value) because WPF's Y axis grows
            // downward. Distinct collapses boundary pairs that smoothing made equal.
            var purePoints = top.ToList();
            // The two baseline points close the outline down to the bottom at both ends, so the
            // fill covers the area under the curve.
            purePoints.Insert(0, new Point(firstDayIndex, bottomLine));
            purePoints.Add(new Point(lastDayIndex, bottomLine));
            // maxY is taken after smoothing. Together with bottomLine it decides where the
            // stretched shape's top edge sits and how tall it is.
            double maxY = unsmoothedPoints.MaxOrDefault(p => p.Y);

            // The shape is closed for layers. Scale index and smoothing decide whether a spline or
            // a plain polyline is built.
            var spline = CreateSpline(purePoints, odd.ScaleIndex, smoothing, true);
            spline.VerticalAlignment = VerticalAlignment.Top;
            // Fill stretch maps the points' bounding box onto the bound Width and Height. That is
            // why Top and Height are derived from maxY and bottomLine, not from the points.
            spline.Stretch = Stretch.Fill;

            diagHolder.Children.Add(spline);
            // Lower layers get a higher Z-index. Each shape fills down to the baseline, so a
            // higher running total drawn in front would hide the layers below it.
            Panel.SetZIndex(spline, datas.Count-index);
            // The item is stored in Tag so the mouse handlers that the view attaches can find
            // which item was hit.
            spline.Tag = items[index];
        
            // The left position follows the view's left date and day width. The slice's first day
            // is bound once because it does not change.
            var offsetMulti = new MultiBinding { Converter = Singleton.GetInstance<PoligonOffsetConverter>() };
            offsetMulti.Bindings.Add(new Binding(CostDiagram2.LeftDateProperty.Name) { Source = costView });
            offsetMulti.Bindings.Add(new Binding { Source = slices[index].Range.First, Mode = BindingMode.OneTime});
            offsetMulti.Bindings.Add(new Binding(CostDiagram2.DayWidthProperty.Name) { Source = costView });
            spline.SetBinding(Canvas.LeftProperty, offsetMulti);
            
            var width = new MultiBinding { Converter = Singleton.GetInstance<PoligonWidthConverter>() };
            width.Bindings.Add(new Binding { Source = slices[index].Range, Mode = BindingMode.OneTime });
            width.Bindings.Add(new Binding(CostDiagram2.DayWidthProperty.Name) { Source = costView});
            spline.SetBinding(FrameworkElement.WidthProperty, width);

            // Top and height are computed by converters from the fixed bottomLine and maxY and the
            // live canvas height, so the layer rescales when the canvas is resized.
            var normPosition = new MultiBinding {Converter = Singleton.GetInstance<PolygonTopConverter>()};
            normPosition.Bindings.Add(new Binding {Source = bottomLine, Mode = BindingMode.OneTime });
            normPosition.Bindings.Add(new Binding { Source = maxY, Mode = BindingMode.OneTime });
            normPosition.Bindings.Add(new Binding(FrameworkElement.ActualHeightProperty.Name) { Source = diagHolder});

            spline.SetBinding(Canvas.TopProperty, normPosition);
            var normHeight = new MultiBinding { Converter = Singleton.GetInstance<PolygonHeightConverter>() };
            normHeight.Bindings.Add(new Binding { Source = bottomLine, Mode = BindingMode.OneTime });
            normHeight.Bindings.Add(new Binding { Source = maxY, Mode = BindingMode.OneTime });
            normHeight.Bindings.Add(new Binding(FrameworkElement.ActualHeightProperty.Name) { Source = diagHolder });
            spline.SetBinding(FrameworkElement.HeightProperty, normHeight);
            // Fill and stroke are both derived from the item's IsSelected and Color, so selection
            // state is shown through these bindings rather than through fixed brushes.
            var entryColor = new MultiBinding { Converter = Singleton.GetInstance<EntryBrushConverter>() };
            entryColor.Bindings.Add(new Binding("IsSelected") { Source = items[index]});
            entryColor.Bindings.Add(new Binding("Color") { Source = items[index] });
            spline.SetBinding(Shape.FillProperty, entryColor);
            var strokeColor = new MultiBinding { Converter = Singleton.GetInstance<EntryStrokeConverter>() };
            strokeColor.Bindings.Add(new Binding("IsSelected") { Source = items[index] });
            strokeColor.Bindings.Add(new Binding("Color") { Source = items[index] });
            spline.SetBinding(Shape.StrokeProperty, strokeColor);

            costView.AdviseMouseEvents(spline);
        }

        /// <summary>
        /// Returns 7 divided by the number of working days set in the calendar when smoothing is
        /// on, and 1 otherwise or when no day is set. For example, five working days give 1.4.
        /// </summary>
        private static Double GetMultiplySmoothK(Int32 smoothing, WorkingCalendar calendar)
        {
            // The count of the week's days set in the working days (their name can't be counted:
            // Monday to Friday is named "Default").
            int activeDaysInWeek = Enumerable.Range(0, 7).Count(d => (calendar.WorkingDays & (PPMObjects.WeekDays)(1 << d)) != 0);
            double k = 1;
            if (smoothing > 0 && activeDaysInWeek > 0) {
                k = (double) 7/activeDaysInWeek;
            }
            return k;
        }

        /// <summary>
        /// Returns null when the display data has no current level. Items without a diagram item or
        /// with an empty range are dropped.
        /// </summary>
        private static List<NavigationItem> GetItemsForPieDiagram (ObjectsDisplayData odd)
        {
            var currentLevelItems = odd.CurrentLevel;
            if (currentLevelItems == null) {
                return null;
            }
            var itemsForPieDiagram =
                currentLevelItems.Where(item => item.DiagramItem != null && item.DiagramItem.Range.Length > 0).
                    ToList();

            // Reversing makes the last listed item the bottom layer. See the Z-index rule in
            // DrawSpline.
            itemsForPieDiagram.Reverse();
            return itemsForPieDiagram;
        }

        /// <summary>
        /// Builds cumulative layers. With day values [1,2] and [3,4], the result is [1,2] and
        /// [4,6].
        /// </summary>
        private static List<double[]> CreateLevelSequence(IList<DataOnRange<double>> slices, DaysRange totalR, AmountType calcMode)
        {
            // Each slice is re-placed onto the total range, so the same array index means the same
            // day in every layer.
            var reposedData = slices.Select(x => x.ReposTo(totalR).Data).ToList();

            var numberOfDays = Numbers.GetNumbers(totalR.Length).ToList();

            var datas = new List<double[]>(slices.Count);
            for (var idx = 0; idx < slices.Count; idx++) {
                // Each layer adds the previous cumulative layer. The loop depends on datas[idx -
                // 1] being already built.
                datas.Add(numberOfDays.Select(i => reposedData[idx][i] + (idx > 0 ? datas[idx - 1][i] : 0))
                    .ToArray());
            }

            return datas;
        }
        /// <summary>
        /// Draws the norm as an open green line over the whole total range. It then draws short
        /// flat stubs 50 units long beyond each end, and a title. It returns at once when there is
        /// no norm data.
        /// </summary>
        private void DrawNorm(double[] normData, Int32 Smoothing, double bottomLine, double bottomMultiply, ref Canvas diagHolder, CostDiagram2 costView, DaysRange totalR, AmountType calcMode, Int32 scaleIndex, Int32 smoothing)
        {
            if (normData == null) {
                return;
            }
            var normRange = totalR;
            // The same two-points-per-day step form as the layers, starting at X 0 because the
            // norm covers the total range.
            List<Point> unsmoothedNormPoints = normData.SelectMany((d, i) => new[] { new Point(i, d), new Point(i + 1, d) }).ToList();
            // Null is passed for the previous points, so the norm is smoothed only by averaging at
            // day boundaries and has no lower bound.
            SmoothSteps(unsmoothedNormPoints, null, Smoothing);

            // ReSharper disable once RetValDiscarded
            var normTopPoints = unsmoothedNormPoints.Distinct().Select(p => new Point(p.X, bottomLine - p.Y));

            // normTopPoints is a lazy query. It is read again by the stubs and the title below,
            // and each read yields the same flipped, distinct points.
            var purePoints = new PointCollection(normTopPoints);
            
            var spline = CreateSpline(purePoints, scaleIndex, smoothing, false);
            spline.VerticalAlignment = VerticalAlignment.Top;
            spline.Stroke = System.Windows.Media.Brushes.Green;
            // The current child count equals the highest layer Z-index, and ties are drawn in
            // child order. The norm is added later, so it ends up in front of every layer.
            Panel.SetZIndex(spline, diagHolder.Children.Count);
            diagHolder.Children.Add(spline);
            double maxY = normData.Max();
            double minV = normData.Min();
            // A flat norm would give a height of 0, which would collapse the stretched shape. In
            // that case its maximum value is used as the height instead.
            double heightNorm2 = minV.ApproximatelyEquals(maxY) ? maxY : maxY - minV;
            var offsetMulti = new MultiBinding { Converter = Singleton.GetInstance<PoligonOffsetConverter>() };
            offsetMulti.Bindings.Add(new Binding(CostDiagram2.LeftDateProperty.Name) { Source = costView });
            offsetMulti.Bindings.Add(new Binding { Source = normRange.First });
            offsetMulti.Bindings.Add(new Binding(CostDiagram2.DayWidthProperty.Name) { Source = costView });
            spline.SetBinding(Canvas.LeftProperty, offsetMulti);

            var normWidth = new MultiBinding { Converter = Singleton.GetInstance<PoligonWidthConverter>() };
            normWidth.Bindings.Add(new Binding { Source = normRange });
            normWidth.Bindings.Add(new Binding(CostDiagram2.DayWidthProperty.Name) { Source = costView });
            spline.SetBinding(FrameworkElement.WidthProperty, normWidth);
            var normPosition = new MultiBinding { Converter = Singleton.GetInstance<PolygonTopConverter>() };
            normPosition.Bindings.Add(new Binding { Source = bottomLine });
            normPosition.Bindings.Add(new Binding { Source = maxY });
            normPosition.Bindings.Add(new Binding(FrameworkElement.ActualHeightProperty.Name) { Source = diagHolder });
            spline.SetBinding(Canvas.TopProperty, normPosition);
            var normHeight = new MultiBinding { Converter = Singleton.GetInstance<PolygonHeightConverter>() };
            normHeight.Bindings.Add(new Binding { Source = bottomLine });
            normHeight.Bindings.Add(new Binding { Source = heightNorm2});
            normHeight.Bindings.Add(new Binding(FrameworkElement.ActualHeightProperty.Name) { Source = diagHolder });
            spline.SetBinding(FrameworkElement.HeightProperty, normHeight);

            //left norm line.
            const Double normLineSize = 50d;
            // The left stub runs from 50 units left of the norm's first point to that point, at
            // the same height. Its colour comes from the view's resources.
            var normLine = new Polyline {
                                            VerticalAlignment = VerticalAlignment.Top,
                                            StrokeThickness = 1,
                                            Stroke = costView.Resources["NormLineLeftBrush"] as System.Windows.Media.Brush,
                                            Stretch = Stretch.Fill
                                        };
            Panel.SetZIndex(normLine, diagHolder.Children.Count);
            normLine.Points.Add(new Point(normTopPoints.First().X - normLineSize, normTopPoints.First().Y));
            normLine.Points.Add(normTopPoints.First());
            diagHolder.Children.Add(normLine);
            var normLineMulti = new MultiBinding { Converter = new NormLineConverter(), ConverterParameter = "GetLeftNormLineOffset" };
            normLineMulti.Bindings.Add(new Binding { Source = normLineSize});
            normLineMulti.Bindings.Add(new Binding(CostDiagram2.LeftDateProperty.Name) { Source = costView });
            normLineMulti.Bindings.Add(new Binding { Source = normRange.First });
            normLineMulti.Bindings.Add(new Binding(CostDiagram2.DayWidthProperty.Name) { Source = costView });
            normLine.SetBinding(Canvas.LeftProperty, normLineMulti);
            var normLeftPosition = new MultiBinding { Converter = Singleton.GetInstance<PolygonTopConverter>() };
            normLeftPosition.Bindings.Add(new Binding { Source = bottomLine});
            // The converter receives the norm's first value, with a floor of one five-hundredth of
            // bottomLine. For example, with bottomLine 100 and a first value of 0, it receives
            // 0.2.
            normLeftPosition.Bindings.Add(new Binding { Source = Math.Max(bottomLine/500, bottomLine - normTopPoints.First().Y)});
            normLeftPosition.Bindings.Add(new Binding(FrameworkElement.ActualHeightProperty.Name) { Source = diagHolder });
            normLine.SetBinding(Canvas.TopProperty, normLeftPosition);
            
            //right norm line.
            var normLine2 = new Polyline {
                                            VerticalAlignment = VerticalAlignment.Top,
                                            StrokeThickness = 1,
                                            Stroke = costView.Resources["NormLineRightBrush"] as System.Windows.Media.Brush,
                                            Stretch = Stretch.Fill
                                         };
            Panel.SetZIndex(normLine2, diagHolder.Children.Count);
            // The right stub mirrors the left one, starting at the norm's last point and running
            // 50 units to the right.
            normLine2.Points.Add(normTopPoints.Last());
            normLine2.Points.Add(new Point(normTopPoints.Last().X + normLineSize, normTopPoints.Last().Y));
            diagHolder.Children.Add(normLine2);
            var normLineMulti2 = new MultiBinding { Converter = new NormLineConverter(), ConverterParameter = "GetRightNormLineOffset" };
            normLineMulti2.Bindings.Add(new Binding(CostDiagram2.LeftDateProperty.Name) { Source = costView });
            normLineMulti2.Bindings.Add(new Binding { Source = normRange.Last });
            normLineMulti2.Bindings.Add(new Binding(CostDiagram2.DayWidthProperty.Name) { Source = costView });
            normLine2.SetBinding(Canvas.LeftProperty, normLineMulti2);
            var normRightPosition = new MultiBinding { Converter = Singleton.GetInstance<PolygonTopConverter>() };
            normRightPosition.Bindings.Add(new Binding { Source = bottomLine });
            // The same floor applies for the last norm value as for the left stub.
            normRightPosition.Bindings.Add(new Binding { Source = Math.Max(bottomLine/500, bottomLine - normTopPoints.Last().Y) });
            normRightPosition.Bindings.Add(new Binding(FrameworkElement.ActualHeightProperty.Name) { Source = diagHolder });
            normLine2.SetBinding(Canvas.TopProperty, normRightPosition);

            // Passed down so the title can use the same scaling, range and vertical scale as the
            // line.
            DrawNormTitle(calcMode, costView, bottomMultiply, normData, ref diagHolder, normTopPoints, normRange, bottomLine);
        }

        /// <summary>
        /// Adds a green text block with the norm's scaled maximum and a per-day suffix. The block
        /// is positioned horizontally over the norm's range and vertically from its maximum.
        /// </summary>
        private void DrawNormTitle(AmountType calcMode, CostDiagram2 costView, double bottomMultiply, double[] normData, ref Canvas diagHolder, IEnumerable<Point> normTopPoints, DaysRange normRange, double bottomLine)
        {
            // Which formatting resource is used depends only on whether the mode is
            // CostInCurrency.
            FormatNumberStringConverter conv;
            if (calcMode == AmountType.CostInCurrency) {
                conv = (FormatNumberStringConverter)costView.Resources["HoursCountConverter"];
            } else {
                conv = (FormatNumberStringConverter)costView.Resources["TaskCountConverter"];
            }
            // The shown value is the highest norm value times the working-day multiplier, rounded
            // to 2 places. For example, 8 × 1.4 gives 11.2.
            double normValue = Numbers.RoundN(bottomMultiply * normData.Max(), 2);
            string title = string.Format("{0} ({1}{2})", StringTable.NormLineTitle, conv.GetStringFromDouble(normValue), StringTable.AddDay);
            var normTitle = new TextBlock(new Run(title)) {Foreground =  System.Windows.Media.Brushes.Green};
            diagHolder.Children.Add(normTitle);
            // The Z-index is set after adding, so it counts the title itself and places it above
            // everything already on the canvas.
            Panel.SetZIndex(normTitle, diagHolder.Children.Count);

            double normLineMax = normTopPoints.Select(p => p.Y).Min();
            Point[] normLineMaxPoint = normTopPoints.Where(p => p.Y == normLineMax).OrderBy(p => p.X).ToArray();
            Point titlePoint = normLineMaxPoint.FirstOrDefault();
            if (normLineMaxPoint.Count() > 1)
            {
                for (int i = 1; i < normLineMaxPoint.Length; i++)
                {
                    if (normLineMaxPoint[i].X - normLineMaxPoint[i - 1].X > 1)
                    {
                        titlePoint = normLineMaxPoint[i];
                        break;
                    }
                }
            }
            // The horizontal position comes from the converter using the view's left date, both
            // ends of the norm range and the day width.
            var normTitleMulti = new MultiBinding { Converter = Singleton.GetInstance<NormTitleOffsetConverter>() };
            normTitleMulti.Bindings.Add(new Binding(CostDiagram2.LeftDateProperty.Name) { Source = costView });
            normTitleMulti.Bindings.Add(new Binding { Source = normRange.First });
            normTitleMulti.Bindings.Add(new Binding { Source = normRange.Last});
            normTitleMulti.Bindings.Add(new Binding(CostDiagram2.DayWidthProperty.Name) { Source = costView });
            normTitle.SetBinding(Canvas.LeftProperty, normTitleMulti);

            var normTitlePosition = new MultiBinding {Converter = Singleton.GetInstance<PolygonTopConverter>()};
            normTitlePosition.Bindings.Add(new Binding {Source = bottomLine});
            // bottomLine minus the norm's maximum is fed through the top converter and bound to
            // Canvas.Bottom, not to Top.
            normTitlePosition.Bindings.Add(new Binding {Source = bottomLine - normData.Max()});
            normTitlePosition.Bindings.Add(new Binding(FrameworkElement.ActualHeightProperty.Name) { Source = diagHolder });
            normTitle.SetBinding(Canvas.BottomProperty, normTitlePosition);

        }
        //Remove horizontal lines with zero bounds.
        private void RemoveZeroBounds(ref List<Point> purePoints, ref DaysRange normRange)
        {
            if (purePoints.Count == 0) {
                return;
            }
            var lp = purePoints.ToList();
            var dt = normRange.GetDaysEnum();
            if (lp.First().Y == 0) {
                lp = lp.SkipWhile(p => p.Y == 0).ToList();
                dt = dt.Skip((purePoints.Count-lp.Count)/2);
            }
            if (lp.Count == 0) {
                return;
            }
            if (lp.Last().Y == 0) {
                int totalCount = lp.Count;
                lp = lp.AsEnumerable().Reverse().SkipWhile(p => p.Y == 0).Reverse().ToList();
                dt = dt.Reverse().Skip((totalCount-lp.Count)/2).Reverse();
            }
            if (lp.Count == 0) {
                return;
            }
            purePoints = lp;
            
            normRange = new DaysRange(dt.First(), dt.Last());
        }

        //Get range of activity of all objects, that currently displayed.
        private static DaysRange TotalRange (IEnumerable<DaysRange> items)
        {
            // Aggregate needs at least one range. BuildContent only calls this after making sure
            // at least one item is present.
            return items.Aggregate((x, y) => DaysRange.Union(x, y));
        }
        
        /// <summary>
        /// Sums every worker's efficiency series day by day over normRange, and smooths the sum
        /// when smoothing is above 0. It returns null when it cannot build a norm.
        /// </summary>
        private Double[] GenerateOptimalWorkload(ObjectsDisplayData odd, DaysRange normRange, Int32 Smoothing, AmountType calcMode)
        {
            var currentLevelItems = odd.CurrentLevel;
            // The norm is built only when every current-level item has Level 1 or below.
            if (currentLevelItems == null || currentLevelItems.Any(u => u.Level > 1)) {
                return null;
            }
            var workers = DiagramViewConverter.Instance.GetWorkersOf(currentLevelItems, odd.IsShowInactiveEmployees);
            if (workers == null || !workers.Any()) {
                return null;
            }
            // Each worker's series is converted to the calculation mode's amounts and aligned to
            // normRange, so index ix means the same day for all workers.
            var datas = workers.Select(x => x.GetEfficiencyDiagram(normRange).DoublesOfDiagram(calcMode).ReposTo(normRange)).ToList();

            IEnumerable<int> numberOfDays = Numbers.GetNumbers(normRange.Length);
            // Summed per day, then placed on normRange again so it can be passed to the smoother
            // as a ranged series.
            var data = numberOfDays.Select(ix => datas.Sum(d => d.Data[ix])).ToArray().PlaceOnRange(normRange);
            // Smoothed data is re-placed onto normRange, so its array lines up with the layer
            // arrays for the same days.
            if(Smoothing>0) {
                var smoothedData = Smoother.SmoothIt(data, Smoothing);
                return smoothedData.ReposTo(normRange).Data;
            }
            return data.Data;
        }
        /// <summary>
        /// Changes the points in place, and only when the smoothing radius is not 0.
        /// </summary>
        private void SmoothSteps(List<Point> PurePoints, List<Point> PrevPoints, Int32 smoothR)
        {
            if (smoothR == 0) {
                return;
            }

            // Looking points up by X lets each boundary find the envelope height of the layers
            // drawn before it.
            var pointsOnPrev = PrevPoints == null ? null : PrevPoints.ToLookup(p => p.X);
            // Only X values that hold more than one point qualify, that is, boundaries between two
            // days, and then only if neither neighbouring day is 0. Drops to or from zero
            // therefore stay as sharp steps.
            foreach (var pg in PurePoints.Select((p, i) => new { Point = p, Index = i }).ToLookup(x => x.Point.X).Where(g => g.Count() > 1 && !g.Any(x => x.Point.Y == 0))) {

                Double prevLevel = 0;
                if (PrevPoints != null) {
                    var prevHeights = pointsOnPrev[pg.Key];
                    if (prevHeights.Any()) {
                        prevLevel = prevHeights.Max(p => p.Y);
                    }
                }
                // For example, a boundary between values 2 and 4 becomes 3 for both points, and
                // Distinct later merges them into a single vertex. The result is never below the
                // earlier layers' top at that X.
                var smoothedLevel = Math.Max(pg.Average(p => p.Point.Y), prevLevel);

                foreach (var point in pg) {
                    PurePoints[point.Index] = new Point(point.Point.X, smoothedLevel);
                }
            }
        }
        /// <summary>
        /// Returns the upper envelope: for each X, the highest Y from either list, sorted by X.
        /// With no earlier points, the new list is returned unchanged.
        /// </summary>
        private List<Point> MergeTopPoints(List<Point> prevPoints, List<Point> otherPoints)
        {
            return prevPoints == null ? otherPoints : prevPoints.Concat(otherPoints).GroupBy(p => p.X).Select(g => new Point(g.Key, g.Max(p => p.Y))).OrderBy(p=>p.X).ToList();
        }
        /// <summary>
        /// Adds four grid lines. Their margins and labels are computed through this class's
        /// converter methods from the scaled bottomLine and the live canvas height.
        /// </summary>
        private void DrawValueGrid(double bottomLine, double bottomMultiply, ref Canvas diagHolder, CostDiagram2 costView, AmountType calcMode)
        {
            const Int32 lineCount = 4;
            for (var i = 1; i <= lineCount; i++) {
                var valueLine = new ContentControl();

                valueLine.Style = (Style)costView.Resources["ValueLineStyle"];
                Panel.SetZIndex(valueLine, diagHolder.Children.Count);
                diagHolder.Children.Add(valueLine);
                // The lines span the whole view width, not only the canvas content.
                valueLine.SetBinding(FrameworkElement.WidthProperty, new Binding(FrameworkElement.ActualWidthProperty.Name) { Source = costView });
                // Margin and text both receive bottomMultiply × bottomLine. Lines and labels are
                // therefore in the same multiplied units as the norm title.
                var linePositionMulti = new MultiBinding { Converter = this, ConverterParameter = "GetValueLineMargin" };
                linePositionMulti.Bindings.Add(new Binding { Source = bottomMultiply * bottomLine });
                linePositionMulti.Bindings.Add(new Binding(FrameworkElement.ActualHeightProperty.Name) { Source = diagHolder });
                linePositionMulti.Bindings.Add(new Binding { Source = i });
                linePositionMulti.Bindings.Add(new Binding { Source = lineCount });
                valueLine.SetBinding(FrameworkElement.MarginProperty, linePositionMulti);

                // The label text is bound to Tag, where the grid line's style can read it.
                var valueLineText = new MultiBinding { Converter = this, ConverterParameter = "GetValueLineText" };
                valueLineText.Bindings.Add(new Binding { Source = bottomMultiply * bottomLine });
                valueLineText.Bindings.Add(new Binding(FrameworkElement.ActualHeightProperty.Name) { Source = diagHolder });
                valueLineText.Bindings.Add(new Binding { Source = i });
                valueLineText.Bindings.Add(new Binding { Source = lineCount });
                valueLineText.Bindings.Add(new Binding { Source = costView });
                valueLineText.Bindings.Add(new Binding { Source = calcMode });
                valueLine.SetBinding(FrameworkElement.TagProperty, valueLineText);
            }
        }
        private Object GetValueLineDigit(double diagramWorkloadHeight, Int32 lineNumber, Int32 lineCount)
        {
            // The raw step divides the height into lineCount + 1 parts. For example, 1000 with
            // four lines gives 200.
            double rawValueNumber = lineNumber * diagramWorkloadHeight / (lineCount + 1);
            if (lineNumber > 1) {
                var firstLineDigit = GetValueLineDigit(diagramWorkloadHeight, 1, lineCount);
                return firstLineDigit is Int32 ? lineNumber * (Int32)firstLineDigit : lineNumber * (double)firstLineDigit;
            }
            // Above 10, the value is rounded to its leading digit, then the second digit decides.
            // Above 5 it rounds up a full unit, above 1 it adds half a unit. For example, 347
            // gives 350, 372 gives 400 and 312 gives 300.
            if (rawValueNumber > 10) {
                int digitCount = ( (Int32)rawValueNumber ).ToString().Length;
                int roundFactor = 1;
                for (int i = 0; i < digitCount - 1; i++) {
                    roundFactor *= 10;
                }
                int roundValue = ( (int)( rawValueNumber / roundFactor ) ) * roundFactor;

                // The second character of the integer part is the second digit. It exists because
                // this branch only runs for values above 10.
                int roundRem = Int32.Parse(( (Int32)rawValueNumber ).ToString()[1].ToString());
                if (roundRem > 5) {
                    roundValue += roundFactor;
                } else if (roundRem > 1) {
                    roundValue += roundFactor / 2;
                }

                return roundValue;
            }
            if (rawValueNumber > 1) {
                // Between 1 and 10, the first decimal digit decides. For example, 3.7 gives 4, 3.3
                // gives 3.4 and 3.1 gives 3.
                int digitExcess = (Int32)(Numbers.FractionPart(rawValueNumber) * 10);
                if (digitExcess > 5) {
                    return ((Int32) rawValueNumber) + 1;
                }
                if (digitExcess > 1) {
                    return Math.Truncate(rawValueNumber) + 0.4;
                }
                return (Int32)rawValueNumber;
            }
            // Values of 1 or less are returned unrounded as a double.
            return rawValueNumber;
        }
        /// <summary>
        /// Puts the line at its rounded value measured up from the bottom. For example, height 300,
        /// bottomLine 1000 and value 200 give a top margin of 240.
        /// </summary>
        public Thickness GetValueLineMargin(double bottomLine, double diagramHeight, Int32 lineNumber, Int32 lineCount)
        {
            var rawValueNumber = GetValueLineDigit(bottomLine, lineNumber, lineCount);
            double lineMarginTop = rawValueNumber is Int32 ? (Int32)rawValueNumber : (double)rawValueNumber;

            return new Thickness(0, diagramHeight - (lineMarginTop) *diagramHeight / bottomLine, 0, 0);
        }

        public String GetValueLineText(double bottomLine, double diagramHeight, Int32 lineNumber, Int32 lineCount, CostDiagram2 diagram, AmountType calcMode)
        {
            var rawValueNumber = GetValueLineDigit(bottomLine, lineNumber, lineCount);
            if (lineNumber == 1) {
                FormatNumberStringConverter converter = null;
                if (calcMode == AmountType.CostInCurrency) {
                    converter = (FormatNumberStringConverter)diagram.Resources["HoursCountConverter"];
                } else {
                    converter = (FormatNumberStringConverter)diagram.Resources["TaskCountConverter"];
                }
                return rawValueNumber is Int32 ? converter.GetString((Int32)rawValueNumber) : converter.GetStringFromDouble((Double)rawValueNumber, 2);
            }
            return !( rawValueNumber is Int32 ) ? Numbers.RoundN((Double)rawValueNumber, 2).ToString() : rawValueNumber.ToString();
        }


        /// <summary>
        /// Builds a plain polyline when there are fewer than 3 points, the scale index is 0, or
        /// smoothing is above 3. Otherwise it builds a combined canonical spline whose two
        /// coefficients depend on the scale index.
        /// </summary>
        private Shape CreateSpline(IEnumerable<Point> points, Int32 scaleIndex, Int32 smoothing, Boolean isClosed)
        {
            const double TENSION_TABLE_BIG5 = 0.1;
            const double CONTINUITY_TABLE_BIG5 = 0.5;

            // The fallback's black stroke is overridden by the stroke binding for layers and by
            // the green stroke set afterward for the norm.
            if (points.Count() < 3 || scaleIndex == 0 || smoothing > 3) {
                var poly = new Polyline {
                    StrokeThickness = 1,
                    Stroke = System.Windows.Media.Brushes.Black,
                    Stretch = Stretch.Fill,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Center,
                };
                if (points.Count() > 0) {
                    poly.Points = new PointCollection(points);
                }
                return poly;
            } else {
                // ReSharper disable once InconsistentNaming
                double CA1 = TENSION_TABLE_BIG5;
                // ReSharper disable once InconsistentNaming
                double CA2 = CONTINUITY_TABLE_BIG5;
                // Scale index 1 swaps the default coefficient pair, and scale index 2 uses 0.3 for
                // both. Any other non-zero index keeps the defaults.
                if (scaleIndex == 1) {
                    CA1 = CONTINUITY_TABLE_BIG5;
                    CA2 = TENSION_TABLE_BIG5;
                }
                if (scaleIndex == 2) {
                    CA1 = 0.3;
                    CA2 = 0.3;
                }
                // isClosed is true for layers and false for the norm line.
                return CanonicalSplineHelper.GetCombinedSpline(points, CA1, isClosed, CA2);
            }
        }
    }
}
