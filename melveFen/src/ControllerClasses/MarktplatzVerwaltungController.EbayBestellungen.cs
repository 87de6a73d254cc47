/*
 * Handles the context-menu actions of the eBay lists in the marketplace management view: price
 * offers, customer inquiries, customer feedback, open and completed orders, and listings to
 * update. Each handler gets the selected rows as view models in ActionRunEventArgs and takes each
 * row's Business object or Id. It passes that to a static tools class, a dialog or a shared open
 * helper such as ArtikelOeffnen. When the returned result reports a change, it calls RefreshView
 * to reload the lists. Handlers that call Single() need exactly one selected row, while the bulk
 * handlers turn every selected row into a business object first.
 */
using melveFen.Classes.Tools;
using melveFen.ControllerClasses.Ebay;
using melveFen.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models;
using melveFen.Forms.Ebay.Plattform;
using melveFen.Forms.Marktplatzverwaltung.EbayForms;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenanfragenListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayPreisvorschlagsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Models;
using melveFen.Forms.Verkaufsverwaltung.Service;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor.Actions;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenanfragenListe;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;
using CYLATRO.Data.Contracts.Keys;
using UrlTools = melveFen.Classes.Tools.UrlTools;
using melveFen.Classes.Marktplatzverwaltung.Ebay;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe;

namespace melveFen.ControllerClasses
{
    public partial class MarktplatzVerwaltungController : VerwaltungBase<MarktplatzVerwaltungForm, MarktplatzVerwaltungDatasource>
    {
        /// <summary>
        /// Fills the error field for the listings-to-update list. Text appears only when exactly
        /// one row is selected. With zero rows or with several, for example two, the field is set
        /// to an empty string, so it never shows a stale or mixed error.
        /// </summary>
        private void SetEbayZuAktualisierendesAngebotFehler(object sender, ActionRunEventArgs<IList<EbayZuAktualisierendesAngebotViewModel>> actionRunEventArgs)
        {
            if (actionRunEventArgs.Element.Count != 1)
            {
                Form.EbayZuAktualisierendesAngebotFehler = string.Empty;
                return;
            }

            // Count is 1 at this point, so Single() returns that one row, and its business object
            // is passed to GetAngebotsfehler.
            Form.EbayZuAktualisierendesAngebotFehler = EbayGeneralTools.GetAngebotsfehler(actionRunEventArgs.Element.Single().Business);
        }

        private void ActionEbayPreisvorschlaegeAnschauen(object sender, ActionRunEventArgs<IList<EbayPreisvorschlagViewmodel>> actionRunEventArgs)
        {
            // Opens the listing link through OpenUrlSafe rather than starting a process directly.
            UrlTools.OpenUrlSafe(EbayPreisvorschlagTools.GetListingUrl(actionRunEventArgs.Element.Single().Business));
        }

        private void ActionEbayPreisvorschlaegeAnnehmen(object sender, ActionRunEventArgs<IList<EbayPreisvorschlagViewmodel>> actionRunEventArgs)
        {
            // The list is reloaded only when PreisvorschlagAnnehmen returns DialogResult.None. Any
            // other result leaves the shown data as it is.
            if (EbayPreisvorschlagTools.PreisvorschlagAnnehmen(actionRunEventArgs.Element.Single().Business) == DialogResult.None)
            {
                RefreshView();
            }
        }

        private void ActionEbayPreisvorschlaegeAblehnen(object sender, ActionRunEventArgs<IList<EbayPreisvorschlagViewmodel>> actionRunEventArgs)
        {
            // Like accepting, a refresh follows only a DialogResult.None result from
            // PreisvorschlagAblehnen.
            if (EbayPreisvorschlagTools.PreisvorschlagAblehnen(actionRunEventArgs.Element.Single().Business) == DialogResult.None)
            {
                RefreshView();
            }
        }

        private void ActionEbayPreisvorschlaegeGegenvorschlag(object sender, ActionRunEventArgs<IList<EbayPreisvorschlagViewmodel>> actionRunEventArgs)
        {
            // The counter-offer dialog receives the row's Id rather than its business object. The
            // list reloads only when the dialog closes with OK.
            if (new Gegenvorschlag(actionRunEventArgs.Element.Single().Id).ShowDialog() == DialogResult.OK)
            {
                RefreshView();
            }
        }

        private void ActionEbayPreisvorschlaegeLoeschen(object sender, ActionRunEventArgs<IList<EbayPreisvorschlagViewmodel>> actionRunEventArgs)
        {
            // Works on every selected row, not just one. The view models are mapped to their
            // business objects before the call, and a refresh follows only an OK result.
            if (EbayPreisvorschlagTools.PreisvorschlaegeLoeschen(actionRunEventArgs.Element.Select(ebayPreisvorschlagViewmodel => ebayPreisvorschlagViewmodel.Business).ToList()) == DialogResult.OK)
            {
                RefreshView();
            }
        }

        private void ActionEbayPreisvorschlaegeArtikelOeffnen(object sender, ActionRunEventArgs<IList<EbayPreisvorschlagViewmodel>> actionRunEventArgs)
        {
            ArtikelOeffnen(actionRunEventArgs.Element.Single().Business.kArtikel);
        }

        private void ActionEbayKundenanfrageBeantworten(object sender, ActionRunEventArgs<IList<EbayKundenanfrageViewmodel>> actionRunEventArgs)
        {
            if (new KundenanfrageBeantworten(actionRunEventArgs.Element.Single().Id).ShowDialog() == DialogResult.OK)
            {
                RefreshView();
            }
        }

        private void ActionEbayKundenanfragenAlsBeantwortetMarkieren(object sender, ActionRunEventArgs<IList<EbayKundenanfrageViewmodel>> actionRunEventArgs)
        {
            // Each selected row goes through GetEbayKundenanfrageBusiness rather than reading
            // .Business directly. The list reloads only when the tool returns OK.
            if (EbayKundenanfrageTools.KundenanfragenAlsBeantwortetMarkieren(actionRunEventArgs.Element.Select(GetEbayKundenanfrageBusiness).ToList()) == DialogResult.OK)
            {
                RefreshView();
            }
        }

        private void ActionEbayKundenanfragenLoeschen(object sender, ActionRunEventArgs<IList<EbayKundenanfrageViewmodel>> actionRunEventArgs)
        {
            if (EbayKundenanfrageTools.KundenanfragenLoeschen(actionRunEventArgs.Element.Select(GetEbayKundenanfrageBusiness).ToList()) == DialogResult.OK)
            {
                RefreshView();
            }
        }

        private void ActionEbayKundenanfrageArtikelOeffnen(object sender, ActionRunEventArgs<IList<EbayKundenanfrageViewmodel>> actionRunEventArgs)
        {
            // The article key is looked up through EbayKundenanfrageTools from the inquiry, unlike
            // the price-offer action, which reads kArtikel straight from the business object.
            ArtikelOeffnen(EbayKundenanfrageTools.GetArtikel(actionRunEventArgs.Element.Single().Business));
        }

        private void ActionEbayKundenanfrageAngebotOeffnen(object sender, ActionRunEventArgs<IList<EbayKundenanfrageViewmodel>> actionRunEventArgs)
        {
            // The mode object comes from the tools class and is changed before use. Setting
            // bAngeboteLaufende here means EbayAngebotOeffnen receives it with that flag already
            // true.
            var mode = EbayKundenanfrageTools.GetEbayMode();

            mode.bAngeboteLaufende = true;

            EbayAngebotOeffnen(EbayKundenanfrageTools.GetEbayItem(actionRunEventArgs.Element.Single().Business), mode);
        }

        private void ActionEbayKundenfeedbackArtikelOeffnen(object sender, ActionRunEventArgs<IList<EbayKundenfeedbackViewmodel>> actionRunEventArgs)
        {
            ArtikelOeffnen(EbayKundenfeedbackTools.GetArtikel(actionRunEventArgs.Element.Single().Business));
        }

        private void ActionEbayKundenfeedbackAngebotOeffnen(object sender, ActionRunEventArgs<IList<EbayKundenfeedbackViewmodel>> actionRunEventArgs)
        {
            // Follows the same steps as the inquiry action: get the mode, set bAngeboteLaufende,
            // then open the item that the feedback entry resolves to.
            var mode = EbayKundenfeedbackTools.GetEbayMode();

            mode.bAngeboteLaufende = true;

            EbayAngebotOeffnen(EbayKundenfeedbackTools.GetEbayItem(actionRunEventArgs.Element.Single().Business), mode);
        }

        private void ActionEbayBestellungenAngebotAnschauen(object sender, ActionRunEventArgs<IList<EbayTransactionViewmodelBase>> actionRunEventArgs)
        {
            UrlTools.OpenUrlSafe(EbayBestellungsTools.GetListingUrl(actionRunEventArgs.Element.Single().Business));
        }

        private void ActionEbayBestellungenArtikelOeffnen(object sender, ActionRunEventArgs<IList<EbayTransactionViewmodelBase>> actionRunEventArgs)
        {
            ArtikelOeffnen(actionRunEventArgs.Element.Single().Business.kArtikel);
        }

        private void ActionEbayBestellungenVorlageOeffnen(object sender, ActionRunEventArgs<IList<EbayTransactionViewmodelBase>> actionRunEventArgs)
        {
            EbayVorlageOeffnen(actionRunEventArgs.Element.Single().Business.kEbayTemplate);
        }

        private void ActionEbayBestellungenNachrichtSenden(object sender, ActionRunEventArgs<IList<EbayTransactionViewmodelBase>> actionRunEventArgs)
        {
            EbayBestellungsTools.NachrichtSenden(actionRunEventArgs.Element.Single().Business.kBuyer);
        }

        private void ActionEbayBestellungenNeuEinstellen(object sender, ActionRunEventArgs<IList<EbayTransactionViewmodelBase>> actionRunEventArgs)
        {
            // The order's business object is cast to IEbayCanRelist below. If its type does not
            // implement that interface, the cast throws an InvalidCastException.
            var element = actionRunEventArgs.Element.Single().Business;

            // A kEbayItem of 0 is treated as an order without an eBay listing. The user sees a
            // message and no relisting is attempted.
            if (((IEbayCanRelist)element).kEbayItem == 0)
            {
                ShowMessageNoEbayListing();
                return;
            }

            EbayNeuWiederEinstellenTools.NeuEinstellen(element);
        }

        private void ActionEbayBestellungenKonfliktMelden(object sender, ActionRunEventArgs<IList<EbayTransactionViewmodelBase>> actionRunEventArgs)
        {
            // The wait cursor covers the conflict report for all selected orders and is set back
            // to Default after the call returns.
            Form.Cursor = Cursors.WaitCursor;
            if (EbayBestellungsTools.KonfliktMelden(actionRunEventArgs.Element.Select(GetEbayTransactionBusiness).ToList()) == DialogResult.OK)
            {
                RefreshView();
            }

            Form.Cursor = Cursors.Default;
        }

        private void ActionEbayBestellungenListViewEditCommand(object sender, ActionRunEventArgs<IList<EbayTransactionViewmodelBase>> actionRunEventArgs)
        {
            // Shows the details dialog for the row's Id. Its result is ignored, so the list is not
            // reloaded afterwards.
            new AngebotsDetails(actionRunEventArgs.Element.Single().Id).ShowDialog();
        }

        private void ActionEbayOffeneBestellungenAuftragErstellen(object sender, ActionRunEventArgs<IList<EbayTransactionViewmodelBase>> actionRunEventArgs)
        {
            // The cursor is switched before the business objects are gathered, so it also covers
            // the time spent building the list.
            Form.Cursor = Cursors.WaitCursor;
            // The list is reloaded when the creation asks for it (an order was made). Every selected
            // transaction must implement ICanCreateEbayAuftrag, or the Cast throws while the list is
            // built and no order is created.
            if (EbayAuftragErstellenTools.AuftraegeErstellen(actionRunEventArgs.Element.Select(GetEbayTransactionBusiness).Cast<ICanCreateEbayAuftrag>().ToList()) == melveFen.Classes.Marktplatzverwaltung.EnumsAndStructs.OptionResult.DoRefresh)
            {
                RefreshView();
            }

            Form.Cursor = Cursors.Default;
        }

        private void ActionEbayOffeneBestellungenLoeschen(object sender, ActionRunEventArgs<IList<EbayTransactionViewmodelBase>> actionRunEventArgs)
        {
            if (EbayBestellungsTools.OffeneBestellungenLoeschen(actionRunEventArgs.Element.Select(GetEbayTransactionBusiness).ToList()) == DialogResult.OK)
            {
                RefreshView();
            }
        }

        private void ActionEbayOffeneBestellungenSecondChance(object sender, ActionRunEventArgs<IList<EbayTransactionViewmodelBase>> actionRunEventArgs)
        {
            // Only the item id and title of the one selected order are copied into the
            // second-chance controller, which then runs on its own.
            var selectedOrder = actionRunEventArgs.Element.Single().Business;
            var ebaySecondChanceController = new EbaySecondChanceDialogController
            {
                ItemId = selectedOrder.ItemId,
                ListingTitle = selectedOrder.Title
            };
            ebaySecondChanceController.Run();
        }

        private void ActionEbayAbgeschlosseneBestellungenFeedback(object sender, ActionRunEventArgs<IList<EbayTransactionViewmodelBase>> actionRunEventArgs)
        {
            // Passes all selected orders to the feedback tool. Its return value is not checked,
            // and no refresh follows.
            EbayBestellungsTools.Feedback(actionRunEventArgs.Element.Select(GetEbayTransactionBusiness).ToList());
        }

        private void ActionEbayAbgeschlosseneBestellungenMarkierteNeuEinstellen(object sender, ActionRunEventArgs<IList<EbayTransactionViewmodelBase>> actionRunEventArgs)
        {
            Form.Cursor = Cursors.WaitCursor;
            // Rows with kEbayItem 0 or below are dropped silently, without the message the
            // single-row relist shows. For example, if three rows are selected and one has
            // kEbayItem 0, two are passed on. The Cast runs before the filter, so a business
            // object that is not IEbayCanRelist throws before anything is relisted.
            EbayNeuWiederEinstellenTools.MarkierteNeuEinstellen(actionRunEventArgs.Element.Select(GetEbayTransactionBusiness).Cast<IEbayCanRelist>().Where(ebayCanRelist => ebayCanRelist.kEbayItem > 0).ToList());
            Form.Cursor = Cursors.Default;
        }

        private void ActionEbayAbgeschlosseneBestellungenAuftragOeffnen(object sender, ActionRunEventArgs<IList<EbayTransactionViewmodelBase>> actionRunEventArgs)
        {
            // The order number kBestellung is wrapped in a VerkaufAuftragKey. The default
            // AuftragActionService instance then opens that order for editing, with the arguments
            // 0 and false.
            var auftragsKey = new VerkaufAuftragKey(actionRunEventArgs.Element.Single().Business.kBestellung);

            AuftragActionService.GetDefaultInstance().Bearbeiten(auftragsKey, 0, false);
        }
    }
}
