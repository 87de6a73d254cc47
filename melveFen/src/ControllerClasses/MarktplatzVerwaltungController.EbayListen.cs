/*
 * Connects the marketplace form's eBay list actions and toolbar buttons to this controller's
 * handler methods, and implements the few handlers that are short enough to live here. Each
 * Initialize method subscribes handlers to the Run events of action objects exposed by the form.
 * Many lists reuse one handler, such as delete, edit, mass update or order viewing, so a change to
 * a shared handler affects every list wired to it. The two error-view handlers open a dialog for
 * the first selected listing only. The reconciliation button runs a dialog inside a database
 * session and then refreshes just the data sources the dialog flagged.
 */
using melveFen.Classes;
using melveFen.ControllerClasses.Abgleich;
using melveFen.Forms;
using melveFen.Forms.Logging;
using melveFen.Forms.Logging.Controls;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenanfragenListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayPreisvorschlagsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Models;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;
using talteNor.Actions;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.ControllerClasses
{
    public partial class MarktplatzVerwaltungController : VerwaltungBase<MarktplatzVerwaltungForm, MarktplatzVerwaltungDatasource>
    {

        #region EinzustellendeAngebote
        /// <summary>
        /// Each subscription adds another delegate to the form's event, so this must run once per
        /// form instance or every action would fire its handler more than once. The delete and edit
        /// handlers are the same methods used by the inactive-listing and template lists.
        /// </summary>
        private void InitializeEbayEinzustellendeAngeboteActions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.ActionEbayEinzustellendeAngeboteLoeschen.Run +=
                ActionEbayAngeboteLoeschen;

            marktplatzVerwaltungForm.ActionEbayEinzustellendesAngebotBearbeiten.Run +=
                ActionEbayAngebotBearbeiten;

            marktplatzVerwaltungForm.ActionEbayEinzustellendeAngeboteErneutÜbertragen.Run +=
                ActionEbayEinzustellendeAngeboteErneutÜbertragenOnRun;

            InitializeEbayEinzustellendContextMenuOptions(marktplatzVerwaltungForm);

            marktplatzVerwaltungForm.ActionEbayEinzustellendeAngeboteSelectionChanged.Run +=
                SetEbayEinzustellendesAngebotFehler;

            // The lambda ignores sender and arguments and passes the fixed state
            // EbayAngebotsRawState.Einzustellen, so the shared mass-update handler knows which
            // list it works on.
            marktplatzVerwaltungForm.ActionEbayEinzustellendeAngeboteMassenupdate.Run +=
                (_a, _b) => ActionEbayMassenupdate(EbayAngebotsRawState.Einzustellen);

            // The error view is offered only for this list and the list of listings to revise,
            // each reading a different error store.
            marktplatzVerwaltungForm.ActionEbayEinzustellendeAngeboteFehleransicht.Run +=
                ActionFehleransichtEinzustellendeAngebote;
        }

        /// <summary>
        /// Only the first element of the selection is used, and an empty selection does nothing.
        /// The method builds an error-view data source from the add errors recorded for that
        /// listing's Id, runs the error view, and if the view reports the error as fixed, resends
        /// that one listing.
        /// </summary>
        private void ActionFehleransichtEinzustellendeAngebote(object? sender,
            ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> e)
        {
            var ebayAngebot = e.Element.FirstOrDefault();

            if (ebayAngebot is not null)
            {
                // Errors come from the add-error list (cylatroEbay_item_adderrorList), which
                // differs from the revise-error list used for listings to revise.
                var dataSource = new EbayFehleransichtDataSource(
                    cylatroEbay_item_adderrorList.FindByItem(ebayAngebot.Id), ebayAngebot.Id);

                EbayFehleransichtController.Run(dataSource);

                // IsErrorFixed is read right after Run returns, so it reflects whatever the error
                // view set on this shared data source object.
                if(dataSource.IsErrorFixed)
                {
                    // Only the listing shown in the error view is resent, even if more rows were
                    // selected when the action was triggered.
                    EbayEinzustellendeAngeboteErneutÜbertragen(
                        ebayAngebot.Yield());
                }
            }
        }

        #endregion

        #region NichtLaufendeAngebote
        /// <summary>
        /// Delete and edit reuse the handlers of the other listing lists, and the new-listing
        /// handler is also used by the templates list. Putting a listing up again and listing it
        /// anew go to two separate handlers.
        /// </summary>
        private void InitializeEbayNichtLaufendeAngeboteActions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.ActionEbayNichtLaufendeAngeboteLoeschen.Run +=
                ActionEbayAngeboteLoeschen;

            marktplatzVerwaltungForm.ActionEbayNichtLaufendesAngebotBearbeiten.Run +=
                ActionEbayAngebotBearbeiten;

            marktplatzVerwaltungForm.ActionEbayNichtLaufendeWiederEinstellen.Run +=
                ActionEbayNichtLaufendeWiederEinstellen;

            marktplatzVerwaltungForm.ActionEbayNichtLaufendeNeuEinstellen.Run +=
                ActionEbayAngebotNeuEinstellen;

            InitializeEbayNichtLaufendContextMenuOptions(marktplatzVerwaltungForm);

            // Same mass-update pattern as the other listing lists, fixed to
            // EbayAngebotsRawState.NichtLaufend.
            marktplatzVerwaltungForm.ActionEbayNichtLaufendeAngeboteMassenupdate.Run +=
                (_a, _b) => ActionEbayMassenupdate(EbayAngebotsRawState.NichtLaufend);
        }
        #endregion

        #region ZuAktualisierendeAngebote
        /// <summary>
        /// This list gets only edit, selection-change and error-view actions, with no delete or
        /// mass update wired here.
        /// </summary>
        private void InitializeEbayZuAktualisierendeAngeboteActions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.ActionEbayZuAktualisierendesAngebotBearbeiten.Run +=
                ActionEbayAngebotBearbeiten;

            marktplatzVerwaltungForm.ActionEbayZuAktualisierendeAngeboteSelectionChanged.Run +=
                SetEbayZuAktualisierendesAngebotFehler;

            marktplatzVerwaltungForm.ActionEbayZuAktualisierendesAngebotFehleransicht.Run +=
                ActionFehleransichtZuAktualisierendesAngebot;
        }

        /// <summary>
        /// Works like the error view for listings to be posted, but looks up errors in the
        /// revise-error list and does nothing after the dialog closes, so IsErrorFixed is not
        /// checked and nothing is resent.
        /// </summary>
        private void ActionFehleransichtZuAktualisierendesAngebot(object? sender, ActionRunEventArgs<IList<EbayZuAktualisierendesAngebotViewModel>> e)
        {
            var ebayZuAktualisierendesAngebot = e.Element.FirstOrDefault();

            if (ebayZuAktualisierendesAngebot is not null)
            {
                var dataSource = new EbayFehleransichtDataSource(
                    cylatroEbay_item_reviseerrorList.FindByItem(ebayZuAktualisierendesAngebot.Id), ebayZuAktualisierendesAngebot.Id);

                EbayFehleransichtController.Run(dataSource);
            }
        }
        #endregion

        #region Vorlagen
        /// <summary>
        /// Both the single and the marked re-list actions are routed to the same
        /// ActionEbayAngebotNeuEinstellen handler, which also serves the inactive-listing list.
        /// </summary>
        private void InitializeEbayVorlagenActions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.ActionEbayVorlageBearbeiten.Run +=
                ActionEbayAngebotBearbeiten;

            marktplatzVerwaltungForm.ActionEbayVorlageNeuEinstellen.Run +=
                ActionEbayAngebotNeuEinstellen;

            marktplatzVerwaltungForm.ActionEbayVorlagenMarkierteNeuEinstellen.Run +=
                ActionEbayAngebotNeuEinstellen;

            marktplatzVerwaltungForm.ActionEbayVorlagenLoeschen.Run +=
                ActionEbayAngeboteLoeschen;

            // Mass update for this list passes EbayAngebotsRawState.Vorlage.
            marktplatzVerwaltungForm.ActionEbayVorlagenMassenupdate.Run +=
                (_a, _b) => ActionEbayMassenupdate(EbayAngebotsRawState.Vorlage);

            InitializeEbayVorlagenContextMenuOptions(marktplatzVerwaltungForm);
        }
        #endregion

        #region Preisvorschläge
        /// <summary>
        /// Each price-offer action has its own handler, and none of them is shared with another
        /// list in this file.
        /// </summary>
        private void InitializeEbayPreisvorschlaegeActions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.ActionEbayPreisvorschlaegeAnschauen.Run +=
                ActionEbayPreisvorschlaegeAnschauen;
            
            marktplatzVerwaltungForm.ActionEbayPreisvorschlaegeAnnehmen.Run +=
                ActionEbayPreisvorschlaegeAnnehmen;

            marktplatzVerwaltungForm.ActionEbayPreisvorschlaegeAblehnen.Run +=
                ActionEbayPreisvorschlaegeAblehnen;

            marktplatzVerwaltungForm.ActionEbayPreisvorschlaegeGegenvorschlag.Run +=
                ActionEbayPreisvorschlaegeGegenvorschlag;

            marktplatzVerwaltungForm.ActionEbayPreisvorschlaegeLoeschen.Run +=
                ActionEbayPreisvorschlaegeLoeschen;

            marktplatzVerwaltungForm.ActionEbayPreisvorschlaegeArtikelOeffnen.Run +=
                ActionEbayPreisvorschlaegeArtikelOeffnen;
        }

        #endregion

        #region Kundenanfragen
        /// <summary>
        /// Each customer-question action has its own handler, and none is reused by another list
        /// here.
        /// </summary>
        private void InitializeEbayKundenanfragenActions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.ActionEbayKundenanfragenBeantworten.Run +=
                ActionEbayKundenanfrageBeantworten;

            marktplatzVerwaltungForm.ActionEbayKundenanfragenAlsBeantwortetMarkieren.Run +=
                ActionEbayKundenanfragenAlsBeantwortetMarkieren;

            marktplatzVerwaltungForm.ActionEbayKundenanfragenLoeschen.Run +=
                ActionEbayKundenanfragenLoeschen;

            marktplatzVerwaltungForm.ActionEbayKundenanfragenArtikelOeffnen.Run +=
                ActionEbayKundenanfrageArtikelOeffnen;

            marktplatzVerwaltungForm.ActionEbayKundenanfragenAngebotOeffnen.Run +=
                ActionEbayKundenanfrageAngebotOeffnen;
        }
        #endregion

        #region Kundenfeedback
        /// <summary>
        /// Feedback rows only open the related item or listing. No editing actions are wired.
        /// </summary>
        private void InitializeEbayKundenfeedbackActions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.ActionEbayKundenfeedbackArtikelOeffnen.Run +=
                ActionEbayKundenfeedbackArtikelOeffnen;
            
            marktplatzVerwaltungForm.ActionEbayKundenfeedbackAngebotOeffnen.Run +=
                ActionEbayKundenfeedbackAngebotOeffnen;
        }
        #endregion

        #region OffeneBestellungen
        /// <summary>
        /// Handlers named ActionEbayBestellungen… are shared with the closed-orders list, while
        /// those named ActionEbayOffeneBestellungen… belong to this list alone.
        /// </summary>
        private void InitializeEbayOffeneBestellungenActions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.ActionEbayOffeneBestellungenAngebotAnschauen.Run +=
                ActionEbayBestellungenAngebotAnschauen;

            marktplatzVerwaltungForm.ActionEbayOffeneBestellungenArtikelOeffnen.Run +=
                ActionEbayBestellungenArtikelOeffnen;

            marktplatzVerwaltungForm.ActionEbayOffeneBestellungenVorlageOeffnen.Run +=
                ActionEbayBestellungenVorlageOeffnen;

            marktplatzVerwaltungForm.ActionEbayOffeneBestellungenNachrichtSenden.Run +=
                ActionEbayBestellungenNachrichtSenden;

            marktplatzVerwaltungForm.ActionEbayOffeneBestellungenAuftragErstellen.Run +=
                ActionEbayOffeneBestellungenAuftragErstellen;

            marktplatzVerwaltungForm.ActionEbayOffeneBestellungenLoeschen.Run +=
                ActionEbayOffeneBestellungenLoeschen;

            marktplatzVerwaltungForm.ActionEbayOffeneBestellungenNeuEinstellen.Run +=
                ActionEbayBestellungenNeuEinstellen;

            marktplatzVerwaltungForm.ActionEbayOffeneBestellungenSecondChance.Run +=
                ActionEbayOffeneBestellungenSecondChance;

            marktplatzVerwaltungForm.ActionEbayOffeneBestellungenKonfliktMelden.Run +=
                ActionEbayBestellungenKonfliktMelden;

            marktplatzVerwaltungForm.ActionEbayOffeneBestellungenListViewEditCommand.Run +=
                ActionEbayBestellungenListViewEditCommand;
        }
        #endregion

        #region AbgeschlosseneBestellungen
        /// <summary>
        /// Shares the viewing, item, template, message, re-list, conflict and edit-command handlers
        /// with open orders, and adds feedback, marked re-list, order opening and a
        /// selection-changed handler of its own.
        /// </summary>
        private void InitializeEbayAbgeschlosseneBestellungenActions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.ActionAbgeschlosseneBestellungenAngebotAnschauen.Run +=
                ActionEbayBestellungenAngebotAnschauen;

            marktplatzVerwaltungForm.ActionAbgeschlosseneBestellungenArtikelOeffnen.Run +=
                ActionEbayBestellungenArtikelOeffnen;

            marktplatzVerwaltungForm.ActionAbgeschlosseneBestellungenVorlageOeffnen.Run +=
                ActionEbayBestellungenVorlageOeffnen;

            marktplatzVerwaltungForm.ActionAbgeschlosseneBestellungenNachrichtSenden.Run +=
                ActionEbayBestellungenNachrichtSenden;

            marktplatzVerwaltungForm.ActionAbgeschlosseneBestellungenFeedback.Run +=
                ActionEbayAbgeschlosseneBestellungenFeedback;

            marktplatzVerwaltungForm.ActionAbgeschlosseneBestellungenNeuEinstellen.Run +=
                ActionEbayBestellungenNeuEinstellen;

            marktplatzVerwaltungForm.ActionAbgeschlosseneBestellungenMarkierteNeuEinstellen.Run +=
                ActionEbayAbgeschlosseneBestellungenMarkierteNeuEinstellen;

            marktplatzVerwaltungForm.ActionAbgeschlosseneBestellungenKonfliktMelden.Run +=
                ActionEbayBestellungenKonfliktMelden;

            marktplatzVerwaltungForm.ActionAbgeschlosseneBestellungenAuftragOeffnen.Run +=
                ActionEbayAbgeschlosseneBestellungenAuftragOeffnen;

            marktplatzVerwaltungForm.ActionEbayAbgeschlosseneBestellungenListViewEditCommand.Run +=
                ActionEbayBestellungenListViewEditCommand;

            marktplatzVerwaltungForm.ActionAbgeschlosseneBestellungenSelectionChanged.Run +=
                SetEbayAbgeschlosseneBestellungVuzFehler;
        }
        #endregion

        #region Buttons
        /// <summary>
        /// The two eBay/Amazon and vendor logbook buttons use different handlers (Logbuch and
        /// LogbuchEinsehen). Only the online shop logbook handler is implemented here.
        /// </summary>
        private void InitializeButtonActions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.ActionAbgleich.Run += RunAbgleich;
            marktplatzVerwaltungForm.ActionLogbuchAmazonEbay.Run += Logbuch;
            marktplatzVerwaltungForm.ActionLogbuchIduVcs.Run += LogbuchEinsehen;
            marktplatzVerwaltungForm.ActionLogbuchOnlineshopScx.Run += LogbuchOnlineshopScx;
        }

        /// <summary>
        /// The session is declared with using var, so it stays open until this method returns,
        /// which is after the dialog and every refresh below. The data source carries the session
        /// into the reconciliation dialog and carries refresh flags back out.
        /// </summary>
        private void RunAbgleich(object? sender, EventArgs e)
        {
            using var session = DataSource.ScxDatasource.Connection.BeginSession();

            var dataSource = new PlattformAbgleichDataSource(session);
            PlattformAbgleichController.Run(dataSource);

            // The flags are checked independently, and several can be set at once. For example,
            // with RefreshEbay and RefreshShop both true, eBay is refreshed and then both online
            // shop sources are refreshed.
            if (dataSource.RefreshScx)
            {
                DataSource.ScxDatasource.Refresh();
            }

            if (dataSource.RefreshAmazon)
            {
                RefreshAmazon();
            }

            if (dataSource.RefreshEbay)
            {
                RefreshEbay();
            }

            // The shop flag refreshes both the faulty-orders source and the customers source.
            if (dataSource.RefreshShop)
            {
                DataSource.OnlineShopFehlerhafteBestellungen.Refresh();
                DataSource.OnlineshopKunden.Refresh();
            }

            // The connector flag refreshes only the customers source. If both the shop and
            // connector flags are set, OnlineshopKunden.Refresh runs twice.
            if (dataSource.RefreshConnector)
            {
                DataSource.OnlineshopKunden.Refresh();
            }
        }

        /// <summary>
        /// Ignores sender and arguments and opens the log viewer dialog without passing any state.
        /// Nothing is read back or refreshed afterward.
        /// </summary>
        private void LogbuchOnlineshopScx(object? sender, EventArgs e)
        {
            DialogControllerAsync<LogViewer, LogViewerForm, LogViewerDataSource>.Run();
        }
        #endregion
    }
}
