/*
 * Shorthands over Enumerable for building sequences by index or by repetition, and for wrapping
 * one item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZentaNia.Core
{
    /// <summary>Short sequence builders.</summary>
    public static class E
    {
        /// <summary>f(0) .. f(n-1).</summary>
        public static IEnumerable<T> Generate<T>(int n, Func<int, T> f)
        {
            // Deferred: f runs again on every enumeration, and a negative n throws.
            return Enumerable.Range(0, n).Select(f);
        }

        public static T[] CreateArray<T>(int n, Func<int, T> f)
        {
            // Calls f exactly once for each index, in order.
            return Generate(n, f).ToArray();
        }

        public static IEnumerable<T> Repeat<T>(T value, int n)
        {
            return Enumerable.Repeat(value, n);
        }

        /// <summary>A sequence of this one item.</summary>
        public static IEnumerable<T> AsOne<T>(this T item)
        {
            return new[] { item };
        }
    }
}
