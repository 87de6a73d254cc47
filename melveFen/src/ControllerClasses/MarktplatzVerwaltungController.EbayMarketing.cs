/*
 * Binds the eBay marketing and running-listing actions of the marketplace management form to
 * handler methods on this controller, and builds the shared lookup from eBay listing context-menu
 * options to handlers. The initialization methods subscribe handlers to each form action's Run
 * event. InitializeEbayAngebotFunctionMapping fills _ebayAngebotContextMenuFunctionMapping, which
 * GetRestrictedEbayAngebotContextMenuFunctionMapping then filters into smaller per-menu
 * dictionaries, so the mapping must be filled first. The negotiation dialogs are opened only when
 * WawiCoreConnector reports availability and the dependency resolver can supply the dialog
 * controller. The error-view handler reviews the first selected running listing and resends it
 * once the review reports the error as fixed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared;
using CYLATRO.Shared.Extensions;
using talteNor;
using Actions = talteNor.Actions;
using melveFen.Classes.Marktplatzverwaltung.Ebay;
using melveFen.Classes.Tools;
using melveFen.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models;
using prireTec.BusinessLayer.Marktplatzverwaltung;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;
using CYLATRO.Framework.Core.Dispatcher;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using melveFen.WawiKern;
using System.Windows.Forms;

namespace melveFen.ControllerClasses
{
    public partial class MarktplatzVerwaltungController
        : VerwaltungBase<MarktplatzVerwaltungForm, MarktplatzVerwaltungDatasource>
    {
        /// <summary>
        /// Opens the listing URL of the first selected SCX listing; further selected listings are
        /// ignored, and a null or empty selection does nothing.
        /// </summary>
        private void ActionSCXAngebotAufrufenOnRun(object sender, Actions.ActionRunEventArgs<IList<SCXAngeboteViewModel>> e)
        {
            if (e.Element != null && e.Element.Any())
            {
                UrlTools.OpenUrlSafe(e.Element.First().ListingUrl, string.Empty);
            }
        }

        /// <summary>
        /// The "Oeffnen" action is bound to ActionEbayAngebotBearbeiten, while the "Bearbeiten"
        /// action goes to the negotiation handler ActionEbayMarketingAngebotBearbeiten, so the two
        /// names do not map one-to-one onto handlers.
        /// </summary>
        private void InitializeEbayMarketingActions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.ActionEbayMarketingAngebotAnschauen.Run += ActionEbayAngebotAnschauen;
            marktplatzVerwaltungForm.ActionEbayMarketingAngebotOeffnen.Run += ActionEbayAngebotBearbeiten;
            marktplatzVerwaltungForm.ActionEbayMarketingAngebotBearbeiten.Run += ActionEbayMarketingAngebotBearbeiten;
            // Sender and arguments are discarded because the global settings dialog does not
            // depend on the current selection.
            marktplatzVerwaltungForm.ActionEbayMarketingGlobaleEinstellungen.Run += (_, _) =>
            {
                ActionEbayNegotiationGlobaleEinstellungen();
            };
            InitializeEbayMarketingContextMenuOptions(marktplatzVerwaltungForm);
        }

        /// <summary>
        /// Does nothing, without any message, when the core connector is unavailable or the
        /// resolver cannot supply the controller; because of short-circuit evaluation,
        /// TryGetInstance is not even attempted when IsAvailable is false.
        /// </summary>
        private void ActionEbayNegotiationGlobaleEinstellungen()
        {
            if (WawiCoreConnector.IsAvailable &&
                this.GetDependencyResolver().TryGetInstance<NegotiationGlobalSettingsDialogController>(
                    out var negotiationGlobalSettings))
            {
                var dialogWindowService = this.GetDependencyResolver().GetInstance<IDialogWindowService>();
                dialogWindowService.ShowDialog(
                    negotiationGlobalSettings,
                    negotiationGlobalSettings.DefaultWindowSettings,
                    null);
            }
        }

        /// <summary>
        /// Prepares and shows the send-negotiation dialog for one selected listing, with the same
        /// silent early exit as the global settings handler. Single() throws
        /// InvalidOperationException for an empty selection or more than one listing, so the caller
        /// must ensure exactly one is selected.
        /// </summary>
        private void ActionEbayMarketingAngebotBearbeiten(
            object sender,
            Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            if (!WawiCoreConnector.IsAvailable ||
                !this.GetDependencyResolver().TryGetInstance<SendNegotiationDialogController>(
                    out var sendNegotiationContextController))
            {
                return;
            }

            // The item id is read before the branch because both branches and SetUp need it.
            var itemId = actionRunEventArgs.Element.Single().ItemId;

            decimal fixedPrice;
            string currency;
            int siteId;
            bool isAlienItem;

            // Alien items take their price, currency and site from a record loaded by item id, not
            // from the view model's Business object used for every other listing type.
            if (actionRunEventArgs.Element.Single().ListingType == ListingType.ALIEN_ITEM)
            {
                var item = new cylatroEbay_alienitem();
                item.fillByItemID(itemId);

                // The explicit cast converts the alien item's StartPrice to the decimal that SetUp
                // expects.
                fixedPrice = (decimal)item.StartPrice;
                currency = item.CurrencyID;
                isAlienItem = true;
                siteId = item.SiteID;
            }
            else
            {
                // For non-alien listings all values come from the already loaded business object,
                // so no extra lookup by item id is made.
                var item = actionRunEventArgs.Element.Single().Business;

                fixedPrice = item.StartPrice;
                currency = item.WaehrungIso;
                siteId = item.SiteId;
                isAlienItem = false;
            }

            // When SetUp returns false the dialog is not shown at all; the dialog service is
            // resolved only after setup succeeds.
            if (!sendNegotiationContextController.SetUp(
                    itemId,
                    siteId,
                    fixedPrice,
                    currency,
                    isAlienItem))
            {
                return;
            }

            var dialogWindowService = this.GetDependencyResolver().GetInstance<IDialogWindowService>();
            dialogWindowService.ShowDialog(
                sendNegotiationContextController,
                sendNegotiationContextController.DefaultWindowSettings,
                null);
        }

        /// <summary>
        /// Each entry is an EventHandler that casts its EventArgs to
        /// ActionRunEventArgs&lt;IList&lt;EbayAngebotViewmodelBase&gt;&gt;, so invoking one with
        /// any other argument type throws InvalidCastException. Assigning through the indexer
        /// overwrites existing keys, so calling this method again replaces entries instead of
        /// failing on duplicates.
        /// </summary>
        private void InitializeEbayAngebotFunctionMapping()
        {
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.ArtikelOeffnen] =
                (_, args) => ActionEbayAngebotArtikelOeffnen((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.VorlageOeffnen] =
                (_, args) => ActionEbayAngebotVorlageOeffnen((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            // This is the only entry that forwards the sender to its handler; all others discard
            // it.
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.AngebotOeffnen] =
                (a, args) => ActionEbayAngebotBearbeiten(a, (Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.NeueKategorieZuweisen] =
                (_, args) => ActionEbayNeueKategorieZuweisen((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.KategorieAttributeAktualisieren] =
                (_, args) => ActionEbayKategorieAttributeAktualisieren((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.NeueDesignvorlageZuweisen] =
                (_, args) => ActionEbayNeueDesignvorlageZuweisen((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.MaximaleMengeSetzen] =
                (_, args) => ActionEbayMaximaleMengeSetzen((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.MaximaleMengeGleichVerfuegbar] =
                (_, args) => ActionEbayMaximaleMengeGleichVerfuegbar((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.MinimaleMengeSetzen] =
                (_, args) => ActionEbayMinimaleMengeSetzen((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.MarkeHanHinterlegen] =
                (_, args) => ActionEbayMarkeHanHinterlegen((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.ProduktkennzeichnungenNeuSenden] =
                (_, args) => ActionEbayProduktkennzeichnungenNeuSenden((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.NeueRahmenbedingungenZuweisen] =
                (_, args) => ActionEbayNeueRahmenbedingungenZuweisen((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.VersandartenBearbeiten] =
                (_, args) => ActionEbayVersandartenBearbeiten((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.ArtikelmerkmaleHinzufuegen] =
                (_, args) => ActionEbayArtikelmerkmaleHinzufügen((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.EbayMerkmaleLoeschenUndArtikelmerkmaleNeuHinzufuegen] =
                (_, args) => ActionEbayMerkmaleLoeschenUndArtikelmerkmaleNeuHinzufuegen((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            // The three title options share one handler and differ only in the position passed:
            // Anfang, Ende, or Keine for removing the base price from the title.
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.GrundpreisAnAngebotstitelAnfang] =
                (_, args) => ActionEbayGrundpreisAnAngebotstitel((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args, EbayGrundpreisTools.GrundpreisPosition.Anfang);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.GrundpreisAnAngebotstitelEnde] =
                (_, args) => ActionEbayGrundpreisAnAngebotstitel((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args, EbayGrundpreisTools.GrundpreisPosition.Ende);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.GrundpreisAusAngebotstitelEntfernen] =
                (_, args) => ActionEbayGrundpreisAnAngebotstitel((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args, EbayGrundpreisTools.GrundpreisPosition.Keine);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.GrundpreisAlsKategorieattribut] =
                (_, args) => ActionEbayGrundpreisAlsKategorieattribut((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.GlobaleVorlageAusVorlageAngebotErstellen] =
                (_, args) => ActionEbayGlobaleVorlageAusVorlageAngebot((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.QuellAngebotsvorlageMitAngebotUeberschreiben] =
                (_, args) => ActionEbayQuellAngebotsvorlageMitAngebotUeberschreiben((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.EbaySkuAktualisieren] =
                (_, args) => ActionEbaySkuAktualisieren((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.BilderBeschreibungenAktualisieren] =
                (_, args) => ActionEbayBilderBeschreibungenAktualisieren((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.AngeboteKomplettAktualisieren] =
                (_, args) => ActionEbayAngeboteKomplettAktualisieren((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
            _ebayAngebotContextMenuFunctionMapping[EbayAngebotContextMenuOption.EbayKontoWechseln] =
                (_, args) => ActionEbayKontoWechseln((Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)args);
        }

        /// <summary>
        /// Builds a new dictionary holding only those mapping entries whose key appears in the
        /// given options. Options without a mapped handler are silently left out, and repeated
        /// options have no effect. For example, passing ArtikelOeffnen, VorlageOeffnen and
        /// ArtikelOeffnen again yields two entries once the mapping is filled, and none if
        /// InitializeEbayAngebotFunctionMapping has not run yet.
        /// </summary>
        private Dictionary<EbayAngebotContextMenuOption, EventHandler> GetRestrictedEbayAngebotContextMenuFunctionMapping(
            params EbayAngebotContextMenuOption[] ebayAngebotContextMenuOptions)
        {
            return _ebayAngebotContextMenuFunctionMapping
                .Where(kvp => ebayAngebotContextMenuOptions.Contains(kvp.Key))
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        /// <summary>
        /// Wires the running-listing actions; viewing, deleting and editing reuse the same handlers
        /// as other listing views, while ending, runtime check, resend and mass update are specific
        /// to running listings.
        /// </summary>
        private void InitializeEbayLaufendeAngeboteActions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.ActionEbayLaufendesAngebotAnschauen.Run += ActionEbayAngebotAnschauen;
            marktplatzVerwaltungForm.ActionEbayLaufendeAngeboteBeenden.Run += ActionEbayLaufendeAngeboteBeenden;
            marktplatzVerwaltungForm.ActionEbayLaufendeAngeboteLoeschen.Run += ActionEbayAngeboteLoeschen;
            marktplatzVerwaltungForm.ActionEbayLaufendesAngebotBearbeiten.Run += ActionEbayAngebotBearbeiten;
            marktplatzVerwaltungForm.ActionEbayLaufendeAngeboteLaufzeitPruefen.Run += ActionEbayLaufendeLaufzeitPruefen;
            marktplatzVerwaltungForm.ActionEbayLaufendeAngeboteErneutÜbertragen.Run +=
                ActionEbayLaufendeAngeboteErneutÜbertragen;
            marktplatzVerwaltungForm.ActionEbayLaufendeAngeboteMassenupdate.Run += (_, _) =>
            {
                // The mass update for running listings always passes WIRD_AKTUALISIERT as the raw
                // state.
                ActionEbayMassenupdate(EbayAngebotsRawState.WIRD_AKTUALISIERT);
            };
            InitializeEbayLaufendContextMenuOptions(marktplatzVerwaltungForm);
            // Each selection change refreshes the error information shown for the selected running
            // listing.
            marktplatzVerwaltungForm.ActionEbayLaufendeAngeboteSelectionChanged.Run += SetEbayLaufendesAngebotFehler;
            marktplatzVerwaltungForm.ActionEbayLaufendeAngeboteFehleransicht.Run += ActionFehleransichtLaufendeAngebote;
        }

        /// <summary>
        /// Opens the error view for the first selected running listing and, if the user fixed the
        /// error there, sends that listing again. An empty selection does nothing, and further
        /// selected listings are ignored.
        /// </summary>
        private void ActionFehleransichtLaufendeAngebote(
            object sender,
            Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> e)
        {
            var selectedItem = e.Element.FirstOrDefault();

            if (selectedItem is not null)
            {
                // The data source is filled with the revise errors stored for the listing's Id,
                // together with that same Id.
                var fehleransicht = new EbayFehleransichtDataSource(
                    cylatroEbay_item_reviseerrorList.FindByItem(selectedItem.Id),
                    selectedItem.Id);

                EbayFehleransichtController.Run(fehleransicht);

                // IsErrorFixed is read only after Run returns, so the result reflects what
                // happened while the error view was open.
                if (fehleransicht.IsErrorFixed)
                {
                    // Yield wraps the single listing in a sequence because the resend method takes
                    // a collection of listings.
                    EbayLaufendeAngeboteErneutÜbertragen(selectedItem.Yield());
                }
            }
        }
    }
}
