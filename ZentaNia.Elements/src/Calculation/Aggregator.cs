/*
 * Delegate type that folds a sequence of WorkAmount values into one.
 */
using System.Collections.Generic;

namespace ZentaNia.Calculation
{

  public delegate WorkAmount Aggregator(IEnumerable<WorkAmount> amounts);
}
