/*
 * Interval choices from Never to Unlimited, plus one-day and one-week options added after
 * Unlimited. The TypeConverter attribute routes their conversion through
 * EnumToResourceStringConverter.
 */
using System.ComponentModel;

namespace ZentaNia.Model
{
    [TypeConverter(typeof(EnumToResourceStringConverter))]
    public enum ProblemDiagnosticInterval
    {
        Never = 0,
        TwoWeeks,
        OneMonth,
        ThreeMonth,
        Unlimited,
        Interval1Day,
        Interval1Week
    }
}
