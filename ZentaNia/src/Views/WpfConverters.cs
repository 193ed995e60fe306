/*
 * Converters and helper methods that feed worker, project and file data into WPF views. Two
 * UniConverter subclasses expose helpers over workers and skills, EnumToResourceConverter maps
 * enum values to resource strings, and FileIconExtractConverter turns a file path into its shell
 * icon image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Globalization;
using ZentaNia.Model;
using ZentaNia.Core;
using ZentaNia.Elements;
using PPMObjects;

namespace ZentaNia.Views
{
    public class WorkerBindsConverter : UniConverter
    {
        public Worker.SkillBinding SkillBind(string s, Worker w)
        {
            return new Worker.SkillBinding { Skill = s, Skills = w.Skills };
        }

        public bool IsSkillUsed(string Skill, ProjectsDataModel m)
        {
            // True when at least one worker in the model lists this skill.
            var users = from w in m.Workers where w.Skills.Contains(Skill) select w;
            return users.Any();
        }
    }

    public class PassportWindowConverter : UniConverter
    {
        public IEnumerable<string> GetNotDeletedSkills(Worker employee)
        {
            if (employee == null)
                return new string[0];
               // Collects the distinct skills of every other worker in the same model, so a skill
               // that only this employee has is left out.
               return employee.Model.Workers.Where(w => !w.Equals(employee)).SelectMany(w => w.Skills).Distinct();
        }

        public string ProjectState2String(ProjectState state)
        { return App.RString(state.ToString()); }

        public string WorkerStatus2String(WorkerStatus status)
        { return App.RString(status.ToString()); }
    }

    public class EnumToResourceConverter : IValueConverter
    {
        private static object ConvertRoutine(object value, Type targetType)
        {
            var enumConv = new EnumToResourceStringConverter();
            // A null value or a target type the converter cannot produce yields an empty string.
            return value == null || !enumConv.CanConvertTo(targetType) ? string.Empty : enumConv.ConvertTo(value, targetType);
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Always asks for a string, whatever target type the binding requests; ConvertBack
            // instead honours targetType.
            return ConvertRoutine(value, typeof(string));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ConvertRoutine(value, targetType);
        }
    }

    /// <summary>
    /// The icon the shell shows for a file, as an image; null when the file has none.
    /// </summary>
    public class FileIconExtractConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The bitmap is built from the icon handle inside the using block, before the icon is
            // disposed; value must be a file path string.
            using (var icon = System.Drawing.Icon.ExtractAssociatedIcon((string)value))
                return icon == null ? null : System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(icon.Handle,
                    System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
