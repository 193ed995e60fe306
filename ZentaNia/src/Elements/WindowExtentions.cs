/*
 * Wraps user32 window-style calls and the winspool printer-settings call, and adds two WPF
 * helpers: a converter that scales a size by a stepped percentage, and a combo box subclass with
 * four dependency properties for a new-item button. Each window helper reads one style word,
 * changes only the named bits and writes the word back, leaving every other flag as it was.
 */
using System;
using System.Windows;
using ZentaNia.Core;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace ZentaNia.Elements
{
	internal static class Win32Extensions
	{
		private const int GWL_STYLE = -16;
		private const int WS_MINIMIZEBOX = 0x00020000;
		private const int WS_MAXIMIZEBOX = 0x00010000;
		private const int WS_SYSMENU = 0x00080000;

		[DllImport("user32.dll")]
		internal static extern int SetWindowLong(IntPtr hwnd, int index, int value);

		[DllImport("user32.dll")]
		internal static extern int GetWindowLong(IntPtr hwnd, int index);

		[DllImport("user32.dll")]
		internal static extern IntPtr SetParent(IntPtr hwndChild, IntPtr newParent);

		/// <summary>
		/// Clears both the minimize and maximize bits in one write. The handle from
		/// WindowInteropHelper is zero until the native window exists, so this has no effect before
		/// the window has been created.
		/// </summary>
		internal static void HideMinimizeAndMaximizeButtons(this Window window)
		{
			IntPtr hwnd = new WindowInteropHelper(window).Handle;
			var currentStyle = GetWindowLong(hwnd, GWL_STYLE);

			SetWindowLong(hwnd, GWL_STYLE, (int)(currentStyle & ~WS_MINIMIZEBOX & ~WS_MAXIMIZEBOX));
		}

		internal static void RemoveSysMenu(this Window window)
		{
			IntPtr hwnd = new WindowInteropHelper(window).Handle;
			var currentStyle = GetWindowLong(hwnd, GWL_STYLE);

			SetWindowLong(hwnd, GWL_STYLE, (int)(currentStyle & ~WS_SYSMENU));
		}

		/// <summary>
		/// Index of the extended style word, which is separate from the word GWL_STYLE addresses,
		/// so RemoveSysIcon reads and writes a different value than the two methods above.
		/// </summary>
		private const int GWL_EXSTYLE = -20;
		private const int WS_EX_DLGMODALFRAME = 0x0001;

		internal static void RemoveSysIcon(this Window window)
		{
			IntPtr hwnd = new WindowInteropHelper(window).Handle;
			var extendedStyle = GetWindowLong(hwnd, GWL_EXSTYLE);
			// ORs in the dialog-modal-frame bit instead of clearing anything, so repeated calls
			// leave the same style.
			SetWindowLong(hwnd, GWL_EXSTYLE, extendedStyle | WS_EX_DLGMODALFRAME);
		}
		


		// fMode flags of DocumentProperties, and the dialog result it returns for OK.
		internal const int DM_OUT_BUFFER = 2;
		internal const int DM_IN_PROMPT = 4;
		internal const int DM_IN_BUFFER = 8;
		internal const int IDOK = 1;

		/// <summary>
		/// Binds directly to the wide-character export, so the device name is marshalled as UTF-16.
		/// SetLastError lets a caller read the failure code through Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport("winspool.Drv", EntryPoint = "DocumentPropertiesW", SetLastError = true, ExactSpelling = true,
		 CallingConvention = CallingConvention.StdCall)]
		internal static extern int DocumentProperties(IntPtr hwnd, IntPtr hPrinter,
			[MarshalAs(UnmanagedType.LPWStr)] string pDeviceName,
			IntPtr pDevModeOutput, IntPtr pDevModeInput, int fMode);

	}

	public class CompleteSizeConverter : System.Windows.Data.IMultiValueConverter
	{
		/// <summary>
		/// Expects two boxed doubles: values[0] is the full size and values[1] is a percentage,
		/// which is snapped down to 0, 33, 66 or 100 before scaling.
		/// </summary>
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				var v1 = (double)values[0];
				var v2 = (double)values[1];

				// Example: a size of 200 at 50 percent falls in the 33 to 66 band and becomes 33,
				// giving 200 * 33 / 100 = 66. Any percentage of 100 or more gives the full size,
				// and any below 33, negatives included, gives 0.
				if (v2 < 33)
				{
					v2 = 0;
				}
				else if (v2 < 66)
				{
					v2 = 33;
				}
				else if (v2 < 100)
				{
					v2 = 66;
				}
				else
				{
					v2 = 100;
				}

				return (v1 * v2 / 100.0);
			}
			catch
			{
				// Reached when a value is not a boxed double or fewer than two values arrive, so
				// the binding receives the converter parameter as its result.
				return parameter;
			}
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}

	public class ComboBoxNewButton : System.Windows.Controls.ComboBox
	{
		public static DependencyProperty NewButtonText;
		public static DependencyProperty TextElementName;
		public static DependencyProperty NewButtonCommand;
		public static DependencyProperty NewButtonCommandParameter;

		/// <summary>
		/// Registers each property under its CLR wrapper's name. The two text properties default to
		/// an empty string, and the command and its parameter default to null.
		/// </summary>
		static ComboBoxNewButton()
		{
			TextElementName = DependencyProperty.Register("TextElement", typeof(string),
				typeof(ComboBoxNewButton), new FrameworkPropertyMetadata(string.Empty));

			NewButtonText = DependencyProperty.Register("NButtonText", typeof(string),
				typeof(ComboBoxNewButton), new FrameworkPropertyMetadata(string.Empty));

			NewButtonCommand = DependencyProperty.Register("NButtonCommand", typeof(System.Windows.Input.RoutedCommand),
				typeof(ComboBoxNewButton), new FrameworkPropertyMetadata(null));

			NewButtonCommandParameter = DependencyProperty.Register("NButtonCommandParameter", typeof(object),
				typeof(ComboBoxNewButton), new FrameworkPropertyMetadata(null));
		}

		protected virtual void InitializeContent()
		{
		}

		public string TextElement
		{
			get { return GetValue(TextElementName).ToString(); }

			set { SetValue(TextElementName, value); }
		}

		public string NButtonText
		{
			get { return GetValue(NewButtonText).ToString(); }

			set { SetValue(NewButtonText, value); }
		}

		public System.Windows.Input.RoutedCommand NButtonCommand
		{
			get { return (System.Windows.Input.RoutedCommand)GetValue(NewButtonCommand); }

			set { SetValue(NewButtonCommand, value); }
		}

		public object NButtonCommandParameter
		{
			get { return GetValue(NewButtonCommandParameter); }

			set { SetValue(NewButtonCommandParameter, value); }
		}
	}
}
