using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using ZentaNia.Core;

namespace ZentaNia.Elements
{
  /// <summary>
  /// History container. Unique paths with ordering.
  /// </summary>
  public class StorageHistory
  {
    /// <summary>Container for storing history.Items.</summary>
    public ObservableCollection<StorageHistoryItem> Items {
      get { return _items; }
    }

    ObservableCollection<StorageHistoryItem> _items =
      new ObservableCollection<StorageHistoryItem>();

    private int _maxItemsCount = int.MaxValue;

    /// <summary>Ctor with _maxItemsCount.</summary>
    public StorageHistory(int maxItemsCount) {
      // No bound check is made here; AddItem expects a limit of at least one.
      _maxItemsCount = maxItemsCount;
    }

    /// <summary>Method AddItem to add an item in history container.
    /// If presented item(identity by full path), item will change ordering.
    /// </summary>
    public void AddItem(StorageHistoryItem item) {
      string path = item.Path;
      // Items are identified by path only, so a new name for a known path replaces the old entry
      // at the head.
      if (ContainsPath(path)) {                   // change order to head
        Items.Remove(GetItemFromPath(path));
        Items.Insert(0, item);
      }
        // not contained
      else if (Items.Count < _maxItemsCount) {  // add to head
        Items.Insert(0, item);
      }
      else {                                      // recreate with maximum
        // Removes the oldest tail items until one slot is free: 12 items with limit 10 drops 3,
        // leaving 9 before the insert.
        for (int i = 0, e = Items.Count - _maxItemsCount + 1; i < e; i++) {
          Items.RemoveAt(Items.Count - 1);
        }
        Items.Insert(0, item);
        Verify.IsTrue(_maxItemsCount == Items.Count);
      }
    }

    /// <summary>Method to remove an item from history container.</summary>
    public void RemoveItem(StorageHistoryItem item) {
      // Unlike TryRemovePath, an unknown path breaks the contract here.
      Contract.IsTrue(ContainsPath(item.Path));
      Items.Remove(GetItemFromPath(item.Path));
    }

    /// <summary>Method to safety remove an item with path from container.</summary>
    public void TryRemovePath(string path) {
      if (ContainsPath(path))
        Items.Remove(GetItemFromPath(path));
    }

    /// <summary>Add history items in their order, ignoring old them.</summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public void AddRange(IEnumerable<StorageHistoryItem> items) {
      Contract.IsNotNull(items);
      // Items go in reversed, each at the head, so the final order matches the input order with
      // the first item at the head.
      foreach (StorageHistoryItem item in items.Reverse())
        AddItem(item);
    }

    /// <summary>Contains path or not. Comparison invariant is Path.</summary>
    public bool ContainsPath(string path) {
      return Items.Where(i => i.Path == path).Any();
    }


    private StorageHistoryItem GetItemFromPath(string path) {
      Contract.IsNotEmpty(path);
      System.Collections.Generic.IEnumerable<StorageHistoryItem> shiV =
        Items.Where(i => i.Path == path);
      // Paths are unique, as AddItem always removes the existing entry before inserting.
      Verify.IsTrue(shiV.Count() == 1);
      return shiV.Single();
    }
    /// <summary>True if container is empty.</summary>
    public bool IsEmpty {
      get { return Items.Count == 0; }
    }
  }
}
