/*
 * Multi-value converters that turn bound diagram values into brushes and pixel offsets or sizes.
 * Each reads its inputs by position in the values array, so the binding order must match what each
 * Convert expects. Horizontal converters multiply a day count by a pixels-per-day factor. Vertical
 * converters map a value against a scale maximum drawn at the full holder height. Every
 * ConvertBack throws NotSupportedException, so the bindings can only be one-way.
 */
using System;

using System.Windows.Data;
using System.Windows.Media;
using System.Globalization;

using ZentaNia.Core;

namespace ZentaNia.Diagrams
{
	[AutoCreateSingleton]
	internal class EntryBrushConverter : IMultiValueConverter
	{
		/// <summary>
		/// Absolute mapping with Repeat over the vector from (0,0) to (3,3) tiles the gradient
		/// diagonally in pixels. In each period, clr fades to diagStrokeClr up to offset 0.5, then
		/// the two stops at 0.5 jump back to clr, which holds flat to 1.0, giving hard-edged
		/// diagonal stripes.
		/// </summary>
		static public LinearGradientBrush CreateDiagBrush(Color clr, Color diagStrokeClr)
		{
			LinearGradientBrush brush = new LinearGradientBrush();
			brush.MappingMode = BrushMappingMode.Absolute;
			brush.SpreadMethod = GradientSpreadMethod.Repeat;
			brush.StartPoint = new System.Windows.Point(0,0);
			brush.EndPoint = new System.Windows.Point(3,3);
			GradientStop stop;
			stop = new GradientStop();
			stop.Color = clr;
			brush.GradientStops.Add(stop);
			stop = new GradientStop();
			stop.Color = diagStrokeClr;
			stop.Offset = 0.5;
			brush.GradientStops.Add(stop);
			stop = new GradientStop();
			stop.Color = clr;
			stop.Offset = 0.5;
			brush.GradientStops.Add(stop);
			stop = new GradientStop();
			stop.Color = clr;
			stop.Offset = 1.0;
			brush.GradientStops.Add(stop);
			return brush;
		}

		#region IMultiValueConverter Members

		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// The unboxing casts throw if values[0] is not a bool or values[1] is not a Color, for
			// example while a binding is still unresolved.
			bool isSelected = (bool)values[0];
			Color entryClr = (System.Windows.Media.Color)values[1];
			if (isSelected)
			{
				// Selected entries get the striped fill, with stripes in a darker shade of their
				// own color.
				return CreateDiagBrush(entryClr, entryClr.ToDark(0.4));
			}
			
			//Pie brush
			return CreatePieBrush(entryClr);
		}

		private static System.Windows.Media.Brush CreatePieBrush(Color clr)
		{
			GradientStopCollection gradientStopCollection = new GradientStopCollection()
			{ 
				new GradientStop(clr.ToLight(1.0), 0.0),
				new GradientStop(clr, 0.3),
				new GradientStop(clr.ToDark(0.3), 1.0)
			};
			// Relative coordinates give a top-to-bottom gradient: light at the top, the plain
			// color at 30% of the height, and dark from 80% down, since the default Pad spread
			// repeats the last stop.
			LinearGradientBrush brush = new LinearGradientBrush(gradientStopCollection, new System.Windows.Point(0.5, 0), new System.Windows.Point(0.5, 0.8));

			return brush;
		}


		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion
	}

	[AutoCreateSingleton]
	internal class NormTitleOffsetConverter : IMultiValueConverter
	{
		#region IMultiValueConverter Members
		//This decides if the stuff is normal, else the TitleOffset is set..
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Inputs are start, from, to and a factor, which is in pixels per day judging by the
			// 100-pixel note below.
			DateTime startTime = (DateTime)values[0];
			DateTime fromTime = (DateTime)values[1];
			DateTime toTime = (DateTime)values[2];
			double fromFactor = (double)values[3];

			// Returning early keeps -100 / fromFactor from dividing by zero.
			if (fromFactor == 0.0)
				return 0.0;

			// Example: with factor 20 and toTime on day 30, 100 pixels are 5 days, so fromWideTime
			// is day 25.
			DateTime fromWideTime = toTime.AddDays(-100 / fromFactor); //100 pixels.
			// Continuing the example with fromTime on day 10: start day 12 gives 10.0; start day
			// 27 gives 20 × (25 − 27) = −40; start day 8 gives 20 × (10 − 8) = 40.
			if (startTime > fromTime && startTime < fromWideTime)
				return 10.0;  //10 pixels..
			if (startTime >= fromWideTime)
				return fromFactor * (fromWideTime - startTime).TotalDays;

			return fromFactor * (fromTime - startTime).TotalDays;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion
	}

	/// <summary>
	/// Canvas.Left of a shape starting on a day: (left date, first day, day width).
	/// </summary>
	[AutoCreateSingleton]
	internal class PoligonOffsetConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// Example: a first day two days after the left date, with day width 20, gives 40.
			return (double)values[2] * ((DateTime)values[1] - (DateTime)values[0]).TotalDays;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Width of a days range: (range, day width).
	/// </summary>
	[AutoCreateSingleton]
	internal class PoligonWidthConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// A binding not resolved yet (WorkloadDiagram2's row before it joins the diagram) gives no width.
			if (!(values[0] is Calculation.DaysRange) || !(values[1] is double))
				return System.Windows.DependencyProperty.UnsetValue;
			// Example: a range of length 3 with day width 20 gives 60.
			return (double)values[1] * ((Calculation.DaysRange)values[0]).Length;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Distance from the holder's top to a value: (scale maximum shown at the full holder height,
	/// value, holder height).
	/// </summary>
	[AutoCreateSingleton]
	internal class PolygonTopConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			double bottomLine = System.Convert.ToDouble(values[0]);
			// A zero maximum returns 0 instead of dividing by zero. Example: maximum 100, value 25
			// and height 200 give 200 × 75 / 100 = 150 from the top.
			return bottomLine == 0 ? 0.0 : System.Convert.ToDouble(values[2]) * (bottomLine - System.Convert.ToDouble(values[1])) / bottomLine;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Height of a value on the holder's scale: (scale maximum, value, holder height).
	/// </summary>
	[AutoCreateSingleton]
	internal class PolygonHeightConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			double bottomLine = System.Convert.ToDouble(values[0]);
			// The same inputs give 50, and 150 + 50 is the full holder height, so a shape placed
			// with PolygonTopConverter reaches exactly to the bottom.
			return bottomLine == 0 ? 0.0 : System.Convert.ToDouble(values[2]) * System.Convert.ToDouble(values[1]) / bottomLine;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Outline of an entry: (selected flag, entry color); black for a selected entry.
	/// </summary>
	[AutoCreateSingleton]
	internal class EntryStrokeConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// Unselected entries get a stroke in the same darker shade that the selected stripes
			// use.
			return new SolidColorBrush((bool)values[0] ? Colors.Black : ((Color)values[1]).ToDark(0.4));
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
