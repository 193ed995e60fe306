/*
 * A WPF control that edits an ImportSettings object held in its Settings dependency property.
 * Click handlers take the target settings from the button's Tag, and the password handlers take
 * them from the box's DataContext. A failed project-list refresh is reported in an exception
 * window owned by this control's window. A file chosen in the browse dialog is split into a
 * directory and a file name on the settings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using ZentaNia.Model;
using ZentaNia.Elements;
using Microsoft.Win32;
using System.IO;

namespace ZentaNia.Views
{
    /// <summary>
    /// Interaction logic for ImportSettingsView.xaml
    /// </summary>
    public partial class ImportSettingsView : UserControl
    {
        /// <summary>
        /// The default ImportSettings in this metadata is a single object, shared by every control
        /// that never sets Settings.
        /// </summary>
        public static DependencyProperty SettingsProperty = DependencyProperty.Register("Settings", typeof(ImportSettings), typeof(ImportSettingsView), new PropertyMetadata(new ImportSettings()));
        
        public ImportSettings Settings
        {
            get
            {
                return (ImportSettings)GetValue(SettingsProperty);
            }
            set
            {
                SetValue(SettingsProperty, value);
            }
        }

        public ImportSettingsView()
        {
            InitializeComponent();
        }

        private void RefreshAllProjects_Click(object sender, RoutedEventArgs e)
        {
            // Only OperationFailedException is caught here; any other exception propagates to the
            // caller.
            try
            {
                ((sender as Button).Tag as ImportSettings).RefreshAvailableProjectsList(true, true);
            }
            catch (OperationFailedException except)
            {
                PPExceptionWindow.Display(StringTable.LoadProjectListFailed, except.Details, Window.GetWindow(this));
            }
        }

        // A PasswordBox has no binding: it shows the settings' password when loaded and writes
        // each change back.
        private void PasswordBox_Loaded(object sender, RoutedEventArgs e)
        {
            var box = (PasswordBox)sender;
            // A null password is shown as an empty box.
            box.Password = (box.DataContext as ImportSettings).Password ?? string.Empty;
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var box = (PasswordBox)sender;
            (box.DataContext as ImportSettings).Password = box.Password;
        }

        private void BrowseFile_Click(object sender, RoutedEventArgs e)
        {
            ImportSettings settings = (sender as Button).Tag as ImportSettings;

            // With Name "X" and FileFilter "*.x", the filter reads "X (*.x)|*.x".
            OpenFileDialog ofd = new OpenFileDialog
            {
                Multiselect = false,
                Filter = string.Format("{0} ({1})|{1}", Settings.Provider.Name, Settings.Provider.FileFilter)
            };

            // ShowDialog returns a nullable bool, so a cancel leaves the settings unchanged.
            if (ofd.ShowDialog() == true)
            {
                FileInfo fi = new FileInfo(ofd.FileName);

                // Picking C:\data\a.x sets Url to C:\data and ProjectName to a.x.
                settings.Url = fi.Directory.FullName;
                settings.ProjectName = fi.Name;
            }
        }
    }
}
