using System;
using System.Diagnostics;
using System.Windows.Forms;
using WinAppLauncher.Diagnostics;
using WinAppLauncher.Themes;

namespace WinAppLauncher.Forms
{
    /// <summary>
    /// Shows how to buy a licence and opens the vendor's web site. Nothing here grants a licence.
    /// </summary>
    public partial class BuyDlg : Form
    {
        public BuyDlg()
        {
            InitializeComponent();
        }

        private void BuyDlg_Load(object sender, EventArgs e)
        {
            try
            {
                ThemeManager.ApplyCurrentTheme(this);
            }
            catch (Exception exc)
            {
                CTrace.TraceException(exc);
            }
        }

        private void buttonPayPal_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(MainForm.m_sVendorWebSite);
            }
            catch (Exception exc)
            {
                CTrace.TraceException(exc);
            }
        }
    }
}
