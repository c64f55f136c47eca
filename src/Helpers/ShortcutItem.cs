/*
 * Holds a launcher entry's target, arguments, working folder and elevation flag as data-contract
 * members, and draws the entry as an icon-and-name row. The icon is not a data member, so
 * FinalizeObject resets the cached bounds and margin and then rebuilds the icon through
 * UpdateIcon. UpdateIcon picks an icon by target type and falls back to ICO_NO_IMAGE. Paint
 * recomputes the row bounds from the location and width it is given, then draws the hover fill,
 * the icon and the name; Execute starts the target as a process. ShortcutSeparator shares the base
 * type but draws a titled divider line instead of an icon.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WinAppLauncher.Themes;

namespace WinAppLauncher.Helpers
{
    /// <summary>
    /// ShortcutItem (serializable)
    /// </summary>
    [DataContractAttribute]
    public class ShortcutItem : ShortcutBase
    {
        #region Fields

        // Settings
        [DataMemberAttribute] string m_sShortcutTarget;
        [DataMemberAttribute] string m_sShortcutDescription;
        [DataMemberAttribute] string m_sShortcutWorkingFolder;
        [DataMemberAttribute] string m_sShortcutArguments;
        /// <summary>
        /// Only fields marked DataMember are persisted; the icon below is rebuilt by UpdateIcon
        /// instead.
        /// </summary>
        [DataMemberAttribute] bool m_bRunAsAdministrator;

        /// <summary>
        /// Icon image
        /// </summary>
        Icon m_icon = null;

        #endregion                                                                                                                     

        #region Properties

        public string ShortcutTarget
        {
            get { return m_sShortcutTarget; }
            set { m_sShortcutTarget = value; }
        }

        public string ShortcutDescription
        {
            get { return m_sShortcutDescription; }
            set { m_sShortcutDescription = value; }
        }

        public string ShortcutWorkingFolder
        {
            get { return m_sShortcutWorkingFolder; }
            set { m_sShortcutWorkingFolder = value; }
        }

        public string ShortcutArguments
        {
            get { return m_sShortcutArguments; }
            set { m_sShortcutArguments = value; }
        }

        public bool RunAsAdministrator
        {
            get { return m_bRunAsAdministrator; }
            set { m_bRunAsAdministrator = value; }
        }

        /// <summary>
        /// Icon property
        /// </summary>
        public Icon Icon
        {
            get { return m_icon; }
            set { m_icon = value; }
        }

        /// <summary>
        /// Shared by every item, so changing ShortcutImageSize changes icon size and row height for
        /// all items on their next Paint.
        /// </summary>
        static int s_nShortcutImageSize = 32;
        public static int ShortcutImageSize
        {
            get { return s_nShortcutImageSize; }
            set { s_nShortcutImageSize = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Resets display state that is not serialized: the cached bounds stay empty until the next
        /// Paint, and the margin is set to 4 before the icon is rebuilt.
        /// </summary>
        public override void FinalizeObject()
        {
            m_shortcutRectangle = Rectangle.Empty;
            ShortcutSelectionMargin = 4;

            UpdateIcon();
        }


        /// <summary>
        /// Update icon if missing
        /// </summary>
        public void UpdateIcon()
        {
            // A branch can throw, for example on a null ShortcutTarget or a missing file, and the
            // catch swallows that; finally replaces only a null Icon, so an icon set earlier
            // survives a failed lookup.
            try
            {
                // if mmc.exe <filename.msc> then get msc app icon.
                if (ShortcutTarget.EndsWith(@"mmc.exe") && ShortcutArguments!=null && ShortcutArguments!= string.Empty && ShortcutArguments.Contains(@".msc"))
                {
                    // Collects every double-quoted substring. For arguments made of a quoted
                    // C:\Tools\disk.msc followed by /a, the quoted path is matched, its quotes are
                    // stripped and it ends with .msc, so its icon is used; an unquoted .msc path
                    // yields no match.
                    var matches = Regex.Matches(ShortcutArguments, @"""([^""]*)""");

                    foreach (var match in matches)
                    {
                        string sMatch = match.ToString().Replace("\"", "");

                        // The first quoted .msc path wins, and any later ones are ignored.
                        if (sMatch.EndsWith(@".msc"))
                        { 
                           Icon = Icon.ExtractAssociatedIcon(sMatch);
                            break;
                        }

                    }
                }
                else if (ShortcutArguments != null && ShortcutArguments != string.Empty && ShortcutArguments.StartsWith(@"shell:Appsfolder\Microsoft.MicrosoftEdge"))
                {
                    // Arguments that begin with this shell:Appsfolder path get the bundled
                    // ICO_EDGE resource instead of an icon looked up from the target.
                    Icon = Properties.Resources.ICO_EDGE;
                }
                else
                {
                    Icon = GetAssociatedIcon(ShortcutTarget);
                }
            }
            catch 
            { 
                // Ignore exception 
            }
            finally
            {
                if (Icon == null)
                {
                    Icon = Properties.Resources.ICO_NO_IMAGE;
                }
            }
        }

        /// <summary>
        /// Gets ICO
        /// </summary>
        /// <param name="sFileName">Target file.</param>
        /// <returns></returns>
        public static Icon GetAssociatedIcon(string sFileName)
        {
            Icon icon = null;

            try
            {
                // Folders go to ShortcutHelper.GetAssociatedIcon. Icon.ExtractAssociatedIcon takes
                // file paths and throws for null, invalid or missing ones, which the catch
                // swallows.
                if (Directory.Exists(sFileName))
                {
                    icon = ShortcutHelper.GetAssociatedIcon(sFileName);
                }
                else
                {
                    icon = Icon.ExtractAssociatedIcon(sFileName);
                }
            }
            catch
            {
                // Ignore exception 
            }
            finally
            {
                // Turns any exception or null lookup into ICO_NO_IMAGE, so callers get an icon
                // instead of null.
                if (icon == null)
                {
                    icon = Properties.Resources.ICO_NO_IMAGE;
                }
            }

            return icon;
        }

        /// <summary>
        /// Returns a Bitmap with the given size.
        /// </summary>
        /// <param name="icon">the icon to convert</param>
        /// <param name="nWidth">new width</param>
        /// <param name="nHeight">new height</param>
        /// <returns></returns>
        private static Bitmap GetSizedBitmap(Icon icon, int nWidth, int nHeight)
        {
            // Scales the icon's bitmap to nWidth by nHeight; the caller owns the returned Bitmap
            // and must dispose it.
            var bitmap = new Bitmap(nWidth, nHeight);

            using (Graphics graphics = Graphics.FromImage(bitmap))
                graphics.DrawImage(icon.ToBitmap(), 0, 0, nWidth, nHeight);

            return bitmap;
        }

        /// <summary>
        /// Run shortcut
        /// </summary>
        public Process Execute()
        {
            var processInfo = new ProcessStartInfo();

            processInfo.Arguments = ShortcutArguments;
            processInfo.FileName = ShortcutTarget;
            processInfo.WorkingDirectory = ShortcutWorkingFolder;

            // Run as Administrator
            if (RunAsAdministrator)
            {
                // The runas verb asks the shell to start the target elevated; it takes effect only
                // when the start info uses shell execute, and a declined elevation prompt makes
                // Process.Start throw.
                processInfo.Verb = "runas";
            }

            // Process.Start can return null when the shell passes the target to an already running
            // process, so callers must check the result.
            return Process.Start(processInfo);
        }

        /// <summary>
        /// Paint the shortcut item
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="font"></param>
        /// <param name="textColor"></param>
        /// <param name="location"></param>
        /// <param name="nWidth"></param>
        public override void Paint(Graphics graphics, Font font, Color textColor, Point location, int nWidth, bool bHoveredState)
        {
            // Relies on Icon being non-null, which UpdateIcon provides through its ICO_NO_IMAGE
            // fallback.
            Brush selectionBrush = new SolidBrush(ThemeManager.ActiveTheme.ControlHoverColor);

            UpdateShortcutRectangle(location, nWidth);

            if (bHoveredState)
            {
                graphics.FillRectangle(selectionBrush, m_shortcutRectangle);
            }
            
            using (Bitmap iconBitmap = Icon.ToBitmap())
                graphics.DrawImage(iconBitmap, m_shortcutRectangle.X + ShortcutSelectionMargin, m_shortcutRectangle.Y + ShortcutSelectionMargin, ShortcutImageSize, ShortcutImageSize);

            // The name starts 12 pixels to the right of the icon's left edge plus its width. With
            // location (0,10), width 200, icon size 32 and margin 4, the row is (0,10,200,40), the
            // icon is drawn at (4,14) at 32 by 32, and the name box is (44,10,156,40).
            Rectangle rectAppName = new Rectangle((m_shortcutRectangle.X + ShortcutImageSize + 2 * 6), location.Y, m_shortcutRectangle.Width - ShortcutImageSize - (2 * 6), m_shortcutRectangle.Height);
            
            TextRenderer.DrawText(graphics, ShortcutName, font, rectAppName, textColor, 
                                  TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);

            selectionBrush.Dispose();
        }

        /// <summary>
        /// Row height is the icon size plus one margin above and one below, and the width is
        /// whatever the caller passes; the result is kept in m_shortcutRectangle as the item's last
        /// painted bounds.
        /// </summary>
        private void UpdateShortcutRectangle(Point location, int nWidth)
        {
            m_shortcutRectangle.X = location.X;
            m_shortcutRectangle.Y = location.Y;
            m_shortcutRectangle.Height = ShortcutImageSize + (2 * ShortcutSelectionMargin);
            m_shortcutRectangle.Width = nWidth;
        }

        #endregion
    }

    /// <summary>
    /// ShortcutSeparator (serializable)
    /// </summary>
    [DataContractAttribute]
    public class ShortcutSeparator : ShortcutBase
    {
        /// <summary>
        /// Not a data member, so FinalizeObject sets it back to 18 explicitly instead of relying on
        /// this initializer.
        /// </summary>
        private int m_nSeparatorHeight = 18;

        public override void FinalizeObject()
        {
            m_shortcutRectangle = Rectangle.Empty; 
            m_nSeparatorHeight = 18; 
            ShortcutSelectionMargin = 4;
        }

        public override void Paint(Graphics graphics, Font font, Color textColor, Point location, int nWidth, bool bHoveredState)
        {
            Brush selectionBrush = new SolidBrush(ThemeManager.ActiveTheme.ControlHoverColor);
            Pen borderPen = new Pen(ThemeManager.ActiveTheme.ControlBorderColor);

            UpdateShortcutRectangle(location, nWidth);

            if (bHoveredState)
            {
                graphics.FillRectangle(selectionBrush, m_shortcutRectangle);
            }

            // The text box stops one margin short of the bottom so the bottom-aligned title sits
            // above the line. With location (0,50) and width 200, the row is (0,50,200,26) and the
            // text box is (0,50,200,22).
            Rectangle rectAppName = new Rectangle(m_shortcutRectangle.X, location.Y, m_shortcutRectangle.Width, m_shortcutRectangle.Height - ShortcutSelectionMargin);
            TextRenderer.DrawText(graphics, ShortcutName, font, rectAppName, textColor, TextFormatFlags.Bottom | TextFormatFlags.EndEllipsis);

            // The minus one keeps the line on the last pixel row inside the bounds, because a
            // Rectangle's right and bottom edges are exclusive; in the example above it runs from
            // (0,75) to (199,75).
            graphics.DrawLine(borderPen, 
                              m_shortcutRectangle.X, 
                              m_shortcutRectangle.Y + m_shortcutRectangle.Height - 1,
                              m_shortcutRectangle.X + m_shortcutRectangle.Width - 1,  
                              m_shortcutRectangle.Y + m_shortcutRectangle.Height - 1);

            selectionBrush.Dispose();
            borderPen.Dispose();
        }

        private void UpdateShortcutRectangle(Point location, int nWidth)
        {
            m_shortcutRectangle.X = location.X;
            m_shortcutRectangle.Y = location.Y;
            m_shortcutRectangle.Height = m_nSeparatorHeight + (2 * ShortcutSelectionMargin);
            m_shortcutRectangle.Width  = nWidth;
        }
    }
}
