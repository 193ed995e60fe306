using System;

namespace ZentaNia.Core
{
    /// <summary>The argument of a collection's Added and Removed events: the item.</summary>
    public class ObjectEventArgs : EventArgs
    {
        public ObjectEventArgs(object arg)
        {
            Arg = arg;
        }

        public object Arg { get; private set; }
    }
}
