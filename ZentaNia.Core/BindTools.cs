using System;
using ZentaNia.Core.Weak;

namespace ZentaNia.Core
{
    public static class BindTools
    {
        /// <summary>A value of the owner, computed again after the trigger fires.</summary>
        public static WeakFunction<TR> CreateFunction<TO, TR>(this IWeakEvent trigger, TO owner, Func<TO, TR> f)
        {
            return new WeakFunction<TR>(new[] { trigger }, owner, x => f((TO)x));
        }
    }
}
