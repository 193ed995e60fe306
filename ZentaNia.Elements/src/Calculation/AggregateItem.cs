/*
 * Combines the per-day data of a collection of DiagramDataItem into one item whose range is the
 * union of the members' ranges, applying the supplied Aggregator to each day and to the members'
 * completed work. Assigning Target subscribes to the collection's Added and Removed events and to
 * every member's ChangedTrigger, so any change invalidates this item. BeginUpdate and EndUpdate
 * fold the invalidations raised in between into one. Enumerating the item yields its members as
 * DiagramDataItem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using ZentaNia.Core;
using ZentaNia.Core.Weak;

namespace ZentaNia.Calculation
{
  /// <summary>
  /// Represents the generic for sequense for DataItems aggregation.
  /// </summary>
  /// <typeparam name="T">Must be inherited from DiagramDataItem.</typeparam>
  [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
  public class AggregateItem<T> : DiagramDataItem, IEnumerable<DiagramDataItem>
    where T : DiagramDataItem
  {
    #region fields

    // aggregation function
    private Aggregator _agr;
    // collection of item for aggregation
    private Core.IReadOnlyCollection<T> _target;
    // invalidation capabilities
    private EventReceiver _invalidator, _onAdd, _onRemove;
    // data update flags
    private Boolean _updating, _changed;

    #endregion

    #region Ctor
    /// <summary>
    /// Constructor of aggregation floating item with definition of aggregation function.
    /// </summary>
    /// <param name="aggregator"> Function of aggregation. </param>
    [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
    public AggregateItem(Aggregator aggregator) {
      _agr = aggregator;
      // One receiver instance is attached to every member, so OnRemoveItem can detach the same
      // instance later.
      _invalidator = new EventReceiver((x, y) => Invalidate());
      _onAdd = new EventReceiver<ObjectEventArgs>((x, y) => OnAddNewItem(y.Arg as T));
      _onRemove = new EventReceiver<ObjectEventArgs>((x, y) => OnRemoveItem(y.Arg as T));
    }

    public Core.IReadOnlyCollection<T> Target {

      get { return _target; }
      set {
        // Old members and collection events are detached before the swap, so a replaced collection
        // stops invalidating this item.
        if (_target != null) {
          foreach (T di in _target)
            OnRemoveItem(di);
          _target.Added.RemoveReceiver(_onAdd);
          _target.Removed.RemoveReceiver(_onRemove);
        }
        _target = value;
        if (_target != null) {
          _target.Added.AddReceiver(_onAdd);
          _target.Removed.AddReceiver(_onRemove);
          // Each member added here recalculates the range and invalidates once, so a collection of
          // n items invalidates n times unless the assignment sits between BeginUpdate and
          // EndUpdate.
          foreach (T di in _target)
            OnAddNewItem(di);
        }
      }
    }
    #endregion

    #region update hooking
    /// <summary>
    /// A single flag, not a counter: the first EndUpdate ends deferral even if BeginUpdate was
    /// called several times.
    /// </summary>
    public void BeginUpdate() {
      _updating = true;
    }
    public void EndUpdate() {
      _updating = false;
      if (_changed)
        Invalidate();
    }
    protected override void Invalidate() {
      // While updating, only the fact of a change is recorded, and EndUpdate replays it as one
      // invalidation.
      if (_updating) {
        _changed = true;
        return;
      }
      base.Invalidate();
      _changed = false;
    }
    #endregion //update hooking

    #region event handlers
    
    private void OnRemoveItem(T di) {
      di.ChangedTrigger.RemoveReceiver(_invalidator);
      UpdateRange();
      Invalidate();
    }
    private void OnAddNewItem(T di) {
      di.ChangedTrigger.AddReceiver(_invalidator);
      UpdateRange();
      Invalidate();
    }
    #endregion

    #region Abstract implementation
    protected override WorkAmount[] Calculate(out WorkAmount complete) {
      UpdateRange();

      // With no members, every day of the range is zero and completed work is zero.
      if (_target == null || _target.Count == 0) {
        complete = WorkAmount.Zero;
        return Enumerable.Repeat(WorkAmount.Zero, Range.Length).ToArray();
      }

      complete = _agr(_target.Select(x => x.CompletedWork));

      int length = Range.Length;

      // The offset is the position of the member's first day within the union range; if the range
      // starts on day 10 and a member on day 12, the offset is 2, so aggregate index 5 reads
      // member index 3.
      var data_and_offset = (from t in _target
                             let data = t.GetData()
                             let offset = Range.Index(t.Range.First)
                             select new { data, offset }).ToList();

      // Days before a member's start or past the end of its data count as WorkAmount.Zero, so the
      // aggregator gets one value per member for every day.
      return E.Generate(length, ix => _agr(
        from df in data_and_offset
        let i = ix - df.offset
        select i < 0 || i >= df.data.Length ? WorkAmount.Zero : df.data[i]))
        .ToArray();
    }

    /// <summary>
    /// Recalculate Range by aggregated Ranges.
    /// </summary>
    protected virtual void UpdateRange() {
      // Aggregate has no seed, which is why the empty case is handled first and yields
      // DaysRange.Empty.
      Range = (_target == null || _target.Count == 0) ? DaysRange.Empty :
        _target.Select(x => x.Range).Aggregate((x, y) => DaysRange.Union(x, y));
    }
    #endregion

    #region IEnumerable implementation
    /// <summary>Enumerator for interanl items.</summary>
    public IEnumerator<DiagramDataItem> GetEnumerator() {
      return
        (Target == null || Target.Count == 0)
          ? (Enumerable.Empty<DiagramDataItem>().GetEnumerator())
          : (Target as IEnumerable<DiagramDataItem>).Cast<DiagramDataItem>().GetEnumerator();
    }
    IEnumerator IEnumerable.GetEnumerator() {
      return GetEnumerator();
    }
    #endregion
  }

  /// <summary>
  /// An Aggregate item of (Diagram) DataItems.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
  public class AggregateItem : AggregateItem<DiagramDataItem>
  {
    [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
    public AggregateItem(Aggregator aggregator)
      : base(aggregator) { }
  }
}
