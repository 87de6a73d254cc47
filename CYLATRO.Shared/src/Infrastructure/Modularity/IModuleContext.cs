using CYLATRO.Infrastructure.Ioc;

namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>
    /// What the host hands a module when it initializes it.
    /// </summary>
    public interface IModuleContext
    {
        /// <summary>
        /// Takes the module's service registrations.
        /// </summary>
        ITypeRegistrar TypeRegistrar { get; }
    }
}
