/*
 * Value converters for WPF bindings. Two turn any value into a visibility or a boolean by testing
 * whether its text is non-empty. A third scales a percentage into a width capped at a base width.
 * The last picks one of five brushes by comparing a percentage with settable bounds. The
 * visibility converter passes both directions through a BooleanToVisibilityConverter it holds, so
 * only the emptiness test and the optional inversion are its own.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;

namespace ZentaNia.Bind
{
    #region StringToVisibilityConverter

    public class StringToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// When true, the emptiness result is flipped in both directions, so an empty string
        /// becomes visible and a non-empty one hidden.
        /// </summary>
        public bool Invert { get; set; }

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Null, or any value whose ToString gives an empty string, counts as false;
            // whitespace-only text counts as true.
            bool b = value != null && !string.IsNullOrEmpty(value.ToString());
            if (Invert) b = !b;                 
            return x.Convert(b, targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // The visibility is cast to bool and flipped when Invert is set, so the result is the
            // text True or False, not the original string.
            bool b = (bool)x.ConvertBack(value, targetType, parameter, culture);
            if (Invert) b = !b;
            return b.ToString();
        }

        private BooleanToVisibilityConverter x = new BooleanToVisibilityConverter();
    }

    #endregion

    #region StringToBooleanConverter

    public class StringToBooleanConverter : IValueConverter
    {
        public bool Invert { get; set; }

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            bool b = value != null && !string.IsNullOrEmpty(value.ToString());
            if (Invert) b = !b;
            return b;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            bool b = (bool)value;
            if (Invert) b = !b;
            return b.ToString();
        }
    }

    #endregion

    #region PercentToWidthConverter

    public class PercentToWidthConverter : IValueConverter, IMultiValueConverter
    {
        #region Реализация интерфейса

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            try
            {
                // The base width comes from the converter parameter and the percentage from the
                // bound value; any conversion failure makes the method return 0.
                double width = System.Convert.ToDouble(parameter);
                double percent = System.Convert.ToDouble(value);
                return GetProcValue(width, percent);
            }
            catch
            {
                return 0;
            }
        }

        #endregion

        #region Статические члены

        private static double GetProcValue(double Base, double Proc)
        {
            // Scales the base by the percentage and caps it at the base, so 50 percent of 200
            // gives 100, while 150 percent of 200 gives 300 and is capped to 200.
            return System.Math.Min(Base, Base * Proc / 100);
        }

        #endregion

        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Takes exactly two values, the percentage first and the base width second; unlike the
            // single-value form, conversion errors are not caught here.
            Core.Contract.AreEqual(values.Length, 2);
            double width = System.Convert.ToDouble(values[1]);
            double percent = System.Convert.ToDouble(values[0]);
            return GetProcValue(width, percent);
        }

        #endregion

        #region IValueConverter Members

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IMultiValueConverter Members

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    #endregion

    #region WorkloadPercentToColorConverter

    public class WorkloadPercentToColorConverter : ZentaNia.Core.UniConverter
    {
        public System.Windows.Media.Brush BrushVeryLow { get; set; }
        public System.Windows.Media.Brush BrushLow { get; set; }
        public System.Windows.Media.Brush BrushNorm { get; set; }
        public System.Windows.Media.Brush BrushHigh { get; set; }
        public System.Windows.Media.Brush BrushVeryHigh { get; set; }

        public double BoundVeryLow { get; set; }
        public double BoundLow { get; set; }
        public double BoundNorm { get; set; }
        public double BoundHigh { get; set; }
        public double BoundVeryHigh { get; set; }

        /// <summary>
        /// A zero or negative percentage is drawn transparent; every other value is passed to
        /// GetTextBrush.
        /// </summary>
        public System.Windows.Media.Brush GetBrush(double percent)
        {
            if (percent <= 0)
                return System.Windows.Media.Brushes.Transparent;

            return GetTextBrush(percent);
        }

        public System.Windows.Media.Brush GetTextBrush(double percent)
        {
            // Lower bounds are tested before upper ones. With BoundVeryLow 20, BoundLow 40,
            // BoundHigh 80 and BoundVeryHigh 100, a value of 30 gets BrushLow, 60 gets BrushNorm,
            // 90 gets BrushHigh and 100 gets BrushVeryHigh.
            if (percent <= BoundVeryLow)
                return BrushVeryLow;

            if (percent <= BoundLow)
                return BrushLow;

            if (percent >= BoundVeryHigh)
                return BrushVeryHigh;

            if (percent >= BoundHigh)
                return BrushHigh;

            return BrushNorm;
        }
    }

    #endregion
}
