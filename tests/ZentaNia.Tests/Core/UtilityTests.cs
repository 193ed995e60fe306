using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using ZentaNia.Core;
using Xunit;

namespace ZentaNia.Tests.Core
{
    public class StringsTests
    {
        [Fact]
        public void NumberWordsAndFallbacks()
        {
            Assert.Equal("сотрудников", "5 сотрудников".SecondWord());
            Assert.Equal("рабочих дней", "5 рабочих дней".SecondWord());
            Assert.Equal("*.*", ((string)null).OrIfEmpty("*.*"));
            Assert.Equal("a", "a".OrIfEmpty("*.*"));
            // A missing or unparsable participation counts as 100.
            Assert.Equal(100, Strings.ToInt32("abc", 100));
            Assert.Equal(int.MaxValue, Strings.ToInt32(null, int.MaxValue));
            Assert.Equal(-7, Strings.ToInt32("-7", 100));
        }
    }

    public class PropertiesXmlTests
    {
        public class Options
        {
            public double Hours { get; set; }
            public DayOfWeek Mode { get; set; }
            public string Name { get; set; }
            public double NotListed { get; set; }
        }

        [Fact]
        public void ListedPropertiesRoundTripInAnyCulture()
        {
            var saved = new Options { Hours = 0.33333333333333333, Mode = DayOfWeek.Friday, Name = "", NotListed = 5 };
            var previous = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                var xml = saved.Properties2XML("Options", new[] { "Hours", "Mode", "Name" });
                xml.Add(new XElement("problems", new XElement("problemoption")));
                var loaded = new Options { Name = "x" };
                loaded.XML2Properties(XElement.Parse(xml.ToString()));
                Assert.Equal("Options", xml.Name.LocalName);
                Assert.Equal(saved.Hours, loaded.Hours);
                Assert.Equal(DayOfWeek.Friday, loaded.Mode);
                Assert.Equal("", loaded.Name);
                Assert.Equal(0, loaded.NotListed);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = previous;
            }
        }
    }

    public class SortInPlaceTests
    {
        [Fact]
        public void SortsByMovesWithoutReset()
        {
            var items = new ObservableCollection<string> { "c", "a", "b", "a" };
            var actions = new List<NotifyCollectionChangedAction>();
            items.CollectionChanged += (s, e) => actions.Add(e.Action);
            items.SortInPlace(string.CompareOrdinal);
            Assert.Equal(new[] { "a", "a", "b", "c" }, items);
            Assert.All(actions, a => Assert.Equal(NotifyCollectionChangedAction.Move, a));
        }
    }
}
