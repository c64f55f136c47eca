/*
 * Describes the connected screens by pairing the Windows Forms Screen list with the Win32
 * EnumDisplayDevices call. EnumDisplayDevices builds a dictionary, keyed by adapter device name,
 * holding each adapter's description and its first monitor's name. GetDisplays walks
 * Screen.AllScreens, looks each screen up by DeviceName and copies in its bounds and working area,
 * and GetDisplay searches that list by name. Failures are traced and reported as null instead of
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WinAppLauncher.Diagnostics;
using WinAppLauncher.Properties;

namespace WinAppLauncher.Helpers
{
    public static class DisplayHelper
    {
        /// <summary>
        /// Mirrors the Win32 DISPLAY_DEVICE layout, so the field order and the fixed string sizes
        /// must not change. cb must hold the marshaled size before every call.
        /// </summary>
        public struct DISPLAY_DEVICE
        {
            [MarshalAs(UnmanagedType.U4)]
            public int cb;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string DeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceString;
            [MarshalAs(UnmanagedType.U4)]
            public DisplayDeviceStateFlags StateFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceKey;
        }

        /// <summary>
        /// Bit values of the Win32 display-device state flags; only AttachedToDesktop is tested
        /// here.
        /// </summary>
        [Flags()]
        public enum DisplayDeviceStateFlags : int
        {
            /// <summary>The device is part of the desktop.</summary>
            AttachedToDesktop = 0x1,
            MultiDriver = 0x2,
            /// <summary>The device is the primary desktop device.</summary>
            PrimaryDevice = 0x4,
            /// <summary>Represents a pseudo device used to mirror application drawing for remoting or other purposes.</summary>
            MirroringDriver = 0x8,
            /// <summary>The device is VGA compatible.</summary>
            VGACompatible = 0x10,
            /// <summary>The device is removable; it cannot be the primary display.</summary>
            Removable = 0x20,
            /// <summary>The device has more display modes than its output devices support.</summary>
            ModesPruned = 0x8000000,
            Remote = 0x4000000,
            Disconnect = 0x2000000
        }

        [DllImport("user32.dll")]
        static extern bool EnumDisplayDevices(string lpDevice, uint iDevNum, ref DISPLAY_DEVICE lpDisplayDevice, uint dwFlags);

        /// <summary>
        /// Result order follows Screen.AllScreens. It returns null when enumeration fails,
        /// including when EnumDisplayDevices returned null, because ContainsKey then throws and the
        /// exception is caught.
        /// </summary>
        public static List<Display> GetDisplays()
        {
            List<Display> displays = new List<Display>();
            try
            {
                Dictionary<string, Display> namedDevices = EnumDisplayDevices();
                foreach (Screen s in Screen.AllScreens)
                {
                    Display displayInfo;
                    if (namedDevices.ContainsKey(s.DeviceName))
                    {
                        // The Display object from the dictionary is updated in place and reused in
                        // the result.
                        displayInfo = namedDevices[s.DeviceName];
                        displayInfo.Bounds = s.Bounds;
                        displayInfo.WorkingArea = s.WorkingArea;
                    }
                    else
                    {
                        // Screens with no matching adapter still appear, named with IDS_UNKNOWN.
                        displayInfo = new Display
                        {
                            DeviceName = s.DeviceName,
                            AdapterName = Resources.IDS_UNKNOWN,
                            DisplayName = Resources.IDS_UNKNOWN,
                            Bounds = s.Bounds,
                            WorkingArea = s.WorkingArea
                        };
                    }
                    displays.Add(displayInfo);
                }
            }
            catch (Exception exc)
            {
                CTrace.TraceException(exc);
                displays = null;
            }
            return displays;
        }

        public static Dictionary<string, Display> EnumDisplayDevices()
        {
            Dictionary<string, Display> displays = new Dictionary<string, Display>();
            DISPLAY_DEVICE d = new DISPLAY_DEVICE();
            d.cb = Marshal.SizeOf(d);
            try
            {
                // The API returns false once displayIndex passes the last adapter, which ends the
                // loop.
                for (uint displayIndex = 0; EnumDisplayDevices(null, displayIndex, ref d, 0); ++displayIndex)
                {
                    if (d.StateFlags.HasFlag(DisplayDeviceStateFlags.AttachedToDesktop))
                    {
                        d.cb = Marshal.SizeOf(d);
                        Display adapter = new Display();
                        adapter.DeviceName = d.DeviceName; // Adapter Name
                        adapter.AdapterName = d.DeviceString; // Adapter Description
                        // Called with the adapter's name and index 0, the API fills d with that
                        // adapter's first monitor and overwrites the adapter fields, which is why
                        // they are copied out first.
                        EnumDisplayDevices(d.DeviceName, 0, ref d, 0);
                        adapter.DisplayName = d.DeviceString;
                        // A repeated adapter name makes Add throw, and the catch turns the whole
                        // result into null.
                        displays.Add(adapter.DeviceName, adapter);
                    }
                    // Reset because the nested call reused d.
                    d.cb = Marshal.SizeOf(d);
                }
            }
            catch (Exception exc)
            {
                CTrace.TraceException(exc);
                displays = null;
            }
            return displays;
        }

        public static Display GetDisplay(string sDeviceName)
        {
            Display display = null;
            // A failed enumeration counts as an empty list, giving null. Matching is exact and
            // case-sensitive, and the first match wins.
            foreach (Display displayInfo in GetDisplays() ?? new List<Display>())
            {
                if (displayInfo.DeviceName == sDeviceName)
                {
                    display = displayInfo;
                    break;
                }
            }
            return display;
        }

    }
}
