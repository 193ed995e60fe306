using System;
using System.Globalization;
using System.Threading;

namespace ZentaNia.Core
{
    /// <summary>Runs onOpen now and onClose when the returned scope is disposed.</summary>
    public static class GenericScope
    {
        public static IDisposable Open(Action onOpen, Action onClose)
        {
            onOpen();
            return new Scope(onClose);
        }

        private sealed class Scope : IDisposable
        {
            private Action _onClose;

            public Scope(Action onClose)
            {
                _onClose = onClose;
            }

            public void Dispose()
            {
                var onClose = _onClose;
                _onClose = null;
                if (onClose != null)
                    onClose();
            }
        }
    }

    public static class CultureScope
    {
        /// <summary>The current thread formats with the invariant culture until the scope is disposed.</summary>
        public static IDisposable InvariantCulture()
        {
            var thread = Thread.CurrentThread;
            var previous = thread.CurrentCulture;
            return GenericScope.Open(() => thread.CurrentCulture = CultureInfo.InvariantCulture,
                                     () => thread.CurrentCulture = previous);
        }
    }
}
