using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lic.Core.Client;
using ZentaNia;
using System.Diagnostics;
using System.Reflection;

namespace ZentaNia.Elements
{
	/// <summary>
	/// Interaction logic for AboutWindow.xaml
	/// </summary>
    [LicenseCode("LICENSE-CODE-PLACEHOLDER", "ZentaNia", "LICENSE-KEY-PLACEHOLDER", "LICENSE-SECRET-PLACEHOLDER")]
    public partial class AboutWindow : Window
	{
        
		public AboutWindow()
		{
			InitializeComponent();
		}

        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            // Runs in SourceInitialized, which WPF raises once the native window exists and before
            // it is shown.
            this.HideMinimizeAndMaximizeButtons();
        }

        public string VersionNo
        {
            get
            {
                Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                return thisExe.GetName().Version.ToString();
            }
        }

        public string Copyrights
        {
            get
            {
                return StringTable.Copyrights;
            }
        }
        public bool IsActivated
        {
            get
            {
                return LicClient.IsActivated();
            }
        }

        public string OrderNumber
        {
            get
            {
                return LicClient.OrderNumber();
            }
        }

        public int DaysLeft
        {
            get
            {
                return LicClient.DaysLeft();
            }
        }
        
        private void Activate_Click(object sender, RoutedEventArgs e)
        {
            ActivationWindow window = new ActivationWindow();
            window.Owner = this;
            if (window.ShowDialog() == true)
            {
                // A false or null result, such as a cancelled or closed dialog, leaves the shown
                // values as they were.
                UpdateBindings();
            }
        }

        private void UpdateBindings()
        {
            // Each binding target is told to read its source again, since the properties do not
            // notify changes.
            this.Trial.GetBindingExpression(Grid.VisibilityProperty).UpdateTarget();
            this.ActivatedGrid.GetBindingExpression(Grid.VisibilityProperty).UpdateTarget();
            this.OrderNumberBox.GetBindingExpression(TextBox.TextProperty).UpdateTarget();
        }

        private void GotoWebSite_Click(object sender, RoutedEventArgs e)
        {
            // The button's Content text is passed to Process.Start as the thing to open.
            Process.Start((sender as Button).Content.ToString());
        }
	}

    /// <summary>
    /// Shows an element when the bound flag is false and collapses it when it is true.
    /// </summary>
    public class InverseBooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a bool, null included, maps to Visible: true gives Collapsed,
            // false gives Visible.
            return (value is bool && (bool)value) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding.DoNothing leaves the source untouched, so the converter works one way only.
            return Binding.DoNothing;
        }
    }
}
