using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Lic.Core.System
{
	/// <summary>
	/// UnsafeNativeMethods for the Win32 API.
	/// </summary>
	public static class Kernel32
	{
		#region Members

		/// <summary>
		/// The CloseHandle function closes an open object handle.
		/// </summary>
		[DllImport("Kernel32.dll")]
		public static extern bool CloseHandle(IntPtr hObject);

		/// <summary>
		/// The GetLastError function retrieves the calling thread's last-error code value.
		/// </summary>
		[DllImport("Kernel32.dll")]
		public static extern UInt32 GetLastError();

		/// <summary>
		/// The LocalFree function frees the specified local memory object
		/// </summary>
		[DllImport("Kernel32.dll")]
		public static extern IntPtr LocalFree(IntPtr hMem);

		#endregion Members
	}
}
