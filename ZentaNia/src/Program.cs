/*
 * Application entry point. Unless it is started with the forcestart argument, it exits when
 * another process of the same name runs in the current session, and brings that process's window
 * forward. Otherwise it loads settings and culture, creates the App, and shows a splash window on
 * its own STA thread. The splash closes when the app raises LoadCompleted, or after Run returns if
 * it is still open. Restart closes the main window and relaunches the executable with forcestart,
 * which bypasses the single-instance check.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using ZentaNia;
using ZentaNia.Core;
using ZentaNia.Elements;
using ZentaNia.Properties;

namespace ZentaNia
{
    public static class Program
    {
        private const string FORCE_START = "forcestart";

		private static Window _splash;

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr wndHandle);

        [STAThread]
		public static void Main(string[] args)
		{
            if (!IsForceStart(args) && IsAlreadyExecuted())
            {
                // Если приложение уже в памяти, то оно активируется
                return;
            }

            // привинчивание загрузки локализации на старте приложения 
            var settings = Settings.Default;
            // Settings are re-read and the culture is applied before the App is created and before
            // the splash thread starts.
            settings.Reload();

            LocalizationTools.SetDefaultCulture(settings.Culture);
            LocalizationTools.InitCurrentThreadCulture();
            LocalizationTools.OverrideLanguageMetadata();

			App app = new App(args);
            app.InitializeComponent();
			OpenSplashScreen();
			app.LoadCompleted += ( x, y ) => CloseSplashScreen( );
			app.Run();
			if (_splash != null) CloseSplash();
		}

        private static bool IsForceStart(string[] args)
        {
            return args.Contains(FORCE_START);
        }

        internal static void Restart()
        {
            App.Me.MainWindow.Close();

            var appPath = Assembly.GetEntryAssembly().Location;
            Process.Start(appPath, FORCE_START);
        }

	    private static bool IsAlreadyExecuted()
	    {
            Process p = Process.GetCurrentProcess();
	        // Only processes in the same session count, so copies running in other users' sessions
	        // do not block this start.
	        var procs = Process.GetProcessesByName(p.ProcessName).Where(proc => proc.SessionId == p.SessionId).ToArray();

            // The list includes the current process, so more than one entry means another instance
            // exists.
            if (procs.Length > 1)
            {
                // активируем окно ранее открытой программы
                var curProcWnd = procs.Where(x => x.Id != p.Id && x.MainWindowHandle != IntPtr.Zero).
                    Select(x => x.MainWindowHandle).FirstOrDefault();
                if (curProcWnd != IntPtr.Zero)
                {
                    SetForegroundWindow(curProcWnd);
                }
                // This start exits even when no other process has a main window handle yet; in
                // that case nothing is activated.
                return true;
            }

	        return false;
	    }


		private static void OpenSplashScreen()
		{
            var t = new Thread(StartSplash);
            // The splash thread is given the configured culture explicitly before it starts.
            LocalizationTools.InitThreadCulture(t);
            // WPF windows require an STA thread, and ShowDialog runs that thread's message loop
            // until the splash closes.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
		}

        [STAThread]
		private static void StartSplash()
		{
			_splash = new Elements.SplashScreen();
			_splash.ShowDialog();
		}

		private static void CloseSplash()
		{
			if (_splash != null)
			{
				// The splash belongs to its own thread, so Close is marshalled onto the splash
				// dispatcher at Send priority.
				DispatcherOperation op = _splash.Dispatcher.BeginInvoke(DispatcherPriority.Send, new Action( () => _splash.Close()));
				// The field is cleared only after the close has run, so a later CloseSplash call
				// does nothing.
				op.Completed += (x,y)=> _splash = null;
			}
		}

		private static void CloseSplashScreen()
		{
			// SystemIdle priority delays closing until the main dispatcher is idle; the main
			// window is then activated so it takes focus from the splash.
			Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new Action(() => { CloseSplash(); Application.Current.MainWindow.Activate(); }));
		}
    }
}
