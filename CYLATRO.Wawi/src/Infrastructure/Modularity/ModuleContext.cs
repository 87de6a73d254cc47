using CYLATRO.Infrastructure.Ioc;

namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>
    /// The context <see cref="DiContainer" /> hands each module it initializes.
    /// </summary>
    public class ModuleContext : IModuleContext
    {
        public ModuleContext(ITypeRegistrar typeRegistrar)
        {
            TypeRegistrar = typeRegistrar;
        }

        public ITypeRegistrar TypeRegistrar { get; }
    }
}
