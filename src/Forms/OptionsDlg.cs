/*
 * Shows a Configuration in the options dialog's controls on load, and writes the edited values
 * back to it when OK is clicked. The caller sets Configuration before the dialog loads, because
 * both handlers read m_configuration without a null check. Any exception in either handler is
 * traced and stops that handler, so DialogResult becomes OK only when every write-back succeeds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WinAppLauncher.Diagnostics;
using WinAppLauncher.Helpers;
using WinAppLauncher.Properties;
using WinAppLauncher.Themes;

namespace WinAppLauncher.Forms
{
    public partial class OptionsDlg : Form
    {
        /// <summary>
        /// The configuration that the dialog shows, and that OK writes back to.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Configuration Configuration
        {
            get { return m_configuration; }
            set { m_configuration = value; }
        }
        private Configuration m_configuration = null;

        public OptionsDlg()
        {
            InitializeComponent();
        }

        private void OptionsDlg_Load(object sender, EventArgs e)
        {
            try
            {
                ThemeManager.ApplyCurrentTheme(this);

                // Theme and icon size can only be changed with a licence.
                ThemeManager.InitThemesCombobox(comboBoxTheme);
                comboBoxTheme.Enabled = m_configuration.IsLicensed;
                comboBoxIconSize.SelectedItem = m_configuration.ShortcutImageSize;
                comboBoxIconSize.Enabled = m_configuration.IsLicensed;

                // Each box tests one bit of the modifier flags; for example, Alt|Control checks
                // Alt and Control and leaves Shift clear.
                checkBoxAlt.Checked = (m_configuration.HotKeyModifier & Configuration.eModifierKey.Alt) != 0;
                checkBoxShift.Checked = (m_configuration.HotKeyModifier & Configuration.eModifierKey.Shift) != 0;
                checkBoxControl.Checked = (m_configuration.HotKeyModifier & Configuration.eModifierKey.Control) != 0;
                // Keys.None comes first so the hot key can be turned off; the loop then adds the
                // twelve consecutive keys F1 to F12.
                comboBoxHotKey.Items.Add(Keys.None);
                for (Keys key = Keys.F1; key <= Keys.F12; key++)
                {
                    comboBoxHotKey.Items.Add(key);
                }
                comboBoxHotKey.SelectedItem = m_configuration.HotKey;

                foreach (Display display in DisplayHelper.GetDisplays())
                {
                    // Add returns the new item's index, so the display whose device name matches
                    // the saved one is selected as it is added. If none matches, no screen is
                    // selected, and OK then throws on the null display and is traced.
                    int nIndex = comboBoxScreen.Items.Add(display);
                    if (display.DeviceName == m_configuration.PlacementInfo.ScreenDeviceName)
                    {
                        comboBoxScreen.SelectedIndex = nIndex;
                    }
                }

                // In the order of PlacementInfo.eHotSpotLocation, so the index is the location.
                comboBoxHotSpot.Items.AddRange(new object[] {
                    Resources.IDS_TOP_LEFT, Resources.IDS_LEFT, Resources.IDS_BOTTOM_LEFT,
                    Resources.IDS_TOP_RIGHT, Resources.IDS_RIGHT, Resources.IDS_BOTTOM_RIGHT });
                // The enum value cast to int is the row index, because the rows were added in the
                // enum's order.
                comboBoxHotSpot.SelectedIndex = (int)m_configuration.PlacementInfo.ScreenHotSpotLocation;
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The chosen theme is stored in the configuration and also made active straight
                // away.
                Theme theme = (Theme)comboBoxTheme.SelectedItem;
                m_configuration.ActiveThemeName = theme.ThemeName;
                ThemeManager.SetActiveTheme(theme.ThemeName);
                m_configuration.ShortcutImageSize = (int)comboBoxIconSize.SelectedItem;

                // Starts from None and ORs in one flag for each checked box; for example, Shift
                // and Control checked gives Shift|Control.
                Configuration.eModifierKey eHotKeyModifier = Configuration.eModifierKey.None;
                if (checkBoxAlt.Checked)
                    eHotKeyModifier |= Configuration.eModifierKey.Alt;
                if (checkBoxShift.Checked)
                    eHotKeyModifier |= Configuration.eModifierKey.Shift;
                if (checkBoxControl.Checked)
                    eHotKeyModifier |= Configuration.eModifierKey.Control;
                m_configuration.HotKeyModifier = eHotKeyModifier;
                m_configuration.HotKey = (Keys)comboBoxHotKey.SelectedItem;

                Display display = (Display)comboBoxScreen.SelectedItem;
                // A new PlacementInfo is built, and it takes the working area of the display at
                // the moment OK is clicked.
                m_configuration.PlacementInfo = new PlacementInfo
                {
                    ScreenDeviceName = display.DeviceName,
                    ScreenWorkingArea = display.WorkingArea,
                    ScreenHotSpotLocation = (PlacementInfo.eHotSpotLocation)comboBoxHotSpot.SelectedIndex
                };

                // Setting DialogResult closes the modal dialog. An earlier exception skips this
                // line, so the dialog stays open with the values already written.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CTrace.TraceException(ex);
            }
        }
    }
}
