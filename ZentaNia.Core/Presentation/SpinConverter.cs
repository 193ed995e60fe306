using System;
using System.Globalization;
using System.Windows.Data;

namespace ZentaNia.Core.Presentation
{
    /// <summary>The text of a spin editor's number, rounded to the parameter's count of fractional digits.</summary>
    public class SpinConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Math.Round(System.Convert.ToDouble(value), System.Convert.ToInt32(parameter)).ToString(culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
