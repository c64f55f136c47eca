/*
 * Abstract base for the entries in Configuration's shortcut list. It keeps a name, a visibility
 * flag and the rectangle the item last occupied, and it answers hit tests against that rectangle.
 * Derived types supply the painting and post-load setup.
 */
using System.Drawing;
using System.Runtime.Serialization;

namespace WinAppLauncher.Helpers
{
    /// <summary>
    /// DataContractSerializer needs these KnownType entries to rebuild the concrete derived items
    /// stored in a List&lt;ShortcutBase&gt;.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ShortcutItem))]
    [KnownType(typeof(ShortcutSeparator))]
    public abstract class ShortcutBase
    {
        [DataMember]
        private string m_sShortcutName;
        public string ShortcutName
        {
            get { return m_sShortcutName; }
            set { m_sShortcutName = value; }
        }

        /// <summary>
        /// Position and size read straight from the last stored rectangle, so they are all zero
        /// while it is empty.
        /// </summary>
        public int Width => m_shortcutRectangle.Width;
        public int Height => m_shortcutRectangle.Height;
        public int X => m_shortcutRectangle.X;
        public int Y => m_shortcutRectangle.Y;

        private static int s_nShortcutSelectionMargin = 4;
        public static int ShortcutSelectionMargin
        {
            get { return s_nShortcutSelectionMargin; }
            set { s_nShortcutSelectionMargin = value; }
        }

        /// <summary>
        /// Not a DataMember, so a loaded shortcut starts hidden with an empty rectangle.
        /// </summary>
        private bool m_bVisible;
        public bool Visible
        {
            get { return m_bVisible; }
            set
            {
                m_bVisible = value;
                if (!m_bVisible)
                {
                    // Invalidate the rectangle if the item is not visible.
                    m_shortcutRectangle = Rectangle.Empty;
                }
            }
        }

        public bool HitTest(Point point)
        {
            // Hit Testing applies only to visible items.
            return m_bVisible && m_shortcutRectangle.Contains(point);
        }

        public abstract void Paint(
            Graphics graphics,
            Font font,
            Color textColor,
            Point location,
            int nWidth,
                bool bHoveredState);

        protected ShortcutBase() { }

        /// <summary>
        /// Protected so derived classes can record where the item was drawn; hiding the item resets
        /// it to empty.
        /// </summary>
        protected Rectangle m_shortcutRectangle = Rectangle.Empty;

        /// <summary>
        /// Called by LoadConfiguration on each deserialized item, because deserialization does not
        /// run the constructors.
        /// </summary>
        public abstract void FinalizeObject();
    }
}
