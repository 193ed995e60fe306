/*
 * WPF control that hosts the storage actions. It builds one strategy per page of
 * StorageActionsPane at construction and picks one by the active page's Id; the control itself
 * serves as the strategies' host and resource source. Button, link and page-change handlers
 * forward to the current strategy. The strategies call back into CreateStorage, OpenStorage and
 * CancelCurrentAction, which wrap StorageManagement calls, raise the StorageOpening and
 * StorageOpened routed events and turn file-system errors into an error window. The nested
 * FolderTools and StorageManagementGUI classes supply the file checks and dialogs the strategies
 * use.
 */
using ZentaNia.Controls;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Storage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Forms = System.Windows.Forms;

namespace ZentaNia.Elements
{
	/// <summary>
	/// Interaction logic for StorageManagementControl.xaml
	/// </summary>
	public partial class StorageManagementControl : UserControl,ISMHost,ISMResources
	{
        #region SMResources

        /// <summary>
        /// Looks up a FlowDocument resource by key. TryFindResource gives null for a missing key,
        /// and the cast throws if the resource has another type.
        /// </summary>
        public FlowDocument LoadFlowDocument(string p)
        {
            return (FlowDocument)this.TryFindResource(p);
        }
        #endregion
        #region DEPENDENCY PROPERTIES
        /// <summary>
        /// Both routed events bubble, so any ancestor element can handle them without a reference
        /// to this control.
        /// </summary>
        public static readonly RoutedEvent StorageOpeningEvent = EventManager.RegisterRoutedEvent("StorageOpening", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(StorageManagementControl));
        public static readonly RoutedEvent StorageOpenedEvent = EventManager.RegisterRoutedEvent("StorageOpened", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(StorageManagementControl));
        public static readonly DependencyProperty StgNameProperty = DependencyProperty.Register("StgName", typeof(string), typeof(StorageManagementControl), new PropertyMetadata());
        public static readonly DependencyProperty StorageHistoriesProperty = DependencyProperty.Register("StorageHistories", typeof(PPStorageHistories), typeof(StorageManagementControl), new PropertyMetadata());
        public event RoutedEventHandler StorageOpening {add {AddHandler(StorageOpeningEvent, value);} remove {RemoveHandler(StorageOpeningEvent, value);}}
        public event RoutedEventHandler StorageOpened {add {AddHandler(StorageOpenedEvent, value);} remove {RemoveHandler(StorageOpenedEvent, value);}}
        #endregion
        #region CLR Wrappers
        public string StgName
        {
            get { return (string)GetValue(StgNameProperty); }
            set { SetValue(StgNameProperty, value); }
        }
        /// <summary>
        /// File-system helpers for the strategies, built on DirectoryInfo and Directory.
        /// </summary>
        private class FolderTools : IFolderTools
        {
            public bool IsExists(string path)
            {
                return new DirectoryInfo(path).Exists;
            }

            public bool IsEmpty(string path)
            {
                return new DirectoryInfo(path).CheckIsEmpty();
            }
            /// <summary>
            /// Compares full paths case-insensitively through ToUpper, so C:\Data and c:\DATA are
            /// equal. FullName first resolves relative paths against the current directory.
            /// </summary>
            public bool PathEquals(string path1, string path2)
            {
                var s1 = (new DirectoryInfo(path1).FullName).ToUpper();
                var s2 = (new DirectoryInfo(path2).FullName).ToUpper();
                return s1 == s2;
            }

            public bool IsStorage(string path)
            {
                return PPStorageManager.CheckIsStorageDirectory(path);
            }

            public void ClearFolder(string path)
            {
                new DirectoryInfo(path).Clear();
            }

            public void ClearFolderExcept(string path, string folder2Leave)
            {
                // The predicate is false for folder2Leave itself and for anything beneath it.
                new DirectoryInfo(path).DeleteContent(x => !PathEquals(x,folder2Leave) && !IsChildOf(x,folder2Leave));
            }

            public void RemoveFolder(string path)
            {
                new DirectoryInfo(path).Delete(true);
            }

            public void Create(string path)
            {
                new DirectoryInfo(path).Create();
            }

            public void Explore(string path)
            {
                new DirectoryInfo(path).Select();
            }

            public bool IsChildOf(string childPath, string parentPath)
            {

                return new DirectoryInfo(parentPath).IsParentOf(childPath);
            }


            /// <summary>
            /// Throws NullReferenceException for a root path, where GetParent returns null.
            /// BrowseFolderClicked catches that.
            /// </summary>
            public string ParentOf(string path)
            {
                return Directory.GetParent(path).FullName;
            
            }
        }
        /// <summary>
        /// Dialog services for the strategies. Container is the element whose window owns the
        /// message boxes.
        /// </summary>
        private class StorageManagementGUI : ISMGUIHost
        {
            public DependencyObject Container { get; set; }
            private Window OwnedWindow { get { return Window.GetWindow(Container); } }
            #region ISMHost Members

            public bool ShowFolderBrowserDialog(ref string path, bool CanCreateFolder)
            {

                // A missing start folder is replaced by the process's current directory, so the
                // dialog gets a valid starting point.
                if (!Directory.Exists(path)) { path = Directory.GetCurrentDirectory(); }
                var dlg = new Forms.FolderBrowserDialog
                {
                    SelectedPath = path,
                    ShowNewFolderButton = CanCreateFolder
                };
                // Only OK updates path. Any other result leaves the caller's value unchanged and
                // returns false, which ends BrowseFolderClicked's loop.
                if (dlg.ShowDialog() != Forms.DialogResult.OK) { return false; }
                path = dlg.SelectedPath;
                return true;
            }

            public void ShowNotification(string text)
            {
                MessageBox.Show(OwnedWindow, text, StringTable.ProductName, MessageBoxButton.OK,MessageBoxImage.Exclamation);
            }

            public string DisplayFlowMessage(FlowDocument messageDoc)
            {
                // The result text is what the strategies switch on, e.g. "new", "open" or "other".
                return FlowMessageBox.Show(messageDoc,StringTable.ProductName, OwnedWindow, "cancel");
            }

            public bool Confirm(string Caption, string Message, string ActionName)
            {
                return ConfirmationWindow.Confirm(Caption, Message, ActionName);
            }
            #endregion
        }
        #endregion
        /// <summary>
        /// Keyed by page Id. Filled once in the constructor and read by GetCurrentStrategy.
        /// </summary>
        private Dictionary<string,ISMStrategy> _strategies = new Dictionary<string,ISMStrategy>();
        private PPStorageManager _StorageManager= new PPStorageManager(App.Me);

        public StorageManagementControl()
        {
            InitializeComponent();
            // Strategies are built after InitializeComponent, because building them reads
            // StorageActionsPane.Pages.
            this.InitStrategies();
        }

        private void InitStrategies()
        {

            var ft = new FolderTools();
            var gui = new StorageManagementGUI { Container = this };
            // Each page Id gets the strategy its factory builds. The control is passed for two
            // arguments, being both ISMHost and ISMResources, and every strategy shares the same
            // GUI and folder helpers. A duplicate page Id makes Dictionary.Add throw.
            StorageActionsPane.Pages.ForEach(p =>
            {
                var factory = SMStrategyHelper.GetFactory(p.Id);
                var strategy = factory(this,this,gui,ft);
                _strategies.Add(p.Id, strategy);
            });
        }


        #region ISMHost
        public PPStorageHistories StorageHistories { get { return (PPStorageHistories)GetValue(StorageHistoriesProperty); } set { SetValue(StorageHistoriesProperty, value); } }
        public PPStorageManager StorageManager { get { return _StorageManager; } private set { _StorageManager = value;} }
        public string StoragePath { get { return StorageManager.CurrentStoragePath; } }
        /// <summary>
        /// Returns null when no page is active or no strategy was registered for its Id, so every
        /// caller checks before use.
        /// </summary>
        private ISMStrategy GetCurrentStrategy()
        {
            var p2 = StorageActionsPane.ActivePage;
            if (p2 == null)
                return null;
            ISMStrategy str=null;
            if (!_strategies.TryGetValue(p2.Id, out str))
                return null;
            return str;


        }
        private void BrowseFolder_Click(object sender, RoutedEventArgs e)
        {
            var p2 = GetCurrentStrategy();
            if (p2 != null)
                p2.BrowseFolderClicked();
        }

        /// <summary>
        /// Switching pages activates the new page's strategy, which may open the folder browser
        /// immediately.
        /// </summary>
        private void StorageActionsPane_ActivePageChanged(object sender, RoutedEventArgs e)
        {
            var s2 = GetCurrentStrategy();
            if (s2 != null)
                s2.Activated();

        }
        /// <summary>
        /// A history entry button carries its path as Content. Verify requires a non-null path
        /// before the strategy checks the folder.
        /// </summary>
        private void HistoryPath_Clicked(object sender, RoutedEventArgs e)
        {
            var str = GetCurrentStrategy();
            if (str != null)
            {
                var path =ExtractFilePath(sender);
                Verify.IsNotNull(path);
                str.TargetFolderSelected(path);
            }

        }

        /// <summary>
        /// Returns null when Content is not a string. A sender that is not a Button causes a
        /// NullReferenceException.
        /// </summary>
        private static string ExtractFilePath(object sender)
        {
            Button btn = sender as Button;
            var path = (btn.Content as string);
            return path;
        }

        private void StoragePathBox_Click(object sender, RoutedEventArgs e)
        {
            var path = (sender as Button).Content as string;
            // Verify requires the folder shown on the button to exist before it is passed to
            // Select.
            Verify.IsTrue(Directory.Exists(path));
            new DirectoryInfo(path).Select();
        }

        /// <summary>
        /// Removal uses the path in Tag, not the displayed text, and goes to whichever history
        /// belongs to the active page.
        /// </summary>
        private void HistoryRemoveButton_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            var path = btn.Tag as string;
            var name = btn.ToolTip as string;
            Contract.IsNotNull(path);
            Contract.IsNotNull(name);
            var history = GetCurrentHistory();
            if (history!=null)
                history.TryRemovePath(path);
        }

        /// <summary>
        /// Only the open, copy and move pages have a history. Any other page, or no page, gives
        /// null and nothing is removed.
        /// </summary>
        private StorageHistory GetCurrentHistory()
        {
            var page = StorageActionsPane.ActivePage;
            if (page == null)
                return null;
            switch (page.Id)
            {
                case "open":
                    return StorageHistories.Opened;
                case "copy":
                    return StorageHistories.Copied;
                case "move":
                    return StorageHistories.Moved;
                default:
                    return null;
            }
        }
        private void MoveStorage(string path)
        {
            // Uses exact string equality with StoragePath, not FolderTools.PathEquals.
            if (path == StoragePath)
            {
                MessageBox.Show(StringTable.StorageSelectedOtherDir, App.Me.MainWindow.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // The current storage goes into the Move history first. StorageOpening precedes the
            // move, and StorageOpened follows only if MoveStorage returns without throwing.
            StorageHistories.AddItem(StorageOperationType.Move, new StorageHistoryItem(StoragePath, StorageNameBox.Text));
            RaiseEvent(new RoutedEventArgs(StorageOpeningEvent));
            StorageManagement.MoveStorage(StorageManager, path);
            RaiseEvent(new RoutedEventArgs(StorageOpenedEvent));

        }
        #endregion
        #region HISTORY
        private void folderLink_Click(object sender, RoutedEventArgs e)
        {
            var link = sender as Hyperlink;
            if (link == null)
                return;
            // The link's text is taken as the folder path. This matches how
            // LoadFlowDocumentAndReplace writes a path into a named Hyperlink as its only Run.
            var curRange = new TextRange(link.ContentStart, link.ContentEnd);
            string path = curRange.Text;
            new DirectoryInfo(path).Open();
        }

        #endregion

        private void ActionLinkClick(object sender, RoutedEventArgs e)
        {
            // Closes the open flow message with the link's Tag as text, or an empty string when
            // Tag is null. Verify requires a message to be open.
            Verify.IsTrue(FlowMessageBox.IsOpened());
            var link=sender as Hyperlink;
            FlowMessageBox.CloseWith((link.Tag??string.Empty).ToString());
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            FlowMessageBox.CloseWith("ok");
        }

        /// <summary>
        /// Same value as StoragePath, under the ISMHost name the strategies read.
        /// </summary>
        public string CurrentStoragePath
        {
            get { return StorageManager.CurrentStoragePath; }
        }

        public string CurrentStorageName
        {
            // The name comes from the text box, so Current2Opened records whatever the user
            // currently sees there.
            get { return StorageNameBox.Text; }
        }

        public void CreateStorage(string path)
        {
            // Unlike OpenStorage, no StorageOpening is raised. StorageOpened follows only a create
            // that returns without throwing.
            CallStorageOperation(p =>
                {
                    StorageManagement.CreateStorage(StorageManager, p);
                    RaiseEvent(new RoutedEventArgs(StorageOpenedEvent));
                }, path, StringTable.StorageNotCreated, StringTable.FolderAlreadyStorage, StringTable.StorageNotCreatedFix);
        }

        /// <summary>
        /// Runs operation and shows an error window for the three handled exception types; other
        /// exceptions propagate. DirectoryNotFoundException is caught before IOException, its base
        /// class, as the compiler requires. Because each lambda raises its event after the storage
        /// call, a failure skips StorageOpened.
        /// </summary>
        private void CallStorageOperation(Action<string> operation, string path, string captionString, string badTargetFormatString, string FixString)
        {
            try
            {
                operation(path);
            }
            catch (DirectoryNotFoundException)
            {
               
                PPExceptionWindow.Display(captionString, new FailMessage(string.Format(StringTable.FolderNotAccessible, path), FixString),Window.GetWindow(this));
            }
            catch (IOException exc)
            {
                PPExceptionWindow.Display(captionString, new FailMessage(exc.Message, FixString), Window.GetWindow(this));
            }
            catch (InvalidTargetDirectoryException)
            {
                // badTargetFormatString is formatted with the path, e.g. FolderAlreadyStorage for
                // a create or FolderNotStorage for an open.
                PPExceptionWindow.Display(captionString, new FailMessage(string.Format(badTargetFormatString, path), FixString), Window.GetWindow(this));
            }
        }
        public void OpenStorage(string path)
        {
            // Raised before the attempt, so listeners see StorageOpening even when the open then
            // fails and no StorageOpened follows.
            RaiseEvent(new RoutedEventArgs(StorageOpeningEvent));
            CallStorageOperation(p =>
                {
                    StorageManagement.OpenStorage(this.StorageManager,p);
                    RaiseEvent(new RoutedEventArgs(StorageOpenedEvent));
                }, path, StringTable.StorageNotOpened, StringTable.FolderNotStorage, StringTable.StorageNotOpenedFix);
        }

        public void CopyStorage(string path)
        {
            CallStorageOperation(p =>
                {
                    StorageManagement.CopyStorage(StorageManager, p);
                    // Verify then requires the target folder to exist after the copy.
                    Verify.IsTrue(Directory.Exists(path));
                }, path, StringTable.StorageNotCopied, StringTable.FolderContainsFiles, StringTable.StorageNotCopiedFix);
            // Closes the active page whether or not the copy succeeded.
            StorageActionsPane.ActivePage = null;
        }

        public void CancelCurrentAction()
        {
            // With ActivePage null, GetCurrentStrategy returns null, so a following page-change
            // handler activates nothing.
            StorageActionsPane.ActivePage = null;
        }

        public PPStorageHistories Histories
        {
            // Exposes StorageHistories under the ISMHost name the strategies use. It is null until
            // the dependency property is set.
            get { return StorageHistories; }
        }
    }

}
