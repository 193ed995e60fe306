using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace ZentaNia.Elements
{
  public class OverrideCursor : IDisposable
  {
    #region Constructors

    /// <summary>
    /// Constructor which sets the cursor to the specified type.
    /// </summary>
    /// <param name="changeToCursor"></param>
    public OverrideCursor(Cursor changeToCursor)
    {
      // Keeps the previous override, which may be null, so Dispose can restore it. Nested
      // instances must be disposed in reverse order.
      _oldCursor = Mouse.OverrideCursor;
      Mouse.OverrideCursor = changeToCursor;
    }
    private Cursor _oldCursor;
    #region IDisposable Members

    /// <summary>
    /// Resets the cursor to it's original value.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion

    /// <summary>
    /// Dispose the cursor, if the bDisposing flag is set to true the cursor is set to it's original value. 
    /// </summary>
    /// <param name="bDisposing"></param>
    private void Dispose(bool bDisposing)
    {
      // A second Dispose does nothing, so it cannot put back a stale cursor.
      if (!disposed)
      {
        disposed = true;

        if (bDisposing)
          Mouse.OverrideCursor = _oldCursor;
      }
    }

    #endregion

    static bool _WaitFinishInQueue = false;
    public static void SetWaitWhileDispatcherExecute(bool restoreCursor)
    {
      var oldCursor = Mouse.OverrideCursor;
      Mouse.OverrideCursor = Cursors.Wait;
      // Only one restore is queued at a time. Later calls only set Wait, and the first call's
      // saved cursor is what gets restored.
      if (_WaitFinishInQueue) return;
      _WaitFinishInQueue = true;
      Action Finish = delegate {
        Mouse.OverrideCursor = restoreCursor ? oldCursor : null;
        _WaitFinishInQueue = false;
      };
      // Background priority runs after pending higher-priority dispatcher work.
      Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, Finish);
    }

    private bool disposed;
  }
}
