/*
 * WPF value converters for tree bindings: one unwraps a navigation item to its underlying data
 * object, the other tells whether an item is a separator. Both are one-way, and ConvertBack always
 * throws.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using ZentaNia.Display;
using ZentaNia.Model;
using ZentaNia.Controls;
using System.Windows;
using ZentaNia.Calculation;

namespace ZentaNia.Views
{
    public class TVItemDataExtractor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a NavigationItem, including null, converts to null rather than
            // failing.
            return value is NavigationItem ? (value as NavigationItem).Data : null;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    /// <summary>
    /// Для отображения разделителей
    /// </summary>
    public class IsSeparatorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Gives a boolean, for example for a trigger that swaps a separator's look.
            return value is SeparatorNavigationItem;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
