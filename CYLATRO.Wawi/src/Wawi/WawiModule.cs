using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.DataGateway.Gateways.Benutzer;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Infrastructure.System.IO;
using CYLATRO.Pps.Core.Contracts.Services;
using CYLATRO.Pps.Core.Services;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.FeatureFlags.Core.ApplicationServices;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using CYLATRO.Wawi.Contracts.FileSystem;
using CYLATRO.Wawi.FileSystem;
using CYLATRO.Wawi.License.Core.ApplicationServices;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.ListView;
using CYLATRO.Wawi.ListView.Contracts;
using CYLATRO.Wawi.ListView.Contracts.TableListView;
using CYLATRO.Wawi.ListView.TableListView;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Repositories;
using CYLATRO.Wawi.Marketplace.Scx.Core.Domain.Services.Offer;
using CYLATRO.Wawi.Marketplace.Scx.Core.Persistence;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Domain.Services.Logbuch;
using CYLATRO.Wawi.Mvvm.ViewModels;
using CYLATRO.Wawi.Produktion.Contracts.Services;
using CYLATRO.Wawi.Produktion.Services;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Gdpr;
using CYLATRO.Wawi.Stammdaten.Core.Gdpr;
using CYLATRO.Wawi.Stammdaten.Contracts.UsageStatistics.ApplicationServices;
using CYLATRO.Wawi.Stammdaten.UsageStatistics;
using CYLATRO.Wawi.UiServices;
using CYLATRO.Wawi.Contracts.UiServices;
using CYLATRO.Wawi.UserManagement;
using CYLATRO.Wawi.UserManagement.Contracts;
using CYLATRO.Wawi.UserManagement.Repository;
using CYLATRO.Wawi.Stammdaten.Contracts.ErrorDialog;
using CYLATRO.Wawi.Stammdaten.ErrorDialog;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Steuern;
using CYLATRO.Wawi.Verkaufsverwaltung.Auftragsdetails;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.ExterneRechnungsdetails;
using CYLATRO.Wawi.Verkaufsverwaltung.ExterneRechnungsdetails;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungskorrektur;
using CYLATRO.Wawi.Verkaufsverwaltung.Rechnungskorrektur;
using CYLATRO.Wawi.Windows;
using CYLATRO.Wawi.Windows.Contracts.Dialoge;
using CYLATRO.Wawi.Windows.Dialoge;
using CYLATRO.Wawi.Windows.Messages.AutoHide;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Wawi
{
    /// <summary>
    /// Registers the services of the desktop program's framework with the container.
    /// </summary>
    public class WawiModule : ModuleBase
    {
        public override void Configure(ITypeRegistrar typeRegistrar)
        {
            typeRegistrar.RegisterTypeInstance<IMessageWindowService, MessageWindowService>();
            typeRegistrar.RegisterTypeInstance<IAutoHideStatusService, AutoHideStatusService>();
            typeRegistrar.RegisterTypeInstance<IUsageStatisticsConsentUiService, UsageStatisticsConsentUiService>();
            typeRegistrar.RegisterTypeInstance<IAuftragsdetailsDialogService, AuftragsdetailsDialogService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.IVersandinfoDialogService, CYLATRO.Wawi.Verkaufsverwaltung.Versandinfo.VersandinfoDialogService>();
            typeRegistrar.RegisterType<CYLATRO.Wawi.Amazon.Contracts.AmazonAuftragauswahl.UI.IAmazonAuftragsauswahlDialogService, CYLATRO.Wawi.Amazon.AmazonAuftragauswahl.UI.AmazonAuftragsauswahlDialogService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Editors.Contracts.Adresse.IAdresseEditorService, CYLATRO.Wawi.Editors.Adresse.AdresseEditorService>();
            typeRegistrar.RegisterTypeInstance<IRechnungskorrekturDialogService, RechnungskorrekturDialogService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungsdetails.IRechnungsdetailsDialogService, CYLATRO.Wawi.Verkaufsverwaltung.Rechnungsdetails.RechnungsdetailsDialogService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.ErrorMessage.ICreateRechnungErrorDialogService, CYLATRO.Wawi.Verkaufsverwaltung.ErrorMessage.CreateRechnungErrorDialogService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Validation.IValidationErrorsDialogService, CYLATRO.Wawi.Verkaufsverwaltung.Validation.ValidationErrorsDialogService>();
            typeRegistrar.RegisterTypeInstance<IExternerBelegDetailsDialogService, ExternerBelegDetailsDialogService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenUebersicht.IBuchungsdatenUebersichtDialogService, CYLATRO.Wawi.Amazon.BuchungsdatenUebersicht.BuchungsdatenUebersichtDialogService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge.IManuellerSplittDialogService, CYLATRO.Wawi.Verkaufsverwaltung.Auftragssplit.ManuellerSplittDialogService>();
            typeRegistrar.RegisterTypeInstance<ILicenseServiceV2, LicenseServiceV2>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Editors.Contracts.Repository.IFirmaDataGateway, CYLATRO.Wawi.Editors.Data.FirmaDataGateway>();
            typeRegistrar.RegisterTypeInstance<ILicenseService, LicenseService>();
            typeRegistrar.RegisterTypeInstance<IGdprObfuscationProviderService, GdprObfuscationProviderService>();
            typeRegistrar.RegisterTypeInstance<IViewModelLocator, ViewModelLocator>();
            typeRegistrar.AddTransient(typeof(IListViewController<>), typeof(ListViewController<>));
            typeRegistrar.RegisterTypeInstance<IFeatureFlagService, FeatureFlagService>();
            typeRegistrar.RegisterTypeInstance<IFeatureFlagRegistrator, FeatureFlagService>();
            typeRegistrar.AddSingleton(services => new FeatureFlagMigrationService(typeRegistrar, services));
            typeRegistrar.RegisterTypeInstance<IPpsMainService, PpsMainService>();
            typeRegistrar.RegisterTypeInstance<IProductionAreaUiService, ProductionAreaUiService>();
            typeRegistrar.AddTransient(typeof(ITableListViewController<>), typeof(TableListViewController<>));
            typeRegistrar.RegisterTypeInstance<ILayoutDataGateway, LayoutDataGateway>();
            typeRegistrar.RegisterTypeInstance<IWindowService, WindowService>();
            typeRegistrar.RegisterTypeInstance<IDialogWindowService, DialogWindowService>();
            typeRegistrar.RegisterType<CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.IKategorienSelectorDialogController, CYLATRO.Wawi.ArtikelVerwaltung.KategorienSelector.KategorienSelectorDialogController>();
            typeRegistrar.RegisterType<CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.IKategoriedetailsService, CYLATRO.Wawi.ArtikelVerwaltung.Core.Kategoriedetails.KategoriedetailsService>();
            typeRegistrar.RegisterType<IFileOpenDialogService, FileOpenDialogService>();
            typeRegistrar.RegisterType<IFileSaveDialogService, FileSaveDialogService>();
            typeRegistrar.RegisterTypeInstance<IErrorDialogService, ErrorDialogService>();
            typeRegistrar.RegisterTypeInstance<IScxLogbuchDbContext, ScxLogbuchDbContext>();
            typeRegistrar.RegisterTypeInstance<IScxOfferService, ScxOfferService>();
            typeRegistrar.RegisterTypeInstance<IScxExternalOfferService, ScxExternalOfferService>();
            typeRegistrar.RegisterTypeInstance<IScxOfferItemAssignmentService, ScxOfferItemAssignmentService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Notification.IScxNotificationService, CYLATRO.Wawi.Marketplace.Scx.Core.Domain.Services.Notification.ScxNotificationService>();
            typeRegistrar.RegisterTypeInstance<IScxLogbuchLoggingConfigurationService, ScxLogbuchLoggingConfigurationService>();
            typeRegistrar.RegisterTypeInstance<IUserAccountService, UserAccountService>();
            typeRegistrar.RegisterTypeInstance<IUserSettingsDataGateway, UserSettingsDataGateway>();
            typeRegistrar.RegisterType<IUiDialogService, UiDialogService>();
            typeRegistrar.RegisterTypeInstance<IFileSystemService, FileSystemService>();
            typeRegistrar.RegisterTypeInstance<ISteuerermittlungService, SteuerermittlungService>();
            typeRegistrar.RegisterTypeInstance<IVerkaufAuftragService, VerkaufAuftragService>();
            typeRegistrar.RegisterTypeInstance<IZahlungenActionService, ZahlungenActionService>();
            typeRegistrar.RegisterTypeInstance<IRechnungCreateService, RechnungCreateService>();
            typeRegistrar.RegisterTypeInstance<IVerkaufAuftragActionService, VerkaufAuftragActionService>();
            typeRegistrar.RegisterTypeInstance<CYLATRO.DMS.Core.Contracts.DMS.IDMSEventPublisher, CYLATRO.DMS.Core.Services.DMSEventPublisher>();
            typeRegistrar.RegisterType<CYLATRO.Wawi.CustomerQueries.Contracts.IQueryTabContainerController, CYLATRO.Wawi.CustomerQueries.QueryTabContainerController>();
        }
    }
}
