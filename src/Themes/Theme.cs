/*
 * Holds one named colour scheme and an icon as plain settable properties with no checks, so any
 * value, including null, is accepted. ThemeManager applies the window colours to forms and the
 * control colours to every other control, and uses the name both as the dictionary key and as the
 * display text.
 */
using System.Drawing;

namespace WinAppLauncher.Themes
{
    public class Theme
    {
        /// <summary>
        /// Must keep the value it had when ThemeManager registered the theme, because the manager
        /// stores the active theme by this name and looks it up as a dictionary key.
        /// </summary>
        public string ThemeName
        {
            get { return m_sThemeName; }
            set { m_sThemeName = value; }
        }

        public Color WindowBackgroundColor
        {
            get { return m_windowBackgroundColor; }
            set { m_windowBackgroundColor = value; }
        }

        public Color WindowBorderColor
        {
            get { return m_windowBorderColor; }
            set { m_windowBorderColor = value; }
        }

        public Color WindowTextColor
        {
            get { return m_windowTextColor; }
            set { m_windowTextColor = value; }
        }

        public Color ControlBackgroundColor
        {
            get { return m_controlBackgroundColor; }
            set { m_controlBackgroundColor = value; }
        }

        public Color ControlBorderColor
        {
            get { return m_controlBorderColor; }
            set { m_controlBorderColor = value; }
        }

        public Color ControlTextColor
        {
            get { return m_controlTextColor; }
            set { m_controlTextColor = value; }
        }

        public Color ControlHoverColor
        {
            get { return m_controlHoverColor; }
            set { m_controlHoverColor = value; }
        }

        /// <summary>
        /// ThemeManager sets this on forms only when it is not null, so a null icon leaves a form's
        /// own icon in place.
        /// </summary>
        public Icon AppIcon
        {
            get { return m_appIcon; }
            set { m_appIcon = value; }
        }

        /// <summary>
        /// The text a theme shows in a list, such as the Options dialog's theme box.
        /// </summary>
        public override string ToString()
        {
            return ThemeName;
        }

        private string m_sThemeName;

        private Color m_windowBackgroundColor;
        private Color m_windowBorderColor;
        private Color m_windowTextColor;

        private Color m_controlBackgroundColor;
        private Color m_controlBorderColor;
        private Color m_controlTextColor;
        private Color m_controlHoverColor;

        private Icon m_appIcon;
    }
}
