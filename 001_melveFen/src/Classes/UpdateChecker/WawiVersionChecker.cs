// Stand-in: the version check that the start-up hook VersionsHashHook starts first at login; no file says what it checks, against what, or what follows.
namespace melveFen.Classes.UpdateChecker
{
    /// <summary>
    /// The Wawi's version check, started by the start-up hook <c>VersionsHashHook</c> before all other hooks.
    /// </summary>
    public static class WawiVersionChecker
    {
        // Stand-in: no file names what is checked, so nothing is checked.
        public static void Start()
        {
        }
    }
}
