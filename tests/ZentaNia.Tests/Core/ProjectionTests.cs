/*
 * Checks two live projections of observable collections. A distinct Convert folds equal results
 * into one entry and keeps it while any source item still produces it. UnionAll concatenates the
 * collections that a selector picks from each part, and follows both the parts and their contents.
 */
using System.Linq;
using ZentaNia.Core;
using Xunit;

namespace ZentaNia.Tests.Core
{
    public class ProjectionTests
    {
        [Fact]
        public void DistinctConvertFoldsEqualResults()
        {
            TestItem p1 = new TestItem("p1"), p2 = new TestItem("p2");
            var employments = new WeakObservableCollection<TestItem>
            {
                new TestItem(key: p1), new TestItem(key: p2), new TestItem(key: p1)
            };
            // Each employment maps to its Key, and the passed true folds equal keys: three
            // employments give p1 and p2.
            var projects = employments.ToReadOnly().Convert(x => x.Key, true);
            Assert.Equal(new object[] { p1, p2 }, projects);

            employments.RemoveAt(0);
            // p1 stays because the third employment still maps to it, but it now comes after p2,
            // which follows the first remaining source item.
            Assert.Equal(new object[] { p2, p1 }, projects);
            // The list is now [p2, p1] employments, so index 1 removes the last employment of p1.
            employments.RemoveAt(1);
            Assert.Equal(new object[] { p2 }, projects);
        }

        [Fact]
        public void UnionAllFollowsItsPartsAndTheirSource()
        {
            var first = new WeakObservableCollection<string> { "a" };
            var second = new WeakObservableCollection<string> { "b" };
            var parts = new WeakObservableCollection<WeakObservableCollection<string>> { first, second };
            var all = parts.ToReadOnly().UnionAll(x => x.ToReadOnly());

            first.Add("c");
            // c goes into first's block, which comes before second's.
            Assert.Equal(new[] { "a", "c", "b" }, all);
            parts.Remove(first);
            first.Add("d");
            // After first is removed from the parts, its later additions are no longer followed.
            Assert.Equal(new[] { "b" }, all);
        }
    }
}
