/*
 * Adapts a calendar's weekday flags for WPF binding. WorkingDays turns a WorkingCalendar into
 * seven WorkingDayBinding rows in display order, and turns a WeekDays value into a localized
 * comma-separated string; any other input is returned unchanged. Each row reads and writes its own
 * bit of the calendar's Workdays, so ticking a row edits the calendar directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Windows;
using ZentaNia.Model;
using System.Windows.Controls;
using PPMObjects;

namespace ZentaNia.Bind
{
    public class WorkingDays : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is WorkingCalendar)
            {
                var t = value as ICalendar;
                // Only a Sunday week start puts Sunday first; every other start day falls through
                // to the Monday-first list.
                if (t.WeekStarts == DayOfWeek.Sunday)
                {
                    return new List<WorkingDayBinding> {
                        new WorkingDayBinding { TargetCalendar = t, Day = WeekDays.Sun },
                        new WorkingDayBinding { TargetCalendar = t, Day = WeekDays.Mon },
                        new WorkingDayBinding { TargetCalendar = t, Day = WeekDays.Tue },
                        new WorkingDayBinding { TargetCalendar = t, Day = WeekDays.Wed },
                        new WorkingDayBinding { TargetCalendar = t, Day=WeekDays.Thu },
                        new WorkingDayBinding { TargetCalendar = t, Day=WeekDays.Fri },
                        new WorkingDayBinding { TargetCalendar = t, Day=WeekDays.Sat },
                    };
                }
                else
                {
                    return new List<WorkingDayBinding> {
                        new WorkingDayBinding { TargetCalendar = t, Day = WeekDays.Mon },
                        new WorkingDayBinding { TargetCalendar = t, Day = WeekDays.Tue },
                        new WorkingDayBinding { TargetCalendar = t, Day = WeekDays.Wed },
                        new WorkingDayBinding { TargetCalendar = t, Day=WeekDays.Thu },
                        new WorkingDayBinding { TargetCalendar = t, Day=WeekDays.Fri },
                        new WorkingDayBinding { TargetCalendar = t, Day=WeekDays.Sat },
                        new WorkingDayBinding { TargetCalendar = t, Day=WeekDays.Sun },
                    };
                }
            }
            else
                if (value is WeekDays && targetType.Equals(typeof(string)))
                {
                    var v = (WeekDays)value;
                    // Zero means no day is set, so an empty string is shown instead of formatting
                    // the zero value.
                    if ((int)v == 0)
                        return string.Empty;
                    else
                    {
                        // When the name has several parts separated by commas and spaces, e.g.
                        // "Mon, Wed", splitting on both characters gives "Mon" and "Wed", each is
                        // localized through App.RString and the parts are rejoined with ", ".
                        var w = ((WeekDays)value).ToString().Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        return w.Select(x => App.RString(x)).Aggregate((x, y) => x + ", " + y);
                    }
                }
                else
                    return value;
        }

        /// <summary>
        /// Conversion is one-way; a binding that writes back through this converter throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// One row of the weekday editor, bound to a single day flag; TargetCalendar must be set before
    /// IsWorking is read or written.
    /// </summary>
    public class WorkingDayBinding
    {
        public ICalendar TargetCalendar { get; set; }
        public WeekDays Day { get; set; }
        public bool IsWorking {
            get {
                // Masks Workdays with this row's flag, e.g. Workdays Mon|Tue and Day Wed give 0,
                // so the day reads as not working.
                var t = (int)(TargetCalendar.Workdays & Day);
                return t != 0;
            }
            set {
                // True sets the flag and false clears it, leaving the other days' bits as they
                // were; setting Wed on Mon|Tue yields Mon|Tue|Wed.
                if (value == true)
                    TargetCalendar.Workdays |= Day;
                else
                    TargetCalendar.Workdays &= ~Day;
            }
        }
        public string Name { get { return App.RString(this.Day.ToString()); } }
    }
}
