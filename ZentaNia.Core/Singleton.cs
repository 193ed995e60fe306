using System;
using System.Collections.Generic;

namespace ZentaNia.Core
{
    /// <summary>One shared instance per type, created on first use.</summary>
    public static class Singleton
    {
        private static readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public static T GetInstance<T>()
        {
            lock (_instances)
            {
                object instance;
                if (!_instances.TryGetValue(typeof(T), out instance))
                {
                    instance = Activator.CreateInstance(typeof(T), true);
                    _instances.Add(typeof(T), instance);
                }
                return (T)instance;
            }
        }
    }

    /// <summary>Marks a class whose one instance Singleton.GetInstance creates on first use.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class AutoCreateSingletonAttribute : Attribute
    {
    }
}
