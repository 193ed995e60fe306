/*
 * Builds NHWorksSummary adapters by reflection. A wrapper for an existing summary uses the first
 * public one-parameter constructor, and a new summary for an owner and model uses the first
 * two-parameter one.
 */
using System;
using System.Linq;
using FluentNHibernate;
using PPM.NH.Core;

namespace PPM.NH.Persistence.Adapters
{
    public static class NHWorksSummaryFactory<T,TU>
        where T: NHWorksSummary<TU>
        where TU : WorksSummary
    {
        public static T Create(TU obj)
        {
            // Only the parameter count is checked, not the types; a mismatched constructor fails
            // inside Invoke. GetConstructors returns constructors in no defined order.
            foreach (var ctor in typeof (T).GetConstructors())
            {
                if (ctor.GetParameters().Count() == 1)
                {
                    return (T)ctor.Invoke(new object[] { obj });
                    
                }
            }
            // This is reached only if T has no public constructor with the required number of
            // parameters.
            throw new MissingConstructorException(typeof(T));
        }

        public static T Create(IHasSummary<TU> obj, Model model)
        {
            foreach (var ctor in typeof(T).GetConstructors())
            {
                if (ctor.GetParameters().Count() == 2)
                {
                    return (T)ctor.Invoke(new object[] { obj, model });

                }
            }
            throw new MissingConstructorException(typeof(T));
        }
    }
}
