namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>
    /// What the host hands a module when it initializes it.
    /// </summary>
    public interface IModuleContext
    {
    }
}
