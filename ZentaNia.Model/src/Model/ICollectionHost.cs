/*
 * Contract for a host that exposes a read-only view of its items and adds or removes them.
 */
using ZentaNia.Core;

namespace ZentaNia.Model
{
    interface ICollectionHost<T>
    {
        IReadOnlyCollection<T> CollectionView { get; }

        void Add(T wp);

        void Remove(T wp);
    }
}
