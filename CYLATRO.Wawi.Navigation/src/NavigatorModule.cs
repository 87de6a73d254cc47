using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Infrastructure.Navigation;
using CYLATRO.Wawi.Contracts.Application;
using CYLATRO.Wawi.Mvvm.ViewModels;
using CYLATRO.Wawi.Navigation.Visuals.Browser;
using CYLATRO.Wawi.Navigation.Visuals.Navigator;

namespace CYLATRO.Wawi.Navigation
{
    /// <summary>
    /// Loaded only on demand, not at application start.
    /// </summary>
    [ModuleMetadata(typeof(NavigatorModule), ModuleInitializationMode.OnDemand)]
    public class NavigatorModule : ModuleBase
    {
        /// <summary>
        /// Registers the browser and one navigator a tab, which the browser resolves through the view model locator.
        /// </summary>
        public override void Initialize(IModuleContext context)
        {
            context.TypeRegistrar.RegisterType<IBrowserViewModel, BrowserViewModel>();
            context.TypeRegistrar.RegisterType<INavigatorViewModel, NavigatorViewModel>();
        }
    }
}
