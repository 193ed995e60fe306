/*
 * Value converters for the main view: one prefixes a workload string with a localized lead-in, the
 * other derives a visibility from the current grouping and splits a comma-separated grouping label
 * into two words.
 */
using System;
using System.Windows;
using System.Windows.Data;

using ZentaNia.Core;

namespace ZentaNia.Elements
{
    public class WorkLoadStringConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {
            // The value is cast directly, so a non-string value throws; for example, "5h" becomes
            // the resource text, a space, then "5h".
            var str = (string)value;
            return string.Format("{0} {1}", App.RString("WorkLoadStringBegin"), str);
        }
        public object ConvertBack(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    public class MainFilterConverter : ZentaNia.Core.UniConverter
    {
        public Visibility GetWorkloadVisibility(Display.GroupingType currentGroup)
        {
            // Casting to object makes this a reference null check that bypasses any overloaded ==
            // on the grouping type.
            if ((Object)currentGroup == null)
                return Visibility.Collapsed;
            if (currentGroup.Name == StringTable.GroupByProjectsAndWorkers ||
                currentGroup.Name == StringTable.GroupByWorkersAndProjects ||
                currentGroup.Name == StringTable.GroupBySkillsAndWorkers)
                return Visibility.Visible;
            else
                return Visibility.Collapsed;

        }

        public string GetOverWord(string groupString)
        {
            String[] tokens = groupString.Split(new Char[] { ',' });
            if (tokens.Length < 1)
                return string.Empty;
            // For "Projects, Workers" this returns "Projects " with a trailing space, and
            // GetUnderWord returns "Workers"; a label without a comma gives an empty under-word.
            return tokens[0].Trim() + " ";
        }

        public string GetUnderWord(string groupString)
        {
            String[] tokens = groupString.Split(new Char[] { ',' });
            if (tokens.Length < 2)
                return string.Empty;
            return tokens[1].Trim();
        }
    }
}
