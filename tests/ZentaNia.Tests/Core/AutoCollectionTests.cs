/*
 * Checks that an auto-processed view of an observable collection filters and sorts its source and
 * keeps itself current. The view must follow additions and removals in the source. It must also be
 * evaluated again when a trigger it was told to watch fires, whether that trigger belongs to an
 * outside object or to an item, and it reports dropped items through its Removed event.
 */
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using Xunit;

namespace ZentaNia.Tests.Core
{
    public class AutoCollectionTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from b(2), a(1), c(3) in
        /// this source order.
        /// </summary>
        private readonly WeakObservableCollection<TestItem> _source = new WeakObservableCollection<TestItem>
        {
            new TestItem("b", 2), new TestItem("a", 1), new TestItem("c", 3)
        };

        private static string Names(IEnumerable<TestItem> items)
        {
            return string.Join(" ", items.Select(x => x.Name));
        }

        [Fact]
        public void FiltersSortsAndFollowsTheSource()
        {
            var view = _source.ToReadOnly().ToAutoProcessed()
                .FilteredBy(x => x.Value > 1)
                .SortedOn((x, y) => string.Compare(x.Name, y.Name));
            // a is filtered out because its value is 1, and the rest are sorted by name.
            Assert.Equal("b c", Names(view));

            _source.Add(new TestItem("a2", 5));
            // Index 0 is b in source order, whatever the view's order is.
            _source.RemoveAt(0);

            // a2 (value 5) passes the filter and sorts before c by ordinal name.
            Assert.Equal("a2 c", Names(view));
        }

        [Fact]
        public void EvaluatesAgainWhenATriggerFires()
        {
            var settings = new TestItem(value: 2);
            var view = _source.ToReadOnly().ToAutoProcessed()
                .FilteredBy(x => x.Value >= settings.Value)
                .SortedOn((x, y) => string.Compare(x.Name, y.Name))
                .UpdateOn(settings.Triggers["Value"])
                .UpdateOn(x => x.Triggers["Name"])
                .UpdateOn(x => x.Triggers["Value"]);
            var removed = new List<object>();
            var r = new EventReceiver<ObjectEventArgs>((x, y) => removed.Add(y.Arg));
            view.Removed.AddReceiver(r);
            Assert.Equal("b c", Names(view));

            // With the threshold lowered to 1, a now passes.
            settings.Value = 1;
            Assert.Equal("a b c", Names(view));
            // _source[0] is b, and after the rename it sorts last.
            _source[0].Name = "d";
            Assert.Equal("a c d", Names(view));
            // _source[2] is c, and value 0 fails the filter, so c leaves the view and is reported
            // through Removed.
            _source[2].Value = 0;
            Assert.Equal("a d", Names(view));
            Assert.Equal(new object[] { _source[2] }, removed);
        }
    }
}
