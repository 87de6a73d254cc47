using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Wawi.FulfillmentNetworkModule.Service;
using CYLATRO.Wawi.FulfillmentNetworkModule.Service.TaskServices;

namespace CYLATRO.Wawi.FulfillmentNetworkModule
{
    /// <summary>
    /// The module is loaded when available, and Initialize then registers its services with the
    /// host.
    /// </summary>
    [ModuleMetadata(typeof(FulfillmentNetworkModule), ModuleInitializationMode.WhenAvailable)]
    public class FulfillmentNetworkModule : ModuleBase
    {
        private const string InternalServiceCreationName = "InternalCreation";

        /// <summary>
        /// Initialisiert das Fulfillment Network Modul und registriert Typinstanzen im Wawi-Host (Service-Registrierung nach Contracts). 
        /// Kontaktaufnahme z.B. mittels "var service = _context.TypeDispatcher.GetTypeInstance&lt;ISampleService&gt;();"
        /// </summary>
        /// <param name="context">Aktueller Kontext</param>
        public override void Initialize(IModuleContext context)
        {
            // Base initialization must run before the service registrations.
            base.Initialize(context);
            // Each contract maps to one implementation, and consumers get it from the host by its
            // interface.
            context.TypeRegistrar.RegisterTypeInstance<IFulfillmentNotificationService, FulfillmentNotificationService>();
            context.TypeRegistrar.RegisterTypeInstance<IFulfillmentNetwork, FulfillmentNetwork>();
            context.TypeRegistrar.RegisterTypeInstance<IMerchantTaskService, MerchantTaskService>();
        }
    }
}
