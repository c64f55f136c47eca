// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary), which is COM and not on
// these machines. Only the members that the launcher calls.
namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        /// <summary>
        /// Returns an IWshShortcut read from the existing .lnk file at sPathLink.
        /// </summary>
        public object CreateShortcut(string sPathLink)
        {
            return new WshShortcut(sPathLink);
        }
    }
}
