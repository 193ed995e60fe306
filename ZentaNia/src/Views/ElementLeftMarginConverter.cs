/*
 * Computes the left margin that places a timeline element along the scale, from the element's
 * first date, its hidden amount, the scale start and the width of one day.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace ZentaNia.Views
{
    public class ElementLeftMarginConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                //Range first value, Range element first day
                var elmtDate = (DateTime)values[0];

                //Hidden part of the element
                var hiddenElmtDaysCount = ((Double)values[1]);

                //Start of the scale
                var scaleStartDate = (DateTime)values[2];

                //One day width
                var daySize = (Double)values[3];

                //Elements offset
                var offsetLeft = (elmtDate - scaleStartDate).TotalDays * daySize - hiddenElmtDaysCount / 2;

                //Return needed format
                if (parameter == null)
                {
                    return new Thickness(offsetLeft, 0, 0, 0);
                }

                // The parameter must be a Thickness, so its top, right and bottom sides are kept
                // and only the left side is replaced.
                var thick = (Thickness)parameter;

                return new Thickness(offsetLeft, thick.Top, thick.Right, thick.Bottom);
            }

            catch (Exception)
            {
                // Any failed cast or missing value lands here, so a zero thickness is returned
                // when there is no parameter, and otherwise the parameter comes back unchanged.
                if (parameter == null)
                {
                    return new Thickness(0);
                }

                return parameter;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
