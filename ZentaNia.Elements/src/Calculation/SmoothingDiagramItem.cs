/*
 * Produces smoothed diagram data by wrapping the source in a WeekSmoothDiagramItem and passing
 * that wrapper's output through Smoother.Smooth with the current radius. Setting the radius also
 * turns week averaging on in the wrapper when the radius is above 2. Changes in the wrapper
 * invalidate this item, and Calculate then takes the wrapper's range and completed work.
 */
using System;
using ZentaNia.Core;

namespace ZentaNia.Calculation
{
  public class SmoothingDiagramItem : DiagramDataItem
  {
    private WeekSmoothDiagramItem _src;
    private int _smSize;

    public SmoothingDiagramItem(DiagramDataItem source, int smoothSize)
    {
      _src = new WeekSmoothDiagramItem(source);
      InternalSetSmoothRadius(smoothSize);
      _src.Changed += source_Changed;
      Range = _src.Range;
    }

    void source_Changed(object sender, EventArgs e)
    {
      Invalidate();
    }

    public int SmoothingRadius
    {
      get { return _smSize; }
      set
      {
        InternalSetSmoothRadius(value);
        Invalidate();
      }
    }

    private void InternalSetSmoothRadius(int value)
    {
      _smSize = value;
      _src.Smooth = UseWeekSmoothing(_smSize);
    }

    public static bool UseWeekSmoothing(int smoothing)
    {
      return smoothing > 2;
    }

    protected override WorkAmount[] Calculate(out WorkAmount complete)
    {
      var wa = _src.GetData();
      Range = _src.Range;
      Verify.IsTrue(Range.Length == wa.Length);
      complete = _src.CompletedWork;

      // A radius of 0 or below, or fewer than three points, returns the wrapper data unchanged.
      // For example, radius 3 first switches on week averaging and then smooths the averaged data.
      if((SmoothingRadius > 0) && (wa.Length > 2))
      {
        var smoothedData =
          Smoother.Smooth(wa, SmoothingRadius, Singleton.GetInstance<WorkAmountSmoothHelper>());
        return smoothedData;
      }
      return wa;
    }
  }
}
