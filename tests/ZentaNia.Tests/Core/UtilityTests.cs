/*
 * Checks that Properties2XML writes only the listed properties into an element with the given
 * name, and that XML2Properties reads them back. The round trip must keep doubles to full
 * precision under a comma-decimal culture. It must store enums by name and keep empty strings. An
 * extra element that matches no property must not get in the way.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using ZentaNia.Calculation;
using ZentaNia.Core;
using Xunit;

namespace ZentaNia.Tests.Core
{
    public class PropertiesXmlTests
    {
        public class Options
        {
            public double Hours { get; set; }
            public AmountType Mode { get; set; }
            public string Name { get; set; }
            /// <summary>
            /// Left out of the list, so it is never saved and must stay at its default.
            /// </summary>
            public double NotListed { get; set; }
        }

        [Fact]
        public void ListedPropertiesRoundTripInAnyCulture()
        {
            // 1/3 as a double checks that no digits are lost, and an empty Name checks that an
            // empty string survives.
            var saved = new Options { Hours = 0.33333333333333333, Mode = AmountType.Hours, Name = "", NotListed = 5 };
            var previous = Thread.CurrentThread.CurrentCulture;
            // ru-RU writes a comma as the decimal separator, so the stored text must not depend on
            // the culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                var xml = saved.Properties2XML("Options", new[] { "Hours", "Mode", "Name" });
                // An element that matches no property, which loading has to tolerate.
                xml.Add(new XElement("problems", new XElement("problemoption")));
                // Starts with other values, so the asserts show that Name and Mode come from the
                // XML.
                var loaded = new Options { Name = "x", Mode = AmountType.Tasks };
                // Parses the written text, so the values go through their string form.
                loaded.XML2Properties(XElement.Parse(xml.ToString()));
                Assert.Equal("Options", xml.Name.LocalName);
                Assert.Equal(saved.Hours, loaded.Hours);
                Assert.Equal(AmountType.Hours, loaded.Mode);
                // Stored under the name the enum declares first, not one of its aliases.
                Assert.Equal("Hours", xml.Element("Mode").Value);
                Assert.Equal("", loaded.Name);
                Assert.Equal(0, loaded.NotListed);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = previous;
            }
        }
    }
}
