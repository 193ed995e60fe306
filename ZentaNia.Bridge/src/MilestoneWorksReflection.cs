/*
 * Disposable type with no state, whose Dispose method does nothing.
 */
using System;

namespace ZentaNia.Bridge
{
    internal class MilestoneWorksReflection : IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
