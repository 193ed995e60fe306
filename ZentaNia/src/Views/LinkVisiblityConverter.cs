/*
 * Converts two flags into a visibility, with the converter parameter choosing which of the two
 * combinations shows the element.
 */
using System;
using ZentaNia.Core;
using System.Windows;
using System.Linq;
using System.Windows.Data;

namespace ZentaNia.Views
{
    public class LinkVisiblityConverter : IMultiValueConverter{

        #region IMultiValueConverter Members
        /// <summary>
        /// Преобразует два булевых значения Values в видимость:
        /// Параметр true: !Values[0] && Values[1] - Видимо
        /// Параметр false: !Values[0] && !Values[1] - Видимо
        /// Иначе - Скрыто
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The parameter goes through Convert.ToBoolean, so a null parameter selects the false
            // mode and "True" selects the true mode.
            bool registerMode = System.Convert.ToBoolean(parameter);
            Contract.AreEqual(values.Length, 2);
            // Any value that is not a bool, such as an unset binding value, counts as false.
            bool[] inputs = values.Select(b => b is bool? System.Convert.ToBoolean(b):false).ToArray();
            bool res = false;
            if(registerMode) {
                res = !inputs[0] && inputs[1];
            } else {
                res = !inputs[0] && !inputs[1];
            }
            if(res) {
                return Visibility.Visible;
            }
            // Hidden rather than Collapsed keeps the element's layout space.
            return Visibility.Hidden;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }
        #endregion
    }
}
