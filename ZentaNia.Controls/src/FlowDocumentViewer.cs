/*
 * Extends the flow document scroll viewer with an optional Copy / Select All context menu,
 * keyboard copy shortcuts and wheel forwarding. The menu is rebuilt on every opening, so item
 * enablement follows the current selection and document. Every copy path goes through
 * SetClipboardText, which retries while the clipboard is busy. When vertical scrolling is
 * disabled, wheel input is re-raised on the nearest ancestor ScrollViewer.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZentaNia.Core.Presentation;
using System.Threading;

namespace ZentaNia.Controls
{
	public class FlowDocumentViewer : FlowDocumentScrollViewer
	{
		/// <summary>
		/// Both menu texts default to empty, and an empty text leaves its item out, so no menu
		/// appears until at least one is set.
		/// </summary>
		public static readonly DependencyProperty CopyMenuTextProperty =
			DependencyProperty.Register(
				"CopyMenuText",
				typeof(string),
				typeof(FlowDocumentViewer),
				new PropertyMetadata(string.Empty));

		public static readonly DependencyProperty SelectAllMenuTextProperty =
			DependencyProperty.Register(
				"SelectAllMenuText",
				typeof(string),
				typeof(FlowDocumentViewer),
				new PropertyMetadata(string.Empty));

		public string CopyMenuText
		{
			get { return (string)GetValue(CopyMenuTextProperty); }
			set { SetValue(CopyMenuTextProperty, value); }
		}

		public string SelectAllMenuText
		{
			get { return (string)GetValue(SelectAllMenuTextProperty); }
			set { SetValue(SelectAllMenuTextProperty, value); }
		}

		bool IsCtrlPressed
		{
			get
			{
				return Keyboard.IsKeyDown(Key.LeftCtrl) ||
					   Keyboard.IsKeyDown(Key.RightCtrl);
			}
		}

		public FlowDocumentViewer()
		{
			PreviewKeyDown += FlowDocumentViewer_PreviewKeyDown;
			ContextMenuOpening += FlowDocumentViewer_ContextMenuOpening;
			PreviewMouseWheel += FlowDocumentViewer_PreviewMouseWheel;
		}

		void FlowDocumentViewer_ContextMenuOpening(object sender,System.Windows.Controls.ContextMenuEventArgs e)
		{
			// A null result from CreateMenu replaces any earlier menu, so nothing stale is shown.
			ContextMenu = CreateMenu();
		}

		void CopyMenuItem_Click(object sender, RoutedEventArgs e)
		{
			SetClipboardText(Selection.Text);
		}

		void SelectAllMenuItem_Click(object sender, RoutedEventArgs e)
		{
			Selection.Select(Document.ContentStart, Document.ContentEnd);
		}

		void FlowDocumentViewer_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (IsCtrlPressed)
			{
				// Handling Ctrl+F and Ctrl+P in the preview phase keeps them from reaching the
				// base viewer's own key handling.
				if (e.Key == Key.F || e.Key == Key.P)
				{
					e.Handled = true;
				}
				else if (e.Key == Key.C || e.Key == Key.Insert)
				{
					// Ctrl+C and Ctrl+Insert copy through the retrying helper instead of the
					// default copy handling.
					SetClipboardText(Selection.Text);
					e.Handled = true;
				}
			}
		}

		void FlowDocumentViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
			// Wheel input stays with this viewer whenever it can scroll vertically itself.
			if (VerticalScrollBarVisibility != ScrollBarVisibility.Disabled) return;
			
			var scroller = this.GetAncestor<ScrollViewer>();
			if (scroller == null) return;
			e.Handled = true;
			// The original event is marked handled, so a new one with the same device, timestamp
			// and delta (say -120) is raised on the ancestor.
			var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
			eventArg.RoutedEvent = MouseWheelEvent;
			scroller.RaiseEvent(eventArg);
		}

		ContextMenu CreateMenu()
		{
			ContextMenu menu = null;
			if (!string.IsNullOrEmpty(CopyMenuText) ||
			    !string.IsNullOrEmpty(SelectAllMenuText))
			{
				menu = new ContextMenu();

				if (!string.IsNullOrEmpty(CopyMenuText))
				{
					var copyMenuItem = new MenuItem(){
						Header = CopyMenuText,
						IsEnabled = Selection != null && !string.IsNullOrEmpty(Selection.Text)
					};
					copyMenuItem.Click += CopyMenuItem_Click;
					menu.Items.Add(copyMenuItem);
				}
				if (!string.IsNullOrEmpty(SelectAllMenuText))
				{
					var selectAllMenuItem = new MenuItem(){
						Header = SelectAllMenuText,
						IsEnabled = Document != null && Document.Blocks.Count > 0
					};
					selectAllMenuItem.Click += SelectAllMenuItem_Click;
					menu.Items.Add(selectAllMenuItem);
				}
			}
			return menu;
		}
		
		public static void SetClipboardText(string text)
		{
			// Up to 10 attempts: a COMException naming CLIPBRD_E_CANT_OPEN waits 10 ms and
			// retries, any other COMException stops silently, and other exceptions propagate, so
			// the longest wait is about 100 ms.
			for (var attemptsCounter = 0; attemptsCounter < 10; attemptsCounter++)
				try
				{
					Clipboard.SetText(text);
					break;
				}
				catch (COMException ex)
				{
					if (ex.Message.Contains("CLIPBRD_E_CANT_OPEN"))
						Thread.Sleep(10);
					else
						break;
				}
		}
	}
}
