/*
 * Main window that hosts a navigation frame and hands its own DataContext to whatever page is
 * shown, reapplying it after each navigation or context change. ObjectsDisplayData state is saved
 * when the context is replaced or the window closes.
 */
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using ZentaNia.Display;
using ZentaNia.Elements;

namespace ZentaNia {
    /// <summary>
    /// Interaction logic for MainFrame.xaml
    /// </summary>
    public partial class MainFrame : Window {
        #region [ Constructor ]
        public MainFrame() {
            InitializeComponent();
        }
        #endregion

        #region [ manual ]

        internal void Navigate2(object target) {
            Frame.Navigate(target);
        }
        #endregion

        #region [ events ]

        private void Frame_Navigated(object sender, NavigationEventArgs e) {
            UpdatePageContext();
        }

        private void UpdatePageContext() {
            // Content is null until a navigation completes, and content that is not a Page gets no
            // context or focus.
            if (Frame != null && Frame.Content != null) {
                var page = Frame.Content as System.Windows.Controls.Page;
                if (page != null) {
                    page.DataContext = DataContext;
                    page.Focus();
                }
            }
        }
        private void Window_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            // The outgoing value is saved, not the new one, and only while its root folder still
            // exists on disk.
            var resData = e.OldValue as ObjectsDisplayData;
            if (resData != null && Directory.Exists(resData.rootFolder)) {
                resData.SaveDisplayState();
            }
            UpdatePageContext();
        }

        private void CloseApp_Executed(object sender, ExecutedRoutedEventArgs e) {
            Close();
        }

        private void window_Closing(object sender, CancelEventArgs e) {
            // DataContextChanged does not fire at shutdown, so the current context is saved here.
            if (this.DataContext != null && this.DataContext is ObjectsDisplayData) {
                ((ObjectsDisplayData)this.DataContext).SaveDisplayState();
            }
        }
        #endregion
    }
}
