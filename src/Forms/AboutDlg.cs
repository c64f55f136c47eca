using System;
using System.Diagnostics;
using System.Windows.Forms;
using WinAppLauncher.Diagnostics;
using WinAppLauncher.Forms;
using WinAppLauncher.Helpers;
using WinAppLauncher.Properties;
using WinAppLauncher.Themes;

namespace WinAppLauncher.Forms
{
    public partial class AboutDlg : Form
    {
        #region Methods

        public AboutDlg()
        {
            InitializeComponent();
        }

        private void About_Load(object sender, EventArgs e)
        {
            try
            {
                ThemeManager.ApplyCurrentTheme(this);

                string sVersion = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion;
                labelVersion.Text += (" " + sVersion);

                string sCopyright = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).LegalCopyright;
                labelCopyright.Text = sCopyright + ". " + labelCopyright.Text;

                ShowLicenseMessage();
            }
            catch(Exception exc)
            {
                CTrace.TraceException(exc);
            }
        }

        private void linkLabelAllador_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The label shows only a host name, so the scheme is prepended before the shell
                // opens it.
                Process.Start("http://" + linkLabelAllador.Text);
            }
            catch (Exception exc)
            {
                CTrace.TraceException(exc);
            }
        }

        private void buttonLicenseKey_Click(object sender, EventArgs e)
        {
            try
            {
                var licenseKeyDlg = new LicenseKeyDlg();

                // The license can only have changed when the dialog returns OK, so the message is
                // refreshed only then.
                if (licenseKeyDlg.ShowDialog() == DialogResult.OK)
                    ShowLicenseMessage();
            }
            catch (Exception exc)
            {
                CTrace.TraceException(exc);
            }
        }

        private void buttonBuy_Click(object sender, EventArgs e)
        {
            try
            {
                var buyDlg = new BuyDlg();
                buyDlg.ShowDialog();
            }
            catch (Exception exc)
            {
                CTrace.TraceException(exc);
            }

        }

        private void ShowLicenseMessage()
        {
            // When licensed, names the licensee, relabels the key button for changing the key and
            // hides Buy; otherwise it clears the message and shows Buy again.
            if (Program.MainForm.Configuration.IsLicensed)
            {
                labelLicenseMessage.Text = string.Format(Properties.Resources.IDS_LICENSE_MESSAGE_FMT, Program.MainForm.Configuration.Licensee);
                buttonLicenseKey.Text = Properties.Resources.IDS_CHANGE_LICENSE_KEY;
                buttonBuy.Visible = false;
            } 
            else
            {
                labelLicenseMessage.Text = String.Empty;
                buttonLicenseKey.Text = Properties.Resources.IDS_ENTER_LICENSE_KEY;
                buttonBuy.Visible = true;
            }
        }

        #endregion
    }
}
