namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>
    /// A module without user interface, loaded by the servers as well as by the desktop program.
    /// </summary>
    public abstract class CoreModuleBase : ModuleBase
    {
    }
}
