/*
 * Small sequence helpers. AddRange adds each item to the collection in turn, and ForEach runs the
 * action once per item, both in enumeration order.
 */
using System;
using System.Collections.Generic;

namespace ZentaNia.Core
{
    public static class CollectionExtentions
    {
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
                collection.Add(item);
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
                action(item);
        }
    }
}
