/*
 * Exposes a stored calendar entity and its day exceptions through the ICalendar and ICollection
 * interfaces, writing every change straight through an IPpmSession. NHCalendar maps name, workdays
 * and week start onto the entity's fields and calls Update after each set. Its Exceptions property
 * hands out a DayExceptionCollection over the same session and entity. Each day exception is kept
 * as a CalendarDayException row whose Data holds a BinaryFormatter blob. The collection turns
 * definitions into blobs on Add and back into definitions on every read, using the helper's
 * type-restricting binder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    public class NHCalendar : ICalendar
    {
        readonly IPpmSession _session;
        readonly Calendar _calendar;

        protected internal NHCalendar(IPpmSession session, Calendar calendar)
        {
            _session = session;
            _calendar = calendar;
        }

        #region ICalendar Members

        public string Name
        {
            get
            {
                return _calendar.Name;
            }
            set
            {
                _calendar.Name = value;
                _session.Update(_calendar);
            }
        }

        public WeekDays Workdays
        {
            get
            {
                return (WeekDays)_calendar.WeekWorkDays;
            }
            set
            {
                _calendar.WeekWorkDays = (int)value;
                _session.Update(_calendar);
            }
        }

        public DayOfWeek WeekStarts
        {
            get
            {
                return (DayOfWeek)_calendar.WeekStartsAt;
            }
            set
            {
                _calendar.WeekStartsAt = (int)value;
                _session.Update(_calendar);
            }
        }

        public ICollection<DayExceptionDefinition> Exceptions
        {
            get
            {
                // A fresh wrapper is built on each get; it holds no state of its own, so every
                // wrapper reads and changes the same entity list.
                return new DayExceptionCollection(_session, _calendar);
            }
        }

        #endregion
    }

    public static class DayExceptionDefinitionSerializeHelper
    {
        public static byte[] ToBlob(DayExceptionDefinition dayExceptionDefinition)
        {
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, dayExceptionDefinition);
            // ToArray copies the written bytes out, so the blob stays valid after the stream is
            // closed.
            var blob = stream.ToArray();
            stream.Close();
            return blob;
        }

        public static DayExceptionDefinition FromBlob(byte[] blob)
        {
            var stream = new MemoryStream(blob);
            // Deserialization goes through the binder below, so a blob naming any type the binder
            // rejects makes Deserialize throw a SerializationException. A blob whose root object
            // is not a DayExceptionDefinition fails the cast with InvalidCastException.
            DayExceptionDefinition dayExceptionDefinition = (DayExceptionDefinition)new BinaryFormatter { Binder = new DayExceptionDefinitionBinder() }.Deserialize(stream);
            stream.Close();
            return dayExceptionDefinition;
        }

        /// <summary>
        /// Decides, for every type named in a blob, whether FromBlob may load it.
        /// </summary>
        sealed class DayExceptionDefinitionBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Builds an assembly-qualified name; a type that cannot be resolved gives null and
                // is rejected the same way as a disallowed one.
                var type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsAllowed(type))
                    throw new SerializationException("Type is not allowed in a day exception: " + typeName);
                return type;
            }

            /// <summary>
            /// Allows types from the assembly that defines DayExceptionDefinition, plus a short
            /// list of core-library value, string, nullable and generic collection types. For
            /// example, List&lt;Type&gt;[] unwraps to List&lt;Type&gt;, and its argument Type fails
            /// because it lives in the core library but is none of the listed kinds.
            /// List&lt;DateTime&gt;[] passes.
            /// </summary>
            static bool IsAllowed(Type type)
            {
                // Arrays of any rank or nesting are judged by their element type.
                while (type.IsArray)
                    type = type.GetElementType();
                // This runs before the assembly test, so even a generic from the definition's own
                // assembly is rejected when one of its type arguments is not allowed.
                if (type.IsGenericType && type.GetGenericArguments().Any(argument => !IsAllowed(argument)))
                    return false;
                if (type.Assembly == typeof(DayExceptionDefinition).Assembly)
                    return true;
                if (type.Assembly != typeof(object).Assembly)
                    return false;
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid)
                    || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                    || type.Namespace == "System.Collections.Generic";
            }
        }
    }

    /// <summary>
    /// Presents the calendar's stored day exceptions as definitions. It deserializes blobs on every
    /// read and persists through the session on every write. Contains and Remove match on Id, not
    /// on object identity.
    /// </summary>
    public class DayExceptionCollection : ICollection<DayExceptionDefinition>
    {
        readonly IPpmSession _session;
        readonly Calendar _calendar;

        public DayExceptionCollection(IPpmSession session, Calendar calendar)
        {
            _session = session;
            _calendar = calendar;
        }

        public IEnumerator<DayExceptionDefinition> GetEnumerator()
        {
            // Enumeration is deferred: each blob is deserialized as the caller advances, so a
            // corrupt or rejected blob throws partway through the loop.
            return _calendar.DayExceptions.Select(dayException => DayExceptionDefinitionSerializeHelper.FromBlob(dayException.Data)).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Add(DayExceptionDefinition item)
        {
            // The item is serialized at this moment, so later changes to the passed object are not
            // stored unless it is added again. Adding the same Id twice stores two rows.
            var calendarDayException = new CalendarDayException { Calendar = _calendar, Data = DayExceptionDefinitionSerializeHelper.ToBlob(item) };
            _session.Save(calendarDayException);
            _calendar.DayExceptions.Add(calendarDayException);
            _session.Update(_calendar);
        }

        public void Clear()
        {
            // Each row is deleted through the session before the in-memory list is emptied; ToList
            // takes the snapshot that ForEach runs over.
            _calendar.DayExceptions.ToList().ForEach(x => _session.Delete(x));
            _calendar.DayExceptions.Clear();
        }

        public bool Contains(DayExceptionDefinition item)
        {
            var serializedDayExceptons = _calendar.DayExceptions.Select(dayException => DayExceptionDefinitionSerializeHelper.FromBlob(dayException.Data));
            // A different definition object with the same Id counts as contained; blobs are
            // deserialized one by one until the first match.
            return serializedDayExceptons.Any(daysException => item.Id == daysException.Id);
        }

        public void CopyTo(DayExceptionDefinition[] array, int arrayIndex)
        {
            _calendar.DayExceptions.Select(dayException => DayExceptionDefinitionSerializeHelper.FromBlob(dayException.Data)).ToList().CopyTo(array, arrayIndex);
        }

        public bool Remove(DayExceptionDefinition item)
        {
            // The loop iterates a copy, so removing from DayExceptions inside it does not break
            // the enumeration. Only the first row with a matching Id is deleted, so an Id that was
            // added twice needs two calls.
            var dayExceptions = _calendar.DayExceptions.ToList();

            foreach (var dayException in dayExceptions)
            {
                if (DayExceptionDefinitionSerializeHelper.FromBlob(dayException.Data).Id == item.Id)
                {
                    _session.Delete(dayException);
                    _calendar.DayExceptions.Remove(dayException);
                    return true;
                }
            }

            return false;
        }

        public int Count
        {
            // Counts stored rows without deserializing any blob.
            get { return _calendar.DayExceptions.Count; }
        }

        public bool IsReadOnly
        {
            get { return _calendar.DayExceptions.IsReadOnly; }
        }
    }
}
