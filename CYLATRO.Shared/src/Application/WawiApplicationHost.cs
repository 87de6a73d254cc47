namespace CYLATRO.Shared.Application
{
    /// <summary>
    /// What the program runs in: the desktop program's core, its windows, or a console.
    /// </summary>
    public enum WawiApplicationHost
    {
        Kern,
        Gui,
        Console
    }
}
