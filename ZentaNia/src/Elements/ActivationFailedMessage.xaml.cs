/*
 * Shows a modal dialog that reports an activation failure, using the exception's message as the
 * explanation, and asks the owner window to activate again after the dialog closes.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using ZentaNia.Core;
using ZentaNia.Display;
using Navigation = ZentaNia.Display.Navigation;

namespace ZentaNia.Elements
{
	public partial class ActivationFailedMessage
	{
		public ActivationFailedMessage()
		{
			InitializeComponent();
		}

		internal static void Show(Exception ex, Window ownerWindow)
		{
			// Owner must be set before the dialog is shown because the Closed handler reads
			// Owner.Dispatcher.
			var m = new ActivationFailedMessage { msgWhy = { Text = ex.Message }, Owner = ownerWindow };
			m.ShowDialog();
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}

		private void Hyperlink_Click(object sender, RoutedEventArgs e)
		{
			var nav = sender as Hyperlink;
			Navigation.NavigateExternalUri(nav.NavigateUri);
		}

		private void ActivationFailedWindow_Closed(object sender, EventArgs e)
		{
			Owner.Dispatcher.Delay(() => Owner.Activate());
		}
	}
}
