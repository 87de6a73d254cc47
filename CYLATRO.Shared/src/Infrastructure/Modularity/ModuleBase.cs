using CYLATRO.Infrastructure.Ioc;

namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>
    /// A module of the program: the host first lets every module register its types, then starts
    /// each module with the built container.
    /// </summary>
    public abstract class ModuleBase
    {
        /// <summary>
        /// Registers the module's types; a module that registers nothing leaves it as it is.
        /// </summary>
        public virtual void Configure(ITypeRegistrar typeRegistrar)
        {
        }

        /// <summary>
        /// Called by the host once the module is loaded, with what the host offers its modules.
        /// </summary>
        public virtual void Initialize(IModuleContext context)
        {
        }

        public virtual void Startup(IInstanceResolver instanceResolver)
        {
        }
    }
}
