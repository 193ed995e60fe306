/*
 * Checks the index that groups values under the objects of a key collection through a key
 * selector. The entry list for a key is live: it follows values that are added and removed
 * afterwards. An unknown key gives an empty list. When a key leaves its collection, KeyRemoved
 * hands over the values that were built for it.
 */
using System.Linq;
using ZentaNia.Core;
using Xunit;

namespace ZentaNia.Tests.Core
{
    public class AutoIndexTests
    {
        /// <summary>
        /// A converted value that points back at its worker, used as the index value type.
        /// </summary>
        private class Bridge
        {
            public Bridge(TestItem target)
            {
                Target = target;
            }

            public TestItem Target { get; private set; }
        }

        [Fact]
        public void EntriesOfTheKeysFollowTheValues()
        {
            TestItem k1 = new TestItem("k1"), k2 = new TestItem("k2");
            var keys = new WeakObservableCollection<TestItem> { k1, k2 };
            TestItem e1 = new TestItem(key: k1), e2 = new TestItem(key: k2), e3 = new TestItem(key: k1);
            var values = new WeakObservableCollection<TestItem> { e1, e2 };
            // Groups each value under the TestItem its Key refers to.
            var index = values.ToReadOnly().ToIndex(keys.ToReadOnly(), x => (TestItem)x.Key);
            // Taken before the changes below, so the asserts show that the list is updated in
            // place.
            var ofK1 = index[k1];

            values.Add(e3);
            values.Remove(e1);

            Assert.Equal(new[] { e3 }, ofK1);
            Assert.Equal(new[] { e2 }, index[k2]);
            // A key that is not in the key collection gives an empty list, not an exception.
            Assert.Empty(index[new TestItem()]);
        }

        [Fact]
        public void KeyRemovedHandsOverTheOneConvertedValue()
        {
            TestItem w1 = new TestItem("w1"), w2 = new TestItem("w2");
            var workers = new WeakObservableCollection<TestItem> { w1 };
            // Each worker becomes one Bridge, and the index groups the bridges by their Target.
            var index = workers.ToReadOnly().Convert(x => new Bridge(x), true).ToIndex(x => x.Target);
            var b1 = index[w1].Single();
            KeyRemovedEventArgs<TestItem, Bridge> removed = null;
            index.KeyRemoved += (x, y) => removed = y;

            workers.Add(w2);
            // Adding another worker keeps the existing bridge for w1 and does not build it again.
            Assert.Same(b1, index[w1].Single());
            Assert.Null(removed);
            workers.Remove(w1);

            // Removing w1 raises KeyRemoved with w1 and the single bridge that was built for it.
            Assert.Same(w1, removed.Key);
            Assert.Same(b1, removed.Values.Single());
            Assert.Equal(new[] { w2 }, index.Values.Select(x => x.Target));
        }
    }
}
