/*
 * Bridges the Java-side types that net.sf.mpxj returns and .NET types used by the importer, as
 * extension methods. It converts java.util.Date into DateTime values and time-of-day spans, and
 * DateTime back into java.util.Date. It also maps DayOfWeek to the library's Day, enumerates
 * java.util.List lazily with a cast, and turns an mpxj DateRange into a DaysRange.
 */
using System;
using System.Collections.Generic;
using net.sf.mpxj;
using net.sf.mpxj.mpp;
using ZentaNia.Calculation;

namespace MppImporter {
    static class JavaHelper {
        /// <summary>
        /// Milliseconds added to a Java epoch count so that, times 10000, it becomes DateTime ticks
        /// from year 1.
        /// </summary>
        private const long javaDateOffset = 62135596800000L;

        /// <summary>
        /// Null gives zero. Sums fixed tick counts per hour, minute, second and millisecond;
        /// 9:30:15.250 gives 9*36e9 + 30*6e8 + 15*1e7 + 250*1e4 ticks.
        /// </summary>
        public static TimeSpan TimeOfDay(this java.util.Date date) {
            return date == null ? TimeSpan.Zero : TimeSpan.FromTicks(date.getHours() * 36000000000 + date.getMinutes() * 600000000 + date.getSeconds() * 10000000 + date.getTime() % 1000 * 10000);
        }

        public static DateTime ToDateTime(this java.util.Date date) {
            // Null maps to DateTime.MinValue. getTimezoneOffset is in minutes, so it is scaled to
            // milliseconds before shifting the instant to local wall-clock time.
            return date == null ? DateTime.MinValue : new DateTime((date.getTime() + javaDateOffset - date.getTimezoneOffset() * 60 * 1000) * 10000, DateTimeKind.Local);
        }

        public static net.sf.mpxj.Day ToJavaDay(this DayOfWeek wd) {
            switch (wd) {
                case DayOfWeek.Sunday:
                    return net.sf.mpxj.Day.SUNDAY;
                case DayOfWeek.Monday:
                    return net.sf.mpxj.Day.MONDAY;
                case DayOfWeek.Tuesday:
                    return net.sf.mpxj.Day.TUESDAY;
                case DayOfWeek.Wednesday:
                    return net.sf.mpxj.Day.WEDNESDAY;
                case DayOfWeek.Thursday:
                    return net.sf.mpxj.Day.THURSDAY;
                case DayOfWeek.Friday:
                    return net.sf.mpxj.Day.FRIDAY;
                case DayOfWeek.Saturday:
                    return net.sf.mpxj.Day.SATURDAY;
                // Only reached for values outside the seven named days.
                default:
                    return net.sf.mpxj.Day.MONDAY;
            }
        }

        public static java.util.Date ToJavaDate(this System.DateTime dt) {
            // The Date constructor takes years since 1900 and a zero-based month; fractional
            // seconds are dropped.
            return new java.util.Date(dt.Year - 1900, dt.Month - 1, dt.Day, dt.Hour, dt.Minute, dt.Second);
        }

        public static DateTime? ToDateTimeNullable(this java.util.Date date) {
            return date == null ? new DateTime?() : new DateTime?(ToDateTime(date));
        }

        public static IEnumerable<T> Enumerate<T>(this java.util.List list) {
            // A null list yields null, not an empty sequence, so callers must check.
            return list == null ? null : EnumerateNotNull<T>(list);
        }

        private static IEnumerable<T> EnumerateNotNull<T>(this java.util.List list) {
            var it = list.iterator();
            while (it.hasNext()) {
                // Lazy: each element is cast only when reached, so a wrong T fails
                // mid-enumeration.
                yield return (T)it.next();
            }
        }

        public static DaysRange ToDaysRange(this net.sf.mpxj.DateRange dr) {
            // A null start or end becomes DateTime.MinValue through ToDateTime.
            return new DaysRange(ToDateTime(dr.getStart()), ToDateTime(dr.getEnd()));
        }
    }
}
