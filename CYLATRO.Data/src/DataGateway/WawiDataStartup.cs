/*
 * Wires the data layer into a Microsoft.Extensions.DependencyInjection container. It first
 * registers a connection factory delegate, then maps each gateway interface to its class, all as
 * singletons. Gateways that derive from DataGatewayBase get that delegate through their
 * constructors and call it once per operation. So one gateway instance serves the whole program
 * while each connection lives only for one call.
 */
using System;
using CYLATRO.Data.Contracts.Gateways.Artikel;
using CYLATRO.Data.Contracts.Gateways.ArtikelVerwaltung;
using CYLATRO.Data.Contracts.Gateways.Auftragsdetails;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.Contracts.Gateways.CommonSelector;
using CYLATRO.Data.Contracts.Gateways.ConnectionProfile;
using CYLATRO.Data.Contracts.Gateways.Ebay;
using CYLATRO.Data.Contracts.Gateways.Environment;
using CYLATRO.Data.Contracts.Gateways.Kategorie;
using CYLATRO.Data.Contracts.Gateways.License;
using CYLATRO.Data.Contracts.Gateways.Mandant;
using CYLATRO.Data.Contracts.Gateways.Shipping.Tracking;
using CYLATRO.Data.Contracts.Gateways.StammdatenVerwaltung;
using CYLATRO.Data.Contracts.Gateways.Steuer;
using CYLATRO.Data.Contracts.Gateways.Workflow;
using CYLATRO.Data.DataGateway.Gateways.Artikel;
using CYLATRO.Data.DataGateway.Gateways.ArtikelVerwaltung;
using CYLATRO.Data.DataGateway.Gateways.Auftragsdetails;
using CYLATRO.Data.DataGateway.Gateways.Benutzer;
using CYLATRO.Data.DataGateway.Gateways.CommonSelector;
using CYLATRO.Data.DataGateway.Gateways.ConnectionProfile;
using CYLATRO.Data.DataGateway.Gateways.Ebay;
using CYLATRO.Data.DataGateway.Gateways.Environment;
using CYLATRO.Data.DataGateway.Gateways.Kategorie;
using CYLATRO.Data.DataGateway.Gateways.License;
using CYLATRO.Data.DataGateway.Gateways.Mandant;
using CYLATRO.Data.DataGateway.Gateways.Shipping.Tracking;
using CYLATRO.Data.DataGateway.Gateways.StammdatenVerwaltung;
using CYLATRO.Data.DataGateway.Gateways.Steuer;
using CYLATRO.Data.DataGateway.Gateways.Workflow;
using CYLATRO.Database;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Data.DataGateway
{
    /// <summary>
    /// The data gateway assembly's start: registers the gateways on the Wawi database, each opening its connections
    /// through the registered <see cref="Func{IDatabaseConnection}"/> (a new connection of <see cref="DbConnectionManager.Current"/>).
    /// </summary>
    public static class WawiDataStartup
    {
        /// <summary>
        /// Call this once at startup, before any gateway is resolved. Registering twice adds
        /// duplicate descriptors, and the container then resolves the last one for each interface.
        /// </summary>
        public static void Register(IServiceCollection services)
        {
            // The delegate is the singleton, not a connection. Each call asks
            // DbConnectionManager.Current, as it is at that moment, for a new connection.
            services.AddSingleton<Func<IDatabaseConnection>>(() => DbConnectionManager.Current.GetDatabaseConnection());
            // Singletons are built on first resolution and then shared, so a gateway must keep no
            // per-call state in fields; DataGatewayBase keeps only the factory.
            services.AddSingleton<IArtikelDataGateway, ArtikelDataGateway>();
            services.AddSingleton<IArtikelVerwaltungDataGateway, ArtikelVerwaltungDataGateway>();
            services.AddSingleton<ICommonSelectorDataGateway, CommonSelectorDataGateway>();
            services.AddSingleton<IBenutzerDataGateway, BenutzerDataGateway>();
            services.AddSingleton<IBerechtigungDataGateway, BerechtigungDataGateway>();
            services.AddSingleton<IMandantDataGateway, MandantDataGateway>();
            services.AddSingleton<ILicenseDataGateway, LicenseDataGateway>();
            services.AddSingleton<IWawiVersionDatagateway, WawiVersionDatagateway>();
            services.AddSingleton<ISettingsDataGateway, SettingsDataGateway>();
            services.AddSingleton<ISteuerDataGateway, SteuerDataGateway>();
            services.AddSingleton<IStammdatenVerwaltungDataGateway, StammdatenVerwaltungDataGateway>();
            services.AddSingleton<IKategorieDataGateway, KategorieDataGateway>();
            services.AddSingleton<IEbayDataGateway, EbayDataGateway>();
            services.AddSingleton<IBenutzerSuchfilterDataGateway, BenutzerSuchfilterDataGateway>();
            services.AddSingleton<IAuftragsdetailsDataGateway, AuftragsdetailsDataGateway>();
            // Takes no factory, since it reads the Windows registry rather than the database.
            services.AddSingleton<IConnectionProfileDataGateway, ConnectionProfileDataGateway>();
            // Its batched writes still use one connection per call, taken from the factory above.
            services.AddSingleton<ITrackingDataGateway, TrackingDataGateway>();
            services.AddSingleton<IWorkflowDataGateway, WorkflowDataGateway>();
        }
    }
}
