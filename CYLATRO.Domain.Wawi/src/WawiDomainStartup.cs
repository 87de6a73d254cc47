/*
 * Hooks the Wawi domain layer into container setup. Configure keeps the registrar it is given and
 * at once runs Bootup. Bootup hands that registrar to the data layer's registration and then maps
 * each domain service contract to its implementation. Bootup reads only the stored field, so
 * Configure has to run first; on a fresh instance the registrar would still be null. The
 * authorization service is the one entry built by a factory lambda, so its constructor arguments
 * are resolved from the container each time it is requested.
 */
namespace CYLATRO.Domain.Wawi
{
    using System.Resources;
    using CYLATRO.Data.Contracts.Gateways.Benutzer;
    using CYLATRO.Data.Contracts.Gateways.License;
    using CYLATRO.Data.Contracts.Gateways.Mandant;
    using CYLATRO.Data.DataGateway;
    using CYLATRO.Domain.Contracts;
    using CYLATRO.Domain.Contracts.Services.Artikel;
    using CYLATRO.Domain.Contracts.Services.ArtikelVerwaltung;
    using CYLATRO.Domain.Contracts.Services.Auftragsdetails;
    using CYLATRO.Domain.Contracts.Services.Authorization;
    using CYLATRO.Domain.Contracts.Services.BenutzerEinstellungen;
    using CYLATRO.Domain.Contracts.Services.CommonSelectors;
    using CYLATRO.Domain.Contracts.Services.Connection;
    using CYLATRO.Domain.Contracts.Services.DomainProcess;
    using CYLATRO.Domain.Contracts.Services.Ebay;
    using CYLATRO.Domain.Contracts.Services.Environment;
    using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
    using CYLATRO.Domain.Contracts.Services.License;
    using CYLATRO.Domain.Contracts.Services.PreisCalculator;
    using CYLATRO.Domain.Contracts.Services.Shipping;
    using CYLATRO.Domain.Contracts.Services.Shop;
    using CYLATRO.Domain.Contracts.Services.StammdatenVerwaltung;
    using CYLATRO.Domain.Contracts.Services.Steuer;
    using CYLATRO.Domain.Contracts.Services.Workflow;
    using CYLATRO.Domain.Wawi.Services.Artikel;
    using CYLATRO.Domain.Wawi.Services.ArtikelVerwaltung;
    using CYLATRO.Domain.Wawi.Services.Auftragsdetails;
    using CYLATRO.Domain.Wawi.Services.Authorization;
    using CYLATRO.Domain.Wawi.Services.B2BNetzwerk;
    using CYLATRO.Domain.Wawi.Services.BenutzerEinstellungen;
    using CYLATRO.Domain.Wawi.Services.CommonSelectors;
    using CYLATRO.Domain.Wawi.Services.Connection;
    using CYLATRO.Domain.Wawi.Services.DomainProcess;
    using CYLATRO.Domain.Wawi.Services.Ebay;
    using CYLATRO.Domain.Wawi.Services.Environment;
    using CYLATRO.Domain.Wawi.Services.License;
    using CYLATRO.Domain.Wawi.Services.PreisService;
    using CYLATRO.Domain.Wawi.Services.Shipping;
    using CYLATRO.Domain.Wawi.Services.Shop;
    using CYLATRO.Domain.Wawi.Services.StammdatenVerwaltung;
    using CYLATRO.Domain.Wawi.Services.Steuer;
    using CYLATRO.Domain.Wawi.Services.Workflow;
    using CYLATRO.Infrastructure.Ioc;
    using CYLATRO.Infrastructure.Modularity;
    using CYLATRO.Shared;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// The domain layer's start, loaded as a module by the core's start (001 WawiKernStartup): while the container is
    /// configured, it boots the layer into it.
    /// </summary>
    public class WawiDomainStartup : ModuleBase, IDomainLayerStartup
    {
        /// <summary>
        /// Null until Configure assigns it; Bootup has no other source for the registrar.
        /// </summary>
        private ITypeRegistrar _typeRegistrar;

        public override void Configure(ITypeRegistrar typeRegistrar)
        {
            _typeRegistrar = typeRegistrar;
            // Calling Bootup here means all registrations are made during Configure rather than by
            // a separate call from outside.
            Bootup();
        }

        /// <summary>
        /// Registers the data gateways and the domain services with the container being configured. The services that
        /// nothing in the program calls and whose tables no file names (WMS mobile) stay out until their gateways
        /// come in.
        /// </summary>
        public void Bootup()
        {
            // The data layer's registration runs first through the same registrar. The gateway
            // interfaces that the authorization factory requests are not registered anywhere else
            // in this method.
            WawiDataStartup.Register(_typeRegistrar);
            _typeRegistrar.RegisterType<IPreisService, PreisService>();
            _typeRegistrar.RegisterType<IRgbValueMediaColorTranslator, RgbValueMediaColorTranslator>();
            _typeRegistrar.RegisterType<ICommonSelectorService, CommonSelectorService>();
            _typeRegistrar.RegisterType<IShopService, ShopService>();
            _typeRegistrar.RegisterType<IArtikelService, ArtikelService>();
            _typeRegistrar.RegisterType<IArtikelVerwaltungService, ArtikelVerwaltungService>();
            _typeRegistrar.RegisterType<IKategorieService, KategorieService>();
            _typeRegistrar.RegisterType<ISteuerService, SteuerService>();
            _typeRegistrar.RegisterType<IStammdatenVerwaltungService, StammdatenVerwaltungService>();
            _typeRegistrar.RegisterType<IWawiVersionService, WawiVersionService>();
            _typeRegistrar.RegisterType<ISettingsService, SettingsService>();
            // ILicenseService is a required argument of the authorization factory.
            // AuthorizationService.Login calls GetAllProductLicenses on it to fill every profile
            // it builds.
            _typeRegistrar.RegisterType<ILicenseService, LicenseService>();
            _typeRegistrar.RegisterType<IBenutzerBerechtigungService, BenutzerBerechtigungService>();
            // The data obfuscator is handed in where one is registered; the service calls none of its members.
            _typeRegistrar.AddTransient<IAuthorizationService>(c => new AuthorizationService(c.GetService<IDataObfuscator>(),
                c.GetRequiredService<IBenutzerBerechtigungService>(), c.GetRequiredService<IBenutzerDataGateway>(),
                c.GetRequiredService<IMandantDataGateway>(), c.GetRequiredService<ILicenseService>()));
            // Plain type mappings resume here, so the registrar rather than an explicit lambda
            // decides how these implementations are constructed.
            _typeRegistrar.RegisterType<IBenutzerSuchfilterService, BenutzerSuchfilterService>();
            _typeRegistrar.RegisterType<ILayoutService, LayoutService>();
            _typeRegistrar.RegisterType<IBenutzerEinstellungenService, BenutzerEinstellungenService>();
            _typeRegistrar.RegisterType<IEbayService, EbayService>();
            _typeRegistrar.RegisterType<IDomainProcessService, DomainProcessService>();
            _typeRegistrar.RegisterType<IDraderioSyncService, DraderioSyncService>();
            _typeRegistrar.RegisterType<IAuftragsdetailsService, AuftragsdetailsService>();
            _typeRegistrar.RegisterType<IConnectionProfileService, ConnectionProfileService>();
            _typeRegistrar.RegisterType<ITrackingService, TrackingService>();
            // Last mapping. Nothing in Bootup reads back any of these registrations, so new
            // services can be added anywhere in this list.
            _typeRegistrar.RegisterType<IWorkflowService, WorkflowService>();
        }
    }
}
