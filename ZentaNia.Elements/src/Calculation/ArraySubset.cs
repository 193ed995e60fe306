/*
 * Exposes a contiguous window of an existing array as a zero-based sequence. The array is held by
 * reference, so writes through the indexer change the caller's array. Smoother reads a run of
 * source values through one window and writes results through a matching window over its output.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using ZentaNia.Core;

namespace ZentaNia.Calculation
{
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
    public class ArraySubset<T> : IEnumerable<T>
    {
        private readonly T[] _ar;
        private readonly int _from;
        private readonly int _size;

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public ArraySubset(T[] ar, int from, int size)
        {
            Contract.IsNotNull(ar);
            Contract.InRange(from, 0, ar.Length - 1);
            Contract.InRange(from + size, 0, ar.Length);

            _ar = ar;
            _from = from;
            _size = size;
        }

        public int First
        {
            get { return _from; }
        }

        public int Length
        {
            get{ return _size; }
        }

        /// <summary>
        /// Index i maps to array slot First + i.
        /// </summary>
        public T this[int index]
        {
            get { return _ar[_from + index]; }
            set { _ar[_from + index] = value; }
        }

        /// <summary>
        /// Bounded read used for edge padding. With Length 4, index -1 gives leftValue and index 4
        /// gives rightValue.
        /// </summary>
        public T GetValidValue(int index, T leftValue, T rightValue)
        {
            if (index < 0) return leftValue;
            if (index >= _size) return rightValue;
            return this[index];
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Enumerates only the window's elements, in array order.
            var res = _ar.Skip(_from).Take(_size);
            return res.GetEnumerator();
        }

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
