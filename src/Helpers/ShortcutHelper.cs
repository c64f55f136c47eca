using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace WinAppLauncher.Helpers
{
    public static class ShortcutHelper
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        private const uint m_nShgfiIcon = 0x100;

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        /// <summary>
        /// The shell's icon for a file or folder, or null when the shell gives none.
        /// </summary>
        public static Icon GetAssociatedIcon(string sPath)
        {
            Icon icon = null;

            SHFILEINFO shFileInfo = new SHFILEINFO();
            SHGetFileInfo(sPath, 0, ref shFileInfo, (uint)Marshal.SizeOf(shFileInfo), m_nShgfiIcon);
            if (shFileInfo.hIcon != IntPtr.Zero)
            {
                // The icon is copied so the shell's handle can be released at once.
                icon = (Icon)Icon.FromHandle(shFileInfo.hIcon).Clone();
                Win32.DestroyIcon(shFileInfo.hIcon);
            }

            return icon;
        }
    }
}
