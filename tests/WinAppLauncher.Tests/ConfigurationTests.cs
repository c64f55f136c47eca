/*
 * Checks saving and loading of the configuration. Quitting with Alt+Q writes the configuration and
 * disposes the form, and a failed write asks the user, where Cancel keeps the bar open. Loading
 * clears a licence that does not validate, resets the settings that need a licence and replaces a
 * screen that is not present. The tests read the resulting state through Form.Configuration after
 * Start or Restart.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WinAppLauncher.Helpers;
using WinAppLauncher.Properties;
using Xunit;

namespace WinAppLauncher.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void Quit_SavesTheConfiguration_AndTheNextStartLoadsIt()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(1)))
            {
                bar.Shortcuts.Add(new ShortcutSeparator { ShortcutName = "Group" });
                // Alt+Q reports the key as handled and disposes the form. Restart then loads what
                // was written, including the separator added just before.
                Assert.True(bar.Key(Keys.Q | Keys.Alt));
                Assert.True(bar.Form.IsDisposed);

                bar.Restart();
                Assert.Equal(new[] { "Item0", "Group" }, bar.Shortcuts.ConvertAll(s => s.ShortcutName));
                // Each load adds one to ActivationCounter, and after the first start and this
                // restart it reads 3.
                Assert.Equal(3, bar.Form.Configuration.ActivationCounter);
            }
        }

        [Fact]
        public void Quit_WhenSavingFails_AsksAndCancelKeepsTheBarOpen()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(1)))
            {
                // Pointing XDG_CONFIG_HOME at a folder that does not exist makes the save fail,
                // which brings up the failure prompt.
                System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(bar.Folder, "absent"));
                var messages = new List<string>();
                // Bar.Answer records the message box text and answers Cancel, so the quit is
                // abandoned.
                bar.Key(Keys.Q | Keys.Alt, Bar.Answer(messages, DialogResult.Cancel));

                Assert.Equal(new[] { Resources.IDS_CONFIG_FILE_SAVE_FAILED }, messages);
                Assert.False(bar.Form.IsDisposed);
            }
        }

        [Fact]
        public void Load_ChecksTheLicenceAgain_FallsBackFromAMissingScreen_AndCountsActivations()
        {
            Configuration saved = Bar.NewConfiguration(1);
            // The saved values are a licensee and key that do not validate, a theme and an icon
            // size that need a licence, and a screen name that no display has.
            saved.Licensee = "Someone";
            saved.LicenseKey = "0123-4567-89AB";
            saved.ActiveThemeName = Resources.IDS_THEME_NAME_WHITE;
            saved.ShortcutImageSize = 48;
            saved.PlacementInfo.ScreenDeviceName = "Unplugged";
            saved.ActivationCounter = 9;
            using (Bar bar = Bar.Start(saved))
            {
                Configuration loaded = bar.Form.Configuration;
                // The invalid licence is cleared, so the theme falls back to dark and the icon
                // size to 32, and the placement moves to the primary screen.
                Assert.Equal(new[] { "", "" }, new[] { loaded.Licensee, loaded.LicenseKey });
                Assert.Equal(Resources.IDS_THEME_NAME_DARK, loaded.ActiveThemeName);
                Assert.Equal(Resources.IDS_THEME_NAME_DARK, Themes.ThemeManager.ActiveThemeName);
                Assert.Equal(32, ShortcutItem.ShortcutImageSize);
                Assert.Equal(Screen.PrimaryScreen.DeviceName, loaded.PlacementInfo.ScreenDeviceName);
                // The saved 9 becomes 10 on load, and the unlicensed bar shows its Buy button.
                Assert.Equal(10, loaded.ActivationCounter);
                Assert.True(loaded.ShowBuyButton);
            }
        }
    }
}
