using System.ComponentModel;
using System.Windows;

namespace ZentaNia.Elements
{
    /// <summary>
    /// The progress window of a long action (ProgressMonitorAction), shown on the action's own
    /// thread. The values are kept in fields too, so the action's getters can read them from
    /// another thread; the setters run on this window's thread.
    /// </summary>
    public partial class ProgressMonitor : Window
    {
        string _subTitle = string.Empty;
        double _value, _minimum, _maximum = 100;
        // Cancel is offered unless the action hides it (LongAction.IsCancelButtonVisible).
        bool _isCancelVisible = true;
        volatile bool _isCanceled;

        public ProgressMonitor()
        {
            InitializeComponent();
        }

        public string SubTitle
        {
            get { return _subTitle; }
            set { SubTitleText.Text = _subTitle = value; }
        }

        public double ProgressValue
        {
            get { return _value; }
            set { Progress.Value = _value = value; }
        }

        public double ProgressMinimum
        {
            get { return _minimum; }
            set { Progress.Minimum = _minimum = value; }
        }

        public double ProgressMaximum
        {
            get { return _maximum; }
            set { Progress.Maximum = _maximum = value; }
        }

        public bool IsCancelVisible
        {
            get { return _isCancelVisible; }
            set { CancelButton.Visibility = (_isCancelVisible = value) ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// Set by the Cancel button, or by closing the window while Cancel is offered; the action
        /// polls it.
        /// </summary>
        public bool IsCanceled
        {
            get { return _isCanceled; }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            _isCanceled = true;
            CancelButton.IsEnabled = false;
        }

        /// <summary>
        /// The window lives as long as the action: closing it only asks to cancel.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            if (_isCancelVisible)
                CancelButton_Click(sender, null);
        }
    }
}
