/*
 * Converts between nullable dates and a fixed minimum date that takes the place of null.
 */
using System;

namespace ZentaNia.Bridge
{
    static class SqlCompactFeatures
    {
        public static DateTime MinDateValue
        {
            get { return new DateTime(1753, 01, 01); }
        }

        public static DateTime? Date2Nullable(this DateTime factDate)
        {
            // Round trip: null becomes MinDateValue, MinDateValue becomes null, and other dates
            // pass unchanged.
            return factDate == MinDateValue ? default(DateTime?) : new DateTime?(factDate);
        }

        public static DateTime Nullable2Date(this DateTime? dateValue)
        {
            return dateValue.HasValue ? dateValue.Value: MinDateValue;
        }
    }
}
