using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZentaNia.Model;
using ZentaNia.Core;
using ZentaNia.Elements;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Threading;
using ZentaNia.Core.Presentation;

namespace ZentaNia.Views
{
    /// <summary>
    /// Passport window to edit properties of ModelItem object
    /// passed in Target property. Property editing is not managed 
    /// by Passport window itself, it is handled by 
    /// controls in the relevant Passport parts.
    /// 
    /// Saving and deleting are handled here by calling 
    /// SaveChanges and Model.Delete respectively. If a control 
    /// in a part needs additional processing then IElementWithOKCancel 
    /// should be implemented in the part. Before saving 
    /// changes passport window searches the visual tree for 
    /// controls implementing IElementWithOKCancel and calls 
    /// the IElementWithOKCancel's interface method OnOK.
    /// </summary>
    public partial class PassportWindow : Window
    {
        /// <summary>
        /// Set after a save or delete so that closing does not undo the changes.
        /// </summary>
        bool _DisableUndoAfterClose;
        ImportSettings _originalSettings;

        public PassportWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Current ModelItem object
        /// </summary>
        public ModelItem Target
        {
            get { return Content as ModelItem; }
            set
            {
                Content = value;
                if (value is Project)
                {
                    // Only projects have import settings.
                    _originalSettings = new ImportSettings(((value as Project).ImportSettings).ToString());
                }
            }
        }

        /// <summary>
        /// Undoes the changes unless they were saved or the item was deleted.
        /// </summary>
        void Passport_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs on every way of closing, including Cancel and the title bar button.
            if (!_DisableUndoAfterClose)
                Target.UndoChanges();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // Parts apply their pending edits before the model is saved.
            this.GetTree().OfType<IElementWithOKCancel>().ToList().ForEach(x => x.OnOK());

            FailMessage message;
            if (Target.SaveChanges(out message))
            {
                _DisableUndoAfterClose = true;
                this.Close();
            }
            else
            {
                // The window stays open and the edits are kept, so the user can correct them.
                PPExceptionWindow.Display(StringTable.SaveImpossible, message, this);
            }
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            if (ConfirmationWindow.Confirm(StringTable.ConfirmationHeader, DeleteConfirmationText.Get(Target), StringTable.Delete))
            {
                OverrideCursor.SetWaitWhileDispatcherExecute(true);
                Target.Model.Delete(Target);
                // Set after the delete so that the deleted item is not undone on close.
                _DisableUndoAfterClose = true;
                this.Close();
            }
        }

        /// <summary>
        /// Shows the passport of the item as a modal dialog within an edit scope.
        /// Returns true if the import settings of a project were changed.
        /// </summary>
        internal static bool EditPassport(ModelItem item)
        {
            Contract.IsNotNull(item);

            PassportWindow wnd;
            // The edit scope covers the whole modal session. The result is read before the scope
            // is disposed.
            using (var _ = item.OpenEditScope())
            {
                wnd = new PassportWindow() { Target = item, Owner = App.Current.MainWindow };
                wnd.ShowDialog();
                return wnd.HasImportChanges;
            }

        }

        #region Window handlers

        /// <summary>
        /// Removes the system icon and the minimize/maximize buttons.
        /// </summary>
        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            Win32Extensions.RemoveSysIcon(this);
            Win32Extensions.HideMinimizeAndMaximizeButtons(this);
        }

        private void OpenLink_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // Expects a string parameter holding what Process.Start should open.
            Process.Start(e.Parameter as String);
        }

        #endregion

        #region Import validation

        public bool HasImportChanges
        {
            // Always false for items that are not projects.
            get { return Target is Project && !((Target as Project).ImportSettings.AreSame(_originalSettings)); }
        }

        #endregion

        private void WorkerTitleBox_Loaded(object sender, RoutedEventArgs e)
        {
            DelayFocusElement(sender as FrameworkElement);
        }

        private void ProjectTitleBox_Loaded(object sender, RoutedEventArgs e)
        {
            DelayFocusElement(sender as FrameworkElement);
        }


        private void DelayFocusElement(FrameworkElement sender)
        {
            Contract.IsNotNull(sender);

            // Focus is queued on the dispatcher instead of being set in Loaded. The window is
            // activated first so that keyboard focus lands in the box.
            Dispatcher.Delay(new Action(() =>
            {
                Activate();
                sender.Focus();
                Keyboard.Focus(sender);
            }));
        }

    }
}
