using CYLATRO.Infrastructure.Ioc;

namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>
    /// A module of the program: the host first lets every module register its types, then starts
    /// each module with the built container.
    /// </summary>
    public abstract class ModuleBase
    {
        public abstract void Configure(ITypeRegistrar typeRegistrar);

        public virtual void Startup(IInstanceResolver instanceResolver)
        {
        }
    }
}
