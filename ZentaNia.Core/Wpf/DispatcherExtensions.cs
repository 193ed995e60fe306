using System;
using System.Windows.Threading;

namespace ZentaNia.Core
{
    public static class DispatcherExtensions
    {
        /// <summary>
        /// Runs the action later, once the dispatcher has done its work of higher priority
        /// (layout, rendering, input); delayed actions run in the order they were queued.
        /// </summary>
        public static void Delay(this Dispatcher dispatcher, Action action)
        {
            dispatcher.BeginInvoke(DispatcherPriority.Background, action);
        }
    }
}
