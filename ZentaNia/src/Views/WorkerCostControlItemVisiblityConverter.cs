/*
 * Chooses the visibility of worker-cost controls in a WPF multi-binding from an editing flag in
 * the second value and a WorkerCost in the third. The converter parameter selects which control is
 * being asked about. The first value is never read.
 */
using ZentaNia.Model;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ZentaNia.Views
{
    public class WorkerCostControlItemVisiblityConverter : IMultiValueConverter
    {
        public object Convert(
          object[] values,
          Type targetType,
          object parameter,
          CultureInfo culture)
        {
            // A wrong value count gives Hidden, which keeps layout space, while every other
            // rejection gives Collapsed.
            if (values.Length != 3)
                return (object)Visibility.Hidden;
            // Anything other than a boolean counts as not editing.
            bool isEditing = values[1] is bool ? System.Convert.ToBoolean(values[1]) : false;
            if (!(values[2] is WorkerCost workerCost))
                return (object)Visibility.Collapsed;
            switch (parameter.ToString())
            {
                case "NoCosts":
                    return !isEditing && workerCost.Count == 0 ? (object)Visibility.Visible : (object)Visibility.Collapsed;
                case "DisplayValue":
                    return !isEditing && workerCost.Count > 0 ? (object)Visibility.Visible : (object)Visibility.Collapsed;
                case "EnterValue":
                    return isEditing ? (object)Visibility.Visible : (object)Visibility.Collapsed;
                case "EnterNextValue":
                    // This needs at least two costs, so a Count of 1 while editing shows only
                    // EnterValue.
                    return isEditing && workerCost.Count > 1 ? (object)Visibility.Visible : (object)Visibility.Collapsed;
                default:
                    return (object)Visibility.Collapsed;
            }
        }

        public object[] ConvertBack(
          object value,
          Type[] targetTypes,
          object parameter,
          CultureInfo culture)
        {
            // Converting back is not supported, so any call throws.
            throw new NotImplementedException();
        }
    }
}
