/*
 * Covers the About and licence-key dialogs and the key check. An unlicensed bar offers key entry
 * and a Buy button, the key dialog refuses a single filled field and an invalid key, and clicking
 * the logo opens the buy dialog. Bar.Drive is handed a sequence of steps, and each step receives
 * the next form that opens. The order of the steps must therefore match the order in which the
 * code shows its dialogs and message boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinAppLauncher.Forms;
using WinAppLauncher.Helpers;
using WinAppLauncher.Properties;
using Xunit;

namespace WinAppLauncher.Tests
{
    public class LicenceTests
    {
        /// <summary>
        /// Opens the About dialog through its menu handler and passes the given steps to Bar.Drive,
        /// one step for each form that appears.
        /// </summary>
        private static void OpenAbout(Bar bar, params Action<Form>[] steps)
        {
            Bar.Drive(() => bar.Call("toolStripMenuItemAbout_Click", null, EventArgs.Empty), steps);
        }

        [Fact]
        public void About_Unlicensed_OffersAKeyAndBuy_AndBuyOpensTheBuyDialog()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(1)))
            {
                Form buyDlg = null;
                // Buy opens its dialog on top of About, so the second step gets the buy dialog and
                // the third step gets About back to close it with OK.
                OpenAbout(bar, about =>
                {
                    Assert.Equal(Resources.IDS_ENTER_LICENSE_KEY, Bar.Get<Button>(about, "buttonLicenseKey").Text);
                    Assert.Equal("", Bar.Get<Label>(about, "labelLicenseMessage").Text);
                    Assert.True(Bar.Get<Button>(about, "buttonBuy").Visible);
                    Bar.Click(about, "buttonBuy");
                }, buy =>
                {
                    buyDlg = buy;
                    Bar.Click(buy, "buttonClose");
                }, about => Bar.Click(about, "buttonOk"));
                Assert.IsType<BuyDlg>(buyDlg);
            }
        }

        [Fact]
        public void LicenseKey_RefusesOneFieldAloneAndAnInvalidKey_AndBothEmptyLeaveItUnlicensed()
        {
            using (Bar bar = Bar.Start(Bar.NewConfiguration(1)))
            {
                var messages = new List<string>();
                // The key dialog stays open after each refusal, and the step after each message
                // box receives it again with its earlier text kept. That is why the second try,
                // which fills only the key, is refused as invalid and not as one field alone.
                OpenAbout(bar, about => Bar.Click(about, "buttonLicenseKey"), key =>
                {
                    Bar.SetText(key, "textBoxLicensee", "Someone");
                    Bar.Click(key, "buttonOk");
                }, Bar.Answer(messages), key =>
                {
                    Bar.SetText(key, "textBoxLicenseKey", "0123-4567-89AB");
                    Bar.Click(key, "buttonOk");
                }, Bar.Answer(messages), key =>
                {
                    // Nothing has been accepted so far, so the bar is still unlicensed; clearing
                    // both fields is allowed and closes the key dialog.
                    Assert.False(bar.Form.Configuration.IsLicensed);
                    Bar.SetText(key, "textBoxLicensee", "");
                    Bar.SetText(key, "textBoxLicenseKey", "");
                    Bar.Click(key, "buttonOk");
                }, about =>
                {
                    Assert.True(Bar.Get<Button>(about, "buttonBuy").Visible);
                    Bar.Click(about, "buttonOk");
                });

                // The messages arrive in order: first the one-field refusal, then the invalid key.
                Assert.Equal(new[] { Resources.IDS_LICENSE_ENTER_BOTH_OR_NONE, Resources.IDS_NOT_A_VALID_LICENSE_KEY }, messages);
                Assert.Equal(new[] { "", "" }, new[] { bar.Form.Configuration.Licensee, bar.Form.Configuration.LicenseKey });
            }
        }

        [Fact]
        public void KeyDecoder_RefusesAKeyOfTheWrongLengthOrWithAWrongChecksum()
        {
            var keyDecoder = new KeyDecoder();
            // Both the short key and the longer grouped key yield eKeyInvalid for the same
            // licensee.
            Assert.Equal(KeyDecoder.eLicenceCheckResult.eKeyInvalid, keyDecoder.CheckProductKey("Someone", "0123-4567-89AB"));
            Assert.Equal(KeyDecoder.eLicenceCheckResult.eKeyInvalid, keyDecoder.CheckProductKey("Someone", "01234567-89ABCDEF01-23456789-FFFF"));
        }

        [Fact]
        public void LogoClick_OpensTheBuyDialogWhenBuyShows()
        {
            Configuration saved = Bar.NewConfiguration(1);
            // Starting from a counter of 9 is the same setup under which the configuration test
            // sees ShowBuyButton true.
            saved.ActivationCounter = 9;
            using (Bar bar = Bar.Start(saved))
            {
                bar.Expand();
                Rectangle logo = Bar.Get<Rectangle>(bar.Form, "m_logoRectangle");
                // The click handler gets plain EventArgs, so the position comes from the cursor.
                // The test moves the cursor to the logo centre in screen coordinates and
                // afterwards restores the position kept in center.
                Point center = Cursor.Position;
                Cursor.Position = bar.Form.PointToScreen(new Point(logo.X + logo.Width / 2, logo.Y + logo.Height / 2));
                Form opened = null;
                Bar.Drive(() => bar.Call("OnClick", EventArgs.Empty), buy =>
                {
                    opened = buy;
                    Bar.Click(buy, "buttonClose");
                });
                Cursor.Position = center;
                Assert.IsType<BuyDlg>(opened);
            }
        }
    }
}
