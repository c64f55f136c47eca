using System;
using System.Diagnostics;
using System.Text;

namespace WinAppLauncher.Diagnostics
{
    /// <summary>
    /// Writes one report per caught exception through System.Diagnostics.Trace, so every
    /// listener that Program adds receives it.
    /// </summary>
    public static class CTrace
    {
        public static void TraceException(Exception exc)
        {
            TraceException(exc.StackTrace, exc.GetType().FullName + ": " + exc.Message, string.Empty);
        }

        /// <summary>
        /// The additional information is appended only when there is some.
        /// </summary>
        public static void TraceException(string sStackTrace, string sMessage, string sAdditionalInfo)
        {
            StringBuilder report = new StringBuilder();
            report.AppendLine(sMessage);
            if (!string.IsNullOrEmpty(sAdditionalInfo))
            {
                report.AppendLine(sAdditionalInfo);
            }
            report.Append(sStackTrace);

            Trace.WriteLine(report.ToString(), "Exception");
        }
    }
}
