/*
 * Shows one progress display at a time on its own STA thread and reaches it through static
 * properties. The constructor registers the instance as current under a lock, starts the thread
 * and blocks until the subclass's StartBackgroundThread has run, after which the thread runs a
 * dispatcher loop. A timer calls OnTimerTick, and an optional work item forwards its Progress.
 * Dispose clears the current instance so another can be created.
 */
using System;
using System.Threading;
using System.Windows.Threading;
using ZentaNia.Core.Weak;
using ZentaNia.Core;
using System.Windows;

namespace ZentaNia.Elements
{
  public abstract class LongAction : IDisposable
  {
    static readonly object _sync = new object();
    static LongAction _currentAction;

    protected LongAction() : this(null) {}
    protected LongAction(LongWorkItem wi)
    {
      // Checks that no other instance is current before claiming the slot.
      lock (_sync) { Contract.IsNull(_currentAction); _currentAction = this; }
      _myThread = new Thread(ProgressThread);
      LocalizationTools.InitThreadCulture(_myThread);
      _myThread.SetApartmentState(ApartmentState.STA);
      using (var ev = new AutoResetEvent(false))
      {
        _myThread.Start(ev);
        // The thread signals only after StartBackgroundThread returns, so the constructor
        // continues with the display already started.
        ev.WaitOne();
      }
      // Due time zero and a one-second period, but OnTimer disposes the timer on its first
      // callback, so the tick normally runs once.
      _timer = new Timer(OnTimer, null, 0, 1000);
      if (wi != null)
      {
        // Writes through the static Progress setter, so values reach whichever instance is current
        // at that moment.
        _ProgressUpdater = new EventReceiver(
          (x, y) => Progress = ((LongWorkItem) x).Progress);
        wi.Triggers["Progress"].AddReceiver(_ProgressUpdater);
      }
    }
    private EventReceiver _ProgressUpdater;
    private Thread _myThread;
    private Timer  _timer;

    ~LongAction() { Dispose(false); }

    protected abstract string VisibleTitle    { get; set; }
    protected abstract string VisibleSubtitle { get; set; }
    protected abstract int   VisibleProgress  { get; set; }
    protected abstract bool  IsCancelPressed  { get; }
    protected abstract bool  IsCancelVisible  { get; set; }

    protected abstract void StartBackgroundThread();
    protected abstract void OnTimerTick();

    /// <summary>
    /// With no current instance the getters return false, empty or zero and the setters do nothing.
    /// </summary>
    public static bool IsCancelButtonVisible { get { lock (_sync) return _currentAction != null && _currentAction.IsCancelVisible; } set { lock (_sync) if (_currentAction != null) _currentAction.IsCancelVisible = value; } }
    public static string Title    { get { lock (_sync) return _currentAction == null ? string.Empty : _currentAction.VisibleTitle;    } set { lock (_sync) if (_currentAction != null) _currentAction.VisibleTitle    = value; } }
    public static string Subtitle { get { lock (_sync) return _currentAction == null ? string.Empty : _currentAction.VisibleSubtitle; } set { lock (_sync) if (_currentAction != null) _currentAction.VisibleSubtitle = value; } }
    public static int    Progress { get { lock (_sync) return _currentAction == null ? 0            : _currentAction.VisibleProgress;  } set { lock (_sync) if (_currentAction != null) _currentAction.VisibleProgress  = value; } }
    public static bool   IsCanceled { get { lock (_sync) return _currentAction != null && _currentAction.IsCancelPressed; } }

    private void ProgressThread(object prm)
    {
      try
      {
        StartBackgroundThread();
        ((AutoResetEvent) prm).Set();
        System.Windows.Threading.Dispatcher.Run();
      }
      catch (Exception e)
      { MessageBox.Show(e.AllMessagesAndStack()); throw; }
    }

    private void OnTimer(object state)
    {
      if (_timer != null) { _timer.Dispose(); _timer = null; }
      OnTimerTick();
    }

    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (_myThread != null)
        {
          // Clears the slot only for the instance that holds it; the thread itself is not stopped
          // here.
          lock (_sync) { Verify.IsTrue(_currentAction == this); _currentAction = null; }
          _myThread = null;
        }
        if (_timer != null)
        { _timer.Dispose(); _timer = null; }
      }
    }
  }
}
