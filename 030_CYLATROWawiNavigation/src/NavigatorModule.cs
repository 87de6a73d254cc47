using CYLATRO.Infrastructure.Modularity;

namespace CYLATRO.Wawi.Navigation
{
    /// <summary>
    /// Loaded only on demand, not at application start.
    /// </summary>
    [ModuleMetadata(typeof(NavigatorModule), ModuleInitializationMode.OnDemand)]
    public class NavigatorModule : ModuleBase
    {
        /// <summary>
        /// Registers nothing: the browser view models are resolved elsewhere.
        /// </summary>
        public override void Initialize(IModuleContext context)
        {
        }
    }
}
