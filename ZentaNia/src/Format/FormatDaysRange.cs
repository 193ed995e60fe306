namespace ZentaNia.Format
{
    using ZentaNia.Calculation;
    using System;

    public static class FormatDaysRange
    {
        public static string ToLengthString(this DaysRange range)
        {
           return ToLengthString(range.Length);
        }

        /// <summary>
        /// Length is in days. Examples: 100 gives 100 / 30.5 = 3.28, "3 months"; 1000 gives 1000 /
        /// 365 = 2.74, "3 years".
        /// </summary>
        private static string ToLengthString(int Length)
        {
            if (Length < 7)
               return Length.ToString() + " " + StringTable.days;
            if (Length < 11)
                return App.RString("one") + " " + StringTable.week;
            if (Length < 18)
                return App.RString("two") + " " + StringTable.weeks;
            if (Length < 46)
                return App.RString("one") + " " + StringTable.month;
            // The 46 to 348 band gives 2 to 11 months, since 348 / 30.5 = 11.4 rounds to 11.
            if (Length < 349)
                return (Math.Round(Length / 30.5)).ToString() + " " + StringTable.months;     
            // Up to 547 days, one and a half years, the text is one year.
            if (Length < 365.0 * 1.5)
                return StringTable.one + " " + StringTable.year;
            return (Math.Round(Length / 365.0)).ToString() + " " + StringTable.years;
        }

        /// <summary>
        /// Formats a date range as "~x months"
        /// </summary>
        public static string ToLengthWithNearString(this DaysRange range)
        {
            return "~" + ToLengthString(range);
        }
              
        internal static string ToAgoString(this DaysRange range)
        {
            DateTime startDate = range.First;
            int length = range.Length;

            // A start of DateTime.MinValue.Date marks a range that never began.
            return (startDate == DateTime.MinValue.Date) ? StringTable.never : ToAgoString( length);
        }

        /// <summary>
        /// A Length of 1 means today and 2 means yesterday, so a Length of 3 (two days ago) gives "2
        /// days": the range counts both its first and its last day.
        /// </summary>
        public static string ToAgoString(int Length)
        {
            if (Length == 1)
                return StringTable.today;
            if (Length == 2)
                return StringTable.yesterday;
            return ToLengthString(Length - 1);
        }
    }
}
