/*
 * A value-type quantity that varies over time, read by date.
 */
using System;
using System.Collections.Generic;

namespace PPMObjects
{
    public interface ITimeline<T> where T : struct
    {
        T this[DateTime dt] { get; }
        /// <summary>
        /// Assigns a value to a date range; ChangePoints lists the dates where the value changes.
        /// </summary>
        void SetValue4Range(DateTime? dtFrom, DateTime? dtTo, T value);
        IEnumerable<DateTime> ChangePoints { get; }
    }
}
