// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary), which is COM and not on
// these machines. Only the members that the launcher calls.
namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; }
        string Arguments { get; }
        string WorkingDirectory { get; }
    }
}
