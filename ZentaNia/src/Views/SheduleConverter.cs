/*
 * Converts schedule exception data for display: it names exception types through the string table
 * and toggles between a list and an empty-state label by item count.
 */
using System.Windows;
using System.Windows.Controls;
using PPMObjects;
using ZentaNia.Calculation;
using ZentaNia.Controls;
using ZentaNia.Core;
using ZentaNia.Model;
using ZentaNia.Elements;

namespace ZentaNia.Views
{
    public class SheduleConverter : UniConverter
    {
        public string Type2String (ExceptionTypes t)
        {
            switch (t) 
            {
                case ExceptionTypes.Holiday :
                    return StringTable.Holidays;
                case ExceptionTypes.Workday :
                    return StringTable.Workdays;
                // Types other than Holiday and Workday show their enum name.
                default:
                    return t.ToString ();
            }
        }

        public Visibility ShowList (int itemsCount)
        {
            if (itemsCount > 0)
                return Visibility.Visible;
            return Visibility.Collapsed;
        }

        public Visibility ShowEmptyLabel (int itemsCount)
        {
            // Exactly the inverse of ShowList, so zero or negative counts show the label.
            if (itemsCount > 0)
                return Visibility.Collapsed;
            return Visibility.Visible;
        }
    }
}
