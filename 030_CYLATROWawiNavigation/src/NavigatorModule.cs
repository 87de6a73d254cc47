using CYLATRO.Infrastructure.Ioc;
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
        public override void Configure(ITypeRegistrar typeRegistrar)
        {
            typeRegistrar.RegisterType<IBrowserViewModel, BrowserViewModel>();
            typeRegistrar.RegisterType<INavigatorViewModel, NavigatorViewModel>();
        }

        /// <summary>
        /// Registers nothing: the browser view models are resolved elsewhere.
        /// </summary>
        public override void Initialize(IModuleContext context)
        {
        }
    }
}
