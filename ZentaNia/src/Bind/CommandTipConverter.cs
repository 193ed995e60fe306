/*
 * Builds tooltip content for routed UI commands: the command text, followed by its first input
 * gesture in parentheses, wrapped in a width-limited TextBlock.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using ZentaNia.Views;
using System.ComponentModel;
using ZentaNia.Core;

namespace ZentaNia.Bind
{
    public class CommandTipConverter : UniConverter
    {
        public override Object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {
            // When no converter parameter is supplied, the string "CommandTip" is passed on
            // instead, matching the name of the method below.
            return base.Convert(value, targetType, parameter??"CommandTip", culture);
        }
        public object CommandTip(RoutedUICommand srcCommand)
        {
            var tipText = GetTipText(srcCommand);
            // A null command or empty command text yields null, so no tooltip content is produced.
            if (string.IsNullOrEmpty(tipText))
                return null;
            return new TextBlock()
            {
                Text = tipText,
                MaxWidth = ToolTipConverter.ToolTipMaxWidth,
                TextWrapping = TextWrapping.Wrap
            };
        }

        static private string GetTipText(RoutedUICommand srcCommand)
        {
            if (srcCommand == null)
                return string.Empty;

            if (srcCommand.InputGestures.Count == 0)
                return srcCommand.Text;

            // Only the first gesture is shown; for example, "Save" with a Ctrl+S key gesture
            // becomes "Save  ( Ctrl+S )".
            var g = srcCommand.InputGestures[0];
            var itsc = TypeDescriptor.GetConverter(g.GetType());

            return srcCommand.Text + "  ( " + itsc.ConvertToString(g) + " )";
        }
    }
}
