/*
 * Loads one of the icons stored in shell32.dll as a managed Icon, returning null whenever
 * extraction or indexing fails.
 */
using System;
using ZentaNia.Core;
using System.Runtime.InteropServices;
using System.Drawing;

namespace ZentaNia.Elements
{
    public class ShellIcon
    {
        [DllImport("Shell32", CharSet = CharSet.Auto)]
        private extern static int ExtractIconEx(string lpszFile, int nIconIndex, IntPtr[] phIconLarge, IntPtr[] phIconSmall, int nIcons);

        [DllImport("User32")]
        private extern static bool DestroyIcon(IntPtr hIcon);

        public static Icon GetSystemIcon(int index, bool isLarge)
        {
            Icon ico = null;
            try
            {
                // An index of -1 with no output arrays asks only for the number of icons in the
                // file.
                int num = ShellIcon.ExtractIconEx("shell32.dll", -1, null, null, 0);
                if (num >= 0)
                {
                    IntPtr[] phiconLarge = new IntPtr[num];
                    IntPtr[] phiconSmall = new IntPtr[num];
                    ShellIcon.ExtractIconEx("shell32.dll", 1, phiconLarge, phiconSmall, num);
                    try
                    {
                        // The clone is taken before the finally block destroys every extracted
                        // handle, including the one this icon wraps; an index outside the array
                        // throws and ends up as a null result.
                        ico = (Icon)Icon.FromHandle(phiconLarge[index]).Clone();
                    }
                    finally
                    {
                        foreach (IntPtr h in phiconLarge) if (h != IntPtr.Zero) DestroyIcon(h);
                        foreach (IntPtr h in phiconSmall) if (h != IntPtr.Zero) DestroyIcon(h);
                    }
                    return ico;
                }
            }
            catch
            {
            }

            return ico;
        }
    }
}
