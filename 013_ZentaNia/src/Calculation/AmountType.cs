using ZentaNia.Core;

namespace ZentaNia.Calculation
{
  /// <summary>
  /// Unit a work amount is counted in.
  /// </summary>
  public enum AmountType
  {
    Hours,
    Tasks
  }
}
