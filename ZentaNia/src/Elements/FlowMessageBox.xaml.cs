using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using ZentaNia;
using ZentaNia.Core;

namespace ZentaNia.Elements
{
	/// <summary>
	/// Shows warning message to user
	/// </summary>
	public partial class FlowMessageBox : Window
	{
        /// <summary>
        /// Document to use in message box
        /// </summary>
		public static readonly DependencyProperty DocumentProperty =
			DependencyProperty.Register("Document", typeof(FlowDocument), typeof(FlowMessageBox),
			new PropertyMetadata());

        /// <summary>
        /// Document to use in message box
        /// </summary>
		public FlowDocument Document
		{
			get { return (FlowDocument)GetValue(DocumentProperty); }
			set { SetValue(DocumentProperty, value); }
		}

		/// <summary>
		/// Gets or sets result string
		/// </summary>
		private string ResultString
		{ get; set; }

        /// <summary>
        /// Initializes new instance of the message box
        /// </summary>
        public FlowMessageBox()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Message box stack
		/// </summary>
		[ThreadStatic]
		private static Stack<FlowMessageBox> _msgStack = new Stack<FlowMessageBox>();

		/// <summary>
		/// Shows message box with answer and titlr
		/// </summary>
		/// <param name="content">Content to show</param>
		/// <param name="caption">Title</param>
		public static string Show(FlowDocument content, string caption, Window ownerWin, string cancelResult)
		{
			FlowMessageBox flowmsgBox = new FlowMessageBox() { Document = content, Title = caption, 
				Owner=ownerWin, ResultString=null };
			// The dialog is pushed onto this thread's stack so that CloseWith reaches the
			// innermost open box when boxes are nested.
			_msgStack.Push(flowmsgBox);
			bool? result = null;
			try
			{
				result = flowmsgBox.ShowDialog();
			}
			finally
			{
				// The pop is in finally so the stack stays balanced even if ShowDialog throws.
				_msgStack.Pop();
			}

			// Only CloseWith sets DialogResult to true. Escape or closing the window yields false
			// or null, which returns cancelResult.
			if (result ?? false)
				return flowmsgBox.ResultString;
			return cancelResult;
		}

		/// <summary>
		/// Closes dialog window with result string
		/// </summary>
		/// <param name="result">Result to return</param>
		public static void CloseWith( string result )
		{
			// Precondition: a message box must be open on the calling thread.
			Verify.IsTrue(IsOpened());
			FlowMessageBox mb = _msgStack.Peek();
			mb.ResultString = result;
			mb.DialogResult = true;
			mb.Close();
		}

		public static bool IsOpened()
		{
			return _msgStack.Count > 0;
		}

		private void mywindow_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
				Close();
		}

		private void mywindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Swaps in an empty document so the caller's FlowDocument is released from this window
			// and can be shown again elsewhere.
			Document = new FlowDocument();
		}
	}
}
