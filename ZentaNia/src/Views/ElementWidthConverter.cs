/*
 * Converts a days range, its hidden span and the day width into the element's drawn width,
 * shrinking it by the hidden days.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using ZentaNia.Calculation;

namespace ZentaNia.Views
{
    public class ElementWidthConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var range = (DaysRange)values[0];
                var hidden = (TimeSpan)values[1];
                var daySize = (double)values[2];

                // E.g. a 31-day range with 10 hidden days at 22 per day gives 22 * 21 = 462.
                var elementWidth = daySize * (range.Length - hidden.TotalDays);

                return elementWidth;
            }
            catch (Exception)
            {
                // Fallback for any failed cast or missing value; this returns a boxed int, not a
                // double.
                return 11;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
