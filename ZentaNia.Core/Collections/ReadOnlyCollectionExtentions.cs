using System;
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Core.Weak;

namespace ZentaNia.Core
{
    /// <summary>Live projections of read-only collections; every result follows its source.</summary>
    public static class ReadOnlyCollectionExtentions
    {
        public static IReadOnlyCollection<T> ToReadOnly<T>(this WeakObservableCollection<T> source)
        {
            return new WrapperCollection<T>(source);
        }

        /// <summary>A new projection to filter and sort (see <see cref="AutoCollection{T}"/>).</summary>
        public static AutoCollection<T> ToAutoProcessed<T>(this IReadOnlyCollection<T> source)
        {
            return new AutoCollection<T>(source);
        }

        public static IReadOnlyCollection<TR> Convert<T, TR>(this IReadOnlyCollection<T> source, Func<T, TR> convert)
        {
            return Convert(source, convert, false);
        }

        /// <summary>
        /// Converts each item once, keeping the result while the item stays in the source. With
        /// distinct, equal results are listed once (a worker's several employments in one project
        /// give the project once).
        /// </summary>
        public static IReadOnlyCollection<TR> Convert<T, TR>(this IReadOnlyCollection<T> source, Func<T, TR> convert, bool distinct)
        {
            return new ConvertedCollection<T, TR>(source, convert, distinct);
        }

        /// <summary>The items of the collections selected from each source item, in order.</summary>
        public static IReadOnlyCollection<TR> UnionAll<T, TR>(this IReadOnlyCollection<T> source, Func<T, IReadOnlyCollection<TR>> select)
        {
            return new UnionCollection<T, TR>(source, select);
        }

        /// <summary>An index with an entry for every key of keys.</summary>
        public static AutoIndex<TKey, T> ToIndex<T, TKey>(this IReadOnlyCollection<T> values, IReadOnlyCollection<TKey> keys, Func<T, TKey> key)
        {
            return new AutoIndex<TKey, T>(values, keys, key);
        }

        /// <summary>An index whose keys are those of the values.</summary>
        public static AutoIndex<TKey, T> ToIndex<T, TKey>(this IReadOnlyCollection<T> values, Func<T, TKey> key)
        {
            return new AutoIndex<TKey, T>(values, null, key);
        }

        public static bool Contains<T>(this IReadOnlyCollection<T> source, T item)
        {
            return Enumerable.Contains(source, item);
        }

        /// <summary>
        /// Base of the projections that rebuild their content from their source: an item of the
        /// source keeps what was made of it until it leaves the source.
        /// </summary>
        private abstract class Projection<T, TPart, TR> : ProtectedCollection<TR>
        {
            private readonly IReadOnlyCollection<T> _source;
            private readonly Updater _updater;
            protected readonly EventReceiver Receiver;
            private List<KeyValuePair<T, TPart>> _parts = new List<KeyValuePair<T, TPart>>();

            protected Projection(IReadOnlyCollection<T> source)
            {
                _source = source;
                _updater = new Updater(Rebuild);
                Receiver = new EventReceiver(_updater.Run);
                source.Changed.AddReceiver(Receiver);
            }

            protected abstract TPart Make(T item);

            protected virtual void Drop(TPart part)
            {
            }

            protected abstract IList<TR> Content(IEnumerable<TPart> parts);

            /// <summary>Called by the subclass once its own fields are set.</summary>
            protected void Update()
            {
                _updater.Run();
            }

            private void Rebuild()
            {
                var old = CollectionSync.NewMap<Stack<TPart>>();
                foreach (var p in _parts)
                {
                    Stack<TPart> s;
                    if (!old.TryGetValue(CollectionSync.Key(p.Key), out s))
                        old.Add(CollectionSync.Key(p.Key), s = new Stack<TPart>());
                    s.Push(p.Value);
                }
                var parts = new List<KeyValuePair<T, TPart>>();
                foreach (var x in _source.ToList())
                {
                    Stack<TPart> s;
                    var part = old.TryGetValue(CollectionSync.Key(x), out s) && s.Count > 0 ? s.Pop() : Make(x);
                    parts.Add(new KeyValuePair<T, TPart>(x, part));
                }
                _parts = parts;
                foreach (var part in old.Values.SelectMany(s => s))
                    Drop(part);
                CollectionSync.Apply(Collection, Content(parts.Select(p => p.Value)), true);
            }
        }

        private sealed class ConvertedCollection<T, TR> : Projection<T, TR, TR>
        {
            private readonly Func<T, TR> _convert;
            private readonly bool _distinct;

            public ConvertedCollection(IReadOnlyCollection<T> source, Func<T, TR> convert, bool distinct)
                : base(source)
            {
                _convert = convert;
                _distinct = distinct;
                Update();
            }

            protected override TR Make(T item)
            {
                return _convert(item);
            }

            protected override IList<TR> Content(IEnumerable<TR> parts)
            {
                return (_distinct ? parts.Distinct() : parts).ToList();
            }
        }

        private sealed class UnionCollection<T, TR> : Projection<T, IReadOnlyCollection<TR>, TR>
        {
            private readonly Func<T, IReadOnlyCollection<TR>> _select;

            public UnionCollection(IReadOnlyCollection<T> source, Func<T, IReadOnlyCollection<TR>> select)
                : base(source)
            {
                _select = select;
                Update();
            }

            protected override IReadOnlyCollection<TR> Make(T item)
            {
                var part = _select(item);
                if (part != null) part.Changed.AddReceiver(Receiver);
                return part;
            }

            protected override void Drop(IReadOnlyCollection<TR> part)
            {
                if (part != null) part.Changed.RemoveReceiver(Receiver);
            }

            protected override IList<TR> Content(IEnumerable<IReadOnlyCollection<TR>> parts)
            {
                return parts.Where(p => p != null).SelectMany(p => p).ToList();
            }
        }
    }
}
