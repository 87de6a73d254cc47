/*
 * Shows Amazon orders in the upper list, filled from an assigned DataSource, and the lower tabs
 * show the positions of the selected order plus a hosted WPF customer-query grid. Every button and
 * context-menu entry is bound to an ElementAction. The action's Element is the selected items of
 * one list, and its Run event calls a handler here that reads those items. The constructor must
 * create the typed list wrappers before the bindings read their SelectedItems, and it wires
 * handlers after binding. Handlers that change stored orders end with RefreshData, which reloads
 * both lists. A change of order selection updates the position filter, the active customer and the
 * query grid.
 */
namespace melveFen.Forms.Marktplatzverwaltung.AmazonBestellungsListe.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Controls;
    using System.Windows.Forms.Integration;

    using melveFen.Classes.ListView;
    using melveFen.Properties;
    using melveFen.Forms.Amazon;
    using melveFen.Forms.Marktplatzverwaltung.AmazonBestellungsListe.Models;
    using melveFen.Forms.Marktplatzverwaltung.AmazonForms;
    using melveFen.Forms.Verkaufsverwaltung.Service;
    using melveFen.WawiKern;

    using CYLATRO.WPF.Extensions;
    using CYLATRO.Infrastructure.Ioc;
    using CYLATRO.Infrastructure.Shared;
    using CYLATRO.Mvvm.Controller;
    using CYLATRO.Shared;
    using CYLATRO.Shared.Extensions;
    using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
    using CYLATRO.Wawi.Amazon.ManuellerVersand.Contracts;
    using CYLATRO.Wawi.Contracts;
    using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
    using CYLATRO.Wawi.Contracts.Ui;
    using CYLATRO.Wawi.Contracts.Windows;
    using CYLATRO.Wawi.Contracts.Windows.Dialog;
    using CYLATRO.Wawi.Contracts.Windows.MessageBox;
    using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
    using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Orders;
    using CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices;
    using MessageBoxButton = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton;
    using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
    using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

    using talteNor.Actions;
    using privaNix;

    using prireTec;
    using prireTec.classes.solsaTec;
    using prireTec.classes.solsaTec.Verkauf;
    using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBestellungsListe;

    using melveFen.ControllerClasses;
    using melveFen.ControllerClasses.ArtikelDetails;
    using melveFen.Classes.plattformen.calls.amazon;
    using melveFen.Classes.plattformen;
    using melveFen.Classes.plattformen.calls.DebugSession;
    using melveFen.Classes.Amazon.AmazonBusiness;
    using melveFen.Classes.Marktplatzverwaltung.Amazon;
    using CYLATRO.Wawi.CustomerQueries.Contracts;
    using System.ComponentModel;
    using CYLATRO.Common.Forms.ListView;
    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Common.Forms.ListView.Internal;
    using CYLATRO.Data.Contracts.Keys;

    using MarktplatzAmazonResources = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources;
    using DbObjectController = melveFen.ControllerClasses.DbObjectController;

    [ToolboxItem(false)]
    public partial class AmazonBestellverwaltungControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Handlers of the ForSingleArgument actions read their list with Single, First or
        /// FirstOrDefault, so they rely on one selected item. Handlers of the ForAtLeastOneArgument
        /// actions loop over every selected item.
        /// </summary>
        private readonly ElementAction<IList<AmazonBestellungPosViewmodel>> _actionAngebotAufrufen = ActionFactory.ForSingleArgument<AmazonBestellungPosViewmodel>();
        private readonly ElementAction<IList<AmazonBestellungPosViewmodel>> _actionArtikelOeffnen = ActionFactory.ForSingleArgument<AmazonBestellungPosViewmodel>();
        /// <summary>
        /// The extra condition receives the whole selected list and is true only when at least one
        /// selected order has a non-empty ErrorMessage.
        /// </summary>
        private readonly ElementAction<IList<AmazonBestellungViewModel>> _actionFehlerVersandbestaetigungAnzeigen = ActionFactory.ForSingleArgument<AmazonBestellungViewModel>(item => item.Any(e => !string.IsNullOrEmpty(e.ErrorMessage)));
        /// <summary>
        /// The condition looks only at the first selected position. With an empty list,
        /// FirstOrDefault gives null, CustomUrl becomes null, and the condition is false.
        /// </summary>
        private readonly ElementAction<IList<AmazonBestellungPosViewmodel>> _actionAmazonCustomAufrufen = ActionFactory.ForSingleArgument<AmazonBestellungPosViewmodel>(item => !string.IsNullOrEmpty(item.FirstOrDefault()?.CustomUrl));
        private readonly ElementAction<IList<AmazonBestellungViewModel>> _actionAuftragOeffnen = ActionFactory.ForSingleArgument<AmazonBestellungViewModel>();
        private readonly ElementAction<IList<AmazonBestellungViewModel>> _actionDetails = ActionFactory.ForSingleArgument<AmazonBestellungViewModel>();
        private readonly ElementAction<IList<AmazonBestellungViewModel>> _actionLoeschen = ActionFactory.ForAtLeastOneArgument<AmazonBestellungViewModel>();
        private readonly ElementAction<IList<AmazonBestellungViewModel>> _actionSellerCentral = ActionFactory.ForSingleArgument<AmazonBestellungViewModel>();
        private readonly ElementAction<IList<AmazonBestellungViewModel>> _actionUebernehmen = ActionFactory.ForAtLeastOneArgument<AmazonBestellungViewModel>();
        /// <summary>
        /// The condition is true if any selected order is both IstCustom and IstUebernommen. The
        /// handler still receives every selected order, not just the matching ones.
        /// </summary>
        private readonly ElementAction<IList<AmazonBestellungViewModel>> _actionGetCustomData = ActionFactory.ForAtLeastOneArgument<AmazonBestellungViewModel>(item => item.Any(element => element.IstCustom && element.IstUebernommen));
        private readonly ElementAction<IList<AmazonBestellungViewModel>> _actionVersandstatusSetzenBestellung = ActionFactory.ForAtLeastOneArgument<AmazonBestellungViewModel>();
        private readonly ElementAction<IList<AmazonBestellungPosViewmodel>> _actionVersandstatusSetzenPositionen = ActionFactory.ForAtLeastOneArgument<AmazonBestellungPosViewmodel>();

        /// <summary>
        /// Created once in the constructor and kept for the control's lifetime. The selection
        /// handler rewrites its Filter.AmazonBestellung.
        /// </summary>
        private AmazonBestellungPosListeDatasource _datasourcePositionen;
        /// <summary>
        /// Replaced each time DataSource is assigned. The positions manager below is built once.
        /// Both are disposed in Dispose.
        /// </summary>
        private ListViewAsyncDataManager<AmazonBestellungViewModel> _listViewAsyncDataManagerBestellungen;
        private ListViewAsyncDataManager<AmazonBestellungPosViewmodel> _listViewAsyncDataManagerPositionen;
        /// <summary>
        /// Typed wrappers over the designer list views. Their SelectedItems collections become the
        /// Element of the bound actions, and SelectedItem feeds the selection handler.
        /// </summary>
        private TypedDataListView<AmazonBestellungViewModel> _typedDataListViewBestellungen;
        private TypedDataListView<AmazonBestellungPosViewmodel> _typedDataListViewPositionen;
        
        /// <summary>
        /// Stays null until a caller assigns DataSource, so the order list is empty until then.
        /// </summary>
        private AmazonBestellverwaltungDatasource _dataSource;
        
        /// <summary>
        /// All three services are resolved once in the constructor and used by the handlers later.
        /// </summary>
        private readonly IAppStateManager _appStateManager;
        private readonly IQueryTabContainerController _containerController;
        private readonly IMessageWindowService _messageWindowService;

        /// <summary>
        /// The order of steps matters. Controls must exist before texts and bindings touch them.
        /// The typed wrappers must exist before InitializeBindings reads their SelectedItems. The
        /// container controller gets its context before it is initialized.
        /// </summary>
        public AmazonBestellverwaltungControl()
        {
            InitializeComponent();
            // Sets only the two tab captions. The other designer texts are replaced at the end by
            // InitializeLocalizations.
            Localization();
            var di = this.GetInstanceResolver();
            _messageWindowService = di.GetInstance<IMessageWindowService>();
            _appStateManager = di.GetInstance<IAppStateManager>();

            // Must run before InitializeBindings. Otherwise the _typedDataListView fields are
            // still null when their SelectedItems are read, and that throws a
            // NullReferenceException.
            this.InitializeListviewsAndDatasources();
            InitializeBindings();
            InitializeActions();
            _containerController = di.GetInstance<IQueryTabContainerController>();
            // The query context is set before the controller's Initialize call below.
            _containerController.SetKontext(CustomerQueryContext.MarketplacePackageShipmentQry);

            ((IController)_containerController).Initialize();

            // Ties the controller's Close to the destruction of this control's window handle, so
            // it runs when the control is torn down and not at Dispose.
            HandleDestroyed += (sender, args) =>
            {
                ((ICloseAware)_containerController).Close();
            };

            // Content and DataContext are both set to the controller's view model before the
            // control becomes the element host's child on the customer SQL tab.
            var control = ContentControlFactory.CreateContentControlWithDevExpressTheme();
            control.Content = ((IContentController)_containerController).ContentViewModel;
            control.DataContext = ((IContentController)_containerController).ContentViewModel;
            this.elementHostCustomerSql.Child = control;

            // Runs last, so its resource texts replace the German designer texts on menu items,
            // buttons and list views.
            this.InitializeLocalizations();
        }

        private void Localization()
        {
            this.tabPagePositionen.Text = Resources.Marktplatzverwaltung_Uebersicht_Tab_Positionen;
            this.tabPageCustomerSql.Text = Resources.Marktplatzverwaltung_Uebersicht_Tab_CustomerSql;
        }

        /// <summary>
        /// Switches the order list to custom column generation and returns the control, so the call
        /// can be chained right after construction.
        /// </summary>
        public AmazonBestellverwaltungControl EnableCustomListView()
        {
            this.dataListViewBestellungen.ColumnGeneration = ListViewColumnGeneration.Custom;
            return this;
        }
        
        /// <summary>
        /// Hidden from designer serialization, so InitializeComponent never assigns it. The hosting
        /// code sets it at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AmazonBestellverwaltungDatasource DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;

                // The empty using block disposes the previous order manager before a new one is
                // created, so only one manager stays attached to the list view. A using on a null
                // reference skips Dispose, so the first assignment passes through.
                using (this._listViewAsyncDataManagerBestellungen)
                { }

                if (value != null)
                {
                    // The filter control and the new manager share the same datasource: the filter
                    // edits value.Filter, and the manager loads value into the list and the
                    // summary label.
                    this.amazonBestellungsListeFilterControl.DataSource = value.Filter;
                    this._listViewAsyncDataManagerBestellungen = new ListViewAsyncDataManager<AmazonBestellungViewModel>(this.dataListViewBestellungen, value, this.labelSummaryBestellungen);
                }
                else
                {
                    // With a null value, the list and the filter control are cleared and no new
                    // manager is created.
                    this.dataListViewBestellungen.DataSource = null;
                    this.amazonBestellungsListeFilterControl.DataSource = null;
                }
            }
        }

        private void InitializeListviewsAndDatasources()
        {
            this._typedDataListViewBestellungen = new(this.dataListViewBestellungen);
            this._typedDataListViewPositionen = new(this.dataListViewPositionen);

            // The positions datasource is built here, without a caller. Which positions it shows
            // is steered only by the filter that the selection handler sets.
            this._datasourcePositionen = new AmazonBestellungPosListeDatasource();

            this._listViewAsyncDataManagerPositionen = new ListViewAsyncDataManager<AmazonBestellungPosViewmodel>(this.dataListViewPositionen, this._datasourcePositionen, this.labelSummaryPositionen);
        }

        private void InitializeBindings()
        {
            // The list's edit command is the same details action as the Details button and menu
            // item, so its single-item rule applies there as well.
            this.dataListViewBestellungen.EditCommand = this._actionDetails;
                        
            // Each order action gets the live SelectedItems collection of the order list, then
            // Bind attaches it to its button and menu entry. The other order actions below follow
            // the same pattern.
            this._actionUebernehmen.Element = this._typedDataListViewBestellungen.SelectedItems;
            this._actionUebernehmen.Bind(this.buttonUebernehmen, this.tsmiBestellungenUebernehmen);

            this._actionDetails.Element = this._typedDataListViewBestellungen.SelectedItems;
            this._actionDetails.Bind(this.buttonDetails, this.tsmiDetailsOeffnen);
                        
            this._actionLoeschen.Element = this._typedDataListViewBestellungen.SelectedItems;
            this._actionLoeschen.Bind(this.buttonLoeschen, this.tsmiBestellungenLoeschen);
                        
            this._actionVersandstatusSetzenBestellung.Element = this._typedDataListViewBestellungen.SelectedItems;
            this._actionVersandstatusSetzenBestellung.Bind(this.buttonVersandstatus, this.tsmiVersandstatusSetzenBestellungen);
                        
            this._actionSellerCentral.Element = this._typedDataListViewBestellungen.SelectedItems;
            this._actionSellerCentral.Bind(this.buttonSellerCentral, this.tsmiSellerCentral);
                        
            this._actionAuftragOeffnen.Element = this._typedDataListViewBestellungen.SelectedItems;
            // Bound only to the context menu entry, with no button.
            this._actionAuftragOeffnen.Bind(this.tsmiWawiAuftragOeffnen);
                        
            // The four position actions use the positions list's selection and are bound only to
            // entries of the positions context menu.
            this._actionVersandstatusSetzenPositionen.Element = this._typedDataListViewPositionen.SelectedItems;
            this._actionVersandstatusSetzenPositionen.Bind(this.tsmiVersandstatusSetzenPositionen);
                        
            this._actionAngebotAufrufen.Element = this._typedDataListViewPositionen.SelectedItems;
            this._actionAngebotAufrufen.Bind(this.tsmiAngebotAufrufen);
                        
            this._actionArtikelOeffnen.Element = this._typedDataListViewPositionen.SelectedItems;
            this._actionArtikelOeffnen.Bind(this.tsmiArtikelOeffnen);
                        
            this._actionAmazonCustomAufrufen.Element = this._typedDataListViewPositionen.SelectedItems;
            this._actionAmazonCustomAufrufen.Bind(this.tsmiAmazonCustomAufrufen);
                        
            this._actionGetCustomData.Element = this._typedDataListViewBestellungen.SelectedItems;
            this._actionGetCustomData.Bind(this.tsmiAmazonCustomDatenHolen);
            
            this._actionFehlerVersandbestaetigungAnzeigen.Element = this._typedDataListViewBestellungen.SelectedItems;
            this._actionFehlerVersandbestaetigungAnzeigen.Bind(this.tsmiFehlermeldungAnzeigen);
        }

        /// <summary>
        /// Each action gets exactly one handler. If a handler were attached here a second time, it
        /// would run twice per click.
        /// </summary>
        private void InitializeActions()
        {
            this._actionUebernehmen.Run += BestellungUebernehmen;
            this._actionDetails.Run += OeffneDetails;
            this._actionLoeschen.Run += BestellungLoeschen;
            this._actionVersandstatusSetzenBestellung.Run += VersandstatusSetzenBestellung;
            this._actionSellerCentral.Run += BestellungImSellerCentralOeffnen;
            this._actionAuftragOeffnen.Run += AuftragOeffnen;
            this._actionVersandstatusSetzenPositionen.Run += VersandstatusSetzenPositionen;
            this._actionAngebotAufrufen.Run += AngebotAufrufen;
            this._actionArtikelOeffnen.Run += ArtikelOeffnen;
            this._actionAmazonCustomAufrufen.Run += AmazonCustomAufrufen;
            this._actionGetCustomData.Run += AmazonGetCustomData;
            this._actionFehlerVersandbestaetigungAnzeigen.Run += FehlerVersandbestaetigungAnzeigen;
        }

        private void FehlerVersandbestaetigungAnzeigen(object sender, ActionRunEventArgs<IList<AmazonBestellungViewModel>> e)
        {
            // Uses only the first selected order. An empty selection returns without showing
            // anything.
            var item = e.Element.FirstOrDefault();

            if (item == null)
                return;

            // Shows the stored ErrorMessage text as a warning with only an OK button.
            this._messageWindowService.ShowMessage(item.ErrorMessage, MarktplatzAmazonResources.MessageBox_Bestellung_Fehler_Versandbestaetigung, MessageBoxButton.OK, MessageBoxIcon.Warning, false);
        }

        /// <summary>
        /// Fetches Amazon Custom data for the positions of the selected orders inside a HandleTask
        /// call that reports progress. For each position it calls CallAmazonHolCustomData. It
        /// copies any non-empty CustomData, PageUrl and ArchiveUrl onto the position and saves the
        /// position through SpAmazonposAendern. When an archive URL is present, it then hands that
        /// URL to the archive service.
        /// </summary>
        private void AmazonGetCustomData(object sender, ActionRunEventArgs<IList<AmazonBestellungViewModel>> actionRunEventArgs)
        {
            // Both lists are copied with ToList before HandleTask, so the task body uses the
            // selection as it was at the moment of the click.
            var amazonBestellungIds = actionRunEventArgs.Element.Select(item => item.AmazonBestellungId).ToList();
            // The user of each position fetched below comes from its own selected order.
            var userIds = actionRunEventArgs.Element.Select(item => new { item.OrderId, item.UserId }).ToList();

            // The same progress object is passed to HandleTask as its last argument and updated
            // from inside the body.
            var progress = new TaltaTorress();

            this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(() =>
            {
                progress.PercentComplete = 0;
                progress.StatusMessage = "Hole AmazonCustom Daten ab";
                var amazonBestellPositionen = cylatroPf_amazon_bestellungposList.FindByAmazonBestellungenAndCustom(amazonBestellungIds).ToList();
                // Counting starts at 1, so the percentage covers the position being processed.
                // With 4 positions the steps are 25, 50, 75 and 100.
                var count = 1;

                var amazonCustomDataTransferService = this.GetDependencyResolver().GetInstance<IAmazonCustomDataArchiveService>();

                foreach (var pos in amazonBestellPositionen)
                {
                    // The multiplication by 100.0 happens in floating point before the cast. With
                    // 3 positions, the first step gives (int)33.33 = 33.
                    progress.PercentComplete = (int)(100.0 * count / amazonBestellPositionen.Count);
                    progress.StatusMessage = $"Hole Daten {count++}/{amazonBestellPositionen.Count}";
                    // First throws InvalidOperationException if no selected order has this
                    // position's cOrderId. If two selected orders share an OrderId, the first
                    // one's UserId is used.
                    var user = new miroDex(userIds.First(o => o.OrderId == pos.Bestellung.cOrderId).UserId);
                    var callAmazonHolCustomData = new CallAmazonHolCustomData(user, pos.Bestellung.cOrderId, pos.cOrderItemId, "Bestellungen",
                        new CallDebugSession(SessionType.AmazonTransfer), PlattformAbgleichOptionenBuilder.CreateAmazonAbgleichOptionen());

                    // The fields change only when Execute returns true, and each field only when
                    // the fetched value is non-empty. Earlier stored values therefore survive
                    // empty results.
                    if (callAmazonHolCustomData.Execute())
                    {
                        if (!string.IsNullOrEmpty(callAmazonHolCustomData.CustomData))
                        {
                            pos.cCustomJson = callAmazonHolCustomData.CustomData;
                        }

                        if (!string.IsNullOrEmpty(callAmazonHolCustomData.PageUrl))
                        {
                            pos.cCustomUrl = callAmazonHolCustomData.PageUrl;
                        }

                        if (!string.IsNullOrEmpty(callAmazonHolCustomData.ArchiveUrl))
                        {
                            pos.cArchiveUrl = callAmazonHolCustomData.ArchiveUrl;
                        }
                    }

                    // Saves the position whether or not Execute succeeded.
                    StoredProceduresWrapper.SpAmazonposAendern(pos);

                    // Checks the position's stored cArchiveUrl, so an archive URL kept from an
                    // earlier fetch is also processed when this call failed.
                    if (!string.IsNullOrEmpty(pos.cArchiveUrl))
                    {
                        amazonCustomDataTransferService.GetAmazonCustomDataArchive(user, pos.cArchiveUrl, pos.Bestellung.cOrderId, pos.cOrderItemId);
                    }
                }

                progress.PercentComplete = 100;
                progress.StatusMessage = "Alle Daten geholt";
            }, "Amazon Custom", "Daten werden abgeholt", true, null, progress);
        }

        private void AmazonCustomAufrufen(object sender, ActionRunEventArgs<IList<AmazonBestellungPosViewmodel>> actionRunEventArgs)
        {
            // An empty selection returns. Otherwise the first position's CustomUrl is opened in
            // the default browser.
            var posViewmodel = actionRunEventArgs.Element.FirstOrDefault();
            if (posViewmodel == null)
                return;
            
            posViewmodel.CustomUrl.TryOpenUriWithDefaultBrowser();
        }

        /// <summary>
        /// Transfers each selected order one by one. The order is reloaded from the database and
        /// passed to ErstelleBestellung, and nStatus is updated from the result. Only successful
        /// transfers are counted. At the end a single message reports the count.
        /// </summary>
        private void BestellungUebernehmen(object sender, ActionRunEventArgs<IList<AmazonBestellungViewModel>> actionRunEventArgs)
        {
            var anzahl = 0;
            foreach (var amazonBestellung in actionRunEventArgs.Element.Select(vm => vm.Business))
            {
                var best = new cylatroPf_amazon_bestellung();
                best.fillFromDB(amazonBestellung.AmazonBestellungId);
                // An empty dShipmentDate string is replaced by null before the order is handed to
                // ErstelleBestellung.
                if (best.GetStringOrDefault("dShipmentDate") == "")
                {
                    best.SetValue("dShipmentDate", null);
                }

                var amazonBusinessService = new AmazonBusinessService();

                ErstelleBestellungResult erstelleBestellungResult = amazonBusinessService.ErstelleBestellung(best);

                // On an exception, the order's nStatus is set to 40 and saved before the exception
                // is rethrown.
                if (erstelleBestellungResult.Exception != null)
                {
                    best.nStatus = 40;
                    best.updateInDB();

                    // The rethrow leaves the loop. Orders after this one are not processed, the
                    // list is not refreshed, and the count message is skipped. Orders already
                    // handled keep their new status.
                    throw erstelleBestellungResult.Exception;
                }

                // Only Bestelluebernahme_Erfolgreich raises anzahl. TransferredToCylatro also sets
                // nStatus to 20 but does not count. The other listed cases only show a message and
                // leave nStatus unchanged. A result not listed here does nothing.
                switch (erstelleBestellungResult.Result)
                {
                    case AmazonBestelluebernahmeResult.Bestelluebernahme_Erfolgreich:
                        {
                            anzahl++;

                            best.nStatus = 20;
                            best.updateInDB();

                            break;
                        }
                    case AmazonBestelluebernahmeResult.TransferredToCylatro:
                        {
                            this._messageWindowService.ShowMessage(String.Format(MarktplatzAmazonResources.MessageBox_Bestellung_Bereits_Uebernommen, best.cOrderId), false);

                            best.nStatus = 20;
                            best.updateInDB();

                            break;
                        }
                    case AmazonBestelluebernahmeResult.CustomErrorOccured:
                        {
                            this._messageWindowService.ShowMessage(String.Format(MarktplatzAmazonResources.MessageBox_DB_Fehler_Speichern_Von_Bestellung, best.cOrderId, erstelleBestellungResult.FurtherInformation), false);

                            break;
                        }
                    case AmazonBestelluebernahmeResult.ErrorErstelleLieferschein:
                        {
                            this._messageWindowService.ShowMessage(String.Format(MarktplatzAmazonResources.MessageBox_DB_Fehler_Speichern_Lieferschein_Bestellung, best.cOrderId), false);

                            break;
                        }
                    case AmazonBestelluebernahmeResult.PendingOrder:
                        {
                            this._messageWindowService.ShowMessage(String.Format(MarktplatzAmazonResources.MessageBox_Bestellung_Nicht_Uebernehmen_Da_Status_Pending, best.cOrderId), false);
                            break;
                        }
                    case AmazonBestelluebernahmeResult.CanceledOrder:
                        {
                            this._messageWindowService.ShowMessage(String.Format(MarktplatzAmazonResources.MessageBox_Bestellung_Nicht_Uebernehmen_Da_Storniert, best.cOrderId), false);
                            break;
                        }
                    case AmazonBestelluebernahmeResult.WaehrungFehlt:
                        {
                            this._messageWindowService.ShowMessage(String.Format(MarktplatzAmazonResources.MessageBox_Bestellung_Waehrung_Nicht_Gepflegt, best.cOrderId, best.cVersandlandISO), false);

                            break;
                        }
                    case AmazonBestelluebernahmeResult.NoOrderPositions:
                        {
                            this._messageWindowService.ShowMessage(String.Format(MarktplatzAmazonResources.MessageBox_Bestellung_Fehlende_Positionen, best.cOrderId), false);
                            break;
                        }
                    case AmazonBestelluebernahmeResult.LockObtainError:
                        {
                            this._messageWindowService.ShowMessage(String.Format(MarktplatzAmazonResources.MessageBox_Bestellung_ErstellungBereitsAktiv, best.cOrderId), false);
                            break;
                        }
                }

                // Refreshes both lists after every order, not once after the loop.
                this.RefreshData();
            }

            // Example: with three selected orders, two successes and one TransferredToCylatro, the
            // message reports 2.
            this._messageWindowService.ShowMessage(string.Format(MarktplatzAmazonResources.MessageBox_Anzahl_Bestellungen_Uebernommen, anzahl.ToString()), false);
        }

        private void OeffneDetails(object sender, ActionRunEventArgs<IList<AmazonBestellungViewModel>> actionRunEventArgs)
        {
            // Single expects exactly one selected order. The using declaration disposes the
            // details form once ShowDialog returns.
            using var amazonOrder = new AmazonBestellungenDetails(actionRunEventArgs.Element.Single().Business.AmazonBestellungId.ToString());
            amazonOrder.ShowDialog();
        }

        private void BestellungLoeschen(object sender, ActionRunEventArgs<IList<AmazonBestellungViewModel>> actionRunEventArgs)
        {
            // Picks the singular or plural confirmation text from the number of selected orders.
            var kBestellung = actionRunEventArgs.Element.Count == 1 ? MarktplatzAmazonResources.MessageBox_Bestellung_Aus_Dieser_Liste_Loeschen : MarktplatzAmazonResources.MessageBox_Bestellungen_Aus_Dieser_Liste_Loeschen;

            // Any answer other than Yes cancels before anything is changed.
            if (this._messageWindowService.ShowMessage(kBestellung, null, MessageBoxButton.YesNo, false) != DialogResult.Yes)
                return;

            foreach (var amazonBestellung in actionRunEventArgs.Element.Select(vm => vm.Business))
            {
                // Each order is reloaded by id, flagged IstGelöscht with nStatus 35, and saved.
                // Nothing is removed from the database.
                var best = new cylatroPf_amazon_bestellung(amazonBestellung.AmazonBestellungId);
                best.IstGelöscht = true;
                best.nStatus = 35;
                best.Save();
            }

            this.RefreshData();
        }

        private void VersandstatusSetzenBestellung(object sender, ActionRunEventArgs<IList<AmazonBestellungViewModel>> actionRunEventArgs)
        {
            this.VersandstatusSetzen(actionRunEventArgs.Element.Select(vm => vm.Business.AmazonBestellungId));
        }

        private void VersandstatusSetzenPositionen(object sender, ActionRunEventArgs<IList<AmazonBestellungPosViewmodel>> actionRunEventArgs)
        {
            // Only the order id of the first selected position is passed, even when several
            // positions are selected.
            this.VersandstatusSetzen(new[] { actionRunEventArgs.Element.First().Business.AmazonBestellungId });
        }

        private void VersandstatusSetzen(IEnumerable<int> amazonBestellungen)
        {
            // Only Cancel stops here. Any other result continues to the dialog.
            if (this._messageWindowService.ShowMessage(MarktplatzAmazonResources.MessageBox_Versandstatus_Wirklich_Manuell_Setzen, null, MessageBoxButton.OKCancel, MessageBoxIcon.Question, false) == DialogResult.Cancel)
                return;

            // The dialog opens only when WawiCoreConnector.IsAvailable is true and a manual
            // shipping dialog controller can be resolved. Otherwise a message is shown.
            if (WawiCoreConnector.IsAvailable && this.GetDependencyResolver().TryGetInstance(out IAmazonManuellerVersandDialogController versandgruppenController))
            {
                // Each order id is wrapped in an AmazonAuftragKey, and ToArray takes the whole
                // sequence before the dialog opens.
                versandgruppenController.SetShownOrders(amazonBestellungen.Select(k => new AmazonAuftragKey(k)).ToArray());
                this.GetDependencyResolver().GetInstance<IDialogWindowService>().ShowDialog(versandgruppenController);
            }
            else
            {
                this._messageWindowService.ShowMessage(MarktplatzAmazonResources.MessageBox_Modul_Versandgruppenverwaltung_Fehlt, false);
            }

            // Refreshes in both branches, after the dialog closes or after the message.
            this.RefreshData();
        }

        private void BestellungImSellerCentralOeffnen(object sender, ActionRunEventArgs<IList<AmazonBestellungViewModel>> actionRunEventArgs)
        {
            var bestellung = actionRunEventArgs.Element.Single().Business;

            AmazonBestellungsTools.OpenAmazonOrderInSellerCentral(bestellung.OrderId, bestellung.UserId);
        }

        private void AuftragOeffnen(object sender, ActionRunEventArgs<IList<AmazonBestellungViewModel>> actionRunEventArgs)
        {
            // Reloads the single selected order and looks up the Wawi orders created from it.
            var best = new cylatroPf_amazon_bestellung(actionRunEventArgs.Element.Single().Business.AmazonBestellungId);

            var auftrag = new cylatroAuftragList().FillFromAmazonBestellung(best);

            if (!auftrag.Any())
            {
                // With no matching Wawi order, the message chosen depends on whether nStatus is
                // 20, and the method returns.
                this._messageWindowService.ShowMessage(best.nStatus == 20 ? MarktplatzAmazonResources.MessageBox_Bestellung_Bereits_Als_Wawi_Auftrag_Uebernommen_Auftrag_Aber_Geloescht : MarktplatzAmazonResources.MessageBox_Bestellung_Bereits_Als_Wawi_Auftrag_Uebernommen, false);
                return;
            }

            var bestellung = auftrag.First();
            // With more than one match, the user picks one in a selection form. Its action
            // overwrites bestellung, and any result other than OK cancels. If the form closes with
            // OK without the action running, the first match stays.
            if (auftrag.Count > 1)
            {
                var formAmazonBestellungAuswaehlen = new AmazonBestellungAuswaehlen();

                formAmazonBestellungAuswaehlen.BestellungGewaehltAction.Run += (sender1, args) =>
                {
                    bestellung = args.Element;
                };

                formAmazonBestellungAuswaehlen.SetSourceList(auftrag.ToArray());
                if (formAmazonBestellungAuswaehlen.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
            }

            // Opens the chosen Wawi order for editing by its kAuftrag key.
            var auftragKey = new VerkaufAuftragKey(bestellung.kAuftrag);
            AuftragActionService.GetDefaultInstance().Bearbeiten(auftragKey, 0, false);
        }

        private void AngebotAufrufen(object sender, ActionRunEventArgs<IList<AmazonBestellungPosViewmodel>> actionRunEventArgs)
        {
            var amazonBestellungPosition = actionRunEventArgs.Element.Single().Business;
            var amazonBestellung = new cylatroPf_amazon_bestellung();
            // The parent order is loaded only to get kUser, which scopes the offer lookup below.
            amazonBestellung.fillFromDB(amazonBestellungPosition.AmazonBestellungId);

            var domainObject = new cylatroObject();
            // Reads cASIN1 of the offer whose cSellerSKU equals the position's ArtNr for the same
            // kUser. SKU and user are passed as parameters.
            domainObject.fillFromDB("SELECT pf_amazon_angebot.cASIN1\r\nFROM pf_amazon_angebot\r\nWHERE pf_amazon_angebot.cSellerSKU = @cSellerSKU AND pf_amazon_angebot.kUser = @kUser", true, new pelriTix("@cSellerSKU", amazonBestellungPosition.ArtNr), new pelriTix("@kUser", amazonBestellung.kUser));
            ("http://www." + miroDex.getPlattformIDByUser(amazonBestellung.kUser) + "/gp/product/" + domainObject.GetStringOrDefault("cASIN1")).TryOpenUriWithDefaultBrowser();
        }

        /// <summary>
        /// Tries to open the article of the single selected position. It prefers the article linked
        /// to the Wawi order position. If there is none, it searches by article number and the
        /// order's kUser, using kUser 0 when the position has no order id.
        /// </summary>
        private static void ArtikelOeffnen(object sender, ActionRunEventArgs<IList<AmazonBestellungPosViewmodel>> actionRunEventArgs)
        {
            var amazonBestellungPosition = actionRunEventArgs.Element.Single().Business;

            if (amazonBestellungPosition.AmazonBestellungId > 0)
            {
                var orderPosition = cylatroAuftragpositionList.FindByAmazonBestellungPos(amazonBestellungPosition.AmazonBestellungPosId).FirstOrEmpty();

                // Both ids must be positive, so a position without an order position or without an
                // article skips this branch. The ?? 0 only satisfies the nullable type once
                // kArtikel > 0 has held.
                if (orderPosition.kAuftragPosition > 0 && orderPosition.kArtikel > 0)
                {
                    ArtikelDetailsController.Edit(orderPosition.kArtikel ?? 0, ArtikeldetailsTabPage.Artikeldetails, false, true);
                }
                else
                {
                    var amazonBestellung = new cylatroPf_amazon_bestellung(amazonBestellungPosition.AmazonBestellungId);
                    // An order position exists but without an article. The search by article
                    // number then runs, and its failure gets a message that differs from the one
                    // used when no order position exists.
                    if (orderPosition.kAuftragPosition > 0)
                    {
                        if (!DbObjectController.ArtikelCtrl.TryOpenByArtikelnummer(amazonBestellungPosition.ArtNr, amazonBestellung.kUser))
                        {
                            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.MessageBox_Artikel_Oeffnen_Error_Geloescht_Oder_Freiposition, false);
                        }
                    }
                    else if (!DbObjectController.ArtikelCtrl.TryOpenByArtikelnummer(amazonBestellungPosition.ArtNr, amazonBestellung.kUser))
                    {
                        DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.MessageBox_Markierter_Artikel_Kann_Nicht_Geoeffnet_Werden, false);
                    }
                }
            }
            else if (!DbObjectController.ArtikelCtrl.TryOpenByArtikelnummer(amazonBestellungPosition.ArtNr, 0))
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.MessageBox_Markierter_Artikel_Kann_Nicht_Geoeffnet_Werden, false);
            }
        }

        /// <summary>
        /// Refreshes the data in the listview.
        /// </summary>
        public void RefreshData()
        {
            // The null-conditional calls skip a list whose datasource is not set. The positions
            // datasource is always set after construction.
            this.DataSource?.Refresh();
            this._datasourcePositionen?.Refresh();
        }

        private void dataListViewBestellungen_SelectionChanged(object sender, EventArgs e)
        {
            // Example: one selected order with Id 17 sets the filter to 17. Zero or three selected
            // orders set it to 0.
            this._datasourcePositionen.Filter.AmazonBestellung = this._typedDataListViewBestellungen.SelectedItems.Count == 1 ? this._typedDataListViewBestellungen.SelectedItems.Single().Id : 0;

            // SelectedItem is checked separately from the count above, so with several orders
            // selected the customer and grid still follow SelectedItem when it is not null.
            var item = _typedDataListViewBestellungen.SelectedItem;
            if (item is not null)
            {
                var cylatroAuftrag = cylatroAuftragList.FindByAmazonBestellung(item.OrderId, new cylatroPf_amazon_bestellung(item.AmazonBestellungId).kUser);
                var kKunde = cylatroAuftrag.kKunde;
                // A null kKunde becomes 0 through GetValueOrDefault, so KundeKey(0) is activated.
                _appStateManager.Actions.ActivateKundeInWidget(new KundeKey(kKunde.GetValueOrDefault()));
                // The refresh is started but not awaited, so the handler returns at once while the
                // grid loads the rows for this order id.
                this._containerController.RefreshGridAsync([item.AmazonBestellungId]).ConfigureAwait(false);
                return;
            }

            // Reached only when SelectedItem is null. The query grid is cleared, while the
            // customer widget keeps its last customer.
            this._containerController.ClearGrid();
        }

        /// <summary>
        /// Sets the localization for all UI elements.
        /// </summary>
        public void InitializeLocalizations()
        {
            // Replaces designer texts with resource texts. The Seller Central button reuses the
            // menu item's resource. tsmiAmazonCustomAufrufen, tsmiAmazonCustomDatenHolen and both
            // summary labels are not set here and keep their designer text.
            dataListViewBestellungen.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;
            tsmiBestellungenUebernehmen.Text = MarktplatzAmazonResources.ToolStripMenuItem_Bestellungen_Uebernehmen;
            tsmiDetailsOeffnen.Text = MarktplatzAmazonResources.ToolStripMenuItem_Details_Oeffnen;
            tsmiBestellungenLoeschen.Text = MarktplatzAmazonResources.ToolStripMenuItem_Bestellungen_Loeschen;
            tsmiVersandstatusSetzenBestellungen.Text = MarktplatzAmazonResources.ToolStripMenuItem_Versandstatus_Manuell_Setzen;
            tsmiSellerCentral.Text = MarktplatzAmazonResources.ToolStripMenuItem_Bestellung_Im_Seller_Central_Oeffnen;
            tsmiWawiAuftragOeffnen.Text = MarktplatzAmazonResources.ToolStripMenuItem_Wawi_Auftrag_Oeffnen;
            buttonUebernehmen.Text = MarktplatzAmazonResources.Button_Uebernehmen;
            buttonDetails.Text = MarktplatzAmazonResources.Button_Details;
            buttonLoeschen.Text = MarktplatzAmazonResources.Button_Loeschen;
            buttonSellerCentral.Text = MarktplatzAmazonResources.ToolStripMenuItem_Bestellung_Im_Seller_Central_Oeffnen;
            buttonVersandstatus.Text = MarktplatzAmazonResources.Button_Versandstatus_Manuell_Setzen;
            dataListViewPositionen.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;
            tsmiVersandstatusSetzenPositionen.Text = MarktplatzAmazonResources.ToolStripMenuItem_Versandstatus_Manuell_Setzen;
            tsmiAngebotAufrufen.Text = MarktplatzAmazonResources.ToolStripMenuItem_Angebot_Aufrufen;
            tsmiArtikelOeffnen.Text = MarktplatzAmazonResources.Button_Artikel_Oeffnen;
            tsmiFehlermeldungAnzeigen.Text = MarktplatzAmazonResources.ToolStripMenuItem_Bestellungen_Fehlermeldung_Anzeigen;
        }
    }
}
