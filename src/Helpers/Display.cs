using System.Drawing;
using WinAppLauncher.Properties;

namespace WinAppLauncher.Helpers
{
    /// <summary>
    /// Joins a Windows Forms Screen with the adapter and monitor names from EnumDisplayDevices.
    /// DeviceName is the join key.
    /// </summary>
    public class Display
    {
        public Display() { }

        public Display(string sDeviceName, string sDisplayName, Rectangle bounds, Rectangle workingArea)
        {
            DeviceName = sDeviceName;
            DisplayName = sDisplayName;
            Bounds = bounds;
            WorkingArea = workingArea;
        }

        /// <summary>
        /// The resource format takes, in order, the adapter name, the display name, the width and
        /// the height.
        /// </summary>
        public override string ToString()
        {
            return string.Format(Properties.Resources.IDS_DISPLAY_FMT, AdapterName, DisplayName, Bounds.Width, Bounds.Height);
        }

        // N.B. Screen.DeviceName returns an adapter name for a Windows Forms Screen object instance.
        // This seems strange to me as that's not what I would expect but the implementation is below and
        // that is what it is doing in .Net. internal string GetDeviceName(int index). (In this context DeviceName is the implied 'Adapter Name').
        private string m_sDeviceName;
        public string DeviceName
        {
            get { return m_sDeviceName; }
            set { m_sDeviceName = value; }
        }

        private string m_sDisplayName;
        public string DisplayName
        {
            get { return m_sDisplayName; }
            set { m_sDisplayName = value; }
        }

        private Rectangle m_bounds = Rectangle.Empty;
        public Rectangle Bounds
        {
            get { return m_bounds; }
            set { m_bounds = value; }
        }

        private Rectangle m_workingArea = Rectangle.Empty;
        public Rectangle WorkingArea
        {
            get { return m_workingArea; }
            set { m_workingArea = value; }
        }

        /// <summary>
        /// Set only through the property. The four-argument constructor leaves it null.
        /// </summary>
        private string m_sAdapterName;
        public string AdapterName
        {
            get { return m_sAdapterName; }
            set { m_sAdapterName = value; }
        }
    }
}
