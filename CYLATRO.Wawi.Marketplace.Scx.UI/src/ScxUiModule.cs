/*
 * Wires the Scx UI into the container. Configure maps each interface for the SetMinMaxStock dialog
 * service, the Logbuch tab and the Logbuch data and export services to its implementation, and
 * registers ScxLogbuchViewModel as a concrete type. Startup has no work to do.
 */
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Offers;
using CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.Views;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch;
using ApplicationServices_Logbuch = CYLATRO.Wawi.Marketplace.Scx.UI.ApplicationServices.Logbuch;
using ApplicationServices_Offers = CYLATRO.Wawi.Marketplace.Scx.UI.ApplicationServices.Offers;

// ReSharper disable once CheckNamespace
namespace CYLATRO.Wawi.Marketplace.Scx.UI;

public class ScxUiModule : ModuleBase
{
    public override void Configure(ITypeRegistrar typeRegistrar)
    {
        typeRegistrar.RegisterType<IScxSetMinMaxStockDialogService, ApplicationServices_Offers.SetMinMaxStockDialogService>();
        
        // ScxLogbuchViewModel is registered as a concrete type because ScxLogbuchTabView takes it
        // directly in its constructor rather than through an interface.
        typeRegistrar.RegisterType<ScxLogbuchViewModel>();
        
        typeRegistrar.RegisterType<IScxLogbuchTabContentControl, Views.Logbuch.ScxLogbuchTabView>();
        
        typeRegistrar.RegisterType<IScxLogbuchDataService<ScxLogbuchItemViewModel, ScxLogbuchSitzungItemViewModel>, ApplicationServices_Logbuch.ScxLogbuchDataService>();
    
        typeRegistrar.RegisterType<IScxLogbuchExportService<ScxLogbuchItemViewModel>, ApplicationServices_Logbuch.ScxLogbuchExportService>();
    }

    /// <summary>
    /// Empty, so nothing is resolved or started when the module starts up.
    /// </summary>
    public override void Startup(IInstanceResolver instanceResolver)
    {
    }
}
