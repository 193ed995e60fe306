/*
 * Arithmetic on a value type T, with zero, sum, average, add, subtract and integer division, so
 * generic code can compute without knowing T.
 */
using System.Collections.Generic;
using ZentaNia.Core;

namespace ZentaNia.Calculation
{
  public interface ISmoothHelper<T>
  {
    T Zero { get; }
    bool IsZero(T testedValue);

    T Average(IEnumerable<T> source);
    T Sum(IEnumerable<T> source);

    T Add(T value1, T value2);
    T Subtract(T value1, T value2);
    T Div(T value, int delimiter);
  }
}
