/*
 * Keeps a static registry of three built-in themes, tracks the active one by name, and paints
 * WinForms control trees with it. Initialize builds the registry once and makes the dark theme
 * active, and ActiveTheme calls it lazily with no icon if nothing is active yet. SetActiveTheme
 * changes only the stored name, and the apply methods read ActiveTheme when they run, so controls
 * change colour only when an apply method runs again. The combo box helpers list the themes and
 * preselect the active one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WinAppLauncher.Themes
{
    public class ThemeManager
    {
        /// <summary>
        /// Never returns null after the first read: if no name is active it runs Initialize(null),
        /// and the name can only be one that SetActiveTheme found in the dictionary.
        /// </summary>
        public static Theme ActiveTheme
        {
            get
            {
                if (string.IsNullOrEmpty(s_sActiveThemeName))
                {
                    Initialize(null);
                }
                return s_themes[s_sActiveThemeName];
            }
        }
        public static string ActiveThemeName {  get { return s_sActiveThemeName; } }
        public static Dictionary<string, Theme> Themes {  get { return s_themes; } }

        /// <summary>
        /// Runs its body once, and later calls do nothing and ignore their icon, so if ActiveTheme
        /// is read first, every theme keeps a null icon. Dictionary.Add throws if two theme
        /// resource names are equal.
        /// </summary>
        public static void Initialize(Icon appIcon)
        {
            if (!s_bInitialized)
            {
                var whiteTheme = new Theme
                {
                    ThemeName = Properties.Resources.IDS_THEME_NAME_WHITE,
                    WindowBackgroundColor = Color.White,
                    WindowBorderColor = Color.LightGray,
                    WindowTextColor = Color.Black,
                    ControlBackgroundColor = Color.White,
                    ControlBorderColor = Color.LightGray,
                    ControlTextColor = Color.Black,
                    ControlHoverColor = Color.WhiteSmoke,
                    AppIcon = appIcon
                };
                var darkTheme = new Theme
                {
                    ThemeName = Properties.Resources.IDS_THEME_NAME_DARK,
                    WindowBackgroundColor = Color.FromArgb(255, 64, 64, 64),
                    WindowBorderColor = Color.Gray,
                    WindowTextColor = Color.FromKnownColor(KnownColor.ControlLightLight),
                    ControlBackgroundColor = Color.FromArgb(255, 64, 64, 64),
                    ControlBorderColor = Color.Gray,
                    ControlTextColor = Color.FromKnownColor(KnownColor.ControlLightLight),
                    ControlHoverColor = Color.DimGray,
                    AppIcon = appIcon
                };
                var silverTheme = new Theme
                {
                    ThemeName = Properties.Resources.IDS_THEME_NAME_SILVER,
                    WindowBackgroundColor = Color.FromArgb(255, 230, 230,230),
                    WindowBorderColor = Color.LightGray,
                    WindowTextColor = Color.Black,
                    ControlBackgroundColor = Color.FromArgb(255, 230, 230, 230),
                    ControlBorderColor = Color.LightGray,
                    ControlTextColor = Color.Black,
                    ControlHoverColor = Color.FromArgb(255, 210, 210, 210),
                    AppIcon = appIcon
                };

                s_themes.Add(darkTheme.ThemeName, darkTheme);
                s_themes.Add(whiteTheme.ThemeName, whiteTheme);
                s_themes.Add(silverTheme.ThemeName, silverTheme);
                // Dark is the default theme; SetActiveTheme can run here because all three entries
                // are already in the dictionary.
                SetActiveTheme(darkTheme.ThemeName);
                s_bInitialized = true;
            }
        }

        /// <summary>
        /// Stores the registered theme's own name rather than the argument. An unknown name throws
        /// and leaves the active theme unchanged, and a null name makes ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        public static void SetActiveTheme(string sThemeName)
        {
            if (s_themes.ContainsKey(sThemeName))
            {
                s_sActiveThemeName = s_themes[sThemeName].ThemeName;
                return;
            }
            throw new ArgumentOutOfRangeException(string.Format(WinAppLauncher.Properties.Resources.IDS_INVALID_THEME_NAME_FMT, sThemeName));
        }

        /// <summary>
        /// Makes the same check as the one-argument overload, then repaints control and all its
        /// descendants with the new theme.
        /// </summary>
        public static void SetActiveTheme(Control control, string sThemeName)
        {
            if (s_themes.ContainsKey(sThemeName))
            {
                s_sActiveThemeName = s_themes[sThemeName].ThemeName;
                ApplyCurrentTheme(control);
                return;
            }
            throw new ArgumentOutOfRangeException(string.Format(WinAppLauncher.Properties.Resources.IDS_INVALID_THEME_NAME_FMT, sThemeName));
        }

        public static void ApplyCurrentTheme(Control control)
        {
            ApplyCurrentThemeToControl(control);
            ApplyCurrentThemeRecursive(control);
        }

        /// <summary>
        /// Leaves control's own colours untouched and styles only what it contains.
        /// </summary>
        public static void ApplyCurrentThemeToChildren(Control control)
        {
            ApplyCurrentThemeRecursive(control);
        }

        /// <summary>
        /// Works depth first: each child is styled, then its own children, down the whole tree.
        /// </summary>
        private static void ApplyCurrentThemeRecursive(Control parentControl)
        {
            foreach (Control control in parentControl.Controls)
            {
                ApplyCurrentThemeToControl(control);
                ApplyCurrentThemeRecursive(control);
            }
        }

        /// <summary>
        /// A Form gets the window colours, its context menu and the theme icon; anything else,
        /// including non-Form containers, gets the control colours. Each read of ActiveTheme
        /// repeats the dictionary lookup.
        /// </summary>
        private static void ApplyCurrentThemeToControl(Control control)
        {
            if (control is Form)
            {
                var form = (Form)control;
                form.BackColor = ActiveTheme.WindowBackgroundColor;
                form.ForeColor = ActiveTheme.WindowTextColor;
                if (form.ContextMenuStrip != null)
                {
                    ApplyCurrentThemeToMenuStrip(form.ContextMenuStrip);
                }
                if (ActiveTheme.AppIcon != null)
                {
                    form.Icon = ActiveTheme.AppIcon;
                }
            }
            else
            {
                control.BackColor = ActiveTheme.ControlBackgroundColor;
                control.ForeColor = ActiveTheme.ControlTextColor;
            }
        }

        /// <summary>
        /// Styles the strip and its top-level items, and for menu items also their drop-down and
        /// its direct items; items nested deeper than that keep their colours.
        /// </summary>
        public static void ApplyCurrentThemeToMenuStrip(ContextMenuStrip contextMenuStrip)
        {
            contextMenuStrip.BackColor = ActiveTheme.ControlBackgroundColor;
            contextMenuStrip.ForeColor = ActiveTheme.ControlTextColor;
            foreach (ToolStripItem item in contextMenuStrip.Items)
            {
                item.BackColor = ActiveTheme.ControlBackgroundColor;
                item.ForeColor = ActiveTheme.ControlTextColor;
                if (item is ToolStripMenuItem)
                {
                    ToolStripMenuItem subMenu = (ToolStripMenuItem)item;
                    subMenu.DropDown.BackColor = ActiveTheme.ControlBackgroundColor;
                    subMenu.DropDown.ForeColor = ActiveTheme.ControlTextColor;
                    foreach (ToolStripItem subItem in subMenu.DropDownItems)
                    {
                        subItem.BackColor = ActiveTheme.ControlBackgroundColor;
                        subItem.ForeColor = ActiveTheme.ControlTextColor;
                    }
                }
            }
        }

        public static void InitThemesCombobox(ToolStripComboBox toolStripComboBox)
        {
            // Clearing first lets this run again without duplicating entries.
            toolStripComboBox.Items.Clear();
            foreach (Theme theme in ThemeManager.Themes.Values)
            {
                // The items are Theme objects shown through ToString, and the active one is
                // matched by reference, so setting SelectedIndex may raise the box's
                // selection-changed event.
                int iIndex = toolStripComboBox.Items.Add(theme);
                if (theme == ThemeManager.ActiveTheme)
                {
                    toolStripComboBox.SelectedIndex = iIndex;
                }
            }
        }

        /// <summary>
        /// Does the same as the ToolStripComboBox overload, for a plain ComboBox.
        /// </summary>
        public static void InitThemesCombobox(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            foreach (Theme theme in ThemeManager.Themes.Values)
            {
                int iIndex = comboBox.Items.Add(theme);
                if (theme == ThemeManager.ActiveTheme)
                {
                    comboBox.SelectedIndex = iIndex;
                }
            }
        }

        private static string s_sActiveThemeName;
        /// <summary>
        /// Is filled by Initialize and exposed as is through Themes, so callers can change its
        /// contents.
        /// </summary>
        private static Dictionary<string, Theme> s_themes = new Dictionary<string, Theme>();
        private static bool s_bInitialized = false;
    }
}
