/*
 * Runs a dialog that lists the projects found in a folder, URL or other source, lets the user pick
 * and rename them, and hands the picked ones back for import. The current source is whatever
 * object sits in the SourceInfo content control, seeded from ProjectsSource.GetLast(), and every
 * change of path, provider, subfolder option or existing-project list goes through RefreshList.
 * RefreshList reloads the list and then UpdateButtonStates recomputes both dependency properties
 * and the select and clear buttons. OK saves the source and sets DialogResult, after which the
 * caller reads GetProjectsForImport. ImportManyConverter adds small helpers for folder checks,
 * column width and tooltips.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using ZentaNia.Core;
using ZentaNia.Elements;
using ZentaNia.Import;
using ZentaNia.Model;

namespace ZentaNia.Views
{
    public partial class ImportManyWindow : Window
    {
        /// <summary>
        /// False until UpdateButtonStates finds at least one selected project in the list.
        /// </summary>
        public static DependencyProperty IsReadyToImportProperty =
            DependencyProperty.Register("IsReadyToImport", typeof(bool), typeof(ImportManyWindow), new PropertyMetadata(false));

        /// <summary>
        /// True whenever the loaded list has any project at all, selected or not.
        /// </summary>
        public static DependencyProperty IsHasProjectsProperty =
            DependencyProperty.Register("IsHasProjects", typeof(bool), typeof(ImportManyWindow), new PropertyMetadata(false));

        public ImportManyWindow()
        {
            InitializeComponent();
            SourceInfo.Content = ProjectsSource.GetLast();
            // Silent reload, so a last-used source that no longer loads opens an empty list
            // instead of an error window.
            RefreshList(true);
        }

        /// <summary>
        /// The collection is passed to ReloadProjectsList on every reload, and setting it reloads
        /// silently at once.
        /// </summary>
        public IEnumerable<Project> ExistingProjects
        {
            get { return _projects; }
            set
            {
                _projects = value;
                RefreshList(true);
            }
        }

        IEnumerable<Project> _projects = Enumerable.Empty<Project>();

        void BrowseFolderSourcePathClick(object sender, RoutedEventArgs e)
        {
            // The dialog starts at the current source path when there is one; a confirmed choice
            // is written back and reloaded with errors shown.
            var folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            if (ProjectsSource != null
                && !string.IsNullOrEmpty(ProjectsSource.SourcePath))
            {
                folderDialog.SelectedPath = ProjectsSource.SourcePath;
            }

            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ProjectsSource.SourcePath = folderDialog.SelectedPath;
                RefreshList(false);
            }
        }

        void Window_SourceInitialized(object sender, System.EventArgs e)
        {
            this.HideMinimizeAndMaximizeButtons();
            this.RemoveSysIcon();
        }

        /// <summary>
        /// Null when the content is not a ProjectsSource; most members here dereference it without
        /// a check.
        /// </summary>
        ProjectsSource ProjectsSource { get { return SourceInfo.Content as ProjectsSource; } }

        /// <summary>
        /// Returns a snapshot of only the ticked projects; later ticking does not change the array.
        /// </summary>
        public ImportedProject[] GetProjectsForImport()
        {
            return ProjectsSource.Projects
                .Where(x => x.IsSelected)
                .ToArray();
        }

        public bool IsReadyToImport
        {
            get { return (bool)GetValue(IsReadyToImportProperty); }
            private set { SetValue(IsReadyToImportProperty, value); }
        }

        public bool IsHasProjects
        {
            get { return (bool)GetValue(IsHasProjectsProperty); }
            private set { SetValue(IsHasProjectsProperty, value); }
        }

        void Cancel_Click(object sender, RoutedEventArgs e) { Close(); }

        void OK_Click(object sender, RoutedEventArgs e)
        {
            // Saved before closing so the next GetLast call in the constructor starts from this
            // source.
            ProjectsSource.SaveLast();
            DialogResult = true;

            Close();
        }

        void OnReloadListClick(object sender, RoutedEventArgs e)
        {
            // The empty-source notice appears only after a successful reload, since a failed one
            // has already shown its own error window.
            bool succeeded = RefreshList(false);
            if (succeeded && !IsHasProjects)
            {
                NotifyAboutEmptySource();
            }
        }

        void NotifyAboutEmptySource()
        {
            Verify.IsTrue(ProjectsSource != null);
            Verify.IsTrue(ProjectsSource.Provider != null);

            PPExceptionWindow.Display(
                StringTable.LoadProjectListFailed,
                SoureContainsNoProjectsMessage(ProjectsSource.Provider.Type, ProjectsSource.SourcePath), this);
        }

        /// <summary>
        /// FileSystem and Http messages include the path or URL through string.Format; any other
        /// provider type gets a generic text without it.
        /// </summary>
        FailMessage SoureContainsNoProjectsMessage(ProjectDataProvider.ProviderType providerType, string p)
        {
            switch (providerType)
            {
                case ProjectDataProvider.ProviderType.FileSystem:
                    return new FailMessage(string.Format(StringTable.SelectedFolderContainNoProjects, p), StringTable.SpecifyAnotherSource);

                case ProjectDataProvider.ProviderType.Http:
                    return new FailMessage(string.Format(StringTable.SelectedUrlContainNoProjects, p), StringTable.SpecifyAnotherSource);

                default:
                    return new FailMessage(StringTable.ExternalSourceContainsNoProjects, StringTable.SpecifyAnotherSource);

            }
        }

        /// <summary>
        /// isSilent hides the error window but the failure still shows in the return value. Only
        /// OperationFailedException is caught, and button states are refreshed either way, so the
        /// window matches whatever list the source now holds.
        /// </summary>
        bool RefreshList(bool isSilent)
        {
            bool isError = false;
            try
            {
                ProjectsSource.ReloadProjectsList(ExistingProjects);
            }
            catch (OperationFailedException e)
            {
                isError = true;
                if (!isSilent)
                {
                    PPExceptionWindow.Display(StringTable.LoadProjectListFailed, e.Details, this);
                }
            }

            UpdateButtonStates();
            return !isError;
        }

        void SelectionClick(object sender, RoutedEventArgs e) { UpdateButtonStates(); }

        void ChooseAllClick(object sender, RoutedEventArgs e)
        {
            foreach (var project in ProjectsSource.Projects) { project.IsSelected = true; }
            UpdateButtonStates();
        }

        void ClearAllClick(object sender, RoutedEventArgs e)
        {
            foreach (var project in ProjectsSource.Projects) { project.IsSelected = false; }
            UpdateButtonStates();
        }

        void UpdateButtonStates()
        {
            // Example: three projects with two ticked gives IsHasProjects true, IsReadyToImport
            // true, select-all enabled because one is unticked, clear-all enabled. With no
            // projects all four are false.
            IsHasProjects = ProjectsSource.Projects.Any();
            IsReadyToImport = ProjectsSource.Projects.Any(x => x.IsSelected);
            selectAll.IsEnabled = IsHasProjects && ProjectsSource.Projects.Any(x => !x.IsSelected);
            unselectAll.IsEnabled = IsReadyToImport;
        }

        void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The new provider has brought back its own login and password; a PasswordBox has no
            // binding, so its text is set here.
            if (_passwordBox != null) { _passwordBox.Password = ProjectsSource.Password ?? string.Empty; }
            UpdateButtonStates();
        }

        /// <summary>
        /// Kept from the Loaded event so a later provider change can push its password into the
        /// box.
        /// </summary>
        PasswordBox _passwordBox;

        void PasswordBox_Loaded(object sender, RoutedEventArgs e)
        {
            _passwordBox = (PasswordBox)sender;
            _passwordBox.Password = ProjectsSource.Password ?? string.Empty;
        }

        void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Each change in the box is copied to the source at once.
            ProjectsSource.Password = ((PasswordBox)sender).Password;
        }

        void window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Only growth in height moves the window. Example: 400 to 500 tall moves Top up by 50,
            // clamped at 0 so it never leaves the top edge; shrinking leaves Top alone.
            if (e.HeightChanged && e.NewSize.Height > e.PreviousSize.Height)
            {
                Top = System.Math.Max(0, Top - (e.NewSize.Height - e.PreviousSize.Height) / 2);
            }
        }

        void FindInSubFolders_Click(object sender, RoutedEventArgs e) { RefreshList(false); }

        void StartRenameProject(ImportedProject source)
        {
            Contract.IsNotNull(source);
            source.IsEditing = true;
        }

        void MenuRenameProject_Click(object sender, RoutedEventArgs e)
        {
            StartRenameProject((sender as FrameworkElement).Tag as ImportedProject);
        }

        /// <summary>
        /// Set on mouse-down only when the pressed row was already selected and consumed on
        /// left-button-up, so the first click selects a row and a second click on it starts
        /// renaming.
        /// </summary>
        bool _needRename;

        void ProjectNameGrid_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var grid = sender as FrameworkElement;
            Contract.IsNotNull(grid);
            var item = grid.DataContext as ImportedProject;
            Contract.IsNotNull(item);
            var selectedItem = availableProjects.SelectedItem as ImportedProject;
            // Compared by reference: the pressed row's item must be the very item the list has
            // selected.
            if (selectedItem == item)
            {
                _needRename = true;
            }
        }

        void ProjectNameGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var grid = sender as FrameworkElement;
            Contract.IsNotNull(grid);
            if (_needRename)
            {
                StartRenameProject(grid.DataContext as ImportedProject);
            }
            // Cleared on every button-up so a stale flag cannot start a rename on a later click.
            _needRename = false;
        }

        void availableProjects_KeyDown(object sender, KeyEventArgs e)
        {
            var list = sender as ListView;
            Contract.IsNotNull(list);
            switch (e.Key)
            {
                // F2 renames the selected project; with nothing selected the key does nothing.
                case Key.F2:
                    {
                        var selected = list.SelectedItem as ImportedProject;
                        if (selected != null)
                        {
                            StartRenameProject(selected);
                        }
                    }
                    break;
            }
        }

        void RenameBox_KeyDown(object sender, KeyEventArgs e)
        {
            var nameBox = sender as System.Windows.Controls.TextBox;
            Contract.IsNotNull(nameBox);
            var item = nameBox.DataContext as ImportedProject;
            Contract.IsNotNull(item);
            switch (e.Key)
            {
                case Key.Escape:
                    // Escape reloads the box from the item, dropping the typed name; Enter writes
                    // the box's text into the item.
                    nameBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).UpdateTarget();
                    item.IsEditing = false;
                    break;
                case Key.Enter:
                    nameBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).UpdateSource();
                    item.IsEditing = false;
                    break;
            }
        }

        void RenameBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var nameBox = sender as System.Windows.Controls.TextBox;
            Contract.IsNotNull(nameBox);
            var item = nameBox.DataContext as ImportedProject;
            Contract.IsNotNull(item);
            // Losing focus mid-edit acts like Escape and reverts the text. After Enter or Escape
            // IsEditing is already false, so nothing is done twice.
            if (item.IsEditing)
            {
                nameBox.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).UpdateTarget();
                item.IsEditing = false;
            }
        }

        void RenameBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var nameBox = sender as System.Windows.Controls.TextBox;
            // Whenever the rename box becomes visible its whole text is selected and focused, so
            // typing replaces the old name.
            if (nameBox.IsVisible)
            {
                nameBox.SelectAll();
                nameBox.Focus();
            }
        }
    }

    public class ImportManyConverter : UniConverter
    {
        public bool IsFolderExists(string path) { return Directory.Exists(path); }

        public double GetColumnDirWidth(ProjectDataProvider provider)
        {
            // A 300 width shows the directory column only for file-system sources; 0 hides it for
            // all others, including a null provider.
            return (provider != null) && (provider.Type == ProjectDataProvider.ProviderType.FileSystem)
                ? 300
                : 0;
        }

        public string GetToolTip(bool isFileSystem, string dirPath, string filePath)
        {
            // No tooltip for non-file-system sources. Otherwise the two parts are joined with
            // Path.Combine, which returns filePath alone when it is rooted.
            if (!isFileSystem) { return null; }
            return Path.Combine(dirPath, filePath).ToString();
        }
    }
}
