/*
 * A value together with its change log of values and comments.
 */
using System;
using System.Collections.Generic;
namespace PPMObjects
{
    public interface IHistory<T>
    {
        T Current { get; }

        void Modify(T newValue, string comment);
        /// <summary>
        /// Each entry maps a DateTime to the value and its comment.
        /// </summary>
        IDictionary<DateTime, KeyValuePair<T, string>> History { get; }
    }
}
