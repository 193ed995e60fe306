using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Data;

namespace ZentaNia.Core
{
    /// <summary>
    /// Base of the converters whose ConverterParameter names a public method of the subclass: the
    /// method is called with the bound value (or the MultiBinding's values, in order) as its
    /// arguments, and its result is the converted value. A subclass may override Convert to supply
    /// a default name with <c>base.Convert(value, targetType, parameter ?? "MethodName", culture)</c>.
    /// </summary>
    public abstract class UniConverter : IValueConverter, IMultiValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Call(parameter, new[] { value });
        }

        public virtual object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return Call(parameter, values);
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public virtual object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A MultiBinding that passes the values of bindings to the method methodName of converter.
        /// </summary>
        protected static BindingBase CreateBinding<TConverter>(object converter, string methodName, params BindingBase[] bindings)
            where TConverter : UniConverter
        {
            var result = new MultiBinding { Converter = (TConverter)converter, ConverterParameter = methodName };
            foreach (var binding in bindings)
                result.Bindings.Add(binding);
            return result;
        }

        object Call(object parameter, object[] values)
        {
            // A source that is not resolved yet gives no value to pass to a typed argument.
            if (values.Contains(DependencyProperty.UnsetValue))
                return DependencyProperty.UnsetValue;
            var name = (string)parameter;
            var method = GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == values.Length);
            if (method == null)
                throw new MissingMethodException(GetType().FullName, name);
            return method.Invoke(method.IsStatic ? null : this, values);
        }
    }
}
