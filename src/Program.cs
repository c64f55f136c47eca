/*
 * Starts the launcher only if no other process has the same name. It adds a trace listener and
 * sets up the themes before running the main form, which stays reachable through a static
 * property.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace WinAppLauncher
{
    static class Program
    {
        public static Forms.MainForm MainForm
        {
            get { return s_mainForm; }
            set { s_mainForm = value; }
        }

        [STAThread]
        static void Main()
        {
            string thisprocessname = Process.GetCurrentProcess().ProcessName;
            // The returned list includes this process, so fewer than two means no other copy is
            // running; otherwise Main returns without showing anything.
            if (Process.GetProcessesByName(thisprocessname).Length < 2)
            {
                Diagnostics.CFormsTraceListener traceListener = new Diagnostics.CFormsTraceListener();
                Trace.Listeners.Add(traceListener);

                Themes.ThemeManager.Initialize(Properties.Resources.ICO_WINAPP_LAUNCHER);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                s_mainForm = new Forms.MainForm();
                Application.Run(s_mainForm);
            }
        }

        private static Forms.MainForm s_mainForm;
    }
}
