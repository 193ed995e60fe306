/*
 * Lets an object carry at most one helper object of each helper type, created on first request. An
 * extension registers itself with its target inside its own constructor. ExtExt.Extention returns
 * the registered instance or builds one by reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ZentaNia.Core;

namespace ZentaNia.Helpers
{
    public class Extensible : NotifyPropertyChanged
    {
        private Dictionary<Type, ExtentionBase> _extensions = new Dictionary<Type, ExtentionBase>();

        public Extensible()
        {
        }

        private void AddExtention(ExtentionBase extentionBase)
        {
            // The key is the extension's runtime type, and Dictionary.Add throws if a second
            // extension of that type is built for the same target.
            _extensions.Add(extentionBase.GetType(), extentionBase);
        }

        public bool HasExtention<T>() where T : ExtentionBase
        {
            return _extensions.ContainsKey(typeof(T));
        }

        public T GetExtention<T>() where T : ExtentionBase
        {
            return (T)_extensions[typeof(T)];
        }

        public class ExtentionBase
        {
            private Extensible _target;

            protected ExtentionBase(Extensible target)
            {
                target.AddExtention(this);
                _target = target;
            }

            protected Extensible Target
            {
                get { return _target; }
            }
        }
    }

    public class ExtensionBase<T> : Extensible.ExtentionBase where T : Extensible
    {
        public ExtensionBase(T target)
            : base(target)
        {
        }

        protected new T Target
        {
            get { return (T)base.Target; }
        }
    }

    public static class ExtExt
    {
        public static T Extention<T>(this Extensible target) where T : Extensible.ExtentionBase
        {
            if (!target.HasExtention<T>())
            {
                // T needs a public constructor accepting the target's runtime type. Invoking it
                // registers the new instance, so later calls take the GetExtention path.
                ConstructorInfo ctor = typeof(T).GetConstructor(new Type[] { target.GetType() });
                return (T)ctor.Invoke(new object[] { target });
            }
            return target.GetExtention<T>();
        }
    }
}
