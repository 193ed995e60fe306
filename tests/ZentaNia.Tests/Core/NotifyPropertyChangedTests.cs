/*
 * Checks how NotifyPropertyChanged spreads a change. Modified raises PropertyChanged and the
 * trigger of that property, then the anyChange trigger. An empty name fires every named trigger. A
 * change in a registered child fires only anyChange. The constructor subscribes three receivers
 * that write to a shared log, which each test then compares.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using Xunit;

namespace ZentaNia.Tests.Core
{
    public class NotifyPropertyChangedTests
    {
        private readonly TestItem _item = new TestItem();
        private readonly List<string> _log = new List<string>();
        /// <summary>
        /// Kept in fields because the weak events do not keep their receivers alive.
        /// </summary>
        private readonly EventReceiver _name, _other, _any;

        public NotifyPropertyChangedTests()
        {
            _name = new EventReceiver(() => _log.Add("Name"));
            _other = new EventReceiver(() => _log.Add("Other"));
            _any = new EventReceiver<PropertyChangedEventArgs>((x, y) => _log.Add("any " + y.PropertyName));
            _item.Triggers["Name"].AddReceiver(_name);
            _item.Triggers["Other"].AddReceiver(_other);
            _item.Triggers.anyChange.AddReceiver(_any);
        }

        [Fact]
        public void ModifiedFiresTheTriggerOfTheNameAndAnyChange()
        {
            string changed = null;
            _item.PropertyChanged += (x, y) => changed = y.PropertyName;

            _item.Name = "n";

            Assert.Equal("Name", changed);
            // The named trigger fires before anyChange.
            Assert.Equal(new[] { "Name", "any Name" }, _log);
        }

        [Fact]
        public void EmptyNameFiresEveryTrigger()
        {
            _item.Touch(string.Empty);
            // anyChange receives the empty name, so its log line is "any " with the trailing
            // space.
            Assert.Equal(new[] { "Name", "Other", "any " }, _log);
        }

        [Fact]
        public void ChangeOfARegisteredChildFiresAnyChange()
        {
            var child = new WeakObservableCollection<int>();
            _item.Watch(child);
            child.Add(1);
            // A child change reaches only anyChange, with an empty property name.
            Assert.Equal(new[] { "any " }, _log);
        }
    }
}
