using System.Linq;
using ZentaNia.Core;
using ZentaNia.Core.Weak;

namespace ZentaNia.Calculation
{
  /// <summary>
  /// Item with multiplied amount by function over source.
  /// </summary>
  public class MultiplyItem: DiagramDataItem
  {
    private DiagramDataItem _src;
    private WeakFunction<double> _m;
    private EventReceiver _evr;

    /// <summary>
    /// Ctor of MultiplyItem with source and multiplier function.
    /// </summary>
    public MultiplyItem(DiagramDataItem source, WeakFunction<double> multiplier) {
      Contract.AllIsNotNull(source, multiplier);
      _m = multiplier;
      _src = source;
      // Changes of the source and of the multiplier both trigger Invalidate.
      _evr = new EventReceiver(Invalidate);
      _m.ChangeTrigger.AddReceiver(_evr);
      _src.ChangedTrigger.AddReceiver(_evr);
      Range = _src.Range;
    }

    /// <summary>Core function.</summary>
    protected override WorkAmount[] Calculate(out WorkAmount complete) {
      WorkAmount[] wa = _src.GetData();
      // Range follows the source at each calculation, since the source range can change after
      // construction.
      Range = _src.Range;
      // Multiplier 0.5 turns 8 hours into 4 hours, for both the completed total and each day.
      complete = _src.CompletedWork * (Rational)_m.Value;
      return wa.Select(x => x * (Rational)_m.Value).ToArray();
    }
  }
}
