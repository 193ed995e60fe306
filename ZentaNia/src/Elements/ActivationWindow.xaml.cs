using System;
using System.Windows;
using System.Windows.Input;
using Lic.Core.Client;

namespace ZentaNia.Elements
{
    /// <summary>
    /// Asks for the order number and activates the product with it (LicClient.Activate). A failed
    /// activation is shown by ActivationFailedMessage and the window stays open; success closes
    /// it with DialogResult true.
    /// </summary>
    public partial class ActivationWindow : Window
    {
        public ActivationWindow()
        {
            InitializeComponent();
        }

        private void Activate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (new OverrideCursor(Cursors.Wait))
                    LicClient.Activate(OrderNumber.Text.Trim());
            }
            catch (Exception ex)
            {
                ActivationFailedMessage.Show(ex, this);
                return;
            }
            DialogResult = true;
        }
    }
}
