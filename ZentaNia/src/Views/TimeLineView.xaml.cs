/*
 * Scrollable, zoomable date strip: CentralDate and VisibleRange fix LeftDate, and each LeftDate
 * change trims and extends the date-ordered Items collection with elements from the active scale,
 * shading non-working days from Calendar. Changing Scale animates DaySize, the pixels per day, and
 * switches the active scale before or after the animation depending on zoom direction; DaySize and
 * control width together give VisibleRange. A left-button drag over the timeline bands shifts
 * CentralDate by pixel delta divided by DaySize, a timer pans while the pointer is past an edge,
 * and release starts a one-second decelerating glide sized from drag distance and tick count.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Core.Presentation;
using ZentaNia.Display;
using ZentaNia.Model;
using System.Windows.Threading;
using PPMObjects;

namespace ZentaNia.Views
{
  /// <summary>
  ///   Interaction logic for TimeLineView.xaml
  /// </summary>
  public partial class TimeLineView : UserControl
  {
    #region Fields

    private ObservableCollection<TimelineElement> _items = new ObservableCollection<TimelineElement>();

    /// <summary>
    /// Zoom levels shared by every instance, ordered days, weeks, months, then two year scales; the
    /// constructor starts at index 2.
    /// </summary>
    private static readonly TimelineScaleProvider[] _scales = new TimelineScaleProvider[]
                                                 {
                                                   new DaysScale(45),
                                                   new WeeksScale(20),
                                                   new MonthsScale(5),
                                                   new YearsScale(1.8),
                                                   new YearsScale(.4)
                                                 };

    /// <summary>
    /// Built with the dispatcher of the thread creating the control, so ticks arrive on that
    /// thread; it runs while the left button is held and counts ticks in _timerMilliseconds.
    /// </summary>
    private DispatcherTimer _timer = new DispatcherTimer(DispatcherPriority.Normal, Dispatcher.CurrentDispatcher);

    public enum MoveDirection
    {
      Balance,
      Left,
      Right
    }

    private Storyboard _storyboard = new Storyboard();
    private DateTimeAnimation _glideAnimation = new DateTimeAnimation();
    /// <summary>
    /// Drag state: _Moving is set only after mouse capture succeeds, PrevPoint is the last pointer
    /// position in control coordinates, and _distance sums pixel deltas since the last change of
    /// direction.
    /// </summary>
    private bool _Moving = false;
    private Point PrevPoint;
    private double _distance;
    private MoveDirection _moveDirection = MoveDirection.Balance;
    private long _timerMilliseconds = 0;

    #endregion Fields

    #region Ctor

    /// <summary>
    /// Initializes a new instance of the <see cref="TimeLineView"/> class.
    /// </summary>
    public TimeLineView()
    {
      InitializeComponent();

      if (Calendar == null)
        Calendar = new WorkingCalendar();

      Scale = ScaleProviders[2];
      Today = DateTime.Now;
      // Starts two weeks before today; the CentralDate callback then derives LeftDate from it.
      CentralDate = DateTime.Today.AddDays(-14);

      this.SizeChanged += TimeLineView_SizeChanged;

      InitTimer();
      InitHorAnimation();
    }

    #endregion Ctor

    #region Event Handlers

    private static void OnCentralDateOrRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      (d as TimeLineView).UpdateLeftDateValue();
    }

    private static void OnDaySizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      (d as TimeLineView).UpdateVisibleRange();
    }

    private static void OnScaleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      (d as TimeLineView).UpdateContentForNewScale();
    }

    private static void OnCalendarChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      // Re-evaluates shading of every loaded element against the new calendar without rebuilding
      // the collection.
      var timeLineView = (TimeLineView)d;
      foreach (var tle in timeLineView.Items)
      {
        ShadowHoliday(timeLineView.Calendar, tle);
      }
    }

    private static void OnChangedLeftEdge(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      if (e.NewValue.Equals(e.OldValue))
        return;

      var timeLineView = ((TimeLineView)d);
      var newEdge = ((DateTime)e.NewValue);
      var
      items = timeLineView.Items;

      var DaySize = timeLineView.DaySize;
      var scale = timeLineView.ActiveUsedScale ?? timeLineView.Scale;

      // Rebuilding is skipped while DaySize is zero or the edge is the MinValue placeholder;
      // ActiveUsedScale is preferred so new items match the elements already shown during a zoom.
      if (DaySize > 0 && newEdge != DateTime.MinValue)
        OptimizeTimelineItems(SystemParameters.FullPrimaryScreenWidth, newEdge, items, DaySize, scale, timeLineView.Calendar);
    }

    private static void OptimizeTimelineItems(double width, DateTime newEdge, ObservableCollection<TimelineElement> items, double DaySize, TimelineScaleProvider scale, PPMObjects.ICalendar calendar)
    {
      // Fills the full primary screen width rather than the control width; e.g. 1920 px at a
      // DaySize of 48 reaches 40 days past the edge.
      DateTime maxDate = newEdge.AddDays(width / DaySize);

      // Items stay in date order, so trimming from the front drops elements ending before the
      // edge's day and trimming from the back drops those starting after maxDate.
      while (items.Any() && items.First().Range.Last < newEdge.Date)
        items.RemoveAt(0);

      while (items.Any() && items.Last().Range.First > maxDate)
        items.RemoveAt(items.Count - 1);

      if (!items.Any())
      {
        foreach (var item in scale.GetElements(newEdge).TakeWhile(x => x.Range.First < maxDate))
        {
          ShadowHoliday(calendar, item);
          items.Add(item);
        }
      }
      else
      {
        // Skip(1) takes the element after the one GetElements yields first for the given date;
        // appending repeats until the last element reaches maxDate, and the mirrored loop below
        // prepends until the first element starts at or before the edge.
        while (items.Last().Range.Last < maxDate)
        {
          var next = scale.GetElements(items.Last().Range.Last).Skip(1).First();
          ShadowHoliday(calendar, next);
          items.Add(next);
        }

        while (items.First().Range.First > newEdge)
        {
          var prev = scale.ReverseGetElements(items.First().Range.First).Skip(1).First();
          ShadowHoliday(calendar, prev);
          items.Insert(0, prev);
        }
      }

      // Only the first element may start before the edge; its HiddenPart records how much of it
      // lies left of the edge, e.g. an edge at noon inside a one-day element hides 12 hours.
      foreach (var item in items.Skip(1))
      {
        if (item.HiddenPart != TimeSpan.Zero) item.HiddenPart = TimeSpan.Zero;
      }
      if (items.Any()) items.First().HiddenPart = newEdge - items.First().Range.First;
    }

    private static void ShadowHoliday(ICalendar calendar, TimelineElement tle)
    {
      var dr = tle.Range;
      // A single-day element drawn with both edges is shaded when the calendar says that day is
      // not worked; a parent with children is unshaded itself and the rule is applied to each
      // child, while other elements keep their state.
      if (dr.Length == 1 && tle.ShowLeft && tle.ShowRight)
      {
        tle.IsShadowed = !calendar.IsWorkingDay(tle.Range.Last);
        return;
      }
      if (tle.Children != null)
      {
        tle.IsShadowed = false;
        foreach (var item in tle.Children)
        {
          ShadowHoliday(calendar, item);
        }
      }
    }

    #endregion Event Handlers

    #region Public properties

    public static DependencyProperty DaySizeProperty = DependencyProperty.Register("DaySize", typeof(double), typeof(TimeLineView), new PropertyMetadata(OnDaySizeChanged));

    public static readonly DependencyProperty CalendarProperty = DependencyProperty.Register("Calendar", typeof(ICalendar), typeof(TimeLineView), new PropertyMetadata(null, OnCalendarChanged));

    public static readonly DependencyProperty CentralDateProperty = DependencyProperty.Register("CentralDate", typeof(DateTime), typeof(TimeLineView), new PropertyMetadata(OnCentralDateOrRangeChanged));

    public static DependencyProperty LeftDateProperty = DependencyProperty.Register("LeftDate", typeof(DateTime), typeof(TimeLineView), new PropertyMetadata(OnChangedLeftEdge));

    public static DependencyProperty ScaleProperty = DependencyProperty.Register("Scale", typeof(TimelineScaleProvider), typeof(TimeLineView), new PropertyMetadata(OnScaleChanged));

    public static DependencyProperty TodayProperty = DependencyProperty.Register("Today", typeof(DateTime), typeof(TimeLineView));

    public static readonly DependencyProperty VisibleRangeProperty = DependencyProperty.Register("VisibleRange", typeof(TimeSpan), typeof(TimeLineView), new PropertyMetadata(OnCentralDateOrRangeChanged));

    private TimelineScaleProvider _aus;

    /// <summary>
    /// Scale whose elements fill Items, which can lag behind Scale during a zoom; changing it
    /// clears Items and rebuilds from LeftDate, so Items never holds elements of two scales.
    /// </summary>
    private TimelineScaleProvider ActiveUsedScale
    {
      get { return _aus; }
      set
      {
        if (_aus != value)
        {
          _aus = value;
          Items.Clear();
          OptimizeTimelineItems(SystemParameters.FullPrimaryScreenWidth, LeftDate, Items, DaySize, _aus, Calendar);
        }
      }
    }

    public DateTime CentralDate
    {
      get { return (DateTime)GetValue(CentralDateProperty); }
      set { SetValue(CentralDateProperty, value); }
    }

    public ICalendar Calendar
    {
      get { return (ICalendar)GetValue(CalendarProperty); }
      set { SetValue(CalendarProperty, value); }
    }

    public double DaySize
    {
      get { return (double)GetValue(DaySizeProperty); }
      set { SetValue(DaySizeProperty, value); }
    }

    public ObservableCollection<TimelineElement> Items
    {
      get { return _items; }
    }

    public DateTime LeftDate
    {
      get { return (DateTime)GetValue(LeftDateProperty); }
      set
      {
        SetValue(LeftDateProperty, value);
      }
    }

    public TimelineScaleProvider Scale
    {
      get { return (TimelineScaleProvider)GetValue(ScaleProperty); }
      set { SetValue(ScaleProperty, value); }
    }

    public DateTime Today
    {
      get { return (DateTime)GetValue(TodayProperty); }
      set { SetValue(TodayProperty, value); }
    }

    public TimeSpan VisibleRange
    {
      get { return (TimeSpan)GetValue(VisibleRangeProperty); }
      set { SetValue(VisibleRangeProperty, value); }
    }

    #endregion Public properties

    #region Public methods

    #region ScrollMouse

    /// <summary>
    /// Set all necessary properties when Mouse is Down
    /// </summary>
    public void BeginScrollContent()
    {
      // A second mouse-down during a drag is ignored.
      if (_Moving)
        return;

      // The tick counter restarts and any glide is stopped first, so the drag begins from the
      // current date; drag state is set only if capture succeeds.
      StartTimer();
      StopAnimation();

      if (CaptureMouse())
      {
        _Moving = true;
        PrevPoint = Mouse.GetPosition(this);
        _distance = 0;
        this.Cursor = Cursors.ScrollWE;
      }
    }

    /// <summary>
    /// Reset drag state and make all the necessary preparation for soft moving.
    /// </summary>
    private void EndScrollContent()
    {
      ReleaseMouseCapture();
      this.Cursor = null;
      _Moving = false;

      // Glide only when the pointer was released inside the control after moving more than 5 px
      // since the last reversal. Example: _distance 100, DaySize 20, 5 ticks: 1.3^5 is about 3.7
      // so timeRatio is 15, d0 is 100^0.98, about 91.2, and 3 × 91.2 / 15 gives about 18.2 days,
      // under the 750 / 20 = 37.5 day cap; beyond 10 ticks timeRatio grows and the glide shrinks.
      if (double.IsNaN(GetTimeLineHorGoAway()))
      {
        if (Math.Abs(_distance) > 5)
        {
          var scrolledPixels = Math.Min(200, Math.Abs(_distance));

          var distanceRatio = 60 / DaySize;
          var timeRatio = Math.Max(15, Math.Pow(1.3, (double)this._timerMilliseconds));

          var d0 = Math.Sign(_distance) * Math.Pow(scrolledPixels, 0.98);
          var dd = Math.Min(750 / DaySize, Math.Abs(distanceRatio * d0 / timeRatio));
          var dt = Math.Sign(_distance) * dd;
          StartGlideAnimation(CentralDate, CentralDate.AddDays(dt));
        }
      }
      else
      {

        // Released outside the control: no glide, and any running animation is finished.
        StopAnimation();
      }
    }

    private void TimelineControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // Drags start only over the timeline bands and edge gradients.
      if (TimeLineRect1.IsMouseOver || TimeLineRect2.IsMouseOver || TimeLineRect3.IsMouseOver || LeftGrad.IsMouseOver || RightGrad.IsMouseOver)
      {
        BeginScrollContent();
      }
    }

    private void TimelineControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
      if (_Moving)
      {
        EndScrollContent();
      }

      StopTimer();
    }

    private void TimelineControl_MouseMove(object sender, MouseEventArgs e)
    {
      if (_Moving)
      {
        var curPoint = e.GetPosition(this);
        // dx is positive when the pointer moves left, which counts as Right and moves CentralDate
        // later by dx / DaySize days, e.g. 30 px at DaySize 15 is 2 days; while the pointer is
        // outside the control the date is left to Timer_Tick.
        var dx = PrevPoint.X - curPoint.X;

        if (dx != 0)
        {
          var newMooveDir = dx > 0
            ? MoveDirection.Right
            : MoveDirection.Left;

          if (double.IsNaN(GetTimeLineHorGoAway())) CentralDate = CentralDate.AddDays(dx / DaySize);

          PrevPoint = curPoint;

          _distance += dx;

          // On a reversal the tick counter restarts and _distance is reset, discarding the move
          // just added, so the release glide reflects only motion since then; the first move of a
          // drag also counts when _moveDirection is still Balance or differs from the previous
          // drag's last direction.
          if (newMooveDir != _moveDirection)
          {
            RestartTimer();
            _moveDirection = newMooveDir;
            _distance = 0;
          }
        }
      }
    }

    private void InitTimer()
    {
      // The tick count, not elapsed time, feeds the glide formula in EndScrollContent.
      _timer.Interval = TimeSpan.FromMilliseconds(1);
      _timer.Tick += Timer_Tick;
    }

    private void StartTimer()
    {
      _timer.Start();
      _timerMilliseconds = 0;
    }

    private void RestartTimer()
    {
      StopTimer();
      StartTimer();
    }

    private void StopTimer()
    {
      _timer.Stop();
    }

    private void Timer_Tick(object sender, EventArgs e)
    {
      _timerMilliseconds++;
      // While dragging past an edge, each tick moves CentralDate by overshoot / (10 × DaySize)
      // days in the drag's sense, e.g. 50 px past the right edge at DaySize 5 moves it 1 day
      // earlier per tick.
      Dispatcher.CurrentDispatcher.Delay(() =>
        {
          if (_Moving)
          {
            var panOut = GetTimeLineHorGoAway();
            if (!double.IsNaN(panOut)) CentralDate = CentralDate.AddDays(-panOut / (10 * DaySize));
          }
        }
      );
    }

    #endregion ScrollMouse

    #region Animation

    private void InitHorAnimation()
    {
      _glideAnimation.Completed += (x, y) =>
          {
            this.CompleteAnimation(CentralDateProperty);
          };
      // The glide targets CentralDate on this control by name; beginning as controllable and
      // stopping at once gives the storyboard a clock here before any drag queries or stops it.
      Storyboard.SetTargetName(_glideAnimation, this.Name);
      Storyboard.SetTargetProperty(_glideAnimation, new PropertyPath(CentralDateProperty));
      _storyboard.Begin(this, true);
      _storyboard.Stop(this);
    }

    private void FillGlideAnimation(DateTime beginDate, DateTime endDate, TimeSpan duration)
    {
      _glideAnimation.From = beginDate;
      _glideAnimation.To = endDate;
      _glideAnimation.Duration = duration;
      // A deceleration ratio of 1 eases out over the whole duration, so the glide starts fast and
      // slows to rest at endDate.
      _glideAnimation.DecelerationRatio = 1;
    }

    public void StartGlideAnimation(DateTime beginDate, DateTime endDate)
    {
      // Finishes the current CentralDate animation before the storyboard is refilled with the new
      // glide.
      StopAnimation();

      FillGlideAnimation(beginDate, endDate, TimeSpan.FromSeconds(1));

      _storyboard.Children.Clear();
      _storyboard.Children.Add(_glideAnimation);
      _storyboard.Begin(this, true);
    }

    public void StopAnimation()
    {
      if (IsAnimationActive())
      {
        ForcingDateAnimation();
      }
    }

    public void ForcingDateAnimation()
    {
      this.CompleteAnimation(CentralDateProperty);
      _storyboard.Stop(this);
    }

    public bool IsAnimationActive()
    {
      // Also true while any property of the control is animated, such as DaySize during a zoom.
      return _storyboard.GetCurrentState(this) != ClockState.Stopped || HasAnimatedProperties;
    }

    private double GetTimeLineHorGoAway()
    {
      // NaN means the pointer's last x lies within the control; otherwise the result is the signed
      // overshoot, negative past the left edge and positive past the right, e.g. x 850 on an 800
      // px control gives 50.
      if (PrevPoint.X >= 0 && PrevPoint.X <= this.ActualWidth)
        return double.NaN;

      return (PrevPoint.X < 0 ? PrevPoint.X : PrevPoint.X - this.ActualWidth);
    }

    public void GoTo(DateTime newDate)
    {
      // MinValue acts as no date here, as in UpdateLeftDateValue.
      if (newDate == DateTime.MinValue)
      {
        return;
      }

      StopAnimation();
      CentralDate = newDate;
    }

    public void GoToWithAnimation(DateTime newDate)
    {
      if (newDate == DateTime.MinValue) return;

      StartGlideAnimation(CentralDate, newDate);
    }

    #endregion Animation

    #endregion Public methods

    #region Private methods

    private void UpdateContentForNewScale()
    {
      // A null scale or one with zero DaySize collapses the view to zero pixels per day.
      double newds = Scale == null ? 0 : Scale.DaySize;

      if (newds == 0)
      {
        DaySize = 0;
        return;
      }

      // When zooming out the coarser scale is applied before the shrink so the wider range is
      // already filled; when zooming in it is applied when the 0.7 s animation completes, using
      // the scale captured at its start.
      if (newds < DaySize && Scale != null)
      {
        ActiveUsedScale = Scale;
      }

      this.CompleteAnimation(DaySizeProperty);

      if (DaySize > 0 && newds > 0)
      {
        var scale2set = Scale;
        this.SimpleAnimateWith(DaySizeProperty,
                () => new DoubleAnimation(DaySize, newds, TimeSpan.FromSeconds(.7)),
                () => ActiveUsedScale = scale2set);
      }
      else
      {
        // With no previous DaySize there is nothing to animate from, so the value is set directly.
        DaySize = newds;
      }
    }

    private void UpdateLeftDateValue()
    {
      if (CentralDate == DateTime.MinValue)
      {
        LeftDate = DateTime.MinValue;
        return;
      }

      var central = CentralDate;
      // LeftDate sits half the visible range before the centre, e.g. a 10-day range puts it 5 days
      // earlier; the LeftDate callback then refills Items.
      LeftDate = central.AddDays(-VisibleRange.TotalDays / 2);
    }

    private void TimeLineView_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      UpdateVisibleRange();
    }

    private void UpdateVisibleRange()
    {
      // A zero width or DaySize gives an empty range instead of dividing by zero; otherwise e.g.
      // 960 px at DaySize 24 gives 40 days.
      if (this.ActualWidth == 0 || this.DaySize == 0)
      {
        VisibleRange = TimeSpan.Zero;
      }
      else
      {
        VisibleRange = TimeSpan.FromDays(this.ActualWidth / this.DaySize);
      }
    }

    #endregion Private methods

    #region Public static methods

    public static TimelineScaleProvider[] ScaleProviders
    {
      // Returns the shared array itself, so changing its entries affects every instance.
      get { return _scales; }
    }

    #endregion Public static methods
  }
}
