using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace ZentaNia.Core
{
    /// <summary>Small extensions on common types.</summary>
    public static class CommonExtensions
    {
        public static T As<T>(this object o)
        {
            return (T)o;
        }

        /// <summary>Runs the action on the object unless it is null.</summary>
        public static void With<T>(this T o, Action<T> action) where T : class
        {
            if (o != null)
                action(o);
        }

        /// <summary>
        /// The value stored under key, or null when there is none. Non-generic, so it serves
        /// a Dictionary and a Hashtable alike.
        /// </summary>
        public static object GetValue(this IDictionary dictionary, object key)
        {
            return dictionary.Contains(key) ? dictionary[key] : null;
        }

        /// <summary>The largest selected value, or 0 for an empty sequence.</summary>
        public static double MaxOrDefault<T>(this IEnumerable<T> items, Func<T, double> selector)
        {
            return items.Select(selector).DefaultIfEmpty().Max();
        }

        /// <summary>The largest selected value, or 0 for an empty sequence.</summary>
        public static int MaxOrDefault<T>(this IEnumerable<T> items, Func<T, int> selector)
        {
            return items.Select(selector).DefaultIfEmpty().Max();
        }

        /// <summary>The attribute's value, or null when the element has no such attribute.</summary>
        public static string ReadAttribute(this XElement e, string name)
        {
            var a = e.Attribute(name);
            return a == null ? null : a.Value;
        }

        /// <summary>
        /// An element rootName holding one child element per named property of o, its value as
        /// invariant text; null values are left out. XML2Properties reads it back.
        /// </summary>
        public static XElement Properties2XML(this object o, string rootName, string[] propertyNames)
        {
            var root = new XElement(rootName);
            foreach (var name in propertyNames)
            {
                var value = o.GetType().GetProperty(name).GetValue(o, null);
                if (value == null)
                    continue;
                // An enum value is written under its first declared name, whatever aliases follow it.
                var text = value is double ? ((double)value).ToString("R", CultureInfo.InvariantCulture)
                    : value is Enum ? value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static).First(f => Equals(f.GetValue(null), value)).Name
                    : TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
                root.Add(new XElement(name, text));
            }
            return root;
        }

        /// <summary>Sets each public writable property of o that has a child element of its name in xml.</summary>
        public static void XML2Properties(this object o, XElement xml)
        {
            foreach (var element in xml.Elements())
            {
                var property = o.GetType().GetProperty(element.Name.LocalName);
                if (property == null || !property.CanWrite)
                    continue;
                var value = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(element.Value);
                property.SetValue(o, value, null);
            }
        }

        /// <summary>Sorts the collection by moving its items, so that observers see moves, not a reset.</summary>
        public static void SortInPlace<T>(this ObservableCollection<T> collection, Comparison<T> comparison)
        {
            var sorted = collection.OrderBy(x => x, Comparer<T>.Create(comparison)).ToList();
            for (int i = 0; i < sorted.Count; i++)
            {
                int j = i;
                while (!object.Equals(collection[j], sorted[i]))
                    j++;
                if (j != i)
                    collection.Move(j, i);
            }
        }
    }
}
