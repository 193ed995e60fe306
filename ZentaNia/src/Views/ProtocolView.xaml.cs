using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

using ZentaNia.Core;
using ZentaNia.Elements;

namespace ZentaNia.Views
{
	/// <summary>
	/// Interaction logic for ProtocolView.xaml
	/// </summary>
	public partial class ProtocolView : Window
	{
		/// <summary>
		/// Flattens a protocol tree into plain text, one "time - message" line per entry, with
		/// children written in order between their parent's opening line and its completion line.
		/// </summary>
		private class ProtocolTextBuilder : IProtocolEntryVisitor
		{
			private StringBuilder b = new StringBuilder();

			/// <summary>
			/// Returns a <see cref="System.String"/> that represents the current <see cref="T:System.Object"/>.
			/// </summary>
			/// <returns>A <see cref="System.String"/> that represents the current <see cref="T:System.Object"/>.</returns>
			public override string ToString()
			{
				return b.ToString();
			}

			/// <summary>
			/// Visits the specified e.
			/// </summary>
			/// <param name="e">The entry to visit.</param>
			public object Visit(ComplexProtocolEntry e)
			{
				// The parent line is written before its children so the log reads in time order.
				b.AppendFormat("{0} - {1}\n", e.Time, e.Message);

				foreach (ProtocolEntryBase child in e.Children)
					child.Accept(this);

				// The completion line is only added once the entry is completed, so a running step
				// shows no end time.
				if (e.IsCompleted)
					b.AppendFormat("{0} - {1}\n", e.CompletedAt, StringTable.Completed);

				return null;
			}

			/// <summary>
			/// Visits the specified e.
			/// </summary>
			/// <param name="e">The entry to visit.</param>
			public object Visit(ProtocolEntry e)
			{
				b.AppendFormat("{0} - {1}\n", e.Time, e.Message);

				// Failure details go on two indented lines under the failed entry, first what
				// happened and then the fix.
				if (e.IsFailed)
					b.AppendFormat("  {0}\n  {1}\n", e.Details.What, e.Details.Fix);
				
				return null;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtocolView"/> class.
		/// </summary>
		public ProtocolView()
		{
			InitializeComponent();
		}

		private void Close_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void ToImport_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
			this.Close();
		}

		/// <summary>
		/// Displays the specified p.
		/// </summary>
		/// <param name="p">The p.</param>
		public bool? Display(Protocol p, bool afterImport, Window parent)
		{
			// The owner must be set before ShowDialog so that CenterOwner can place the window
			// over the parent.
			this.Owner = parent;
			this.protocolText.Text = this.BuildProtocolText(p);

			// The "To import" button is shown only when the log is opened right after an import.
			ToImport.Visibility = afterImport ? Visibility.Visible : Visibility.Collapsed;
			// Returns true only when "To import" was clicked; closing any other way leaves the
			// result false.
			return this.ShowDialog();
		}

		private string BuildProtocolText(Protocol p)
		{
			ProtocolTextBuilder b = new ProtocolTextBuilder();
			p.Accept(b);
			return b.ToString();
		}
	}
}
