/*
 * Assertions that all route through one Check, which throws an InvalidOperationException with a
 * message starting "Contract violated: " when its condition is false. Each public method supplies
 * only the condition and its text.
 */
using System;

namespace ZentaNia.Core
{
    /// <summary>
    /// Design-by-contract checks: each throws an InvalidOperationException when its condition
    /// does not hold.
    /// </summary>
    public static class Contract
    {
        private static void Check(bool condition, string what)
        {
            if (!condition)
                throw new InvalidOperationException("Contract violated: " + what);
        }

        public static void IsTrue(bool condition)
        {
            Check(condition, "expected true");
        }

        public static void IsFalse(bool condition)
        {
            Check(!condition, "expected false");
        }

        public static void IsNull(object value)
        {
            Check(value == null, "expected null");
        }

        public static void IsNotNull(object value)
        {
            Check(value != null, "expected not null");
        }

        /// <summary>Every value is not null.</summary>
        public static void AllIsNotNull(params object[] values)
        {
            // A null array fails too, as does any null element; an empty array passes.
            Check(values != null && Array.TrueForAll(values, x => x != null), "expected all not null");
        }

        public static void IsEmpty(string value)
        {
            // Null counts as empty here, so IsEmpty(null) passes and IsNotEmpty(null) fails.
            Check(string.IsNullOrEmpty(value), "expected an empty string");
        }

        public static void IsNotEmpty(string value)
        {
            Check(!string.IsNullOrEmpty(value), "expected a non-empty string");
        }

        public static void AreEqual(object expected, object actual)
        {
            // object.Equals compares boxed numbers by value, so AreEqual(1, 1) passes, but
            // AreEqual(1, 1L) fails because the types differ.
            Check(object.Equals(expected, actual), string.Format("expected {0}, got {1}", expected, actual));
        }

        public static void AreNotEqual(object notExpected, object actual)
        {
            Check(!object.Equals(notExpected, actual), string.Format("expected other than {0}", notExpected));
        }

        /// <summary>min &lt;= value &lt;= max, both ends included.</summary>
        public static void InRange<T>(T value, T min, T max) where T : IComparable<T>
        {
            // Both bounds are inclusive: InRange(5, 1, 5) passes, and InRange(6, 1, 5) throws with
            // "6 is out of [1, 5]". value must not be null, since CompareTo is called on it.
            Check(value.CompareTo(min) >= 0 && value.CompareTo(max) <= 0,
                string.Format("{0} is out of [{1}, {2}]", value, min, max));
        }
    }
}
