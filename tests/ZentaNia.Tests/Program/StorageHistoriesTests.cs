/*
 * Tests that the storage history keeps one list per operation type and survives a round trip
 * through its XML string, and that XML lacking one of the lists is refused with a VerifyException.
 */
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Elements;
using ZentaNia.Storage;
using Xunit;

namespace ZentaNia.Tests.Program
{
    /// <summary>The storages used before, as the options window keeps them in the settings.</summary>
    public class StorageHistoriesTests
    {
        [Fact]
        public void HistoriesRoundTripThroughXml()
        {
            var histories = new PPStorageHistories();
            histories.AddItem(StorageOperationType.Open, new StorageHistoryItem(@"C:\a", "A"));
            histories.AddItem(StorageOperationType.Open, new StorageHistoryItem(@"C:\b", "B"));
            histories.AddItem(StorageOperationType.Move, new StorageHistoryItem(@"D:\m", "M"));

            var restored = PPStorageHistories.FromXML(histories.ToXMLString());

            // B was added after A but comes back first, so each list keeps its newest entry at the
            // front, and both path and name survive.
            Assert.Equal(new[] { @"C:\b B", @"C:\a A" }, restored.Opened.Items.Select(i => i.Path + " " + i.Name));
            Assert.Equal(@"D:\m", restored.GetHistoryObject(StorageOperationType.Move).Items.Single().Path);
            // Lists that got no items still come back, as empty lists rather than missing ones.
            Assert.Empty(restored.Created.Items);
            Assert.Empty(restored.Copied.Items);
        }

        [Fact]
        public void HistoryWithoutAllFourListsIsRefused()
        {
            // Only the Opened, Created and Copied lists are present, so the missing Move list
            // alone makes the parse fail.
            Assert.Throws<VerifyException>(() => PPStorageHistories.FromXML("<History><Opened/><Created/><Copied/></History>"));
        }
    }
}
