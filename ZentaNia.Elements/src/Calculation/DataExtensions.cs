/*
 * Turns a DiagramDataItem's per-day WorkAmount data into typed arrays placed on the item's range,
 * and splits arrays into runs of non-zero elements. Conversion works in chunks of 200 elements:
 * the first chunk runs on the calling thread while the others run asynchronously through delegate
 * BeginInvoke, and the call waits for them all before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using ZentaNia.Core;

namespace ZentaNia.Calculation
{
  /// <summary>
  /// Extension methods for DataOnRange operations.
  /// </summary>
  public static class DataExtensions
  {
    /// <summary>
    /// Data placement on the specified range.
    /// </summary>
    public static DataOnRange<T> PlaceOnRange<T>(this T[] data, DaysRange range) {
      return DataOnRange.FromData<T>(data, range);
    }

    /// <summary>
    /// Matches ConvertArrayPart so the chunk conversion can be started with BeginInvoke.
    /// </summary>
    delegate int ConvertArrayMethod<T1, T2>(
      T1[] d, T2[] output, Func<T1, T2> converter, int firstIndex, int lastIndex);

    /// <summary>
    /// Extraction data to array and places this in range frames.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public static DataOnRange<T> DataOfDiagram<T>(this DiagramDataItem dd, Func<WorkAmount, T> converter) {
      Contract.AllIsNotNull(dd, converter);
      WorkAmount[] data = dd.GetData();
      // Empty data gives an empty result whatever the item's range is.
      if (data.Length == 0)
        return DataOnRange.EmptyOf<T>();

      T[] outD = Convert(data, converter);
      return outD.PlaceOnRange(dd.Range);
    }

    /// <summary> Data conversion by projection.</summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public static T2[] Convert<T1, T2>(this T1[] data, Func<T1, T2> converter) {
      Contract.AllIsNotNull(data, converter);
      T2[] output = new T2[data.Length];
      // Rounds up to whole chunks: 450 elements give 3, with 0-199 converted here and 200-399 and
      // 400-449 in the background. An empty array still gives 1, and its chunk 0..-1 converts
      // nothing.
      int perTaskCount = Math.Max(1, (output.Length + 199) / 200);
      ConvertArrayMethod<T1, T2> convertPart = ConvertArrayPart;
      List<IAsyncResult> results = new List<IAsyncResult>();
      for (int i = 1; i < perTaskCount; i++) {
        int index = i;
        results.Add(convertPart.BeginInvoke(
          data, output, converter,
          index * 200, Math.Min((index + 1) * 200, data.Length) - 1, null, null));
      }
      ConvertArrayPart(data, output, converter, 0, Math.Min(199, data.Length - 1));

      int sum = 0;
      // EndInvoke blocks until its chunk is done and rethrows any exception from the converter, so
      // output is complete on return.
      results.ForEach(x => { sum += convertPart.EndInvoke(x); }); // complete background work

      return output;
    }
    private static int ConvertArrayPart<T1, T2>(T1[] d, T2[] output, Func<T1, T2> converter,
      int firstIndex, int lastIndex) {
      for (int i = firstIndex; i <= lastIndex; i++)
        output[i] = converter(d[i]);
      return lastIndex - firstIndex;
    }

    /// <summary>Import of Work In Progress.</summary>
    public static DataOnRange<double> DoublesOfDiagram(this DiagramDataItem dd, AmountType calcMode) {
      // Each WorkAmount is reduced to hours or tasks according to calcMode, then to double.
      return DataOfDiagram(dd, x => x.ToRational(calcMode).ToDoubleFast());
    }

    /// <summary>Retuns component with non-zero </summary>
    [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
    public static IEnumerable<ArraySubset<T>> GetComponents<T>(this T[] sourceArray, Func<T, Boolean> isZero) {
      // Yields each maximal run of elements for which isZero is false as (start, length). For
      // [0,5,7,0,3], the zero at index 3 closes the run (1,2), and the run (4,1) is yielded after
      // the loop.
      int first = 0;
      Boolean wasZero = true;

      for (int i = 0; i < sourceArray.Length; i++) {
        Boolean nowZero = isZero(sourceArray[i]);
        if (nowZero) {
          if (!wasZero) {
            yield return new ArraySubset<T>(sourceArray, first, i - first);
            first = sourceArray.Length - 1;  // just never
          }
        } else if (wasZero) {
          first = i;
        }
        wasZero = nowZero;
      }
      // A run that reaches the end of the array has no closing zero, so it is yielded here. An
      // empty array yields nothing.
      if (!wasZero) {
        yield return new ArraySubset<T>(sourceArray, first, sourceArray.Length - first);
      }
    }
  }
}
