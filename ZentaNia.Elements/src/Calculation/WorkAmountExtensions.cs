using System.Collections.Generic;
using System.Linq;
using ZentaNia.Core;

namespace ZentaNia.Calculation
{
  /// <summary>
  /// Extensions for aggregation, converting and calculation purposes of WorkAmount.
  /// </summary>
  public static class WorkAmountExtensions
  {
    /// <summary>Sum of WorkAmounts.</summary>
    public static WorkAmount Sum(this IEnumerable<WorkAmount> ws) {
      // An empty sequence gives zero rather than a default WorkAmount.
      return ws.Any()
        ? (new WorkAmount(ws.Select(x => x.Hours).Sum(), ws.Select(x => x.Tasks).Sum()))
        : (WorkAmount.Zero);
    }
    /// <summary>Average of WorkAmounts.</summary>
    public static WorkAmount Average(this IEnumerable<WorkAmount> ws) {
      // An empty sequence makes Average throw, unlike Sum.
      return new WorkAmount(ws.Select(x => x.Hours).Average(), ws.Select(x => x.Tasks).Average());
    }
    /// <summary>Rational conversion by calc mode.</summary>
    public static Rational ToRational(this WorkAmount wa, AmountType at) {
      return at == AmountType.Hours ? wa.Hours : wa.Tasks;
    }
    /// <summary>Art of work percentage finding.</summary>
    public static Rational PercentOf(this WorkAmount completedWork, WorkAmount totalWork, AmountType calcMode) {
      Rational total = totalWork.ToRational(calcMode);
      Rational completed = completedWork.ToRational(calcMode);
      // A zero or negative total gives 0 percent; 3 of 12 tasks gives 25.
      Rational percent = total <= 0 ? 0 : ((completed * 100) / total);
      return percent;
    }
  }
}
