/*
 * Reads typed values from a named direct child of an XElement. Each returns null when the child is
 * absent or its text does not parse, so an entity's Create method does not fail on a bad optional
 * field.
 */
namespace BasecampImport.Extensions {
    using System;
    using System.Xml.Linq;

    static class XmlParseExtensions {
        public static Int32? ToInt32(this XElement e, String xname) {
            XElement el = e.Element(xname);
            if (el == null) {
                return null;
            }

            Int32 i;
            // TryParse with default settings rejects "12abc" and values beyond the Int32 range,
            // and both give null; surrounding whitespace is accepted.
            if (!Int32.TryParse(el.Value, out i)) {
                return null;
            }

            return i;
        }//ToInt32()

        public static DateTime? ToDateTime(this XElement e, String xname) {
            XElement el = e.Element(xname);
            if (el == null) {
                return null;
            }

            DateTime d;
            if (!DateTime.TryParse(el.Value, out d)) {
                return null;
            }

            return d;
        }//ToDateTime()

        public static Boolean? ToBoolean(this XElement e, String xname) {
            XElement el = e.Element(xname);
            if (el == null) {
                return null;
            }

            Boolean v;
            if (!Boolean.TryParse(el.Value, out v)) {
                return null;
            }

            return v;
        }//ToBoolean()

        /// <summary>
        /// An empty child gives an empty string, distinct from the null returned for an absent one.
        /// </summary>
        public static String ToString(this XElement e, String xname) {
            XElement el = e.Element(xname);
            if (el == null) {
                return null;
            }

            return el.Value;
        }//ToString()
    }//XmlParseExtensions
}//nmspc
