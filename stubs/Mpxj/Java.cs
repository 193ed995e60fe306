// Stand-in for the java.lang and java.util classes of the Java runtime (IKVM) that MPXJ hands out
// and MppImporter calls: numbers, dates and the list iterator.
using System;
using System.Collections;

namespace java.lang
{
    public class Number
    {
        private readonly double _value;

        internal Number(double value)
        {
            _value = value;
        }

        /// <summary>Cuts the fraction off, as Java's narrowing does.</summary>
        public int intValue()
        {
            return (int)_value;
        }

        public double doubleValue()
        {
            return _value;
        }
    }

    public sealed class Integer : Number
    {
        public Integer(int value) : base(value)
        {
        }
    }
}

namespace java.util
{
    /// <summary>
    /// An instant as milliseconds since 1970-01-01 UTC; its fields read in this machine's time zone.
    /// </summary>
    public class Date : IComparable
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private readonly long _time;

        /// <summary>
        /// Years count from 1900 and months from 0; a value out of its range carries over into the
        /// next field.
        /// </summary>
        public Date(int year, int month, int date, int hrs, int min, int sec)
            : this(new DateTime(1900, 1, 1).AddYears(year).AddMonths(month).AddDays(date - 1).AddHours(hrs).AddMinutes(min).AddSeconds(sec))
        {
        }

        /// <summary>A wall-clock time of this machine's zone.</summary>
        internal Date(DateTime local)
        {
            _time = (long)(DateTime.SpecifyKind(local, DateTimeKind.Local).ToUniversalTime() - Epoch).TotalMilliseconds;
        }

        internal DateTime Local
        {
            get { return Epoch.AddMilliseconds(_time).ToLocalTime(); }
        }

        public long getTime()
        {
            return _time;
        }

        /// <summary>Minutes to add to the local time to get UTC (negative east of Greenwich).</summary>
        public int getTimezoneOffset()
        {
            return -(int)TimeZoneInfo.Local.GetUtcOffset(Epoch.AddMilliseconds(_time)).TotalMinutes;
        }

        public int getHours()
        {
            return Local.Hour;
        }

        public int getMinutes()
        {
            return Local.Minute;
        }

        public int getSeconds()
        {
            return Local.Second;
        }

        public int CompareTo(object obj)
        {
            return _time.CompareTo(((Date)obj)._time);
        }
    }

    public interface List
    {
        Iterator iterator();
    }

    public interface Iterator
    {
        bool hasNext();
        object next();
    }

    /// <summary>The list MPXJ hands out: a copy of the items it was given.</summary>
    internal sealed class ArrayList : List
    {
        private readonly System.Collections.Generic.List<object> _items = new System.Collections.Generic.List<object>();

        internal ArrayList(IEnumerable items)
        {
            foreach (var item in items)
                _items.Add(item);
        }

        public Iterator iterator()
        {
            return new Itr(_items);
        }

        private sealed class Itr : Iterator
        {
            private readonly IList _items;
            private int _next;

            internal Itr(IList items)
            {
                _items = items;
            }

            public bool hasNext()
            {
                return _next < _items.Count;
            }

            public object next()
            {
                if (!hasNext())
                    throw new InvalidOperationException("No more elements");
                return _items[_next++];
            }
        }
    }
}
