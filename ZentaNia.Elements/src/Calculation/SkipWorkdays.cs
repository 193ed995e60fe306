using System;

namespace ZentaNia.Calculation
{

  /// <summary>
  /// Shortcut interface for getting a date with +\- <c>workdayCount</c> to <c>dateFrom</c>. Must respect it's
  /// workdays configuration.
  /// </summary>
  /// <returns>A date if operation is possible (for example operation for a date &lt; Start may fail) or null otherwise</returns>
  public delegate DateTime? SkipWorkdays(DateTime dateFrom, int workdaysCount);
}
