/*
 * Checks that the storage history keeps at most the given number of items, newest first, with one
 * entry per path.
 */
using ZentaNia.Elements;
using Xunit;

namespace ZentaNia.Tests.Elements
{
    public class StorageHistoryTests
    {
        [Fact]
        public void HistoryKeepsTheLastItemsOncePerPath()
        {
            var history = new StorageHistory(2);
            history.AddRange(new[] { new StorageHistoryItem("b", "B"), new StorageHistoryItem("c", "C") });
            // New items go to the front, and with room for two, c drops off the end.
            history.AddItem(new StorageHistoryItem("a", "A"));
            Assert.Equal("a b", string.Join(" ", new[] { history.Items[0].Path, history.Items[1].Path }));

            // A known path is replaced and moved to the front under its new name, so the count
            // stays 2.
            history.AddItem(new StorageHistoryItem("b", "B2"));
            Assert.Equal(2, history.Items.Count);
            Assert.Equal("B2", history.Items[0].Name);
            Assert.False(history.ContainsPath("c"));
        }
    }
}
