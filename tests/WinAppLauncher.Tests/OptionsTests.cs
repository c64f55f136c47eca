/*
 * Exercises the options dialog. OK writes the hot key, its modifiers, the screen and the hot-spot
 * corner into the configuration and moves the collapsed bar, while Cancel leaves the configuration
 * as it was. An unlicensed bar cannot change the theme or icon size, and a first start without a
 * configuration file opens the dialog. Controls are found by their field names through Bar.Get,
 * and the dialog is opened either with Alt+O or through its menu handler.
 */
using System.Drawing;
using System.Windows.Forms;
using WinAppLauncher.Forms;
using WinAppLauncher.Helpers;
using WinAppLauncher.Properties;
using Xunit;

namespace WinAppLauncher.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Fetches a combo box from the dialog by its field name.
        /// </summary>
        private static ComboBox Box(Form dialog, string sName)
        {
            return Bar.Get<ComboBox>(dialog, sName);
        }

        [Fact]
        public void Ok_WritesHotKeyScreenAndHotSpot_AndTheBarCollapsesThere()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(1)))
            {
                bar.Expand();
                // Alt+O opens the dialog, the lambda fills it in and clicks OK, and Key returns
                // true when the key was handled.
                Assert.True(bar.Key(Keys.O | Keys.Alt, dialog =>
                {
                    // The screen list starts on the primary display.
                    Assert.Equal(Screen.PrimaryScreen.DeviceName, ((Display)Box(dialog, "comboBoxScreen").SelectedItem).DeviceName);
                    Bar.Get<CheckBox>(dialog, "checkBoxShift").Checked = true;
                    Bar.Get<CheckBox>(dialog, "checkBoxControl").Checked = true;
                    Box(dialog, "comboBoxHotKey").SelectedItem = Keys.F9;
                    // The combo box index lines up with eHotSpotLocation, so the cast enum value
                    // selects its entry.
                    Box(dialog, "comboBoxHotSpot").SelectedIndex = (int)PlacementInfo.eHotSpotLocation.eTopRight;
                    Bar.Click(dialog, "buttonOk");
                }));

                Configuration configuration = bar.Form.Configuration;
                // The two checked modifier boxes combine as flags.
                Assert.Equal(Configuration.eModifierKey.Shift | Configuration.eModifierKey.Control, configuration.HotKeyModifier);
                Assert.Equal(Keys.F9, configuration.HotKey);
                Assert.Equal(PlacementInfo.eHotSpotLocation.eTopRight, configuration.PlacementInfo.ScreenHotSpotLocation);
                Assert.Equal(Screen.PrimaryScreen.DeviceName, configuration.PlacementInfo.ScreenDeviceName);
                Assert.Equal(Screen.PrimaryScreen.WorkingArea, configuration.PlacementInfo.ScreenWorkingArea);

                // Collapsing now puts the 2 by 2 square at the top-right; for a working area at x
                // 0 and 1920 wide, its left edge is at 1918.
                bar.Call("OnMouseLeave", System.EventArgs.Empty);
                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
                Assert.Equal(new Rectangle(workingArea.Right - 2, workingArea.Top, 2, 2), bar.Form.Bounds);
            }
        }

        [Fact]
        public void Cancel_ChangesNothing()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(1)))
            {
                PlacementInfo placementInfo = bar.Form.Configuration.PlacementInfo;
                // Every change made in this step is discarded by Cancel.
                Bar.Drive(() => bar.Call("toolStripMenuItemOptions_Click", null, System.EventArgs.Empty), dialog =>
                {
                    Bar.Get<CheckBox>(dialog, "checkBoxAlt").Checked = true;
                    Box(dialog, "comboBoxHotKey").SelectedItem = Keys.None;
                    Box(dialog, "comboBoxHotSpot").SelectedIndex = (int)PlacementInfo.eHotSpotLocation.eRight;
                    Bar.Click(dialog, "buttonCancel");
                });

                // The values of a new configuration remain: no modifier, F4 and the top-left hot
                // spot. The same PlacementInfo object is still attached, so Cancel did not replace
                // it.
                Assert.Equal(Configuration.eModifierKey.None, bar.Form.Configuration.HotKeyModifier);
                Assert.Equal(Keys.F4, bar.Form.Configuration.HotKey);
                Assert.Same(placementInfo, bar.Form.Configuration.PlacementInfo);
                Assert.Equal(PlacementInfo.eHotSpotLocation.eTopLeft, placementInfo.ScreenHotSpotLocation);
            }
        }

        [Fact]
        public void Unlicensed_ThemeAndIconSizeCannotBeChanged()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(1)))
            {
                bar.Key(Keys.O | Keys.Alt, dialog =>
                {
                    // Both licensed-only boxes are disabled and show the defaults, the dark theme
                    // and 32 pixels, and OK keeps those values.
                    Assert.False(Box(dialog, "comboBoxTheme").Enabled);
                    Assert.Equal(Resources.IDS_THEME_NAME_DARK, Box(dialog, "comboBoxTheme").Text);
                    Assert.False(Box(dialog, "comboBoxIconSize").Enabled);
                    Assert.Equal(32, Box(dialog, "comboBoxIconSize").SelectedItem);
                    Bar.Click(dialog, "buttonOk");
                });
                Assert.Equal(Resources.IDS_THEME_NAME_DARK, bar.Form.Configuration.ActiveThemeName);
                Assert.Equal(32, bar.Form.Configuration.ShortcutImageSize);
            }
        }

        [Fact]
        public void FirstStart_WithNoConfigurationFile_OpensOptions()
        {
            Form opened = null;
            // Passing null starts without a configuration file. The step receives the options
            // dialog opened at first start, and Cancel leaves the bar collapsed.
            using (Bar bar = Bar.Start(null, dialog =>
            {
                opened = dialog;
                Bar.Click(dialog, "buttonCancel");
            }))
            {
                Assert.IsType<OptionsDlg>(opened);
                Assert.False(bar.IsExpanded);
            }
        }
    }
}
