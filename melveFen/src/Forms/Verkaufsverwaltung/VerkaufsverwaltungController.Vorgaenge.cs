/*
 * Handles the sales-management actions for orders, invoices and invoice corrections. The action
 * handlers read the selected view models from the ActionRunEventArgs and hand the work to the
 * action service, the workflow services, dialog services resolved from the dependency resolver, or
 * modal forms that are disposed when they close. Several paths first check a user right through
 * Rechte.Instance and show a rights error instead of acting. The address-copy helpers load the
 * order and its addresses, then all go through AdresseKopieren to the clipboard. A message-hub
 * handler refreshes the view only while the sales view holds focus, and a small adapter exposes
 * three order fields through IVerkaufsvorgangDetail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor.Actions;
using melveFen.Classes;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.Retouren;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Data;
using melveFen.Forms.Beschaffung;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Statistik;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Forms;
using melveFen.Forms.Verkaufsverwaltung.Models;
using melveFen.Forms.Verkaufsverwaltung.Rechnungskorrekturliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Rechnungsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Models;
using melveFen.Forms.Versand;
using melveFen.Workflows;
using melveFen.Workflows.Services;
using prireTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Entities.TableTypes.Rechnung;
using CYLATRO.Framework.Core.Dispatcher;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Keys;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Customers.Types;
using CYLATRO.Wawi.Delivery.Types;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten;
using CYLATRO.Wawi.Login.Contracts;
using CYLATRO.Wawi.Retouren.Contracts;
using CYLATRO.Wawi.Sales.Types;
using CYLATRO.Wawi.Taxes.Types;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.MessageHub;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungsdetails;
using Verkaufsverwaltung = melveFen.Forms.Verkaufsverwaltung.Verkaufsverwaltung;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace melveFen.Forms.Verkaufsverwaltung
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public partial class VerkaufsverwaltungController : VerwaltungBase<VerkaufsverwaltungForm, VerkaufsverwaltungDataSource>
    {
        /// <summary>
        /// Only the first selected order is edited. The customer key is built from its KundeId, and
        /// AdressTyp.Lieferadresse opens the editor on the delivery address rather than the invoice
        /// address.
        /// </summary>
        private void ActionAuftragLieferadresseBearbeitenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionAuftragLieferadresseBearbeitenOnRun");

            // The Any() guard keeps First() from throwing when the selection is empty, so an empty
            // selection does nothing.
            if (actionRunEventArgs.Element.Any())
            {
                var auftrag = actionRunEventArgs.Element.First();
                _actionService.Auftrag.AdresseBearbeiten(new KundeKey(auftrag.KundeId), auftrag.AuftragKey, AdressTyp.Lieferadresse);
            }
        }

        /// <summary>
        /// Opens the first selected order in the seller central by its kAuftrag.
        /// </summary>
        private void ActionAuftragImSellerCentralÖffnenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            if (actionRunEventArgs.Element.Any())
            {
                var auftrag = actionRunEventArgs.Element.FirstOrDefault();
                // FirstOrDefault plus this check also skips a null first entry, not just an empty
                // list.
                if (auftrag != null)
                {
                    _actionService.Auftrag.AuftragImSellerCentralOeffnen(auftrag.kAuftrag);
                }
            }
        }

        /// <summary>
        /// Hands every selected order id to the service in one call. The grid is reloaded only when
        /// Ausliefern returns true, so a false result leaves the list as it was.
        /// </summary>
        private void ActionAuftragAusliefernOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionAuftragAusliefernOnRun");
            // Select is deferred, so the ids are read from the selection only when the service
            // enumerates them.
            var ids = actionRunEventArgs.Element.Select(x => x.kAuftrag);
            if (_actionService.Auftrag.Ausliefern(ids))
            {
                DataSource.RefreshAuftrag();
            }
        }

        /// <summary>
        /// Marks the shortfall of all selected orders on the purchase list. No refresh follows,
        /// because the order list itself is not changed here.
        /// </summary>
        private void ActionAuftragAufEinkaufslisteSetzenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionAuftragAufEinkaufslisteSetzenOnRun");
            var ids = actionRunEventArgs.Element.Select(x => x.kAuftrag);
            _actionService.Einkaufsliste.FehlbestandSetzenAuftrag(ids);
        }

        /// <summary>
        /// Fills the multi-article purchase-list dialog with one entry per position, each tied to
        /// its article and order, then shows it modally and disposes it.
        /// </summary>
        private void ArtikelAufEinkaufsliste(IEnumerable<IPositionenViewModel> artikel)
        {
            _logger.Debug("ArtikelAufEinkaufsliste");
            using (var myForm = new ArtikelEinkaufslisteAddMultiArtikel())
            {
                foreach (var pos in artikel)
                {
                    // A position without a quantity is pushed with 0. For example, Anzahl null
                    // gives 0.0, and Anzahl 3 gives 3.0.
                    myForm.PushArtikel(pos.kArtikel, (double)(pos.Anzahl ?? 0), pos.kAuftrag);
                }
                myForm.ShowDialog();
            }
        }

        private void ActionAuftragAlleNachrichtenOnRun(object sender, ActionRunEventArgs<IList<AuftragViewModel>> actionRunEventArgs)
        {
            _logger.Debug("ActionAuftragAlleNachrichtenOnRun");
            // With an empty selection, FirstOrDefault passes null on to KundeAlleNachrichten.
            KundeAlleNachrichten(actionRunEventArgs.Element.FirstOrDefault());
        }

        /// <summary>
        /// Runs a custom order workflow for the picked event and object keys. Without the
        /// order-workflow right, only the rights error naming that right appears and nothing runs.
        /// </summary>
        private void ActionAuftragWorkflowAusfuehren(object sender, ActionRunEventArgs<WorkflowItems> args)
        {
            if (Rechte.Instance.CheckRecht(BenutzerRecht.Workflows_ausvorgang))
            {
                _logger.Debug("ActionAuftragWorkflowAusfuehren");
                WorkflowAusfuehren(args.Element.DispatcherEventInfoId, args.Element.ObjektPks, _auftragWorkflowService);
            }
            else
            {
                _messageBoxFacade.ShowRightsError(BenutzerRecht.Workflows_ausvorgang);
            }
        }

        /// <summary>
        /// Same pattern for invoices, with its own right and the invoice workflow service.
        /// </summary>
        private void ActionRechnungWorkflowAusfuehren(object sender, ActionRunEventArgs<WorkflowItems> args)
        {
            if (Rechte.Instance.CheckRecht(BenutzerRecht.Workflows_ausvorgang_rechnung))
            {
                _logger.Debug("ActionRechnungWorkflowAusfuehren");
                WorkflowAusfuehren(args.Element.DispatcherEventInfoId, args.Element.ObjektPks, _rechnungWorkflowService);
            }
            else
            {
                _messageBoxFacade.ShowRightsError(BenutzerRecht.Workflows_ausvorgang_rechnung);
            }
        }

        /// <summary>
        /// Same pattern for invoice corrections, with its own right and service.
        /// </summary>
        private void ActionRechnungskorrekturWorkflowAusfuehren(object sender, ActionRunEventArgs<WorkflowItems> args)
        {
            if (Rechte.Instance.CheckRecht(BenutzerRecht.Workflows_ausvorgang_rechnungskorrektur))
            {
                _logger.Debug("ActionRechnungskorrekturWorkflowAusfuehren");
                WorkflowAusfuehren(args.Element.DispatcherEventInfoId, args.Element.ObjektPks, _rechnungskorrekturWorkflowService);
            }
            else
            {
                _messageBoxFacade.ShowRightsError(BenutzerRecht.Workflows_ausvorgang_rechnungskorrektur);
            }
        }

        /// <summary>
        /// Shared by the three workflow handlers, which differ only in the service passed in. The
        /// third argument is always null here, and the whole DataSource is refreshed afterwards
        /// whatever the workflow did.
        /// </summary>
        private void WorkflowAusfuehren(int eventId, IList<int> objektPksList, ICustomWorkflowService service)
        {
            _logger.Debug("WorkflowAusfuehren");
            service.ExecuteCustomWorkflow(eventId, objektPksList, null);
            DataSource.Refresh();
        }

        /// <summary>
        /// Turns each sales document into a generic property bag for the message dialog. Customer,
        /// company and order id (stored as kBestellung) come from the document, and every other key
        /// is set to 0.
        /// </summary>
        private void NachrichtSenden(IEnumerable<IVerkaufsvorgang> vorgänge)
        {
            _logger.Debug("NachrichtSenden");
            var infoRecords = new List<cylatroObject>();

            foreach (var vorgang in vorgänge)
            {
                var newInfo = new cylatroObject();

                newInfo.AddVirtualProperty("kKunde", vorgang.kKunde);
                newInfo.AddVirtualProperty("kLieferant", 0);
                newInfo.AddVirtualProperty("kFirma", vorgang.kFirma);
                newInfo.AddVirtualProperty("kBestellung", vorgang.kAuftrag);
                newInfo.AddVirtualProperty("kGutschrift", 0);
                newInfo.AddVirtualProperty("kVersand", 0);
                newInfo.AddVirtualProperty("kLieferschein", 0);
                newInfo.AddVirtualProperty("kZahlung", 0);
                newInfo.AddVirtualProperty("kMahnung", 0);

                infoRecords.Add(newInfo);
            }

            // The list argument binds to the List<cylatroObject> overload below, not back to this
            // one.
            NachrichtSenden(infoRecords);
        }

        private void NachrichtSenden(List<cylatroObject> vorgaenge)
        {
            _logger.Debug("NachrichtSenden");
            // Only a null list is rejected. An empty list still opens the dialog.
            if (vorgaenge == null)
            {
                return;
            }

            // The dialog is shown modally and is disposed once it closes.
            using (var frm = new NachrichtVersenden())
            {
                frm.PushDataList(vorgaenge);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// A null address source is skipped silently, with no message.
        /// </summary>
        private void AdresseInZwischenablageKopieren(ICopyClipboardAdressen adressen, AdressTyp adressTyp)
        {
            _logger.Debug("AdresseInZwischenablageKopieren");
            if (adressen != null)
            {
                AdresseKopieren(new VorgangAdresse(adressen, adressTyp));
            }
        }

        /// <summary>
        /// Reloads the order by its id. A loaded kAuftrag of 0 or less counts as a read failure, so
        /// the user gets a message and nothing is copied.
        /// </summary>
        private void RechnungsadresseKopieren(IVerkaufsvorgang vorgang)
        {
            _logger.Debug("RechnungsadresseKopieren");
            if (vorgang != null)
            {
                var order = new prireTec.classes.solsaTec.Verkauf.cylatroAuftrag(vorgang.kAuftrag);

                if (order.kAuftrag <= 0)
                {
                    _messageBoxFacade.Show(VerkaufsverwaltungResources.VerkaufsverwaltungController_RechnungsadresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Bestellung_aufgetreten_);
                    return;
                }

                // Takes the first address of type Rechnungsadresse among the order's addresses. If
                // there is none, an error message is shown instead of copying.
                var invoiceAddress = prireTec.classes.solsaTec.Verkauf.cylatroAuftragadresseList.FindByAuftrag(order.kAuftrag).FirstOrDefault(i => i.Adresstyp == AdressTyp.Rechnungsadresse);
                if (invoiceAddress == null)
                {
                    _messageBoxFacade.Show(VerkaufsverwaltungResources.VerkaufsverwaltungController_RechnungsadresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Rechnungsadresse_aufgetreten_);
                    return;
                }
                AdresseKopieren(new VorgangAdresse(invoiceAddress));
            }
        }

        /// <summary>
        /// Mirrors RechnungsadresseKopieren, but picks the Lieferadresse and uses its own error
        /// texts.
        /// </summary>
        private void LieferadresseKopieren(IVerkaufsvorgang vorgang)
        {
            _logger.Debug("LieferadresseKopieren");
            if (vorgang != null)
            {
                var order = new prireTec.classes.solsaTec.Verkauf.cylatroAuftrag(vorgang.kAuftrag);

                if (order.kAuftrag <= 0)
                {
                    _messageBoxFacade.Show(VerkaufsverwaltungResources.VerkaufsverwaltungController_LieferadresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Bestellung_aufgetreten_);
                    return;
                }

                // Only the first delivery address of the order is used when several exist.
                var shippingAddress = prireTec.classes.solsaTec.Verkauf.cylatroAuftragadresseList.FindByAuftrag(order.kAuftrag).FirstOrDefault(i => i.Adresstyp == AdressTyp.Lieferadresse);
                if (shippingAddress == null)
                {
                    _messageBoxFacade.Show(VerkaufsverwaltungResources.VerkaufsverwaltungController_LieferadresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Lieferadresse_aufgetreten_);
                    return;
                }
                AdresseKopieren(new VorgangAdresse(shippingAddress));
            }
        }

        /// <summary>
        /// Common end point of every copy path. A null address turns into an empty string.
        /// </summary>
        private void AdresseKopieren(VorgangAdresse adresse)
        {
            var adressString = adresse?.BuildAdresseString() ?? string.Empty;
            try
            {
                // WinForms Clipboard.SetText throws on an empty string, on a busy clipboard and
                // outside an STA thread. Every such exception, including the null-address case,
                // ends in the error message below.
                Clipboard.SetText(adressString);
            }
            catch (Exception)
            {
                _messageBoxFacade.Show(VerkaufsverwaltungResources.VerkaufsverwaltungController_AdresseKopieren_Es_ist_ein_Fehler_beim_Kopieren_in_die_Zwischenablage_aufgetreten_);
            }
        }

        /// <summary>
        /// Opens the customer statistics for the document's kKunde as a modal dialog and disposes
        /// it afterwards. A null document does nothing.
        /// </summary>
        private void KundenStatistikÖffnen(IVerkaufsvorgang vorgang)
        {
            _logger.Debug("KundenStatistikÖffnen");
            if (vorgang != null)
            {
                using (var statistik = new Kundenstatistik(vorgang.kKunde))
                {
                    statistik.ShowDialog();
                }
            }
        }

        private void RetoureErstellen(VerkaufAuftragKey auftragKey)
        {
            _logger.Debug("RetoureErstellen");
            // Null and new keys are skipped, so the returns editor opens only for an order that
            // already exists.
            if (!auftragKey.IsNullOrNew())
            {
                RetoureBearbeitenController.Run(auftragKey.kAuftrag);
            }
        }

        /// <summary>
        /// The rights check comes before the null check, so a user without the right sees the error
        /// even when no article is given.
        /// </summary>
        private void ArtikelÖffnen(IArtikel artikel)
        {
            _logger.Debug("ArtikelÖffnen");
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.Artikeldetails))
            {
                _messageBoxFacade.ShowRightsError(BenutzerRecht.Artikeldetails);
                return;
            }

            if (artikel != null)
            {
                // A kArtikel of 0 or less marks a free position that has no article record, so the
                // user gets a notice instead of the details.
                if (artikel.kArtikel > 0)
                {
                    // Opens the article details on the general tab.
                    ArtikelDetailsController.Edit(artikel.kArtikel, CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails.ArtikeldetailsTabPage.Allgemein, false, true);
                }
                else
                {
                    _messageBoxFacade.Show(VerkaufsverwaltungResources.VerkaufsverwaltungController_ArtikelÖffnen_Bei_dieser_Position_handelt_es_sich_um_eine_Freiposition_);
                }
            }
        }

        /// <summary>
        /// Element holds the customer id. Ids of 0 or less are ignored before any rights check.
        /// </summary>
        private void KundeÖffnen(ActionRunEventArgs<int> actionRunEventArgs)
        {
            _logger.Debug("KundeÖffnen");
            if (actionRunEventArgs.Element > 0)
            {
                if (!Rechte.Instance.CheckRecht(BenutzerRecht.Kunden_bearbeiten))
                {
                    // The message service is resolved here on demand, and the text is given inline
                    // rather than taken from the resources.
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Sie haben nicht das Recht Kunden zu bearbeiten.", "Fehler", MessageBoxButton.Ok, MessageBoxIcon.Error, false);
                    return;
                }
                var kundeService = this.GetDependencyResolver().GetInstance<IKundeBearbeitenDialogService>();
                // The conditional call means nothing happens if the resolver returns no dialog
                // service.
                kundeService?.EditKunde(new KundeKey(actionRunEventArgs.Element));
            }
        }

        /// <summary>
        /// Chooses which duplicate operation Duplizieren runs for a sales document.
        /// </summary>
        private enum DuplizierenTyp
        {
            Angebot,
            Auftrag,
            Abonnement
        }

        /// <summary>
        /// Every branch wraps the document's kAuftrag in a VerkaufAuftragKey and passes null as the
        /// second argument. A value outside the three members reaches the default case and returns
        /// without calling the service.
        /// </summary>
        private void Duplizieren(IVerkaufsvorgang vorgang, DuplizierenTyp typ)
        {
            _logger.Debug("Duplizieren");
            if (vorgang != null)
            {
                var detailsService = this.GetDependencyResolver().GetInstance<IAuftragsdetailsDialogService>();
                switch (typ)
                {
                    case DuplizierenTyp.Angebot:
                        detailsService.DupliziereAngebot(new VerkaufAuftragKey(vorgang.kAuftrag), null);
                        break;
                    case DuplizierenTyp.Auftrag:
                        detailsService.DupliziereAuftrag(new VerkaufAuftragKey(vorgang.kAuftrag), null);
                        break;
                    case DuplizierenTyp.Abonnement:
                        detailsService.DupliziereAbonnement(new VerkaufAuftragKey(vorgang.kAuftrag), null);
                        break;
                    default:
                        return;
                }
            }
        }

        #region MessageBox

        /// <summary>
        /// Fixed settings for the message about a corrected invoice. Button keeps its default
        /// value, and the constant auto-hide key lets this message's auto-hide setting be stored
        /// and found again.
        /// </summary>
        private class KorrigierenMessageParameter : IMessageParameter
        {
            public string Message { get; } = Verkaufsverwaltung.RechnungKorrigiert_Message_Text;
            public string Titel { get; } = Verkaufsverwaltung.RechnungKorrigiert_Message_Titel;
            public MessageBoxButton Button { get; }
            public MessageBoxIcon Icon { get; } = MessageBoxIcon.Exclamation;
            public DialogResult DialogResult { get; } = DialogResult.Yes;
            public MessageBoxAutoHideMode MessageBoxAutoHideMode { get; } = MessageBoxAutoHideMode.NotDefaultButton;
            public MessageBoxAutoHideKey MessageBoxAutoHideKey { get; } = new MessageBoxAutoHideKey("RechnungKorrigierenAutoHide");
        }

        #endregion

        /// <summary>
        /// Hub messages are ignored unless the sales view had the last focus, so other views do not
        /// trigger a reload. The message content itself is not read.
        /// </summary>
        private void HandleAuftragMessageHub(AuftragMessage auftrag)
        {
            if (CppConnector.Instance.GetLastFocusedView() != WawiViews.Verkauf)
            {
                return;
            }

            RefreshView();
        }
    }


    /// <summary>
    /// Read-only adapter that exposes an order view model as IVerkaufsvorgangDetail. Each property
    /// reads the wrapped model on every access, so later changes to the model show through.
    /// </summary>
    internal sealed class VerkaufsvorgangDetail : IVerkaufsvorgangDetail
    {
        private readonly AuftragViewModel _auftrag;

        public VerkaufsvorgangDetail(AuftragViewModel auftrag)
        {
            _auftrag = auftrag;
        }

        public int kAuftrag => _auftrag.kAuftrag;
        public string Anmerkung => _auftrag.Anmerkung;
        public string Sonstiges => _auftrag.Sonstiges;
    }
}
