using System;

namespace ZentaNia.Calculation
{

  /// <summary>
  /// Represents a function, defined in a timeline
  /// </summary>
  public interface ITimelineFunction
  {
    /// <summary>
    /// Gets a function value at the day.
    /// </summary>
    WorkAmount ValueAt(DateTime day);
  }
}
