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

        public static Icon GetSystemIcon(int index, bool isLarge)
        {
            Icon ico = null;
            try
            {
                int num = ShellIcon.ExtractIconEx("shell32.dll", -1, null, null, 0);
                if (num >= 0)
                {
                    IntPtr[] phiconLarge = new IntPtr[num];
                    IntPtr[] phiconSmall = new IntPtr[num];
                    ShellIcon.ExtractIconEx("shell32.dll", 1, phiconLarge, phiconSmall, num);
                    ico = Icon.FromHandle(phiconLarge[index]);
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
