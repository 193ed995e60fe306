using System;
using System.ComponentModel;
using System.Reflection;

namespace ZentaNia.Core
{
    public static class EnumHelper
    {
        /// <summary>The value's [Description] text, or its name when it has none.</summary>
        public static string GetDescription(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attr = field == null ? null : field.GetCustomAttribute<DescriptionAttribute>();
            return attr == null ? value.ToString() : attr.Description;
        }
    }
}
