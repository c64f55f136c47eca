/*
 * Declares user32 calls that register and release system-wide hot keys and destroy icon handles.
 * ShortcutHelper calls DestroyIcon after copying a shell icon.
 */
using System;
using System.Runtime.InteropServices;

namespace WinAppLauncher.Helpers
{
    /// <summary>
    /// Functions imported from user32.dll.
    /// </summary>
    public static class Win32
    {
        [DllImport("user32.dll")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);
    }
}
