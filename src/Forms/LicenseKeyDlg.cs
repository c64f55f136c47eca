/*
 * Asks for a licensee name and a licence key. Load applies the theme and fills both boxes from the
 * main window's configuration. OK sorts the input into a clear, an input error, or a check by
 * KeyDecoder.CheckProductKey. Only the clear case and eKeyGood reach StoreLicense, which writes
 * both values to the configuration and closes the dialog with OK. Every other outcome shows an
 * error box and leaves the dialog open. Exceptions are traced and also leave the dialog open.
 */
using System;
using System.Windows.Forms;
using WinAppLauncher.Diagnostics;
using WinAppLauncher.Helpers;
using WinAppLauncher.Properties;
using WinAppLauncher.Themes;

namespace WinAppLauncher.Forms
{
    public partial class LicenseKeyDlg : Form
    {
        public LicenseKeyDlg()
        {
            InitializeComponent();
        }

        private void LicenseKeyDlg_Load(object sender, EventArgs e)
        {
            try
            {
                ThemeManager.ApplyCurrentTheme(this);

                // Filling in the stored values means that pressing OK without changes checks and
                // stores the same licence again.
                textBoxLicensee.Text = Program.MainForm.Configuration.Licensee;
                textBoxLicenseKey.Text = Program.MainForm.Configuration.LicenseKey;
            }
            catch (Exception exc)
            {
                CTrace.TraceException(exc);
            }
        }

        /// <summary>
        /// Both fields empty clear the stored licence; a good key is stored. Any refusal keeps the
        /// dialog open and the stored licence as it was.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                string sLicensee = textBoxLicensee.Text;
                string sLicenseKey = textBoxLicenseKey.Text;

                // The fields are not trimmed, so a single space counts as filled. For example,
                // licensee "A" with an empty key falls to the next branch.
                if (string.IsNullOrEmpty(sLicensee) && string.IsNullOrEmpty(sLicenseKey))
                {
                    StoreLicense(string.Empty, string.Empty);
                }
                else if (string.IsNullOrEmpty(sLicensee) || string.IsNullOrEmpty(sLicenseKey))
                {
                    MessageBox.Show(Resources.IDS_LICENSE_ENTER_BOTH_OR_NONE, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Any result other than eKeyGood or eKeySeedMismatch gets the general
                    // invalid-key message.
                    KeyDecoder.eLicenceCheckResult eResult = new KeyDecoder().CheckProductKey(sLicensee, sLicenseKey);
                    if (eResult == KeyDecoder.eLicenceCheckResult.eKeyGood)
                    {
                        StoreLicense(sLicensee, sLicenseKey);
                    }
                    else if (eResult == KeyDecoder.eLicenceCheckResult.eKeySeedMismatch)
                    {
                        MessageBox.Show(Resources.IDS_LICENSEE_KEY_MISMATCH, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(Resources.IDS_NOT_A_VALID_LICENSE_KEY, Resources.IDS_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception exc)
            {
                CTrace.TraceException(exc);
            }
        }

        /// <summary>
        /// Both configuration values are written before DialogResult is set, so the dialog closes
        /// only after they are stored.
        /// </summary>
        private void StoreLicense(string sLicensee, string sLicenseKey)
        {
            Program.MainForm.Configuration.Licensee = sLicensee;
            Program.MainForm.Configuration.LicenseKey = sLicenseKey;
            DialogResult = DialogResult.OK;
        }
    }
}
