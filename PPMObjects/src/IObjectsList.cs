/*
 * A read-only sequence with a count, an index and a membership test.
 */
using System.Collections.Generic;
namespace PPMObjects
{
    public interface IObjectsList<T> : IEnumerable<T>
    {
        int Count { get; }
        T this[int index] { get; }
        bool Contains(T item);
    }
}
