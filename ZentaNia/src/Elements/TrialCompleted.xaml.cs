/*
 * Dialog code-behind for an ended trial: buy opens the purchase URL and leaves the dialog open,
 * register closes it with true, and exit closes it with false.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace ZentaNia.Elements {
    /// <summary>
    /// Interaction logic for TrialCompleted.xaml
    /// </summary>
    public partial class TrialCompleted : Window {
        #region [ Constructor ]
        public TrialCompleted() {
            InitializeComponent();
        }
        #endregion

        #region [ events ]

        private void buy_Click(object sender, RoutedEventArgs e) {
            Process.Start(StringTable.BuyUrl);
        }

        /// <summary>
        /// The caller tells register from exit by the value ShowDialog returns.
        /// </summary>
        private void reg_Click(object sender, RoutedEventArgs e) {
            DialogResult = true;
        }

        private void exit_Click(object sender, RoutedEventArgs e) {
            DialogResult = false;
        }
        #endregion
    }
    }
