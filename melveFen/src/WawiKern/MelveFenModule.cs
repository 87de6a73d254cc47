using CYLATRO.Core.Contracts.ApplicationServices;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Infrastructure.Services;
using CYLATRO.Wawi.Contracts.Authorization;
using CYLATRO.Wawi.Contracts.Connection;
using CYLATRO.Wawi.Contracts.CoreConnector;
using CYLATRO.Wawi.Contracts.Environment;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices.Verkauf;
using melveFen.Workflows.Services;
using cyteVo;
using melveFen.Workflows.Core;
using prireTec.classes.virtualDBClasses;
using melveFen.Models.PropertyProxy.Kunde;
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;
using CYLATRO.Wawi.Login.Contracts.ApplicationServices;
using CYLATRO.Wawi.UserManagement.Contracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways;
using Microsoft.Extensions.DependencyInjection;
using CYLATRO.Wawi.Steuern.Contracts.SteuereinstellungenHabenBeispieldaten;
using CYLATRO.Wawi.Steuern.Contracts.Steuervalidierung;
using CYLATRO.Wawi.Steuern.Core.Contracts.Steuervalidierung;
using CYLATRO.Wawi.Steuern.Core.Steuervalidierung;
using melveFen.Forms.Steuerverwaltung;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Logging;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.Startup;
using melveFen.Classes.UniqueSessionManager;
using CYLATRO.Wawi.CoreConnector.Contracts.Steuerverwaltung;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using CYLATRO.Wawi.Stammdaten.Core.Globalization;
using melveFen.Classes.Update.Services;
using melveFen.Forms.DBTools;
using melveFen.Forms.Preiskalkulationslogbuch;
using melveFen.Services;
using melveFen.WPF.Login;
using melveFen.WawiKern.CoreConnector;
using CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen;
using melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Helpers;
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
            // The SCX sync dialog's log and its log book button.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services.IScxLoggerFactory, CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Domain.Services.ScxLoggerFactory>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Base.ApplicationServices.IMarktplatzVerwaltungUIService, CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Base.ApplicationServices.MarktplatzVerwaltungUIService>();
            // The database update and what its dialog and tasks use from the program.
            typeRegistrar.RegisterTypeInstance<IUpdateDatabaseService, UpdateDatabaseService>();
            typeRegistrar.RegisterTypeInstance<IDbToolService, DbToolService>();
            typeRegistrar.RegisterTypeInstance<IUpdateTaskService, UpdateTaskService>();
            typeRegistrar.RegisterTypeInstance<ICppConnectorService, CppConnectorService>();
            typeRegistrar.RegisterTypeInstance<IRechteService, RechteService>();
            // The fulfilment billing's services (Forms/TorveTo's billing views, through FulfillmentCoreConnector).
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Abrechnung.Core.Contracts.IBillingService, CYLATRO.Wawi.Abrechnung.Core.BillingService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Abrechnung.UI.Contracts.IBillingUiService, CYLATRO.Wawi.Abrechnung.UI.BillingUiService>();
            typeRegistrar.RegisterTypeInstance<IRestoreDbService, RestoreDbService>();
            typeRegistrar.RegisterTypeInstance<IVersionClient, VersionClient>();
            // The updater's messages (categories CYLATRO.Updater…) go to the program's log.
            typeRegistrar.AddUpdaterClientLogging();
            // The tax settings' validation and what the start-up hook shows of it.
            typeRegistrar.RegisterTypeInstance<ISteuervalidierungService, SteuervalidierungService>();
            typeRegistrar.RegisterTypeInstance<ISteuervalidierungDialogService, SteuervalidierungDialogService>();
            typeRegistrar.RegisterTypeInstance<ISteuereinstellungenHabenBeispieldatenDialogService, SteuereinstellungenHabenBeispieldatenDialogService>();
            // The dialogs of the tax management, its tax classes and its tax keys.
            typeRegistrar.RegisterTypeInstance<ITaxManagementService, TaxManagementService>();
            typeRegistrar.RegisterTypeInstance<ITaxClassManagementService, TaxClassManagementService>();
            typeRegistrar.RegisterTypeInstance<ITaxKeyManagementService, TaxKeyManagementService>();
            // The customer groups and category discounts that the configuration groups' component dialog shows prices for.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.KonfigurationsGruppen.IKundenGruppenRepository, melveFen.Forms.KonfigurationsGruppen.Repository.KundenGruppenRepository>();
            // The article details opened from the marketplace window's further channels.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.CoreConnector.Contracts.Artikel.IArtikelDetailsCoreConnector, ArtikelDetailsCoreConnector>();
            // The invoice corrections opened from the marketplace window's further channels' events.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.CoreConnector.Contracts.Verkauf.IRechnungskorrekturCoreConnector, RechnungskorrekturCoreConnector>();
            // The article lookup (the article picker), with which the marketplace window assigns an article to an offer.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Contracts.Windows.Dialog.IArtikelNachschlagenService, melveFen.Forms.Browser.ArtikelNachschlagenService>();
            // The sessions that let one client at a time run the eBay and the Amazon sync.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.CoreConnector.Contracts.MarktplatzEbayCom.IEbaySyncSessionService, EbaySyncSessionService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.CoreConnector.Contracts.IAmazonSyncSessionService, AmazonSyncSessionService>();
            // The eBay sales and what became of them, which the eBay sync's results of the reported shipments read.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Domain.Services.Order.IEbayOrderService, CYLATRO.Wawi.Marktplatz.Ebay.Core.Domain.Services.Order.EbayOrderService>();
            // The eBay sync's offers to interested buyers (CallEbayNegotiationService's calls resolve them).
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Abgleich.Ebay.ApplicationServices.Negotiations.NegotiationCallService, CYLATRO.Wawi.Abgleich.Ebay.ApplicationServices.Negotiations.NegotiationCallService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Ebay.Negotiation.ApplicationServices.Interfaces.INegotiationSendOfferService, CYLATRO.Wawi.Ebay.Negotiation.ApplicationServices.NegotiationSendOfferService>();
            // The voucher cloud (its stand-in), which two start-up hooks ask about the single-purpose vouchers.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.VoucherCloud.Core.Contracts.IVoucherCloudService, VoucherCloud.VoucherCloudService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.VoucherCloud.Core.Contracts.IVoucherCloudAusgabeService, VoucherCloud.VoucherCloudAusgabeService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.VoucherCloud.Core.Contracts.Features.EinzweckgutscheinEinloesungKorrektur.IEinzweckgutscheinEinloesungKorrekturService, VoucherCloud.EinzweckgutscheinEinloesungKorrekturService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.VoucherCloud.Contracts.IVoucherEinrichtungMessageService, VoucherCloud.VoucherEinrichtungMessageService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.VoucherCloud.Contracts.IGutscheinEntwertenDialogService, melveFen.Classes.Verkaufsverwaltung.GutscheinEntwertenDialogService>();
            // The tracking cloud (its stand-in), which the tracking worker, the shipping window and the package status action use.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.TrackAndTrace.Contracts.ITrackingService, TrackingCloud.TrackingService>();
            // SCX's seller API client (its stand-in), which the SCX sync's order step asks for the sellers' new orders; the order
            // creation's extra data and the languages it looks up.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.IScxSellerApiClient, ScxSellerApi.ScxSellerApiClient>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.IScxAdditionalDataService, CYLATRO.Wawi.Sync.Core.Domain.Scx.Services.ScxAdditionalDataService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization.ILanguageService, CYLATRO.Wawi.Sync.Core.Domain.Scx.Services.LanguageService>();
            // The SCX event services' core services: the order status update's and its cancellation's.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.IScxDeliveryService, melveFen.Classes.Sync.Scx.ScxDeliveryService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.IScxShopService, CYLATRO.Wawi.Marktplatz.Scx.Core.Domain.Services.ScxShopService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Order.IScxOrderService, CYLATRO.Wawi.Marktplatz.Scx.Core.Domain.Services.Order.ScxOrderService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Payment.IScxPaymentService, CYLATRO.Wawi.Marktplatz.Scx.Core.Domain.Services.Payment.ScxPaymentService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Shop.IScxSellerShopService, CYLATRO.Wawi.Marktplatz.Scx.Core.Domain.Services.Shop.ScxSellerShopService>();
            // The shipping window's deletion of the fulfillment network's delivery notes and its purchase of a Prime label above the limit.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.FulfillmentNetwork.UI.Contracts.Fulfiller.IDraderioFulfillerDeliveryUiService, CYLATRO.Wawi.FulfillmentNetwork.UI.Contracts.Fulfiller.DraderioFulfillerDeliveryUiService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Amazon.Contracts.PrimeLabels.IPurchasePrimeShippingLabelCommand, melveFen.Classes.CylatroShippingService.PurchasePrimeShippingLabelCommand>();
            // The merchant's delivery of fulfilment orders through the fulfillment network (Draderio.Merchant.OutboundService: the Amazon fulfilment list's tools).
            typeRegistrar.RegisterType<CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant.IDraderioMerchantOutboundService, CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant.DraderioMerchantOutboundService>();
            // The merchant's articles as the network's products (Draderio.Merchant.ProductUpdateService: the workflow action "Artikel im DRADERIO einstellen/aktualisieren").
            typeRegistrar.RegisterType<CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant.IDraderioMerchantProductUpdateService, CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant.DraderioMerchantProductUpdateService>();
            // The usage data of the installed version, which a start-up hook reads once a day, and the vendor's service that takes them (a stand-in).
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.UsageData.Core.Repository.Contracts.IDatabaseContext, CYLATRO.Wawi.UsageData.Core.Repository.DatabaseContext>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.UsageData.Core.Contracts.IUsageService, CYLATRO.Wawi.UsageData.Core.Contracts.UsageService>();
            // The ticket system's tickets, whose incomplete ones a start-up hook deletes.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Organizer.Ticket.Contracts.ITicketsystemApplicationService, CYLATRO.Wawi.Organizer.Ticket.Core.ApplicationServices.TicketsystemApplicationService>();
            // The start-up hooks of the program, run at login.
            foreach (var hook in AssemblyHelper.GetImplementationsOf<IStartupHook>(typeof(IStartupHook).Assembly))
            {
                typeRegistrar.AddTransient(typeof(IStartupHook), hook);
            }

            typeRegistrar.RegisterType<StartupHookRunner>();
            // What the EU delivery threshold's check at login uses: its session and the countries' names.
            typeRegistrar.RegisterType<IEuLieferschwelleCheckSessionManager, UniqueEuLieferschwelleCheckSessionManager>();
            typeRegistrar.RegisterTypeInstance<ICountryService, CountryService>();
            // What the core hands the modules: its environment, connectors and log, and the fulfillment network's data.
            typeRegistrar.RegisterTypeInstance<IWawiEnvironment, WawiEnvironment>();
            typeRegistrar.AddSingleton<IConnectionService>(services => (WawiEnvironment)services.GetRequiredService<IWawiEnvironment>());
            typeRegistrar.RegisterTypeInstance<IWorkflowDispatcherCoreConnector, WorkflowDispatcherCoreConnector>();
            typeRegistrar.RegisterTypeInstance<IVerkaufWorkflowsService, VerkaufWorkflowsService>();
            // The customer history that the workflow action "Historieneintrag schreiben" writes.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Kundenverwaltung.Contracts.IKundeHistorieService, KundeHistorieService>();
            // The customer edit dialog that the shipping, sales and fulfilment windows' "Kunde öffnen" opens.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten.IKundeBearbeitenDialogService, CYLATRO.Wawi.Kundenverwaltung.KundeBearbeiten.KundeBearbeitenDialogService>();
            // The check of customers' VAT numbers that the workflow action "Umsatzsteuer-IdNr. prüfen" runs.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.Business.IVatCheckService, CYLATRO.Wawi.Kundenverwaltung.Core.Business.VatCheckService>();
            // The persons responsible for products and the articles' one, which the workflow action "Verantwortliche Person ändern" sets.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.ContactManagement.Core.Contracts.ApplicationServices.IProductComplianceService, CYLATRO.Wawi.ContactManagement.Core.ApplicationServices.ProductComplianceService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices.Artikel.IArtikelWorkflowsService, ArtikelWorkflowsService>();
            // The labels that the workflow action "Label setzen" assigns and takes off.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Stammdaten.Core.Contracts.Labels.LabelZuweisung.ILabelService, CYLATRO.Wawi.Stammdaten.Core.Labels.LabelService>();
            // The online shops that the workflow action "An Onlineshop senden" sends customers to, through their connectors.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Sync.Contracts.ApplicationServices.ISyncService, melveFen.Classes.Sync.KundeShopSyncService>();
            // The take-over of a shop's new customers that the marketplace window's shop actions run.
            typeRegistrar.RegisterTypeInstance<prireTec.classes.ShopAuftrag.IShopAuftragService, prireTec.classes.ShopAuftrag.ShopAuftragService>();
            typeRegistrar.RegisterTypeInstance<prireTec.classes.ShopAuftrag.IShopAuftragOperationenWithGui, prireTec.classes.ShopAuftrag.ShopAuftragOperationenWithGui>();
            typeRegistrar.RegisterTypeInstance<prireTec.classes.ShopAuftrag.IShopAuftragOperationenWithoutGui, prireTec.classes.ShopAuftrag.ShopAuftragOperationenWithoutGui>();
            // The sync core's facade, through which the marketplace window takes over a shop's faulty orders.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Sync.Core.Services.ISyncCoreService, melveFen.Classes.Sync.SyncCoreService>();
            typeRegistrar.RegisterTypeInstance<IFulfillmentCoreConnector, CoreConnector.FulfillmentCoreConnector>();
            typeRegistrar.RegisterTypeInstance<ILoggingService, LoggingService>();
            typeRegistrar.RegisterTypeInstance<IDraderioDataGateway, DraderioDataGateway>();
            typeRegistrar.RegisterTypeInstance<IDraderioMerchantDataGateway, DraderioMerchantDataGateway>();
            typeRegistrar.RegisterTypeInstance<IDraderioFulfillerDataGateway, DraderioFulfillerDataGateway>();
            typeRegistrar.RegisterTypeInstance<IDispatcherReceiverFactory, DispatcherReceiverFactory>();
            // The new client's migration of the payment matching modules' stored settings into their accounts.
            typeRegistrar.RegisterTypeInstance<IZahlungsabgleichKontoMigrationService, ZahlungsabgleichKontoMigrationService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Zahlungen.IZahlungDialogService, melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen.ZahlungDialogService>();
            // The sales core's invoices made from orders (the sales actions' invoice creation).
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.IRechnungService, melveFen.Classes.Verkaufsverwaltung.RechnungService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.IRechnungskorrekturService, melveFen.Classes.Verkaufsverwaltung.RechnungskorrekturService>();
            // The voucher order with which the credit notes' payout pays a credit note out as a voucher (RechnungskorrekturActionService.AusgangszahlungErzeugenGutschein).
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Gutschein.IGutscheinAuftragService, melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen.AuftragErstellenService>();
            // The sales core's orders as a whole: an order's open quantity split off into a new order.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.IAuftragsdetailsService, melveFen.Classes.Verkaufsverwaltung.AuftragsdetailsService>();
            // The sales window's overviews of the offers and the subscriptions (shown by the first commit's hosts AngebotNeu/AbonnementNeu).
            typeRegistrar.RegisterType<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Verwaltung.IAngebotOverviewModel, melveFen.Forms.Verkaufsverwaltung.Angebotsliste.AngebotOverviewModel>();
            typeRegistrar.RegisterType<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Verwaltung.IAbonnementOverviewModel, melveFen.Forms.Verkaufsverwaltung.Abonnementliste.AbonnementOverviewModel>();
            // The dialog of the due subscriptions, which a start-up hook shows after the login (a stand-in).
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge.IAbonnementStartUpDialogService, melveFen.Classes.Verkaufsverwaltung.AbonnementStartUpDialogService>();
            // The sales window's cancellation of orders.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Storno.IStornoDialogService, melveFen.Classes.Verkaufsverwaltung.StornoDialogService>();
            // The delivery of orders (the sales and shipping windows' and the transfers' "Ausliefern").
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Delivery.Contracts.ApplicationServices.IDeliveryUiService, melveFen.Classes.Versand.Auslieferung.DeliveryUiService>();
            // The edit session of an order (the sales actions' address editing).
            typeRegistrar.RegisterType<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.IVerkaufSessionManager<CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey>, melveFen.Classes.UniqueSessionManager.Verkauf.AuftragVerkaufSessionManager>();
            // The new client's ids of the payment matching's transactions that their provider sends without one.
            typeRegistrar.RegisterTypeInstance<ICustomTransactionIdService, CustomTransactionIdService>();
            // The new client's silent payment fetch (import filters, automatic matching).
            typeRegistrar.RegisterTypeInstance<IZahlungsablgleichService, melveFen.Classes.CppConnector.ZahlungsabgleichService>();
            // The new client's change of the payment modules' stored logins to the modules' instance ids.
            typeRegistrar.RegisterTypeInstance<IHbciIdentifzierungsWechselService, melveFen.Services.HbciIdentitfizierungsWechselService>();
            // The new client's ids of the payment matching's SEPA transactions.
            typeRegistrar.RegisterTypeInstance<ISepaTransactionIdService, melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.SepaTransactionIdService>();
            // The program's messages between its windows (a saved payment provider, …).
            typeRegistrar.RegisterTypeInstance<Easy.MessageHub.IMessageHub, Easy.MessageHub.MessageHub>();
            // The deletion of articles (the article delete dialog, the item conditions' check).
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.DeleteArtikel.IArtikelDeleteService, melveFen.Forms.ArtikelLoeschen.ArtikelDeleteService>();
            // The models of the marketplace window's lists shown as WPF views (the window resolves the three services).
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.ApplicationServices.IMarktplatzverwaltungAmazonOverviewService, melveFen.Classes.Marktplatzverwaltung.Overview.MarktplatzverwaltungAmazonOverviewService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Ebay.ApplicationServices.IMarktplatzverwaltungEbayOverviewService, melveFen.Classes.Marktplatzverwaltung.Overview.MarktplatzverwaltungEbayOverviewService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Scx.ApplicationServices.IMarktplatzverwaltungScxOverviewService, melveFen.Classes.Marktplatzverwaltung.Overview.MarktplatzverwaltungScxOverviewService>();
            // The Amazon marketplaces (the price calculation's EU marketplaces, an Amazon order opened in Seller Central).
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Plattform.IAmazonPlattformService, melveFen.Classes.Amazon.AmazonPlattformService>();
            // The take-over of Amazon orders into Wawi orders (AmazonBusinessService): the orders' state, the B2B customer group,
            // the ship-from addresses of the shipment confirmations and the marketplaces' tax determination.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Orders.IAmazonAuftragService, melveFen.Classes.Amazon.AmazonBusiness.AmazonAuftragService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Orders.IAmazonKundengruppenService, melveFen.Classes.Amazon.AmazonBusiness.AmazonKundengruppenService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Versand.IAmazonVersandadresseService, melveFen.Classes.Amazon.AmazonBusiness.AmazonVersandadresseService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services.IMarketplaceTaxService, melveFen.Classes.Marktplatzverwaltung.MarketplaceTaxService>();
            // The archive of a customised Amazon order position (the Amazon orders list's "Amazon Custom Daten holen").
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices.IAmazonCustomDataArchiveService, melveFen.Classes.Amazon.AmazonCustomDataArchiveService>();
            // The PDF creation of the Amazon upload queues' documents (the marketplace window's print actions), one a run: each run adds its progress handlers.
            typeRegistrar.RegisterType<CYLATRO.Ausgabe.PdfCreator.Contracts.IPdfCreatorService, CYLATRO.Ausgabe.PdfCreator.PdfCreatorService>();
            // The further channels' category choice and outdated categories (their stand-ins), which the marketplace window's
            // offer and events actions open.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Scx.Contracts.Kategorien.IVerkaufskanalKategorieSelectorService, melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Kategorien.VerkaufskanalKategorieSelectorService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Scx.Contracts.IOutdatedCategoriesDialogService, melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Kategorien.OutdatedCategoriesDialogService>();
            // The wizard of the Amazon promotions' correction (its stand-in), which the global settings' button opens.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Amazon.Contracts.AmazonKorrekturen.ApplicationServices.IPromotionsKorrekturWizardService, melveFen.Classes.Marktplatzverwaltung.Amazon.PromotionsKorrekturWizardService>();
            // The repair of the SKUs in Amazon's reports (the sync's settlement call).
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services.IMarktplatzCharacterRepairService, melveFen.Classes.plattformen.calls.amazon.AmazonSpecialCharacterService>();
            // The VCS and VCS Lite booking data and their documents (the sync's VCS calls, the marketplace window's manual processing).
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Buchungsdaten.IAmazonInvoiceService, melveFen.Classes.Amazon.Buchungsdaten.AmazonInvoiceService>();
            // Amazon's seller-fulfilled Prime labels (AmazonSfpConnector): the label purchase (its stand-in), the shipping methods' settings, the orders' seller accounts.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.ShippingLabels.IPrimeShippingLabelService, melveFen.Classes.CylatroShippingService.AmazonSFP.Services.PrimeShippingLabelService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.ShippingLabels.ISellerFulfilledPrimeShippingConfigurationRepository, melveFen.Classes.CylatroShippingService.AmazonSFP.Services.SellerFulfilledPrimeShippingConfigurationRepository>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Users.IAmazonLabelUserService, melveFen.Classes.CylatroShippingService.AmazonSFP.Services.AmazonLabelUserService>();
            // The printers of the carriers' shipping documents, which the label printer of the shipping connectors reads.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Druckerverwaltung.Contracts.IShippingDruckEinstellungenRepository, CYLATRO.Wawi.Druckerverwaltung.Data.ShippingDruckEinstellungenRepository>();
            // The FBA inbounds of the stock transfers (the warehouse window), their dialog and Amazon's inbound service (stubs/AmazonFbaInbound).
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.FbaInbounds.IFbaInboundService, melveFen.Classes.Amazon.FbaInbounds.FbaInboundService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.FbaInbounds.IFbaInboundUiService, melveFen.Classes.Amazon.FbaInbounds.FbaInboundUiService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.MessageBox.IMarktplatzMessageBoxService, melveFen.Classes.Amazon.FbaInbounds.MarktplatzMessageBoxService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices.FbaInbounds.IAmazonFbaInboundCallService, AmazonFbaInbound.AmazonFbaInboundCallService>();
            // Amazon's label and prep owner values of the transfer editor's FBA shipments.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Umlagerung.IAmazonInboundService, melveFen.Classes.Amazon.FbaInbounds.AmazonInboundService>();
            // The transfer editor's FBA suggestions dialog.
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.Umlagerung.IAmazonUmlagerungvorschlaegeUiService, melveFen.Classes.Amazon.FbaInbounds.AmazonUmlagerungvorschlaegeUiService>();
            // The transfer editor's FBA stock request of the target warehouse's Amazon account.
            typeRegistrar.RegisterType<CYLATRO.Wawi.Amazon.Contracts.FbaInventory.UI.IRequestInventoryDialogController, CYLATRO.Wawi.Amazon.FbaInventory.UI.RequestInventoryDialogController>();
            // The carrier lookup of a shipping method's Prime settings (AmazonShippingLabelsConfigurationForm).
            typeRegistrar.RegisterType<CYLATRO.Wawi.Amazon.ShippingLabel.UI.FindShippingPartnersViewDialogController>();
        }

        /// <summary>
        /// Registers the kinds of objects that workflows run on, and hands the events at objects to the workflow
        /// engine.
        /// </summary>
        public override void Startup(IInstanceResolver instanceResolver)
        {
            evneRelObjektList.Instance.Register(WorkflowObjectId.Auftrag, kAuftrag => new DispatchableAuftrag(kAuftrag));
            evneRelObjektList.Instance.Register(WorkflowObjectId.Kunde, kKunde => new KundendetailsProxy(kKunde));
            evneRelObjektList.Instance.Register(WorkflowObjectId.Angebot, kAuftrag => new DispatchableAngebot(kAuftrag));
            evneRelObjektList.Instance.Register(WorkflowObjectId.Rechnung, kRechnung => new melveFen.Models.PropertyProxy.Rechnung.Rechnung(kRechnung));
            evneRelObjektList.Instance.Register(WorkflowObjectId.Gutschrift, kGutschrift => new prireTec.classes.solsaTec.cylatroGutschrift(kGutschrift));
            evneRelObjektList.Instance.Register(WorkflowObjectId.Artikel, kArtikel => new prireTec.classes.solsaTec.jallaZa(kArtikel));
            evneRelObjektList.Instance.Register(WorkflowObjectId.Lieferantenbestellung, kLieferantenBestellung => new prireTec.classes.solsaTec.cylatroLieferantenbestellung(kLieferantenBestellung));
            evneRelObjektList.Instance.Register(WorkflowObjectId.Lieferschein, kLieferschein => new prireTec.classes.solsaTec.cylatroLieferschein(kLieferschein));
            evneRelObjektList.Instance.Register(WorkflowObjectId.Zahlungseingang, kZahlungsabgleichUmsatz => new prireTec.classes.solsaTec.cylatroZahlungsabgleichumsatz(kZahlungsabgleichUmsatz));
            evneRelObjektList.Instance.Register(WorkflowObjectId.Ticket, kTicket => new prireTec.classes.solsaTec.Ticketsystem.cylatroTicket(kTicket));
            // The manual workflows of the transfer list (034 WorkflowSplitButtonUmlagerung) and of the delivery note list's packages
            // (WorkflowSplitButtonPaket) run on these.
            evneRelObjektList.Instance.Register(WorkflowObjectId.Umlagerung, kUmlagerung => new melveFen.Models.PropertyProxy.Umlagerung.UmlagerungProxy(kUmlagerung));
            evneRelObjektList.Instance.Register(WorkflowObjectId.Versand, kVersand => new melveFen.Models.PropertyProxy.Versand.VersandProxy(kVersand));
            // The returns: the history action finds a return's customer through its workflow object RetoureWorkflowProxy
            // (HistorieKundeLookUp), the manual workflows (CYLATRO_ExecuteCustomWorkflow) run on it.
            evneRelObjektList.Instance.Register(WorkflowObjectId.Retoure, kRMRetoure => new melveFen.Classes.Retouren.Workflows.RetoureWorkflowProxy(kRMRetoure));
            // The return positions, whose workflows the returns' queue reads as tWorkflow.nObjekt = 14 (RetoureCommandProcessorRetoureExtensions).
            evneRelObjektList.Instance.Register(WorkflowObjectId.RetourePosition, kRMRetourePos => new melveFen.Classes.Retouren.Workflows.RetourePositionWorkflowProxy(kRMRetourePos));
            var workflows = instanceResolver.GetInstance<IDispatcherReceiverFactory>().CreateWorkflowDispatcherReceiver();
            // The payment fetch reads what the workflows decided of a fetched transaction (not to import it, to hide it)
            // right after raising its sorting event: those workflows run at once.
            var workflowsSofort = instanceResolver.GetInstance<IDispatcherReceiverFactory>().CreateWorkflowDispatcherReceiver(true);
            cyteVo.cyteVo.Receiver += (objekt, eventId, arguments) =>
            {
                if (objekt is IDispatchableObjekt dispatchableObjekt)
                {
                    (eventId == (int)EventType.OnBeforeSorting ? workflowsSofort : workflows).Notify(dispatchableObjekt, eventId, arguments);
                }
            };
        }
    }
}
