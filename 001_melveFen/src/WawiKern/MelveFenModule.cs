using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Infrastructure.Services;
using CYLATRO.Wawi.Contracts.Authorization;
using CYLATRO.Wawi.Contracts.Connection;
using CYLATRO.Wawi.Contracts.CoreConnector;
using CYLATRO.Wawi.Contracts.Environment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Preiskalkulationslogbuch;
using melveFen.WawiKern.CoreConnector;
using Microsoft.Extensions.DependencyInjection;

namespace melveFen.WawiKern
{
    /// <summary>
    /// Registers the services that melveFen's own forms resolve from the container, and what the core hands the
    /// modules.
    /// </summary>
    public class MelveFenModule : ModuleBase
    {
        public override void Configure(ITypeRegistrar typeRegistrar)
        {
            typeRegistrar.RegisterTypeInstance<IPreiskalkulationLogbuchService, PreiskalkulationLogbuchService>();
            typeRegistrar.RegisterTypeInstance<IBenutzerRechtService, BenutzerRechtService>();
            // What the core hands the modules: its environment, connectors and log, and the fulfillment network's data.
            typeRegistrar.RegisterTypeInstance<IWawiEnvironment, WawiEnvironment>();
            typeRegistrar.AddSingleton<IConnectionService>(services => (WawiEnvironment)services.GetRequiredService<IWawiEnvironment>());
            typeRegistrar.RegisterTypeInstance<IWorkflowDispatcherCoreConnector, WorkflowDispatcherCoreConnector>();
            typeRegistrar.RegisterTypeInstance<IFulfillmentCoreConnector, FulfillmentCoreConnector>();
            typeRegistrar.RegisterTypeInstance<ILoggingService, LoggingService>();
            typeRegistrar.RegisterTypeInstance<IDraderioDataGateway, DraderioDataGateway>();
            typeRegistrar.RegisterTypeInstance<IDraderioMerchantDataGateway, DraderioMerchantDataGateway>();
            typeRegistrar.RegisterTypeInstance<IDraderioFulfillerDataGateway, DraderioFulfillerDataGateway>();
        }
    }
}
