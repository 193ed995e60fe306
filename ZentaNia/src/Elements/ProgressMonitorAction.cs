/*
 * Shows a long action's progress in a separate ProgressMonitor window and relays title, subtitle,
 * progress, cancel visibility and cancel state between the action and that window. The monitor is
 * created in StartBackgroundThread, shown by any timer tick that finds it hidden, and shut down
 * with its dispatcher on Dispose. Every setter marshals its change to the monitor's dispatcher and
 * waits for it. Every getter falls back to false, zero or an empty string while no monitor exists.
 */
using System;
using System.Windows.Threading;
using System.Windows.Interop;
using ZentaNia.Bridge;

namespace ZentaNia.Elements
{
    public class ProgressMonitorAction : LongAction
    {
        #region Конструкторы

        public ProgressMonitorAction(LongWorkItem wi)
            : base(wi)
        {
            // Takes the main window's handle at construction, so App.Me.MainWindow must already
            // exist.
            hwndMainWindow = new WindowInteropHelper(App.Me.MainWindow).Handle;
        }

        public ProgressMonitorAction()
            : this((LongWorkItem)null)
        { }

        #endregion

        #region Реализация VisualAction

        protected override bool IsCancelVisible
        {
            get
            {
                return _myMonitor == null ? false : _myMonitor.IsCancelVisible;
            }
            set
            {
                Action a;
                if (_myMonitor != null)
                {
                    a = () =>
                    {
                        _myMonitor.IsCancelVisible = value; 
                    };

                    _myMonitor.Dispatcher.Invoke(DispatcherPriority.Normal, a);
                }
            }
        }

        protected override int VisibleProgress
        {
            get
            {
                // Reports progress as a whole percentage of the monitor's range from minimum to
                // maximum, the inverse of the setter.
                return _myMonitor == null ? 
                    0 : (int)(100 * ((_myMonitor.ProgressValue - _myMonitor.ProgressMinimum) / (_myMonitor.ProgressMaximum - _myMonitor.ProgressMinimum)));
            }
            set
            {
                if (_myMonitor != null)
                {
                    _myMonitor.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        // Maps a percentage back onto the monitor's range: with minimum 0 and
                        // maximum 200, a value of 25 sets the progress to 0 + 200 * 25 / 100 = 50.
                        _myMonitor.ProgressValue = _myMonitor.ProgressMinimum +
                            (_myMonitor.ProgressMaximum - _myMonitor.ProgressMinimum) * value / 100;
                    }));
                }
            }
        }

        #endregion

        #region Защищённые члены

        protected override void StartBackgroundThread()
        {
            _myMonitor = new ProgressMonitor();
        }

        protected override void OnTimerTick()
        {
            // Queued asynchronously at Send priority, so the tick does not wait for the window to
            // appear; a monitor that is already visible is left alone.
            _myMonitor.Dispatcher.BeginInvoke(DispatcherPriority.Send, new Action(() =>
            {
                if (!_myMonitor.IsVisible)
                {
                    _myMonitor.Show();
                }
            }));
        }

        protected override void Dispose(bool dispose)
        {
            // The base cleanup runs before the monitor's dispatcher is shut down. Setting the
            // field to null afterwards makes later getters and setters fall back to their
            // behaviour without a monitor.
            base.Dispose(dispose);
            if (_myMonitor != null)
            {
                _myMonitor.Dispatcher.InvokeShutdown();
                _myMonitor = null;
            }
        }

        protected override string VisibleTitle
        {
            get
            {
                return _myMonitor != null ? _myMonitor.Title : string.Empty;
            }
            set
            {
                Action a;
                if (_myMonitor != null)
                {
                    a = () =>
                    {
                        _myMonitor.Title = value;
                    };

                    _myMonitor.Dispatcher.Invoke(DispatcherPriority.Normal, a);
                }
            }
        }

        protected override string VisibleSubtitle
        {
            get
            {
                return _myMonitor != null ? _myMonitor.SubTitle : string.Empty;
            }
            set
            {
                if (_myMonitor != null)
                {
                    _myMonitor.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        _myMonitor.SubTitle = value;
                    }));
                }
            }
        }

        protected override bool IsCancelPressed
        {
            get
            {
                return _myMonitor == null ? false : _myMonitor.IsCanceled;
            }
        }

        #endregion

        #region Данные членов

        private ProgressMonitor _myMonitor;

        #endregion

        #region Данные членов: P/Invoke

        private IntPtr hwndMainWindow;

        #endregion
    }
}
