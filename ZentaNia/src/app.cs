/*
 * Starts the WPF application and holds state the whole program shares. Main creates App, loads
 * app.xaml with MainFrame.xaml as the start page, and runs the message loop. The constructor can
 * move aside or delete the storage directory as its arguments request, hooks the
 * unhandled-exception handler and reloads settings. DataModel opens the storage at StoragePath on
 * first read; changing StoragePath clears it so that the next read opens the new location. Strings
 * come from application resources through RString, which the IStringResourceAccessor members also
 * use, and commands reach methods marked CommandHandler through CommandsRouter.
 */
using System;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows.Navigation;
using System.IO;
using System.Linq;
using System.Globalization;
using ZentaNia.Core;
using ZentaNia.Model;
using ZentaNia.Helpers;
using ZentaNia.Bridge;
using ZentaNia.Controllers;
using ZentaNia.Debug;
using ZentaNia.Display;
using ZentaNia.Elements;
using System.Windows.Threading;
using System.Diagnostics;
using Lic.Core.Client;

namespace ZentaNia
{
    public class App : Application, IStringResourceAccessor, INotifyPropertyChanged
    {
        private PPLApp papp = new PPLApp();

        private DBVersions _Versions = new DBVersions(0, 0);

        /// <summary>
        /// Contains compares whole arguments exactly, so only these lower-case spellings match.
        /// </summary>
        private const string newdb = "newdb";
        private const string nobak = "nobackup";

        private bool _contentLoaded;

        public App() : this(new string[0]) { }

        /// <param name="args">"newdb" moves the existing storage aside; together with "nobackup" the storage is deleted instead.</param>
        public App(string[] args)
        {
            //переименовать любую существующую БД, если указан "NEWDB"
            bool newdatabase = args.Contains(newdb);

            RStrings.ResourceAccessor = this; //it need for Core.dll
            DispatcherUnhandledException += App_DispatcherUnhandledException;
            if (newdatabase)
            {
                // With no "nobackup", the storage is renamed: storage.bak, or if that exists
                // storage1.bak, then storage2.bak and so on.
                DirectoryInfo stdir = new DirectoryInfo(this.StoragePath);
                if (stdir.Exists)
                {
                    bool fbackup = !args.Contains(nobak);
                    if (fbackup)
                    {
                        DirectoryInfo bk = new DirectoryInfo(stdir.FullName + ".bak");
                        int i = 0;
                        while(bk.Exists)
                        {
                            bk = new DirectoryInfo(stdir.FullName + (++i).ToString() + ".bak");
                        }
                        stdir.MoveTo(bk.FullName);
                    }
                    else
                    {
                        // The recursive delete removes the storage directory with everything in
                        // it.
                        stdir.Delete(true);
                    }
                }
            }

            ZentaNia.Properties.Settings.Default.Reload();
            // An empty local setting means nothing is saved yet for this version, so Upgrade
            // copies values from an earlier version's settings.
            if (string.IsNullOrEmpty(ZentaNia.Properties.Settings.Default.local))
            {
                ZentaNia.Properties.Settings.Default.Upgrade();
            }
        }



        /// <summary>
        /// Every exception is traced first. While a message is being shown, a further exception
        /// returns at once and is left unhandled. OperationFailedException shows its details and is
        /// handled; VerifyException shows the stack and shuts the application down; anything else
        /// is shown and handled so the application keeps running.
        /// </summary>
        void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e) //Exception unhandled
        {
            var x2 = e.Exception;
            Trace.Write(x2);
            if (displayingMessage)
                return;
            try
            {
                displayingMessage = true;

                if (x2 is OperationFailedException)
                {
                    PPExceptionWindow.Display(StringTable.ActionCantBePerformed, (x2 as OperationFailedException).Details, MainWindow);
                    e.Handled = true;
                }
                else if (x2 is VerifyException)
                {
                    PPExceptionWindow.Display(StringTable.UnexpectedError, ExceptionDetails.ErrorDetails(x2), x2.AllMessagesAndStack(), MainWindow);
                    // so shutdown application if it is an developer exception
                    Shutdown();
                }
                else
                {
                    PPExceptionWindow.Display(StringTable.OperationError, ExceptionDetails.ErrorDetails(x2), x2.AllMessagesAndStack(), MainWindow);
                    e.Handled = true;
                }
            }
            finally
            {
                // Resetting in finally means a failure while displaying still lets later
                // exceptions show their messages.
                displayingMessage = false;
            }
        }

        private ProjectsDataModel _dm;
        /// <summary>
        /// Created lazily on first read. The private setter is used with null to force the model to
        /// be created again, and it raises PropertyChanged.
        /// </summary>
        public ProjectsDataModel DataModel
        {
            get
            {
                return _dm ?? (_dm = ModelFactory());
            }
            private set
            {
                _dm = value;
                Modified("DataModel");
            }
        }

        private ProjectsDataModel ModelFactory()
        {
            ProjectsDataModel project;
            try
            {
                // Versions is set to (-1, -1) before opening and replaced only when
                // DBVersionException is raised, so it then holds the client and storage versions
                // that did not match. The model carried by that exception is completed with
                // employments data and reloaded options before use.
                Versions = new DBVersions(-1, -1);
                project = PersistentBridge.OpenStorage(this.StoragePath);
            }
            catch (DBVersionException dex)
            {
                this.Versions = new DBVersions(dex.ClientDBVersion, dex.DirectoryDBVersion);
                project = dex.Model;
                project.EmploymentsData = new EmploymentsModel(project);
                project.ReloadOptions();
            }

            // A model without a token gets one from the licensing client, on either path.
            if (String.IsNullOrEmpty(project.Token))
            {
                project.Token = LicClient.Token();
            }
            return project;
        }

        private bool displayingMessage;

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void Modified(string propertyName)
        {
            // No event is raised for an empty name or when there are no subscribers.
            if (!string.IsNullOrEmpty(propertyName) && PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        private void SetStoragePath(string storagePath)
        {
            _StoragePath = storagePath;
            // Setting DataModel to null raises PropertyChanged, and the next read opens the
            // storage at the new path.
            DataModel = null; //Model needs to be recreated.
        }
        private string _StoragePath;
        private void Application_LoadCompleted(object sender, NavigationEventArgs e)
        {
        }

        public static App Me
        {
            get { return Application.Current as App; }
        }
        /// <summary>
        /// Return static string resource for use in markup extension.
        /// </summary>
        public static string RString(string name)
        {
            try
            {
                string result = string.Empty;
                // Without a running Application, such as at design time, App.xaml is loaded
                // directly to find the string.
                if (Application.Current == null)
                {
                    ResourceDictionary resources = new ResourceDictionary
                        {Source = new Uri("ZentaNia;component/App.xaml", UriKind.Relative)};
                    result = resources[name].ToString();
                }
                else
                {
                    result = Application.Current.Resources[name].ToString();
                }

                // A value starting with the marker has every marker removed and each line tag
                // turned into a line feed, e.g. "@@@A@br@B" becomes "A" and "B" on two lines.
                if (result.StartsWith(@"@@@"))
                {
                    // Replace custom tags for carriage returns with Environment's NewLine
                    return result.Replace("@@@", "").Replace("@br@", "\n");
                }
                return result;
            }
            catch (Exception)
            {
                // A missing key yields null from the dictionary, so ToString throws and this text
                // is returned instead of an exception.
                return "load string " + name + " failed";
            }
        }

        public string InstallationPath
        {
            get
            {
                // The directory of the running executable.
                string p = System.Reflection.Assembly.GetEntryAssembly().Location;
                return Path.GetDirectoryName(p);
            }
        }

        public string StoragePath
        {
            get
            {
                //refresh _StoragePath from properties
                if (string.IsNullOrEmpty(_StoragePath))
                {
                    _StoragePath = ZentaNia.Properties.Settings.Default.StoragePath;
                }
                if (string.IsNullOrEmpty(_StoragePath))
                {
                    _StoragePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                                   @"\ZentaNia\storage";
                }
                return _StoragePath;
            }
            set
            {
                // The model is dropped first, then the path is persisted with Save, then listeners
                // are told.
                SetStoragePath(value);
                var pd = ZentaNia.Properties.Settings.Default;
                pd.StoragePath = value;
                pd.Save();
                Modified("StoragePath");
            }
        }

        private CommandsRouter _cmdRouter;

        internal CommandsRouter CmdRouter
        {
            get
            {
                // Created on first use and passed this App so that methods marked CommandHandler
                // can be reached.
                return _cmdRouter ?? (_cmdRouter = new CommandsRouter(this));
            }
        }
        [CommandHandler(Commands.Names.Print)]
        public void Print(object x)
        {
            PrintPage printPage = new PrintPage();
            // The cast throws if the main window is not a MainFrame.
            MainFrame mframe = (MainFrame)Application.Current.MainWindow;
            mframe.Navigate2(printPage);
        }
        [CommandHandler(Commands.Names.Debug)]
        public void DebugCenter(object x)
        {
            MainFrame mframe = (MainFrame)Application.Current.MainWindow;
            mframe.Navigate2(new DebugPage());
        }

	#region IStringResourceAccessor Members

        string IStringResourceAccessor.GetString(StringResource val)
        {
            return RString(val.ToString());
        }

        #endregion

        #region IStringResourceAccessor Members
        /// <summary>
        ///Forms/dialogs local message box localized strings
        ///</summary>
        public string GetStringByID(string stringID)
        {
            return RString(stringID);
        }
        #endregion





        public string DemoDataFolder
        {
            get
            {
                // For culture en-US this is the Samples folder under en-US in the installation
                // directory.
                return Path.Combine(InstallationPath, CultureInfo.CurrentUICulture.Name + @"\Samples");
            }
        }

        public bool IsDemoDataExist
        {
            get
            {
                DirectoryInfo di = new DirectoryInfo(DemoDataFolder);
                // Demo data counts as present only if the folder has at least one .xml file.
                return di.Exists && di.GetFiles("*.xml").Length > 0;
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ObjectsDisplayData CreateDisplay(string storagePath)
        {
            // DataModel is read inside the try, so a failure to open storage also ends here.
            // Callers always get a display and must check CreateDisplayErrorMsg to tell which
            // kind.
            try
            {
                CreateDisplayErrorMsg = null;
                return new ObjectsDisplayData(this.Dispatcher, DataModel, storagePath);
            }
            catch (Exception ex)
            {
                CreateDisplayErrorMsg = ex.Message;

                return CreateEmptyDisplay(storagePath);
            }
        }
        private ObjectsDisplayData CreateEmptyDisplay(string storagePath)
        {
            // The fallback is a new empty model whose options are loaded from an empty string with
            // the default calendar.
            ProjectsDataModel proj = new ProjectsDataModel();
            proj.EmploymentsData = new EmploymentsModel(proj);
            proj.Options.LoadOptions(String.Empty, proj.Options.DefaultCalendar);
            return new ObjectsDisplayData(this.Dispatcher, proj, storagePath);
        }

        public DBVersions Versions
        {
            get { return _Versions; }
            set { _Versions = value; }
        }
        private string _CreateDisplayErrorMsg;
        /// <summary>
        /// CreateDisplayErrorMsg == null means display was successfully created by App.CreateDisplay
        /// </summary>
        public string CreateDisplayErrorMsg
        {
            get { return _CreateDisplayErrorMsg; }
            set { _CreateDisplayErrorMsg = value; }
        }

        public bool IsDemoVersion
        {
            // Asked of the licensing client on every read; UpdateDemoStatus raises PropertyChanged
            // so that bindings read it again.
            get { return !LicClient.IsActivated(); }
        }

        internal void UpdateDemoStatus()
        {
            Modified("IsDemoVersion");
        }

        /// <summary>
        /// Calls after the first return at once because of _contentLoaded. The first call sets
        /// MainFrame.xaml as the start page and loads the markup from app.xaml.
        /// </summary>
        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if(_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            this.LoadCompleted += new LoadCompletedEventHandler(this.Application_LoadCompleted);
            this.StartupUri = new Uri("MainFrame.xaml", UriKind.Relative);
            Uri resourceLocater = new Uri("/ZentaNia;component/app.xaml", UriKind.Relative);
            Application.LoadComponent(this, resourceLocater);
        }

        /// <summary>
        /// WPF needs a single-threaded apartment. Main uses the parameterless constructor, which
        /// passes an empty argument array.
        /// </summary>
        [STAThread]
        [DebuggerNonUserCode]
        public static void Main()
        {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
