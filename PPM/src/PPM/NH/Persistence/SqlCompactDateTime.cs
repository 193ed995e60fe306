/*
 * Holds the date range that the stored columns accept and helpers to test or clamp a value against
 * it.
 */
using System;

namespace PPM.NH.Persistence
{
    public static class SqlCompactDateTime
    {
         public static DateTime Min
         {
             get { return new DateTime(1753,1,1); }
         }

        public static DateTime Max
        {
            // The limit stops at whole seconds, so 23:59:59.5 on the last day is outside it.
            get { return new DateTime(9999, 12, 31, 23, 59, 59 ); }
        }

        /// <summary>
        /// Clamps into range. For example, year 1700 becomes Jan 1 1753, and DateTime.MaxValue
        /// becomes Max.
        /// </summary>
        public static DateTime Tranc(DateTime t)
        {
            if (t < Min)
                return Min;
            if (t > Max)
                return Max;
            return t;
        }

        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        public static bool Check(DateTime dateTime)
        {
            return ((dateTime.CompareTo(Min) >= 0) && (dateTime.CompareTo(Max) <= 0));
        }
    }
}
