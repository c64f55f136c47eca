using System;
using System.Diagnostics;

namespace WinAppLauncher.Diagnostics
{
    /// <summary>
    /// Trace listener of the Windows Forms program: writes everything traced to standard error.
    /// </summary>
    public class CFormsTraceListener : TraceListener
    {
        public override void Write(string sMessage)
        {
            Console.Error.Write(sMessage);
        }

        public override void WriteLine(string sMessage)
        {
            Console.Error.WriteLine(sMessage);
        }
    }
}
