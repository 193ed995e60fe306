/*
 * Converts enum values to localized display text and back. Enum to string builds a resource ID
 * from the enum type name and the value name and looks it up through RStrings. String to enum goes
 * the other way: it maps each value of the target enum to its display text and picks the one equal
 * to the input. GetStringValues lists the display texts of every value of an enum through whatever
 * converter TypeDescriptor returns for that type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using ZentaNia.Calculation;
using ZentaNia.Factory;
using ZentaNia.Core;

namespace ZentaNia.Model
{
    public class EnumToResourceStringConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType.IsEnum || sourceType.Equals(typeof(string)))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType.Equals(typeof(string)) || destinationType.IsEnum)
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            Contract.IsNotNull(value);
            Contract.IsNotNull(destinationType);
            // A value already of the requested type is returned unchanged.
            if (value.GetType().Equals(destinationType)) return value;

            if (destinationType.Equals(typeof(string)))
            {
                // The four-argument base call yields the plain value name. For an enum Kind with
                // value Open, the ID becomes "Kind_Open".
                string name = (string)base.ConvertTo(context, culture, value, destinationType);
                string id = value.GetType().Name + "_" + name;
                return RStrings.GetStringByID(id);
            }

            if (destinationType.IsEnum)
            {
                string name = value.ToString();
                // The two-argument TypeConverter.ConvertTo calls the virtual four-argument
                // overload, which is this override, so the keys are localized texts and not plain
                // names. Two values with the same text make ToDictionary throw, and an input text
                // with no match makes the indexer throw KeyNotFoundException.
                var e =  Enum.GetValues(destinationType).OfType<object>().ToDictionary(x => base.ConvertTo(x, typeof(string)).ToString());
                return e[name];
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public static List<string> GetStringValues(Type enumType)
        {
            Contract.IsTrue(enumType.IsEnum);
            
            TypeConverter converter = TypeDescriptor.GetConverter(enumType);

            Verify.IsTrue(converter != null);

            // The texts come back in Enum.GetValues order and are localized only when the enum's
            // registered converter is this class.
            return Enum.GetValues(enumType).Cast<object>().Select(x => converter.ConvertToString(x)).ToList();
        }

    }
}
