/*
 * Serializable record of the screen the window is placed on: its device name, its working area
 * when recorded, and a hot-spot position. Configuration defaults this to the primary screen's top
 * left and rebuilds it on load when the named screen no longer exists.
 */
using System.Drawing;
using System.Runtime.Serialization;
using WinAppLauncher.Diagnostics;

namespace WinAppLauncher.Helpers
{
    [DataContract]
    public class PlacementInfo
    {
        /// <summary>
        /// eTopLeft is 0, so it is also the value a file without this member deserializes to.
        /// </summary>
        public enum eHotSpotLocation
        {
            eTopLeft, eLeft, eBottomLeft, eTopRight, eRight, eBottomRight
        }

        [DataMember]
        private string m_screenDeviceName = string.Empty;
        public string ScreenDeviceName
        {
            get { return m_screenDeviceName; }
            set { m_screenDeviceName = value; }
        }

        [DataMember]
        private Rectangle m_screenWorkingArea = Rectangle.Empty;
        public Rectangle ScreenWorkingArea
        {
            get { return m_screenWorkingArea; }
            set { m_screenWorkingArea = value; }
        }

        [DataMember]
        private eHotSpotLocation m_screenHotSpotLocation;
        public eHotSpotLocation ScreenHotSpotLocation
        {
            get { return m_screenHotSpotLocation; }
            set { m_screenHotSpotLocation = value; }
        }
    }
}
