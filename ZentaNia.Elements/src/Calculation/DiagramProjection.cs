using System;
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Core.Weak;

namespace ZentaNia.Calculation
{
  /// <summary>
  /// Aggregation mapping for diagram.
  /// </summary>
  public class DiagramProjection : DiagramDataItem
  {
    /// <summary>Timeline function of the projection.</summary>
    public ITimelineFunction Function {
      get { return _Function; }
      set {
        if (_Function != value) {
          _Function = value;
          // Modified raises the "Function" trigger that FunctionTrigger exposes.
          Modified("Function");
          Invalidate();
        }
      }
    }
    ITimelineFunction _Function;

    /// <summary> Event trigger for changing of Function.</summary>
    public IWeakEvent FunctionTrigger {
      get { return Triggers["Function"]; }
    }

    /// <summary>Ctor of projection: source function, and range for calculation.</summary>
    public DiagramProjection(ITimelineFunction source, DaysRange dr) {
      Contract.IsNotNull(source);
      this.Range = dr;
      _Function = source;
    }
    /// <summary>Core function.</summary>
    protected override WorkAmount[] Calculate(out WorkAmount complete) {
      // A projection has no completed work; it only gives the planned amount per day.
      complete = WorkAmount.Zero;

      DateTime[] days = Range.GetDays();

      // One value per day in Range, so the array length equals the number of days.
      return days.Select(x => Function.ValueAt(x)).ToArray();
    }
  }

  /// <summary>
  /// Simple TimelineFunction of workdays.
  /// </summary>
  public class WorkdayFunction : ITimelineFunction
  {
    System.Func<DateTime, bool> _isworkingDay;
    WorkAmount _workDayAmount, _nonworkAmount;
    /// <summary>Ctor with source workamounts, and calendar check function.</summary>
    public WorkdayFunction(WorkAmount workingDayAmount, WorkAmount nonworkingDayAmount,
      System.Func<DateTime, bool> isWorkingDayFunc) {
      _workDayAmount = workingDayAmount;
      _nonworkAmount = nonworkingDayAmount;
      _isworkingDay = isWorkingDayFunc;
    }
    /// <summary>Function value of day.</summary>
    public WorkAmount ValueAt(DateTime day) {
      // Every day is either working or non-working; there is no third amount.
      return _isworkingDay(day) ? _workDayAmount : _nonworkAmount;
    }
  }
}
