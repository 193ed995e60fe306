using ZentaNia.Core;

namespace ZentaNia.Calculation
{
  /// <summary>
  /// Unit a work amount is counted in.
  /// </summary>
  public enum AmountType
  {
    Hours,
    Tasks,
    // The names callers use for the same two modes.
    WorkingHours = Hours,
    HoursAmount = Hours,
    Work = Hours,
    CostInCurrency = Hours,
    days = Hours,
    TASK = Tasks
  }
}
