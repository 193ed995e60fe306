using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Input;

namespace ZentaNia.Core
{
    /// <summary>
    /// Marks a public parameterless method as the handler of a hot key. Two attributes with the
    /// same key and modifiers are equal, so a fresh one finds its handler in a dictionary.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class KeyHandlerAttribute : Attribute
    {
        public KeyHandlerAttribute(Key key)
            : this(key, ModifierKeys.None)
        {
        }

        public KeyHandlerAttribute(Key key, ModifierKeys modifiers)
        {
            Key = key;
            Modifiers = modifiers;
        }

        public Key Key { get; private set; }
        public ModifierKeys Modifiers { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as KeyHandlerAttribute;
            return other != null && other.Key == Key && other.Modifiers == Modifiers;
        }

        public override int GetHashCode()
        {
            return ((int)Key << 4) ^ (int)Modifiers;
        }

        /// <summary>The marked methods of target, each bound to target.</summary>
        public static IEnumerable<KeyValuePair<KeyHandlerAttribute, Action>> FindHandlers(object target)
        {
            return from method in target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                   from attribute in method.GetCustomAttributes(typeof(KeyHandlerAttribute), true).Cast<KeyHandlerAttribute>()
                   select new KeyValuePair<KeyHandlerAttribute, Action>(
                       attribute, (Action)Delegate.CreateDelegate(typeof(Action), target, method));
        }
    }
}
