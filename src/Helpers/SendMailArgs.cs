/*
 * Carries a subject and body string plus an integer m_how value.
 */
namespace WinAppLauncher.Helpers
{
    public class SendMailArgs
    {
        public string m_strSubject;
        public string m_strBody;
        public int m_how;
    }
}
