using System;
using System.Globalization;

namespace ZentaNia.Core
{
    public static class Strings
    {
        /// <summary>The string itself, or fallback when it is null or empty.</summary>
        public static string OrIfEmpty(this string s, string fallback)
        {
            return string.IsNullOrEmpty(s) ? fallback : s;
        }

        public static string UpperFirst(this string s)
        {
            return string.IsNullOrEmpty(s) ? s : char.ToUpper(s[0]) + s.Substring(1);
        }

        public static string LowerFirst(this string s)
        {
            return string.IsNullOrEmpty(s) ? s : char.ToLower(s[0]) + s.Substring(1);
        }

        /// <summary>
        /// The text after the first word, e.g. the noun of "5 сотрудников"; empty when there is
        /// only one word.
        /// </summary>
        public static string SecondWord(this string s)
        {
            if (s == null)
                return string.Empty;
            s = s.Trim();
            int space = s.IndexOfAny(new[] { ' ', '\t', '\u00A0' });
            return space < 0 ? string.Empty : s.Substring(space + 1).Trim();
        }

        /// <summary>Cuts the string to at most max characters, ending it with "..." when cut.</summary>
        public static string TrimWithDots(this string s, int max)
        {
            if (s == null || s.Length <= max)
                return s;
            return s.Substring(0, Math.Max(0, max - 3)) + "...";
        }

        /// <summary>The integer in s, or defaultValue when s is empty or not a number.</summary>
        public static int ToInt32(this string s, int defaultValue)
        {
            int result;
            return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        /// <summary>Strips surrounding spaces and double quotes, as in a pasted "C:\Plans".</summary>
        public static string RemoveQuotesAndTrim(string s)
        {
            return s == null ? null : s.Trim().Trim('"').Trim();
        }
    }
}
