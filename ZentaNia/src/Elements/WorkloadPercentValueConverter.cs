/*
 * Formats an integer workload as percent text for display, turning int.MaxValue into a dash
 * placeholder instead of a number.
 */
using System;
using System.Globalization;
using ZentaNia.Controls;
using ZentaNia.Core;
using ZentaNia.Model;

namespace ZentaNia.Elements
{
    public class WorkloadPercentValueConverter : UniConverter
    {
        public override object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            return base.Convert(value, targetType, "GetString", culture);
        }

        public string GetString(int value)
        {
            // int.MaxValue is a sentinel for no value; any other number such as 45 gives "45 %".
            if (value == int.MaxValue)
                return "  ---";
            return string.Format("{0} %", value);
        }
    }
}
