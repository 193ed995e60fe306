/*
 * Fits a source diagram item to whole weeks. Its range is the source range extended to week
 * boundaries. Calculate either averages the source values per week or repositions them onto the
 * extended range, passing the helper's Zero, depending on Smooth. A Weak.EventReceiver subscribes
 * to the source's ChangedTrigger and invalidates this item on each change, and toggling Smooth
 * invalidates it too.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ZentaNia.Core;
using Weak = ZentaNia.Core.Weak;

namespace ZentaNia.Calculation
{
  public class WeekSmoothDiagramItem : DiagramDataItem
  {
    private Weak.EventReceiver _Updater;
    private DiagramDataItem _src;
    private bool _smooth;

    public bool Smooth
    {
      get { return _smooth; }
      set
      {
        _smooth = value;
        Invalidate();
      }
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
      MessageId = "0")]
    public WeekSmoothDiagramItem(DiagramDataItem sourceData)
    {
      Contract.IsNotNull(sourceData);
      _src = sourceData;
      // Range is set here so that a wrapper such as SmoothingDiagramItem can read it before the
      // first calculation.
      Range = _src.Range.ExtendToWeeks();
      _Updater = new Weak.EventReceiver(_src_Changed);
      _Updater.AdviseTo(sourceData.ChangedTrigger);
    }

    void _src_Changed(object sender, EventArgs e)
    {
      Invalidate();
    }

    protected override WorkAmount[] Calculate(out WorkAmount complete)
    {
      complete = _src.CompletedWork;
      var data = _src.GetData().PlaceOnRange(_src.Range);
      if(Smooth)
      {
        var result = Smoother.AverageByWeeks(data, Singleton.GetInstance<WorkAmountSmoothHelper>());
        // Range is replaced from the result in both branches, so after a calculation it can differ
        // from the value set in the constructor.
        Range = result.Range;
        return result.Data;
      }
      else
      {
        var result = data.ReposTo(_src.Range.ExtendToWeeks(),Singleton.GetInstance<WorkAmountSmoothHelper>().Zero);
        Range = result.Range;
        return result.Data;
      }
    }
  }
}
