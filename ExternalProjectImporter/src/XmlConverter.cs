using System;
using System.Xml;

namespace ExternalProjectImporter
{
    /// <summary>Dates as the exchange model keeps them: text that XmlConvert.ToDateTime(s, Unspecified) reads back.</summary>
    public static class XmlConverter
    {
        public static string Date2String(this DateTime date)
        {
            return XmlConvert.ToString(date, XmlDateTimeSerializationMode.Unspecified);
        }

        /// <summary>Null for no date.</summary>
        public static string Date2String(this DateTime? date)
        {
            return date.HasValue ? date.Value.Date2String() : null;
        }
    }
}
