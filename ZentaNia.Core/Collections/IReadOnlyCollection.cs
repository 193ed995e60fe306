using System.Collections.Generic;
using System.Collections.Specialized;
using ZentaNia.Core.Weak;

namespace ZentaNia.Core
{
    /// <summary>The weak events of a live collection.</summary>
    public interface IWeakCollectionEvents
    {
        /// <summary>Fires for each item added, with the item as ObjectEventArgs.Arg.</summary>
        IWeakEvent Added { get; }

        /// <summary>Fires for each item removed, with the item as ObjectEventArgs.Arg.</summary>
        IWeakEvent Removed { get; }

        /// <summary>Fires when the whole content was replaced (a Clear of the source).</summary>
        IWeakEvent Reset { get; }

        /// <summary>Fires after every change.</summary>
        IWeakEvent Changed { get; }
    }

    /// <summary>A live collection that its readers can watch but not change.</summary>
    public interface IReadOnlyCollection<out T> : IEnumerable<T>, INotifyCollectionChanged, IWeakCollectionEvents
    {
        int Count { get; }
    }
}
