/*
 * Dialog code-behind for a new text item: focuses the name box on load, hides minimize and
 * maximize once the native window exists, and closes with a true result when its button is
 * clicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZentaNia.Elements {
    /// <summary>
    /// Interaction logic for NewTextItemWindow.xaml
    /// </summary>
    public partial class NewTextItemWindow : Window {
        #region [ Constructor ]
        public NewTextItemWindow() {
            InitializeComponent();
        }

        #endregion

        #region [ properties ]

        public string SelectedName {
            get;
            set;
        }
        public string Comment {
            get;
            set;
        }
        #endregion

        #region [ events ]

        private void wnd_Loaded(object sender, RoutedEventArgs e) {
            NewItemName.Focus();
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
            DialogResult = true;
        }

        /// <summary>
        /// SourceInitialized is the earliest point at which a Win32 handle exists for this window.
        /// </summary>
        private void wnd_SourceInitialized(object sender, EventArgs e) {
            Win32Extensions.HideMinimizeAndMaximizeButtons(this);
        }
        #endregion


    }
}
