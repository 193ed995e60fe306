using System;

namespace ZentaNia.Core
{
    public static class Equality
    {
        /// <summary>Null-safe Equals: two nulls are equal.</summary>
        public static bool IsEquals(this object a, object b)
        {
            return object.Equals(a, b);
        }

        /// <summary>Equal within 1e-6, for values that went through floating arithmetic.</summary>
        public static bool ApproximatelyEquals(this double a, double b)
        {
            return Math.Abs(a - b) < 1e-6;
        }
    }
}
