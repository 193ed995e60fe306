using System.Windows;
using System.Windows.Controls;

namespace ZentaNia.Messages
{
	/// <summary>
	/// Interaction logic for ImportFailedMessage.xaml
	/// </summary>
	public partial class ImportFailedMessage : Window
	{
		/// <summary>
		/// Tells the caller what to do after the import-failed dialog closes.
		/// </summary>
		public enum Action
		{
			None,
			ShowLog,
			GoBack
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImportFailedMessage"/> class.
		/// </summary>
		public ImportFailedMessage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Handles the Click event of the Protocol control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
		private void Protocol_Click(object sender, RoutedEventArgs e)
		{
			// Setting DialogResult to true is what lets Display read ExitAction; any other close
			// returns None.
			DialogResult = true;
			ExitAction = Action.ShowLog;
			this.Close();
		}

		/// <summary>
		/// Handles the Click event of the Back control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
		private void Back_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
			ExitAction = Action.GoBack;
			this.Close();
		}

		/// <summary>
		/// Handles the Click event of the close control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
		private void close_Click(object sender, RoutedEventArgs e)
		{
			// Close leaves the dialog result not true, so Display reports None.
			DialogResult = null;
			this.Close();
		}

		private Action ExitAction { get; set; }

		/// <summary>
		/// Displays the specified parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public static Action Display(Window parent)
		{
			ImportFailedMessage m = new ImportFailedMessage();
			m.Owner = parent;

			bool? result = m.ShowDialog();

			// A window closed from its title bar also lands here with a result that is not true,
			// giving None.
			if (result == true)
				return m.ExitAction;
			
			return Action.None;
		}
	}
}
