/*
 * Runs the application's main page. It creates a command binding through a CommandsRouter for
 * every command from Commands.GetAllCommands, and marks page methods with [CommandHandler] for the
 * command they serve, often as a can-execute/execute pair. Key presses are looked up in a table
 * built from the page's [KeyHandler] methods plus the hot keys supplied by the ObjectsDisplayData
 * in DataContext. Setting that DataContext subscribes the page's receivers to its triggers and
 * queues the start-up checks on the dispatcher. Dialogs run inside FadingScope, which raises
 * IsFloatingVisible while they are open, and model edits run inside Model.NewTransaction, mostly
 * through the undo manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using ZentaNia.Controllers;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Display;
using ZentaNia.Elements;
using ZentaNia.Core.Presentation;
using ZentaNia.Import;
using ZentaNia.Calculation;
using Lic.Core.Client;
using ZentaNia.Properties;
using System.Windows.Input;
using System.Windows.Threading;
using ZentaNia.Format;
using System.Windows.Controls.Primitives;
using ZentaNia.Model;
using System.Windows.Media.Animation;
using ZentaNia.Views;
using PPMObjects;
using System.Windows.Automation.Peers;
using ok=ZentaNia.Core;

namespace ZentaNia.Pages
{
    /// <summary>
    /// Логика взаимодействия для MainPage.xaml
    /// </summary>
    public partial class MainPage : Page
    {
        /// <summary>
        /// Tag string that marks the "Active" entry in the status menus. OnStatusMenuLoaded and
        /// SetStatusClick compare menu tags against it, and any other tag means the inactive
        /// choice.
        /// </summary>
        private const string tagActive = "Active";
        /// <summary>
        /// The receivers are built once in the constructor and stay in fields, so the same
        /// instances are registered with the data context's triggers each time the DataContext
        /// changes.
        /// </summary>
        private EventReceiver _RefreshTextUpdater;
        private EventReceiver _FocusToNavigation;
        private EventReceiver _IsSearchingUpdater;
        private EventReceiver _CurrentSearchingItemUpdater;

        private CommandsRouter _cmdRouter;
        /// <summary>
        /// Kept in a field because CheckIfHideWelcomeScreen must remove this exact instance from
        /// the IsEmptyDB trigger that CheckIfShowWelcomeScreen registered it with.
        /// </summary>
        private EventReceiver _welcomeHider;

        internal CommandsRouter CmdRouter
        {
            get
            {
                // Created lazily on first use, with the application-wide router as its parent. The
                // constructor touches it before any binding exists, so every binding shares this
                // one instance.
                return _cmdRouter ?? (_cmdRouter = new CommandsRouter(this, App.Me.CmdRouter));
            }
        }

        public MainPage()
        {
            // The receivers are created before InitializeComponent, because setting DataContext
            // during XAML loading can raise page_DataContextChanged, which registers and pings
            // these fields.
            _RefreshTextUpdater = new EventReceiver(() => UpdateRefreshButtonText());
            _FocusToNavigation = new EventReceiver(() => Dispatcher.Delay(ActivateNavigationPane));
            _IsSearchingUpdater = new EventReceiver(
                () =>
                {
                    // Search mode has just ended, so focus goes back to the navigation tree.
                    if (!Odd.IsSearching) 
                        ActivateNavigationPane();
                });
            _CurrentSearchingItemUpdater = new EventReceiver(
                () =>
                {
                    // Scrolls the tree to the current search hit and selects it. A null hit only
                    // leaves the selection as it is, because WorkersTree_ScrollTo returns at once
                    // on null.
                    WorkersTree_ScrollTo(Odd.CurrentSearchingItem);
                    if (Odd.CurrentSearchingItem != null)
                        Odd.CurrentSearchingItem.IsSelected = true;
                });
            InitializeComponent();
            // Adds one binding per known command, each built by the router. Commands with no
            // handler method still get a binding here.
            CommandBindings.AddRange(
                Elements.Commands.GetAllCommands().Select(x => CmdRouter.CreateBinding(x)).ToList());
        }

        /// <summary>
        /// Typed view of DataContext. It is null until a data context is assigned, which is why
        /// several handlers check it before use.
        /// </summary>
        private ObjectsDisplayData Odd
        {
            get { return (ObjectsDisplayData)DataContext; }
            set { DataContext = value; }

        }
		
        #region Event handlers

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Finds the first ScrollViewer inside the workers tree, so that the diagram's vertical
            // scrolling follows the tree's. The Verify call fails if the tree template has none.
            var sv = workersView
                .WorkersTree.GetTree()
                .OfType<ScrollViewer>()
                .FirstOrDefault();
            Verify.IsTrue(sv != null);
            diagramView.BindVerticalOffsetTo(sv);
            workersView.WorkersTree.Focus();
        }
        /// <summary>
        /// The welcome screen appears only when the database is empty, demo data is available to
        /// load, and the screen is not already shown. It then listens for IsEmptyDB changes so that
        /// it can hide itself once data arrives.
        /// </summary>
        private void CheckIfShowWelcomeScreen()
        {
            if (Odd.Model.IsEmptyDB &&
                App.Me.IsDemoDataExist &&
                !welcomeControl.IsVisible)
            {
                _welcomeHider = new EventReceiver(CheckIfHideWelcomeScreen);
                Odd.Model.Triggers["IsEmptyDB"].AddReceiver(_welcomeHider);
                RunStoryBoard("DisplayWelcome");
            }
        }

        /// <summary>
        /// Runs on every IsEmptyDB change and once at start-up. Once the database has data and the
        /// welcome screen is showing, it plays the hide animation and unsubscribes, so the check
        /// stops running.
        /// </summary>
        private void CheckIfHideWelcomeScreen()
        {
            if (!Odd.Model.IsEmptyDB && welcomeControl.IsVisible)
            {
                RunStoryBoard("HideWelcome");
                Odd.Model.Triggers["IsEmptyDB"].RemoveReceiver(_welcomeHider);
            }
        }

        [CommandHandler(Elements.Commands.Names.LoadDemo)]
        public void ImportDemo(object parm)
        {
            // Imports the demo data while the page is faded. A non-null protocol replaces the last
            // one shown by the "?" button. If data arrived, the storage is named as demo storage
            // and the sample plan is shifted toward today.
            var import = new ImportDemoData(App.Me.DemoDataFolder);
            Protocol protocol;
            using (FadingScope())
            {
                protocol = import.Execute(Odd.Model, Window.GetWindow(this), Odd.Today);
                if (protocol != null)
                {
                    Odd.LastProtocol = protocol;
                }
                if (!Odd.Model.IsEmptyDB)
                {
                    Odd.Model.Options.StorageName = StringTable.DemoDataStorageName;
                    Odd.Model.SaveOptions();
                    // The target report date starts two days before today and steps back one day
                    // at a time until the default calendar reports a working day. For example,
                    // today on a Tuesday gives Sunday, and with a Saturday/Sunday weekend it ends
                    // on Friday. The MinValue guard stops the loop if no working day is ever
                    // found.
                    DateTime goalReportDate = Odd.Today.AddDays(-2).Date;
                    var calendar = Odd.Model.Options.DefaultCalendar;
                    while (!calendar.IsWorkingDay(goalReportDate)
                        && goalReportDate > DateTime.MinValue)
                        goalReportDate = goalReportDate.AddDays(-1);
                    // Moves only forward: if the demo report date is already at or after the goal,
                    // nothing is shifted. Otherwise every employment is moved by the range length
                    // before the report date itself is updated.
                    if (goalReportDate > Odd.Model.EmploymentsData.ReportDate)
                    {
                        var range = new DaysRange(Odd.Model.EmploymentsData.ReportDate, goalReportDate);
                        MoveAllEmployments(range.Length);
                        Odd.Model.EmploymentsData.ReportDate = goalReportDate;
                    }
                }
                UpdateRefreshButtonText();
            }
        }

        private void MoveAllEmployments(int daysCount)
        {
            // One transaction wraps the whole shift. Each work part's employments are rebuilt as
            // shifted copies and swapped in with ReplaceWith, rather than being edited in place.
            using (Odd.Model.NewTransaction())
            {
                foreach (var projEmployments in Odd.Model.EmploymentsData.AllProjects)
                    foreach (var wp in projEmployments.Target)
                    {
                        var works = wp.Target;
                        var list = works.Select(x => MoveEmployment(x, daysCount)).ToList();
                        wp.ReplaceWith(list);
                    }
            }
        }

        private Employment MoveEmployment(Employment x, int days)
        {
            // Builds a new Employment with the same artifact, employee, amount and completion
            // flag. Only the begin and finish dates move, both by the same number of days, so the
            // duration is kept.
            return new Employment(
                x.ArtifactID,
                x.Employee,
                x.Amount,
                x.BeginAt.AddDays(days),
                x.FinishAt.AddDays(days),
                x.IsCompleted);
        }

        private void RunStoryBoard(string sbName)
        {
            // A missing resource, or one that is not a Storyboard, is silently ignored. The
            // storyboard is started with this page as its containing element.
            var sb = TryFindResource(sbName) as Storyboard;
            if (sb == null)
                return;
            sb.Begin(this);
        }

        /// <summary>
        /// Licence gate run once, after start-up. A usable licence goes straight to the welcome
        /// check. Otherwise the trial-completed dialog is shown, a positive result runs the
        /// Activate command, and the application shuts down if it is still unusable.
        /// </summary>
        void ValidateApp()
        {
            App.Me.UpdateDemoStatus();
            if (CanBeUsed())
            {
                CheckIfShowWelcomeScreen();
                return;
            }
            bool activated = false;
            using (FadingScope())
            {
                var f = new TrialCompleted{Owner = Window.GetWindow(this)};
                // A null dialog result, for a window closed without a result, counts as not
                // activated.
                activated = f.ShowDialog() ?? false;
            }                
            if (activated)
                Elements.Commands.Get(Elements.Commands.Names.Activate).Execute(null, this);
            if (!CanBeUsed())
            {
                App.Me.Shutdown();
                return;
            }
            CheckIfShowWelcomeScreen();
        }

        void ShowIfNeedImpossibleOpenDBMsg()
        {
            // Shows the "cannot open database" message only when the application prepared one
            // during start-up.
            if (App.Me.CreateDisplayErrorMsg == null)
                return;
            new OpenDBImpossibleMsg(App.Me.StoragePath, String.Empty, this, App.Me.CreateDisplayErrorMsg).Show();
        }

        void ShowIfNeedValidateDBVersionMsg()
        {
            DBVersions versions = App.Me.Versions;
            // Matching client and directory database versions mean there is nothing to report. Any
            // difference shows the version mismatch message for the current storage.
            if (versions.ClientDBVersion == versions.DirectoryDBVersion)
                return;
            new OpenDBImpossibleMsg(Odd.rootFolder, Odd.Model.Options.StorageName,
                 this, versions.ClientDBVersion, versions.DirectoryDBVersion).Show();
        }

        [CommandHandler(Elements.Commands.Names.Options)]
        public void Options(object x)
        {
            // The command parameter becomes the second OptionsWindow argument only when it is a
            // bool. Any other value, including null, passes true.
            bool bRemove = x is bool ? (bool)x : true;
            using (FadingScope())
            {
                var optionsWindow = new OptionsWindow(Odd.Model, bRemove) { Owner = Window.GetWindow(this) };
                optionsWindow.ShowDialog();
            }
        }

        [CommandHandler(Elements.Commands.Names.StorageManage)]
        public void StorageManage(object x)
        {
            OptionsWindow optionsWindow;
            using (FadingScope())
            {
                // Opens the options window on its storage-management tab. Show returns as soon as
                // the window opens, so the fading scope ends while the window is still up.
                optionsWindow = new OptionsWindow(Odd.Model, false) { Owner = Window.GetWindow(this) };
                optionsWindow.SelectStorageManageTab();
                optionsWindow.Show();
            }
        }

        [CommandHandler(Elements.Commands.Names.Activate)]
        public void ActivateApp(object x)
        {
            using (FadingScope())
            {
                var f = new ActivationWindow { Owner = Window.GetWindow(this) };
                f.ShowDialog();
                // Demo status is refreshed right after the activation dialog closes, so later
                // CanBeUsed checks see the new state.
                App.Me.UpdateDemoStatus();
            }
        }

        private bool CanBeUsed()
        {
            // Usable only when the licence client is enabled and either activated or the model's
            // token equals the client's token.
            return LicClient.IsEnabled()
                && (LicClient.IsActivated() || Odd.Model.Token == LicClient.Token());
        }

        [CommandHandler(Elements.Commands.Names.NewWorker)]
        public void NewWorker(object Param)
        {
            // Remembers the selection first. If the passport dialog ends without the new worker
            // existing, the selection returns to where it was.
            NavigationItem prevObjectSelected = Odd.CurrentItem;
            var worker = App.Me.DataModel.NewWorker();
            EditPassport(worker);
            if (!worker.IsExisting)
                UndoSelectionTo(prevObjectSelected);
        }

        private void UndoSelectionTo(NavigationItem prevObjectSelected)
        {
            // Only restores when there was a previous item and it is no longer selected.
            // NoHistoryScope keeps this step out of the navigation history.
            if (prevObjectSelected != null 
                && !prevObjectSelected.IsSelected)
            {
                using (Odd.Navigator.NoHistoryScope(true)) 
                {
                    Odd.CurrentItem = prevObjectSelected;
                }
            }
        }

        [CommandHandler(Elements.Commands.Names.EditPassport)]
        public bool CanEditPassport(object Param)
        {
            // Workers always have an editable passport. Projects have one only when they are of
            // the Standard work mode.
            return Param is Worker ||
                (Param is Project && (Param as Project).Type == WorkMode.Standard);
        }

        [CommandHandler(Elements.Commands.Names.EditPassport)]
        public void EditPassport(object Param)
        {
            ModelItem modelItem = Param as ModelItem;
            if (modelItem != null)
            {
                // Navigates to the item first when it is not the current selection, so the
                // passport opens over the matching page. PassportWindow.EditPassport returns
                // whether import was enabled, and in that case the Import command runs for the
                // same item.
                if (!Equality.IsEquals(SelectedObject, modelItem))
                {
                    Odd.Navigator.NavigateTo(Navigation.CreateSessionURI(modelItem));
                }
                bool importEnabled;
                using (FadingScope())
                {
                    importEnabled = PassportWindow.EditPassport(modelItem);
                    if (importEnabled)
                    {
                        Elements.Commands.Get(Elements.Commands.Names.Import).Execute(modelItem, this);
                    }
                }
            }
        }

        [CommandHandler(Elements.Commands.Names.NewProject)]
        public void NewProject(object Param)
        {
            NavigationItem prevObjectSelected = Odd.CurrentItem;
            // The new project is pre-filled with the last provider the user chose. After editing,
            // the provider is remembered only when the project exists and has import enabled, and
            // a project that was not kept restores the previous selection.
            Project newproj = Odd.Model.NewProject();
            SetLastUsedProjectsProvider(newproj);
            EditPassport(newproj);
            if (newproj.IsExisting && newproj.ImportSettings.IsEnabled)
            {
                SaveLastUsedProjectsProvider(newproj);
            }
            if (!newproj.IsExisting)
                UndoSelectionTo(prevObjectSelected);
        }

        private static void SaveLastUsedProjectsProvider(Project proj)
        {
            // The provider's name is written to user settings at once.
            Properties.Settings.Default.LastProvider = proj.ImportSettings.Provider.Name;
            Properties.Settings.Default.Save();
        }

        private static void SetLastUsedProjectsProvider(Project proj)
        {
            // An empty or missing setting leaves the new project's default provider untouched.
            var lastPname = Properties.Settings.Default.LastProvider;
            if (!String.IsNullOrEmpty(lastPname))
                proj.ImportSettings.Provider = ProjectDataProvider.ProviderByName(lastPname);
        }

        [CommandHandler(Elements.Commands.Names.Import)]
        public bool CanImportData(object Param)
        {
            // A null parameter means importing many projects and is always allowed. Otherwise only
            // an existing Project with import enabled qualifies.
            if (Param == null)
                return true;
            if (!(Param is Project))
                return false;
            Project proj = Param as Project;
            return proj.IsExisting && proj.ImportSettings.IsEnabled;
        }


        [CommandHandler(Elements.Commands.Names.Import)]
        public void OnImportData(object Param)
        {
            // The same null/project split as in CanImportData decides which import runs. Only a
            // non-null protocol replaces the last one, and a given item is focused again after the
            // import.
            ImportGUI importProc = CreateImportGUI(Param);
            Protocol LastProtocol;
            using(FadingScope())         
                LastProtocol = importProc.Execute(Odd.Model, Window.GetWindow(this), Odd.Today);
            if (LastProtocol != null)
            {
                Odd.LastProtocol = LastProtocol;
            }
            if (Param != null)
                Odd.FocusTo(Param, null);
            UpdateRefreshButtonText();
        }

        private static ImportGUI CreateImportGUI(object Param)
        {
            ImportGUI importProc = null;
            // Null selects the multi-project import. Any other parameter is passed on as a Project
            // to the single-project import.
            if (Param == null)
            {
                importProc = new ImportManyProjects();
            }
            else
            {
               importProc = new ImportOneProject(Param as Project);
            }
            return importProc;
        }

        [CommandHandler(Elements.Commands.Names.Refresh)]
        public void OnRefreshAll(object Param)
        {
            var refrProc = new RefreshAllData();
            // Refreshes all data without a fading scope. The protocol and button-text handling
            // matches OnImportData.
            Protocol LastProtocol = refrProc.Execute(Odd.Model, Window.GetWindow(this), Odd.Today);
            if (LastProtocol != null)
            {
                Odd.LastProtocol = LastProtocol;
            }
            UpdateRefreshButtonText();
        }

        [CommandHandler(Elements.Commands.Names.Refresh)]
        public bool CanRefreshAll(object Param)
        {
            // Can-execute may be asked before DataContext is set, hence the null check. Refresh is
            // available when at least one project has import enabled.
            if (Odd == null)
                return false;
            return Odd.Model.Projects.Any(p => p.ImportSettings.IsEnabled);
        }

        [CommandHandler(Elements.Commands.Names.Close)]
        public void OnCancel(object Param)
        {
            // Both passport flags are cleared before the window is asked to close.
            IsWorkerPassportVisible = IsProjectPassportVisible = false;
            // Closes the program through the window's own close, which saves the display state.
            ApplicationCommands.Close.Execute(null, Window.GetWindow(this));
        }

        [CommandHandler(Elements.Commands.Names.NewProject)]
        [CommandHandler(Elements.Commands.Names.NewWorker)]
        public bool CanCreateNew(object Param)
        {
            // While any fading scope has IsFloatingVisible raised, new projects and workers cannot
            // be created.
            return !IsFloatingVisible;
        }

        private object SelectedObject
        {
            get
            {
                // The model object behind the current navigation item, or null when there is no
                // data context or nothing is selected.
                return Odd == null ? null : Odd.CurrentItem != null ? Odd.CurrentItem.Data : null;
            }
        }

        public bool IsFloatingVisible
        {
            get { return (bool)GetValue(IsFloatingVisibleProperty); }
            set { SetValue(IsFloatingVisibleProperty, value); }
        }

        public bool IsWorkerPassportVisible
        {
            get { return (bool)GetValue(IsWorkerPassportVisibleProperty); }
            set { SetValue(IsWorkerPassportVisibleProperty, value); }
        }

        public bool IsProjectPassportVisible
        {
            get { return (bool)GetValue(IsProjectPassportVisibleProperty); }
            set { SetValue(IsProjectPassportVisibleProperty, value); }
        }

        /// <summary>
        /// Each call returns a new FadePage, which raises IsFloatingVisible. Disposing it clears
        /// the flag again.
        /// </summary>
        public IDisposable FadingScope ()
        {
            return new FadePage(this);
        }

        #endregion

        #region Keybord
        /// <summary>
        /// Keys Handling: Commands
        /// </summary>
        Dictionary<KeyHandlerAttribute, Action> _keyHandlers;

        private void page_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Subscribes the page's receivers to this data context's triggers and publishes it
            // under the "ODD" resource key. The pings and queued calls below run even when the new
            // context is null.
            if (Odd != null)
            {
                Odd.Triggers["Today"].AddReceiver(_RefreshTextUpdater);
                Odd.Triggers["CurrentGroup"].AddReceiver(_FocusToNavigation);
                Odd.Triggers["IsSearching"].AddReceiver(_IsSearchingUpdater);
                Odd.Triggers["CurrentSearchingItem"].AddReceiver(_CurrentSearchingItemUpdater);
                Resources["ODD"] = Odd;
            }
            // Ping updates the refresh button text immediately instead of waiting for the next
            // Today change.
            _RefreshTextUpdater.Ping();
            FillKeyHandlers();
            // The dispatcher runs these in the order queued: the database-open message, the
            // version message, the welcome hide check, then licence validation.
            Dispatcher.Delay(ShowIfNeedImpossibleOpenDBMsg);
            Dispatcher.Delay(ShowIfNeedValidateDBVersionMsg);
            Dispatcher.Delay(CheckIfHideWelcomeScreen);
            Dispatcher.Delay(ValidateApp);
        }

        private void UpdateRefreshButtonText()
        {
            var od = Odd;
            string minDateStr = string.Empty;
            // Only active, import-enabled projects that have been imported at least once count.
            // MinValue marks a project never imported, and such projects are left out.
            var projects = od == null
                ? Enumerable.Empty<Project>()
                : od.Model.Projects.Where(p => p.IsActive() && p.ImportSettings.IsEnabled)
                    .Where(p => p.LastImportedAt > DateTime.MinValue);
            if (od != null
                && projects.Any())
            {
                // The oldest import date among those projects decides the suffix, written as the
                // span up to today. The result is the base text, a line break, and that span in
                // parentheses.
                DateTime minDate = projects.Min(p => p.LastImportedAt);
                minDateStr = new DaysRange(minDate, od.Today).ToAgoString();
            }
            string refreshText = App.RString("RefreshButtonText");
            if (!String.IsNullOrEmpty(minDateStr))
                refreshText += "\n(" + minDateStr + ")";
            MainToolbar.RefreshButton.Title = refreshText;
        }

        private void workersView_SelectedItem(object sender, RoutedEventArgs e)
        {
            // Selection in the tree becomes the current item, and the diagram and tree both move
            // to it.
            var NavItem = workersView.WorkersTree.SelectedItem as NavigationItem;
            Odd.CurrentItem = NavItem;
            diagramView.GoTo(NavItem);
            WorkersTree_ScrollTo(NavItem);
        }
        private void ButtonGoToday_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            GoToday();
        }
        private void ButtonGoReport_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            GoReport();
        }
        [KeyHandler(Key.Home, ModifierKeys.Shift)]
        public void GoToday()
        {
            // Shift+Home moves the diagram to today on the timeline. Plain Home, below, moves it
            // to the report date.
            diagramView.GoTo(diagramView.timeline.Today);
        }
        [KeyHandler(Key.Home)]
        public void GoReport()
        {
            diagramView.GoTo(Odd.Model.EmploymentsData.ReportDate);
        }

        [KeyHandler(Key.Left, ModifierKeys.Shift)]
        public void ScrollLeft()
        {
            // Moves the diagram centre back by roughly nine tenths of a visible screen.
            diagramView.GoTo(diagramView.timeline.CentralDate - GetTimelinePageSize());
        }

        private TimeSpan GetTimelinePageSize()
        {
            // Days per page are 0.9 of the visible width divided by the pixel size of one day. For
            // example, a width of 1000 and a DaySize of 10 give 90 days.
            return TimeSpan.FromDays(0.9 * diagramView.timeline.ActualWidth
                / diagramView.timeline.DaySize);
        }

        [KeyHandler(Key.Right, ModifierKeys.Shift)]
        public void ScrollRight()
        {
            diagramView.GoTo(diagramView.timeline.CentralDate + GetTimelinePageSize());
        }

        [KeyHandler(Key.F, ModifierKeys.Control)]
        public void StartSearch()
        {
            // Ctrl+F only switches the search mode on. The IsSearching trigger handles the rest.
            Odd.IsSearching = true;
        }

        private void ButtonsScale_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag holds the scale index as text, so int.Parse throws on a non-numeric
            // tag. A wait cursor is set while the dispatcher processes the rescale.
            OverrideCursor.SetWaitWhileDispatcherExecute(true);
            Odd.ScaleIndex = int.Parse((sender as Control).Tag as string);
        }

        private void WorkersTree_ScrollTo(NavigationItem navItem)
        {
            // Only two levels are searched: a container directly under the tree, then one inside
            // the item's parent container.
            TreeView itms = workersView.WorkersTree;
            if (navItem == null)
                return;
            TreeViewItem tvItem = itms.ItemContainerGenerator.ContainerFromItem(navItem) as TreeViewItem;
            if (tvItem == null
                && navItem.Parent != null)
            {
                TreeViewItem tvTop = itms.ItemContainerGenerator.ContainerFromItem(navItem.Parent) as TreeViewItem;
                tvItem = tvTop == null ? null : tvTop.ItemContainerGenerator.ContainerFromItem(navItem) as TreeViewItem;
                // A collapsed parent has generated no child containers yet. Expanding and
                // refreshing it creates them, so the lookup is retried once.
                if (tvItem == null && tvTop != null)
                {
                    tvTop.IsExpanded = true;
                    tvTop.Refresh();
                    tvItem = tvTop.ItemContainerGenerator.ContainerFromItem(navItem) as TreeViewItem;
                }
            }
            if (tvItem != null)
                tvItem.BringIntoView();
        }

        /// <summary>
        /// Open a hyperlink
        /// </summary>
        /// <param name="prm"></param>
        [CommandHandler(Elements.Commands.Names.OpenLink)]
        public void OpenLink(object prm)
        {
            if (prm != null)
            {
                // The parameter's string form is handed to the navigator as the link. A null
                // parameter does nothing.
                Odd.Navigator.NavigateTo(prm.ToString());
            }
        }

        [CommandHandler(Elements.Commands.Names.OpenLink)]
        public bool CanOpenLink(object prm)
        {
            if (prm == null)
                return false;
            // Null cannot navigate. Otherwise the navigator decides from the string form.
            return Odd.Navigator.CanNavigate(prm.ToString());
        }

        /// <summary>
        /// Show last protocol from "?" button on headers toolbar
        /// </summary>
        private void ShowProtocol_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing until an import or refresh has stored a protocol.
            if (Odd.LastProtocol != null)
            {
                var protview = new ProtocolView();
                protview.Display(Odd.LastProtocol, false, App.Me.MainWindow);
            }
        }

        [CommandHandler(Elements.Commands.Names.NewWork)]
        public bool CanCreateNewWork(object x)
        {
            // Work can be added under a project or under a milestone.
            return x is Project || x is Milestone;
        }

        [CommandHandler(Elements.Commands.Names.NewMilestone)]
        public bool CanCreateNewMilestone(object x)
        {
            // Milestones exist only on Standard-mode projects, the same condition as for project
            // passports.
            return x is Project && ((Project)x).Type == WorkMode.Standard;
        }

        [CommandHandler(Elements.Commands.Names.NewWork)]
        public void CreateNewWork(object x)
        {
            using (var t = Odd.Model.NewTransaction())
            {
                // The work part is created through the undo manager, dated from today, and the
                // view then navigates to it. Edit mode is switched on and name editing starts, all
                // inside one transaction.
                var wp = EditEmployments.CreateWorkpartIn(Odd.UndoManager, x as ModelItem, Odd.Today);
                Odd.Navigator.NavigateTo(Navigation.CreateSessionURI(wp).ToString());
                Odd.IsEdit = true;
                propertiesBar.BeginEditName();
            }
        }

        [CommandHandler(Elements.Commands.Names.NewMilestone)]
        public void CreateNewMilestone(object x)
        {
            Project proj = null;
            if (x is Project)
            {
                proj = x as Project;
                // The project's employment data is fetched before the milestone is created. Any
                // parameter that is not a Project leaves without changes.
                proj.Model.EmploymentsData.GetProjectData(proj);
            }
            else
            {
                return;
            }

            Milestone ms = null;
            using (proj.Model.NewTransaction())
            {
                var reportDate = proj.Model.EmploymentsData.ReportDate;
                // The milestone is created and its due date set to the default computed from the
                // model's default calendar and today, both as undoable steps. The project is then
                // saved and the view navigates to the milestone in edit mode.
                ms = EditEmployments.CreateMilestone(Odd.UndoManager, proj);
                EditEmployments.ChangeDueDate(Odd.UndoManager, ms, EditEmployments.GetMilestoneDefaultDueDate(Odd.Model.Options.DefaultCalendar, Odd.Today));
                proj.SilentSaveChanges();
                Odd.Navigator.NavigateTo(Navigation.CreateSessionURI(ms).ToString());
                Odd.IsEdit = true;
            }
        }

        [CommandHandler(Elements.Commands.Names.AssignWork)]
        public bool CanAssign(object x)
        {
            var worker = x as Worker;
            if (worker == null)
                return false;
            // filter projects
            var projects = WorkPartAssignmentConverter.FilterProjects(
                 Odd.ModelView.Projects,
                 worker,
                 Odd.IsShowInactiveEmployees,
                 Odd.IsShowInactiveProjects,
                 false);
            return projects.Any();
        }

        [CommandHandler(Elements.Commands.Names.AssignWork)]
        public void AssignWork(object x)
        {
            var worker = x as Worker;
            Contract.IsNotNull(worker);
            // Opens the assignment dialog from the worker's side. AssignWorker below opens the
            // same dialog from a work part.
            var dialog = new WorkPartAssignmentDialog(
                Odd.IsShowInactiveProjects,
                Odd.IsShowInactiveEmployees,
                Odd.Model.Options.CalculationMode,
                worker,
                Odd) { Owner = Application.Current.MainWindow };
            using (FadingScope())
                dialog.ShowDialog();
        }

        [CommandHandler(Elements.Commands.Names.AssignWorker)]
        public void AssignWorker(object x)
        {
            var wp = x as WorkPart;
            Contract.IsNotNull(wp);
            var dialog = new WorkPartAssignmentDialog(
                Odd.IsShowInactiveProjects,
                Odd.IsShowInactiveEmployees,
                Odd.Model.Options.CalculationMode,
                wp,
                Odd) { Owner = Application.Current.MainWindow };
            using (FadingScope())
                dialog.ShowDialog();
        }

        [CommandHandler(Elements.Commands.Names.DeleteWork)]
        public void DeleteWork(object x)
        {
            var wp = x as WorkPart;
            if (x == null)
                return;
            // Finds the project's employment data, then the milestone entry that matches the work
            // part's milestone. Both must exist before the work part is removed through the undo
            // manager.
            var projEmp = wp.Milestone.Model.EmploymentsData.GetProjectData(wp.Project);
            Contract.IsNotNull(projEmp);
            var ms = projEmp.Milestones.Where(m => m.Milestone.Equals(wp.Milestone)).FirstOrDefault();
            Contract.IsNotNull(ms);
            using (wp.Milestone.Model.NewTransaction())
            {
                EditEmployments.RemoveWorkpart(Odd.UndoManager, Odd.Model.EmploymentsData, ms, wp);
            }
        }

        [CommandHandler(Elements.Commands.Names.DeleteMilestone)]
        public void DeleteMilestone(object x)
        {
            var ms = x as Milestone;
            Contract.IsNotNull(ms);
            new DeleteMilestoneDialog(ms, Odd.UndoManager) { Owner = Application.Current.MainWindow }.ShowDialog();
        }

        [CommandHandler(Elements.Commands.Names.RemoveWorkerFromWork)]
        public void RemoveWorkerFromWork(object x)
        {
            // The parameter is a two-element array: the work part first, then the worker.
            var wp = (x as object[])[0] as WorkPart;
            var employee = (x as object[])[1] as Worker;
            Contract.IsNotNull(wp);
            Contract.IsNotNull(employee);
            var count = wp.Employments.Count;
            var toRemove = wp.Employments.Where(e => employee.Equals(e.Employee)).ToArray();
            var undoManager = Odd.UndoManager;
            using (var t = wp.Milestone.Model.NewTransaction())
            {
                // For every employment of this worker in the work part, a copy built without the
                // employee argument is added first. The original is removed afterwards, so the
                // employment count stays the same, as the final contract checks.
                foreach (var emp in toRemove)
                    EditEmployments.AddEmploymentToWork(undoManager, Odd.Model.EmploymentsData, wp,
                            new Employment(emp.ArtifactID, emp.Amount, emp.BeginAt, emp.FinishAt, emp.IsCompleted));
                foreach (var emp in toRemove)
                    EditEmployments.RemoveEmploymentFromWork(undoManager, Odd.Model.EmploymentsData, wp, emp);
            }
            Contract.AreEqual(count, wp.Employments.Count);
        }

        [CommandHandler(Elements.Commands.Names.GoToDay)]
        public void GoToDaysRange(DateTime day)
        {
            diagramView.GoTo(day);
        }


        [CommandHandler(Elements.Commands.Names.GoToDaysRange)]
        public void GoToDaysRange(DaysRange range)
        {
            diagramView.GoTo(range);
        }


        [CommandHandler(Elements.Commands.Names.GoToDaysRanges)]
        public void GoToDaysRanges(IEnumerable<DaysRange> ranges)
        {
            diagramView.GoTo(ranges);
        }

        [CommandHandler(Elements.Commands.Names.Change)]
        public void ChangePlan(object Param)
        {
            // A null parameter becomes an empty string and toggles edit mode. Only the text
            // "ignore" leaves it unchanged.
            var param = Param ?? string.Empty;
            if (param.ToString() != "ignore")
                Odd.IsEdit = !Odd.IsEdit;
        }

        [CommandHandler(Elements.Commands.Names.Undo)]
        public void Undo(object x)
        {
            // Undo and redo run inside a model transaction, so the whole undone or redone step is
            // applied as one change.
            if (!Odd.UndoManager.IsUndoAvailable)
                return;
            using (Odd.Model.NewTransaction())
            {
                Odd.UndoManager.Undo();
            }
        }

        [CommandHandler(Elements.Commands.Names.Redo)]
        public void Redo(object x)
        {
            if (!Odd.UndoManager.IsRedoAvailable)
                return;
            using (Odd.Model.NewTransaction())
            {
                Odd.UndoManager.Redo();
            }
        }

        [CommandHandler(Elements.Commands.Names.Undo)]
        public bool CanUndo(object x)
        {
            // Stale actions are cleared before availability is reported, so the Undo and Redo
            // buttons only enable when a valid action remains.
            Odd.UndoManager.ClearInvalidActions();
            return Odd.UndoManager.IsUndoAvailable;
        }

        [CommandHandler(Elements.Commands.Names.Redo)]
        public bool CanRedo(object x)
        {
            Odd.UndoManager.ClearInvalidActions();
            return Odd.UndoManager.IsRedoAvailable;
        }

        [CommandHandler(Elements.Commands.Names.ShowOnDiagram)]
        public bool CanShowOnDiagram(object param)
        {
            return workersView.HasChoosedItems;
        }

        [CommandHandler(Elements.Commands.Names.ShowOnDiagram)]
        public void ShowOnDiagram(object param)
        {
            // Unites the date ranges of all chosen items into one range. An empty selection or a
            // zero-length union does nothing.
            var ranges = workersView.GetChoosedItems().Select(x => x.DiagramItem.Range);
            if (!ranges.Any())
                return;
            var united = ranges.Aggregate((x, y) => DaysRange.Union(x, y));
            int length = united.Length;
            if (length == 0)
                return;
            // With no parameter, the view zooms out just enough to fit the union and centres on
            // it. "Start" and "End" jump to the union's first or last day without changing the
            // scale.
            if (param == null || string.IsNullOrEmpty(param.ToString()))
            {
                // Taking the maximum never moves to a lower scale index than the current one, so a
                // view that is already zoomed out further stays as it is.
                var newScaleIndex = Math.Max(GetMinNeededScale(length), Odd.ScaleIndex);
                Odd.ScaleIndex = newScaleIndex;
                diagramView.GoTo(united.Center());
            }
            else if ("Start" == param.ToString())
                diagramView.GoTo(united.First);
            else if ("End" == param.ToString())
                diagramView.GoTo(united.Last);
        }

        private int GetMinNeededScale(int nLength)
        {
            // Returns the first scale index at which the visible day count beats the length plus a
            // 15% margin. For example, a width of 1200 and a DaySize of 20 give 60 days, and a
            // 50-day range needs 57.5, so it fits. If no scale fits, the last index is used.
            for (int i = 0; i < TimeLineView.ScaleProviders.Length; i++)
            {
                int daysOnScreen = (int)(diagramView.ActualWidth / TimeLineView.ScaleProviders[i].DaySize);
                if (nLength * 1.15 < daysOnScreen)
                    return i;
            }
            return TimeLineView.ScaleProviders.Length - 1;
        }

        private void MRename_Click(object sender, RoutedEventArgs e)
        {
            var item = Odd.CurrentItem;
            if (item != null)
                item.IsEditing = true;
        }
        private void MToggle_Click(object sender, RoutedEventArgs e)
        {
            var item = Odd.CurrentItem;
            if (item != null)
                item.IsExpanded = !item.IsExpanded;
        }
        private static bool? IsActive(NavigationItem item)
        {
            // Only employees and projects carry an active state. Other items give null, which
            // callers treat as not active.
            if (item is EmployeeNavigationItem)
                return (item as EmployeeNavigationItem).Employee.IsActive();
            if (item is ProjectNavigationItem)
                return (item as ProjectNavigationItem).Project.IsActive();
            return null;
        }
        private void OnStatusMenuLoaded(object sender, RoutedEventArgs e)
        {
            if (!(sender is MenuItem))
                return; var menuItems = (sender as MenuItem).Items.Cast<MenuItem>();
            var items = Odd.GetChoosedItems().ToList();
            foreach (var mi in menuItems)
            {
                var tag = (mi.Tag ?? string.Empty).ToString();
                bool bTagIsActive = tag == tagActive;
                // The "Active" entry is checked when every chosen item is active, and the other
                // entry when none is. With nothing chosen, All is true, so both end up checked.
                bool bChecked = bTagIsActive
                    ? items.All(x => IsActive(x) ?? false)
                    : !bTagIsActive && items.All(x => !(IsActive(x) ?? false));
                mi.IsChecked = bChecked;
            }
        }

        private void SetStatusClick(object sender, RoutedEventArgs e)
        {
            var tag = ((sender as FrameworkElement).Tag ?? string.Empty).ToString();
            using (new OverrideCursor(Cursors.Wait))
            using (Odd.Model.NewTransaction())
            {
                // The tag decides whether the updater makes the chosen items active or inactive.
                // It visits all of them in one transaction under a wait cursor.
                var updater = new StatusUpdater(tag == tagActive);
                var items = Odd.GetChoosedItems().ToList();
                updater.VisitAll(items);
            }
        }

        static double GetEfficiency(NavigationItem item)
        {
            // Non-employee items report 0, which mixes into the distinct values and stops a single
            // common efficiency being found.
            if (item is EmployeeNavigationItem)
                return (item as EmployeeNavigationItem).Employee.Efficiency;
            return 0;
        }

        private void OnEfficiencyMenuLoaded(object sender, RoutedEventArgs e)
        {
            if (!(sender is MenuItem))
                return;
            // A common efficiency exists only when all chosen items share one value. That value
            // picks the nearest preset, and a mixed or zero result leaves NearestIndex at -1. For
            // example, 1.0 is at distance 0 from the third preset, so the item tagged "2" is
            // checked.
            var efficiencies = Odd.GetChoosedItems().Select(x => GetEfficiency(x)).Distinct().ToList();
            double eff = efficiencies.Count == 1 ? efficiencies[0] : 0;
            int NearestIndex = -1;
            if (eff != 0)
            {
                NearestIndex = _values.Select((x, i) => new { range = EfficiencyRange(eff, x), index = i }).OrderBy(x => x.range).Select(x => x.index).First();
            }
            (sender as MenuItem).Items.Cast<MenuItem>().ToList().ForEach(m => m.IsChecked = (m.Tag.ToString() == NearestIndex.ToString()));
        }

        double EfficiencyRange(double effVal2, double effVal1)
        {
            // Distance is measured between the two values after the EfficiencyConverter resource's
            // Log2Lin mapping, not between the raw values.
            EfficiencyConverter converter = TryFindResource("EfficiencyConverter") as EfficiencyConverter;
            return Math.Abs(converter.Log2Lin(effVal1) - converter.Log2Lin(effVal2));
        }

        /// <summary>
        /// Preset efficiencies. A menu item's Tag is an index into this array, so tag "3" sets 2.2.
        /// </summary>
        readonly double[] _values = { 0.2, 0.4, 1.0, 2.2, 5.0 };

        private void SetEfficiencyClick(object sender, RoutedEventArgs e)
        {
            // The Tag is converted to an index into the presets. Each chosen employee gets that
            // value and is saved, and non-employee items are skipped.
            int val = Convert.ToInt32((sender as FrameworkElement).Tag);
            using (new OverrideCursor(Cursors.Wait))
            using (Odd.Model.NewTransaction())
            {
                Odd.GetChoosedItems().OfType<EmployeeNavigationItem>().Select(x => x.Employee).ToList()
                    .ForEach(x =>
                    {
                        x.Efficiency = _values[val];
                        x.SilentSaveChanges();
                    });
            }
        }

        private void SetProjectManager(object sender, RoutedEventArgs e)
        {
            Worker whoIsMainProjectManager = null;
            // Works only for an employee shown under a project. It toggles leadership: the current
            // leader is cleared to null, and anyone else becomes the leader.
            var enavi = Odd.CurrentItem as EmployeeNavigationItem;
            if (enavi == null)
                return;
            var parent = enavi.Parent as ProjectNavigationItem;
            if (parent == null)
                return;
            using (Odd.Model.NewTransaction())
            {
                if (parent.Project.ProjectLeader == enavi.Employee)
                    parent.Project.ProjectLeader = whoIsMainProjectManager;
                else  
                    parent.Project.ProjectLeader = enavi.Employee;
                parent.Project.SilentSaveChanges();
            }
        }

        private void CollapseAll_Click(object sender, RoutedEventArgs e)
        {
            // Collapses or expands only the direct children of the current group, not deeper
            // levels.
            if (Odd.CurrentGroup.HasChildren)
            {
                foreach (var x in Odd.CurrentGroup.Children)
                {
                    x.IsExpanded = false;
                }
            }
        }
        private void ExpandAll_Click(object sender, RoutedEventArgs e)
        {
            if (Odd.CurrentGroup.HasChildren)
            {
                foreach (var x in Odd.CurrentGroup.Children)
                {
                    x.IsExpanded = true;
                }
            }
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            using (var t = Odd.Model.NewTransaction())
            {
                // Every chosen item is deleted inside a single transaction.
                Odd.GetChoosedItems().ToList().ForEach(x => Deleter.DeleteItem(Odd, this, x));
            }
        }

        [CommandHandler(Elements.Commands.Names.ApplySkill)]
        public void ApplySkill(object param)
        {
            // An empty parameter asks for a new skill name, and a cancelled dialog or an empty
            // name stops. A name not yet in the classifier list is added and the list saved.
            string skillName = (param ?? string.Empty).ToString();
            if (string.IsNullOrEmpty(skillName))
            {
                var inputNameWindow = new NewTextItemWindow
                {
                    Title = StringTable.NewSkill,
                    Owner = Window.GetWindow(this),
                    WindowStartupLocation = WindowStartupLocation.CenterOwner
                };
                if (inputNameWindow.ShowDialog() != true)
                    return;
                skillName = inputNameWindow.SelectedName;
            }
            if (string.IsNullOrEmpty(skillName))
                return;
            var listSkills = Odd.Model.Classifiers.Skills;
            if (!listSkills.Contains(skillName))
            {
                listSkills.Add(skillName);
                listSkills.Save();
            }
            var choosed = Odd.GetChoosedItems().ToList();
            // The skill counts as removed only when every chosen item already has it. Otherwise it
            // is added.
            var bRemove = choosed.All(x => HasSkill(x, skillName));
            foreach (var item in choosed)
            {
                ApplySkill2(item, skillName, bRemove);
            }
        }

        void ApplySkill2(NavigationItem i, string skillName, bool bRemove)
        {
            // Work parts always get the skill as their single skill, regardless of bRemove.
            // Employees have it added to or removed from their skill set and are saved in their
            // own transaction.
            if (i is WorkPartNavigationItem)
            {
                ((WorkPartNavigationItem)i).Work.Skill = skillName;
            }
            else if (i is EmployeeNavigationItem)
            {
                var emp = ((EmployeeNavigationItem)i).Employee;
                using (emp.Model.NewTransaction())
                {
                    if (bRemove)
                        emp.Skills.Remove(skillName);
                    else
                        emp.Skills.Add(skillName);
                    emp.SilentSaveChanges();
                }
            }
        }

        private void OnSkillMenuLoaded(object sender, RoutedEventArgs e)
        {
            var mi = sender as MenuItem;
            string skillName = mi.CommandParameter.ToString();
            // The entry with an empty parameter (the new-skill entry) is not checkable. Any other
            // entry is checked when every chosen item has that skill.
            mi.IsCheckable = !string.IsNullOrEmpty(skillName);
            if (mi.IsCheckable)
                mi.IsChecked = Odd.GetChoosedItems().All(n => HasSkill(n, skillName));
        }

        static bool HasSkill(NavigationItem n, string skillName)
        {
            // Only work parts and employees have skills. Every other item type reports false.
            if (n is WorkPartNavigationItem)
                return (n as WorkPartNavigationItem).Work.Skill == skillName;
            if (n is EmployeeNavigationItem)
                return (n as EmployeeNavigationItem).Employee.Skills.Contains(skillName);
            return false;
        }

        [CommandHandler(Elements.Commands.Names.WorkerUnion)]
        public void WorkerUnion(object param)
        {
            EmployeeNavigationItem item = param as EmployeeNavigationItem;
            Contract.IsNotNull(item);
            // The parameter is the employee that is kept. The other chosen employees, at least two
            // chosen in all, are merged into it.
            var items = Odd.GetChoosedItems()
                .Select(c => c as EmployeeNavigationItem);
            Contract.IsNotNull(items);
            Contract.IsTrue(items.Count() > 1);
            using (new OverrideCursor(Cursors.Wait))
            {
                var employees = items
                    .Select(c => c.Employee)
                    .Where(e => !e.Equals(item.Employee))
                    .ToArray();
                EmployeesManagement.UnionWorkers(item.Employee, employees);
            }
        }

        [CommandHandler(Elements.Commands.Names.WorkerSeparateToProjects)]
        public void WorkerSeparateToProjects(object param)
        {
            EmployeeNavigationItem item = param as EmployeeNavigationItem;
            Contract.IsNotNull(item);
            using (new OverrideCursor(Cursors.Wait))
            {
                EmployeesManagement.SeparateWorkerToProjects(item.Employee);
            }
        }

        [CommandHandler(Elements.Commands.Names.WorkerSeparateInProject)]
        public void WorkerSeparateInProject(object param)
        {
            var item = param as EmployeeNavigationItem;
            Contract.IsNotNull(item);
            // The employee must sit under a project item. SeparateWorkerInProject below handles
            // the mirrored layout, a project under an employee item.
            var parent = item.Parent as ProjectNavigationItem;
            Contract.IsNotNull(parent);
            using (new OverrideCursor(Cursors.Wait))
            {
                EmployeesManagement.SeparateWorkerToProject(item.Employee, parent.Project);
            }
        }

        [CommandHandler(Elements.Commands.Names.SeparateWorkerInProject)]
        public void SeparateWorkerInProject(object param)
        {
            var item = param as ProjectNavigationItem;
            Contract.IsNotNull(item);
            var parent = item.Parent as EmployeeNavigationItem;
            Contract.IsNotNull(parent);
            using (new OverrideCursor(Cursors.Wait))
            {
                EmployeesManagement.SeparateWorkerToProject(parent.Employee, item.Project);
            }
        }

        private void CompleteMS_Click(object sender, RoutedEventArgs e)
        {
            // Marks the current milestone done by setting its fact date to today.
            var ms = Odd.CurrentItem as MilestoneNavigationItem;
            if (ms == null)
                return;
            using (Odd.Model.NewTransaction())
            {
                ms.MileStone.FactDate = Odd.Today;
                ms.MileStone.SilentSaveChanges();
            }
        }
        #endregion

        [CommandHandler(Elements.Commands.Names.About)]
        public void About(object x)
        {
            using (FadingScope())
            {
                var f = new AboutWindow { Owner = Window.GetWindow(this) };
                f.ShowDialog();
                App.Me.UpdateDemoStatus();
            }

        }

        private void MainPage_HandleHotKey(object sender, System.Windows.Input.KeyEventArgs e)
        {
            var focused = Keyboard.FocusedElement;
            // In a text box, Shift+Left and Shift+Right are left to the text box for selecting
            // text.
            if (focused is System.Windows.Controls.TextBox && KeyboardTools.IsShiftPressed)
            {
                if (e.Key == Key.Left || e.Key == Key.Right)
                    return;
            }
            Key key = e.Key;
            // WPF reports Alt combinations as Key.System, with the real key in SystemKey.
            if (key == Key.System)
                key = e.SystemKey;
            if (!KeyboardTools.IsValidHotkey(key))
                return;
            // The pressed key and modifiers form a KeyHandlerAttribute that is used as the lookup
            // key. A found handler runs, and the event is marked handled so it goes no further.
            KeyHandlerAttribute target = new KeyHandlerAttribute(key, KeyboardTools.GetModifiers);
            Action handler = FindMethod(target);
            if (handler != null)
            {
                handler();
                e.Handled = true;
            }

        }

        Action FindMethod(KeyHandlerAttribute target)
        {
            // No data context means no handlers. The table is built on first use if DataContext
            // changes have not built it already.
            if (Odd == null)
                return null;
            if (null == _keyHandlers)
                FillKeyHandlers();
            Action a = null;
            if (_keyHandlers.TryGetValue(target, out a))
                return a;
            return null;
        }

        void FillKeyHandlers()
        {
            Verify.IsTrue(Odd != null);
            // The table is rebuilt from scratch, first from this page's [KeyHandler] methods, then
            // from the hot keys the data context supplies.
            _keyHandlers = new Dictionary<KeyHandlerAttribute, Action>();
            _keyHandlers.AddRange(KeyHandlerAttribute.FindHandlers(this));
            _keyHandlers.AddRange(Odd.GetHotKeyHandlers());
        }

        [KeyHandler(Key.Left, ModifierKeys.Control)]
        public void ActivateNavigationPane()
        {
            var nav = workersView.WorkersTree;
            nav.Focus();
        }

        [KeyHandler(Key.Right, ModifierKeys.Control)]
        public void ActivatePropertiesPane()
        {
            // Focus goes to the object properties when they are visible, and otherwise to the
            // summary.
            if (propertiesBar.ObjectProps.IsVisible)
                propertiesBar.ObjectProps.Focus();
            else
                propertiesBar.Summary.Focus();
        }

        [KeyHandler(Key.D1, ModifierKeys.Alt)]
        public void ShowPieDiagram()
        {
            // Alt+1, Alt+2 and Alt+3 switch the diagram between the Cost, Progress and Workload
            // types.
            Odd.DiagramType = DiagramTypes.Cost;
        }
        [KeyHandler(Key.D2, ModifierKeys.Alt)]
        public void ShowProgressDiagram()
        {
            Odd.DiagramType = DiagramTypes.Progress;
        }
        [KeyHandler(Key.D3, ModifierKeys.Alt)]
        public void ShowBandDiagram()
        {
            Odd.DiagramType = DiagramTypes.Workload;
        }

        [KeyHandler(Key.Add)]
        public void ZoomIn()
        {
            // Zooming in lowers the scale index and zooming out raises it, each clamped to the
            // valid range. At index 0, ZoomIn stays at 0.
            Odd.ScaleIndex = Math.Max(0, Odd.ScaleIndex - 1);
        }
        [KeyHandler(Key.Subtract)]
        public void ZoomOut()
        {
            Odd.ScaleIndex = Math.Min(TimeLineView.ScaleProviders.Length - 1, Odd.ScaleIndex + 1);
        }

        #region Inition

        /// <summary>
        /// All three flags default to false. The passport flags are cleared when the page closes.
        /// </summary>
        public static DependencyProperty IsFloatingVisibleProperty
            = DependencyProperty.Register("IsFloatingVisible", typeof(bool), typeof(MainPage), new PropertyMetadata(false));

        public static DependencyProperty IsWorkerPassportVisibleProperty
            = DependencyProperty.Register("IsWorkerPassportVisible", typeof(bool), typeof(MainPage), new PropertyMetadata(false));

        public static DependencyProperty IsProjectPassportVisibleProperty
            = DependencyProperty.Register("IsProjectPassportVisible", typeof(bool), typeof(MainPage), new PropertyMetadata(false));

        #endregion

        /// <summary>
        /// Sets IsFloatingVisible when created and clears it on Dispose. The flag is a plain bool,
        /// not a count, so disposing any scope clears it even while an outer scope is still open.
        /// </summary>
        private sealed class FadePage : IDisposable
        {
            private MainPage _src;

            public FadePage(MainPage src)
            {
                Contract.IsNotNull(src);
                _src = src;
                _src.IsFloatingVisible = true;
            }

            public void Dispose()
            {
                _src.IsFloatingVisible = false;
            }
        }
    }
}
