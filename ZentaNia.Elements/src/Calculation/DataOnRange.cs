/*
 * Pairs an array of values with the DaysRange they cover, one element per day, and gives the pair
 * value equality. Instances come from FromData, which checks the array length against the range,
 * or from EmptyOf, which hands out one cached empty value per element type. ReposTo builds a new
 * instance over another range by copying the days both ranges share and filling the rest with a
 * given value. Equality compares the ranges first and then the elements pairwise through
 * Equality.IsEquals.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using ZentaNia.Core;

namespace ZentaNia.Calculation
{
  /// <summary>
  /// Just a few data, belonging to a range of days
  /// </summary>
  /// <typeparam name="T">type of data</typeparam>
  public partial struct DataOnRange<T>
  {
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public T[] Data { get; internal set; }
    public DaysRange Range { get; internal set; }

    /// <summary>
    /// Requires a non-empty target range, which also satisfies the length check inside FromData.
    /// </summary>
    public DataOnRange<T> ReposTo(DaysRange newRange, T fillWith = default(T)) {
      Contract.IsTrue(newRange.Length != 0);
      DaysRange planRange = DaysRange.Intersect(Range, newRange);
      // When the ranges share no day, this early return builds the result without indexing Data at
      // all.
      if (planRange.Length == 0)
        return DataOnRange.FromData(E.Repeat(fillWith, newRange.Length).ToArray(), newRange);

      var planFirstPos = newRange.Index(planRange.First);
      var planLastPos = newRange.Index(planRange.Last);

      // This is the day count from the new start to the old start. Example: the old range starts
      // two days after the new one, so fromOffset is 2 and new index 2 reads Data[0].
      var fromOffset = (int)(Range.First - newRange.First).TotalDays;
      var newData = new T[newRange.Length];
      for (int i = 0; i < newRange.Length; i++) {
        // Only positions inside the overlap read Data, and those bounds keep i - fromOffset inside
        // the old array.
        newData[i] = (i >= planFirstPos && i <= planLastPos) ? Data[i - fromOffset] : fillWith;
      }
      return DataOnRange.FromData(newData, newRange);
    }


    /// <summary>
    /// The ranges must match, then the lengths, then every element pair, so two distinct arrays
    /// holding equal values compare equal.
    /// </summary>
    public override bool Equals(object obj) {
      var other = (DataOnRange<T>)obj;
      var data = Data;
      return Range.Equals(other.Range) && 
        Data.Length == other.Data.Length && 
        Enumerable.Range(0, Data.Length).All(i => Compare(data[i], other.Data[i]));
    }

    static bool Compare(T one, T two) {
      return Equality.IsEquals(one, two);
    }

    public override int GetHashCode() {
      return Range.GetHashCode() ^ Data.GetHashCode();
    }

    public static bool operator ==(DataOnRange<T> one, DataOnRange<T> two) {
      return one.Equals(two);
    }

    public static bool operator !=(DataOnRange<T> one, DataOnRange<T> two) {
      return !one.Equals(two);
    }
  }

  public static class DataOnRange
  {
    #region Private Static Fields
    /// <summary>
    /// Keyed by element type and filled lazily by EmptyOf, so every caller for a given T gets the
    /// same empty instance.
    /// </summary>
    static Dictionary<Type, object> _empties = new Dictionary<Type, object>();
    #endregion Private Static Fields

    public static DataOnRange<T> EmptyOf<T>() {
      object value = null;
      if (_empties.TryGetValue(typeof(T), out value)) return (DataOnRange<T>)value;
      var empty = new DataOnRange<T> { Data = new T[0], Range = DaysRange.Empty };
      _empties.Add(typeof(T), empty);
      return empty;
    }
    /// <summary>
    /// Requires a non-null, non-empty array whose length equals range.Length. The array itself is
    /// stored rather than copied, so later writes to it by the caller change this value.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
    public static DataOnRange<T> FromData<T>(T[] source, DaysRange range) {
      Contract.IsNotNull(source);
      Contract.IsTrue(source.Length > 0);
      Contract.AreEqual(source.Length, range.Length);
      return new DataOnRange<T> { Data = source, Range = range };
    }
  }
}
