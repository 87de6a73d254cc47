namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>
    /// When the host loads a module.
    /// </summary>
    public enum ModuleInitializationMode
    {
        WhenAvailable,
        OnDemand
    }
}
