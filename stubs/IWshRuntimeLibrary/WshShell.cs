// Stand-in for the Windows Script Host's WshShell COM class (IWshRuntimeLibrary): creates shortcut objects.
namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new IWshShortcut(PathLink);
        }
    }
}
