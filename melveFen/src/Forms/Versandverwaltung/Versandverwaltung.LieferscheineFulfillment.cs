/*
 * Handles the toolbar and selection actions of the shipping management view for delivery notes and
 * fulfillment orders. Delivery-note handlers turn the selected rows into id lists or per-package
 * calls and pass them to shared export, reprint, cancel and import helpers. Selection handlers
 * narrow the dependent position, package and message lists by setting or resetting their filters.
 * Fulfillment-order handlers reload each selected row as a data object by its id, then delete it,
 * change its status, output or send it, and several finish with RefreshView so the grid shows the
 * result. Deletion branches on the provider number: value 2 first goes through the remote outbound
 * service, other values are deleted locally and then open a goods-receipt dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using melveFen.Classes.Versand.Fulfillment;
using melveFen.Classes.Versand.VersanddatenImport;
using melveFen.Classes.Versand.VersanddatenImport.Handler;
using melveFen.Forms.Fulfillment;
using melveFen.Forms.Versandverwaltung.Forms;
using melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Models;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;
using melveFen.Forms.Versandverwaltung.Models;
using melveFen.Forms.Versandverwaltung.Resources;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;
using talteNor.Actions;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Outbound;
using CYLATRO.Wawi.FulfillmentNetwork.UI.Contracts.Draderio.Shared;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Forms.Versandverwaltung;

public partial class Versandverwaltung : VerwaltungBase<VersandverwaltungForm, VersandverwaltungDataSource>
{
    #region Lieferscheine

    /// <summary>
    /// An empty selection returns early. Otherwise the ids of all selected delivery notes are
    /// passed to CheckLieferscheinIdsAndExportVersanddaten in one list, not in one call per note.
    /// </summary>
    private void ActionLieferscheinVersanddatenExportierenOnRun(object sender, ActionRunEventArgs<IList<Lieferschein>> args)
    {
        if (!args.Element.Any())
        {
            return;
        }

        var lieferscheinIds = args.Element.Select(ls => ls.Id).ToList();

        CheckLieferscheinIdsAndExportVersanddaten(lieferscheinIds);
    }

    private void ActionLieferscheinVersanddatenStornierenOnRun(object sender, ActionRunEventArgs<IList<Lieferschein>> args)
    {
        // A null or empty selection does nothing.
        if (args.Element is not null && args.Element.Any())
        {
            foreach (var lieferschein in args.Element)
            {
                // A package is cancelled if it has a non-empty shipment id or a non-empty
                // reference. A package with both null or empty is skipped, so a note with three
                // packages of which only one has a shipment id leads to one PaketStornieren call.
                foreach (var paket in cylatroVersandList.FindByLieferschein(lieferschein.Id).Where(a =>
                             !string.IsNullOrEmpty(a.cShipmentId) || !string.IsNullOrEmpty(a.cReference)))
                {
                    _actionService.Pakete.PaketStornieren(paket.BrowsePK);
                }
            }
        }
    }

    private void ActionLieferscheinVersanddatenNachdruckOnRun(object sender, ActionRunEventArgs<IList<Lieferschein>> args)
    {
        if (!args.Element.Any())
        {
            return;
        }

        // Like the export action, all ids go to the reprint helper in a single list.
        var lieferscheinIds = args.Element.Select(ls => ls.Id).ToList();

        CheckLieferscheinIdsAndNachdruckVersanddaten(lieferscheinIds);
    }

    private void ActionLieferscheinVersanddatenImportierenOnRun(object sender, EventArgs args)
    {
        // The import does not depend on the current selection. The view is refreshed afterwards so
        // that imported shipping data becomes visible.
        VersanddatenImport.Run();
        RefreshView();
    }

    #endregion

    private void ActionLieferscheineSelectionChangedOnRun(object sender, ActionRunEventArgs<IList<Lieferschein>> args)
    {
        // Both detail data sources are requested for the id of the custom list view that is
        // currently shown.
        var lieferscheinpositionslisteDataSource = this.DataSource.RequestLieferscheinpositionslisteDataSource(Form.CurrentCustomListViewId);
        var lieferscheinpaketlisteDataSource = this.DataSource.RequestLieferscheinpaketlisteDataSource(Form.CurrentCustomListViewId);

        // The position and package lists follow the selection only when exactly one note is
        // selected. Zero or several selected rows reset both filters, so the detail lists are no
        // longer bound to a single note.
        switch (args.Element.Count)
        {
            case 0:
                lieferscheinpositionslisteDataSource.Filter.Reset();
                lieferscheinpaketlisteDataSource.Filter.Reset();
                break;
            case 1: // nur Positionen aktualisieren wenn genau eine Zeile ausgewählt wurde
                lieferscheinpositionslisteDataSource.Filter.LieferscheinId = args.Element.First().Id;
                lieferscheinpaketlisteDataSource.Filter.LieferscheinId = args.Element.First().Id;
                // With a single selection, the customer of that note is also activated in the
                // customer widget.
                _appStateManager.Actions.ActivateKundeInWidget(new KundeKey(args.Element.First().KundeId));
                break;
            default:
                lieferscheinpositionslisteDataSource.Filter.Reset();
                lieferscheinpaketlisteDataSource.Filter.Reset();
                break;
        }
    }

    private void ActionLieferscheinPaketSelectionOrDataChangedOnRun(object sender, ActionRunEventArgs<Lieferscheinpaket> args)
    {
        var lieferscheinpaketMeldungenlisteDataSource = this.DataSource.RequestLieferscheinpaketMeldungenlisteDataSource(Form.CurrentCustomListViewId);

        // A selected package sets the message list filter to that package's id. A null element,
        // meaning no package is selected, clears the filter.
        if (args.Element is not null)
        {
            lieferscheinpaketMeldungenlisteDataSource.Filter.kVersand = args.Element.Id;
        }
        else
        {
            lieferscheinpaketMeldungenlisteDataSource.Filter.Reset();
        }
    }

    private void ActionLieferscheinpositionspaketBearbeitenOnRun(object sender, ActionRunEventArgs<IList<Lieferscheinpaket>> args)
    {
        // Only the first selected package is used; any further selected packages are ignored.
        if (!args.Element.Any())
        {
            return;
        }

        PaketOnlineAufrufen(args.Element.First().Id);
    }

    private void ActionLieferscheinpositionspaketOnlineAufrufenOnRun(object sender, ActionRunEventArgs<IList<Lieferscheinpaket>> args)
    {
        if (!args.Element.Any())
        {
            return;
        }

        PaketOnlineAufrufen(args.Element.First().Id);
    }

    #region Fulfillmentaufträge

    private void ActionFulfillmentauftraegeSelectionChangedOnRun(object sender, ActionRunEventArgs<IList<Fulfillmentauftrag>> args)
    {
        var fulfillmentauftragspositionslisteDataSource = this.DataSource.RequestFulfillmentauftragspositionslisteDataSource(Form.CurrentCustomListViewId);

        // Same pattern as for delivery notes: only a single selected order filters the position
        // list by its OrderId; zero or several rows reset it.
        switch (args.Element.Count)
        {
            case 0:
                fulfillmentauftragspositionslisteDataSource.Filter.Reset();
                break;
            case 1: // nur Positionen aktualisieren wenn genau eine Zeile ausgewählt wurde
                fulfillmentauftragspositionslisteDataSource.Filter.OrderId = args.Element.First().Id;
                break;
            default:
                fulfillmentauftragspositionslisteDataSource.Filter.Reset();
                break;
        }
    }

    #region ToolBar

    private void ActionFulfillmentauftragAnAmazonSendenOnRun(object sender, ActionRunEventArgs<IList<Fulfillmentauftrag>> args)
    {
        // All selected orders are loaded as data objects in one lookup by their ids and passed
        // together to SendWithGui. The view is refreshed after that call returns.
        IList<cylatroFulfillmentauftrag> auftraege = cylatroFulfillmentauftragList.FindByFulfillmentAuftrag(args.Element.Select(fa => fa.Id));
        FulfillmentSendenService.Default.SendWithGui(auftraege);
        RefreshView();
    }

    /// <summary>
    /// Löscht die selektierten Fullfillmentaufträge
    /// </summary>
    private void ActionFulfillmentauftragLoeschenOnRun(object sender, ActionRunEventArgs<IList<Fulfillmentauftrag>> args)
    {
        if (!args.Element.Any())
        {
            return;
        }

        // Each order is deleted on its own. A declined confirmation or a failed deletion for one
        // order does not stop the loop, and the view is refreshed once after all orders.
        foreach (var fulfillmentauftrag in args.Element)
        {
            // Provider value 2 takes the path through the remote outbound service; every other
            // value takes the local path.
            if (fulfillmentauftrag.nFulfillmentDienstleister == 2)
            {
                DeleteFulfillmentAuftragCylatro(fulfillmentauftrag);
            }
            else
            {
                DeleteFulfillmentAuftragFBAorExtern(fulfillmentauftrag);
            }
        }

        RefreshView();
    }

    private void DeleteFulfillmentAuftragCylatro(Fulfillmentauftrag fulfillmentauftrag)
    {
        // The order is reloaded by id to get its delivery note key and delete methods.
        var fa = new cylatroFulfillmentauftrag(fulfillmentauftrag.Id);

        // A key of 0 means no delivery note is linked. Nothing is cancelled remotely then; the
        // order is only deleted locally after the CanDelete check and the user's confirmation, and
        // the method returns.
        if (fa.kLieferschein == 0)
        {
            if (CanDeleteFulfillmentAuftrag(fa))
            {
                DeleteFulfillmentAuftrag(fa);
            }

            return;
        }

        var wareneingang = new Wareneingang
        {
            Lieferscheine = [fa.kLieferschein]
        };

        try
        {
            // With a linked note, the outbound service is asked to delete the order. An error
            // result is shown as a warning that includes the service message, and no local
            // deletion happens on this path.
            CancelOutboundResult result = global::CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant.OutboundService.DeleteFulfillmentAuftragFromVersandverwaltung(new FulfillmentAuftragKey(fulfillmentauftrag.Id));

            if (result.HasError)
            {
                _messageWindowService.ShowMessage(VersandverwaltungResources.Versandverwaltung_DeleteFulfillmentAuftragCylatro_Der_Auftrag_konnte_nicht_gelöscht_werden_ + Environment.NewLine
                                                  + VersandverwaltungResources.Versandverwaltung_DeleteFulfillmentAuftragCylatro_CYLATRO_Fulfillment_Network_meldet__
                                                  + result.Message,
                    VersandverwaltungResources.Versandverwaltung_DeleteFulfillmentAuftragCylatro_Auftrag_konnte_nicht_gelöscht_werden_, MessageBoxButton.Ok, MessageBoxIcon.Warning, false);
            }
        }
        catch (OutboundNotFoundException)
        {
            // When the outbound service reports the order as not found, it is deleted locally,
            // subject to the same CanDelete check and confirmation as orders without a note.
            if (CanDeleteFulfillmentAuftrag(fa))
            { //Delete if not exists
                DeleteFulfillmentAuftrag(fa);
            }
        }
        catch (Exception ex)
        {
            // Any other exception is shown as a warning with all nested messages, and the order
            // stays unchanged.
            _messageWindowService.ShowMessage(ex.GetAllMessages(), VersandverwaltungResources.Versandverwaltung_DeleteFulfillmentAuftragCylatro_Es_ist_ein_Fehler_aufgetreten, MessageBoxButton.Ok, MessageBoxIcon.Warning, false);
        }
    }

    private static bool CanDeleteFulfillmentAuftrag(cylatroFulfillmentauftrag fulfillmentauftrag)
    {
        // Returns the object's own CanDelete result. On false the user is warned here, so callers
        // only have to skip the deletion.
        if (fulfillmentauftrag.CanDelete())
        {
            return true;
        }

        // The method is static, so it resolves the message service from the DI container instead
        // of using the instance field.
        DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Achtung, der CYLATRO-Fulfillment Network Auftrag kann nicht gelöscht werden", null, MessageBoxButton.Ok, MessageBoxIcon.Warning, false);
        return false;
    }

    private static bool DeleteFulfillmentAuftrag(cylatroFulfillmentauftrag fulfillmentauftrag)
    {
        // The confirmation names the delivery note, which is deleted along with the order. Only a
        // Yes answer calls Delete.
        if (DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Achtung, der Lieferschein '" + fulfillmentauftrag.cLieferscheinnummer
                                                                                   + "' zum aktuellen Fulfillment-Auftrag wird ebenfalls gelöscht.\r\nSind Sie sicher, dass der aktuelle Fulfillment-Auftrag gelöscht werden soll?", "Löschung bestätigen",
                MessageBoxButton.YesNo, MessageBoxIcon.Question, false) == DialogResult.Yes)
        {
            // Returns true only when Delete succeeds. A No answer returns false without a message;
            // a failed Delete shows its error text and also returns false.
            if (fulfillmentauftrag.Delete(out string fehlerMeldung))
            {
                return true;
            }

            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(fehlerMeldung, null, MessageBoxButton.Ok, MessageBoxIcon.Warning, false);
        }

        return false;
    }

    private static void DeleteFulfillmentAuftragFBAorExtern(Fulfillmentauftrag fulfillmentauftrag)
    {
        var fa = new cylatroFulfillmentauftrag(fulfillmentauftrag.Id);

        var wareneingang = new Wareneingang();
        // The delivery note is read before the order is deleted, and it is deleted itself only
        // after the goods-receipt dialog has been shown.
        var lieferschein = fa.Lieferschein;
        wareneingang.Lieferscheine = new List<int>
        {
            fa.kLieferschein
        };

        // Short-circuit order: the confirmation is only asked when CanDelete passes, and the
        // dialog and note deletion only run when both calls return true.
        if (CanDeleteFulfillmentAuftrag(fa) && DeleteFulfillmentAuftrag(fa))
        {
            wareneingang.ShowDialog();
            lieferschein.Delete();
        }
    }

    #region FulfillmentStatus-Makros
    /// <summary>
    /// Ändern des Fulfillmentauftrags-Status
    /// </summary>
    /// <param name="status"> Neuer Status </param>
    private void ActionFulfillmentauftragStatusAendernOnRun(object sender, ActionRunEventArgs<IList<Fulfillmentauftrag>> args, int status)
    {
        if (!args.Element.Any())
        {
            return;
        }

        // Each selected row is reloaded as a data object by id before its status is changed.
        cylatroFulfillmentauftragList auftraege = new cylatroFulfillmentauftragList();
        auftraege.AddRange(args.Element.Select(fulfillmentauftrag => new cylatroFulfillmentauftrag(fulfillmentauftrag.Id)));

        foreach (var fulfillmentauftrag in auftraege)
        {
            if (fulfillmentauftrag == null)
            {
                continue;
            }

            // Only the values 1, 30 and 50 set a status. For any other value the status stays as
            // it is, but update is still called for every order.
            switch (status)
            {
                case 1:
                    fulfillmentauftrag.Status = 1;
                    break;
                case 30:
                    fulfillmentauftrag.Status = 30;
                    // Status 30 also stamps dInBearbeitung with the current local time.
                    fulfillmentauftrag.dInBearbeitung = DateTime.Now;
                    break;
                case 50:
                    fulfillmentauftrag.Status = 50;
                    // For status 50 the user is only asked when the linked delivery note is not
                    // yet shipped. Yes passes the note to SetzeVersandFulfillment; No leaves the
                    // note unchanged, and the order is still saved with status 50.
                    if (!fulfillmentauftrag.Lieferschein.Versendet
                        && _messageWindowService.ShowMessage(string.Format(VersandverwaltungResources.MessageBox_Fullfillment_Offener_Lieferschein,
                                fulfillmentauftrag.cLieferscheinnummer),
                            null,
                            MessageBoxButton.YesNo,
                            MessageBoxIcon.Question,
                            false) == DialogResult.Yes)
                    {
                        var vas = new VersandabschlussService();
                        vas.SetzeVersandFulfillment(fulfillmentauftrag.Lieferschein);
                    }
                    break;
            }

            fulfillmentauftrag.update();
        }

        RefreshView();
    }

    #endregion

    private void ActionFulfillmentauftragAusgabeOnRun(
        object sender,
        ActionRunEventArgs<IList<Fulfillmentauftrag>> args,
        FulfillmentAuftragSenden modus)
    {
        if (!args.Element.Any())
        {
            return;
        }

        var auftraege = new cylatroFulfillmentauftragList();
        // Only orders whose warehouse has a fulfillment provider are kept. Others are dropped
        // without a message, so selecting three orders of which one has no provider outputs two.
        auftraege.AddRange(args.Element
            .Select(fulfillmentauftrag => new cylatroFulfillmentauftrag(fulfillmentauftrag.Id))
            .Where(auftrag => auftrag.Warenlager.FulfillmentDienstleister is not null));

        foreach (var fulfillmentauftrag in auftraege)
        {
            // Each remaining order is output on its own with the mode the action was bound to.
            FulfillmentauftragAusgabe(fulfillmentauftrag, modus);
        }

        RefreshView();
    }

    private void ActionFulfillmentauftragLieferadresseKopierenOnRun(object sender, ActionRunEventArgs<IList<Fulfillmentauftrag>> args)
    {
        // Only the first selected order is used. Its delivery address fields are copied into a new
        // address object that is handed to AdresseKopieren.
        var fulfillmentauftrag = args.Element.First();

        var adresse = new cylatroAdresse
        {
            cFirma = fulfillmentauftrag.LieferadresseFirma,
            cAnrede = fulfillmentauftrag.LieferadresseAnrede,
            cVorname = fulfillmentauftrag.LieferadresseVorname,
            cName = fulfillmentauftrag.LieferadresseNachname,
            cStrasse = fulfillmentauftrag.LieferadresseStrasse,
            cPLZ = fulfillmentauftrag.LieferadressePlz,
            cOrt = fulfillmentauftrag.LieferadresseOrt,
            cLand = fulfillmentauftrag.LieferadresseLand,
            cZusatz = fulfillmentauftrag.LieferadresseZusatz,
            cAdressZusatz = fulfillmentauftrag.LieferadresseAdressZusatz,
            cBundesland = fulfillmentauftrag.LieferadresseBundesland
        };

        AdresseKopieren(adresse);
    }

    private async void ActionDraderioDetaillierteInformationOeffnenOnRun(object sender,
        ActionRunEventArgs<IList<Fulfillmentauftrag>> actionRunEventArgs)
    {
        IList<melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Models.Fulfillmentauftrag> fulfillmentAuftraege = actionRunEventArgs.Element;
        // The details view opens only when exactly one order is selected; zero or several rows do
        // nothing.
        if (fulfillmentAuftraege.Count != 1)
        {
            return;
        }

        var fulfillmentAuftrag = fulfillmentAuftraege.First();
        await OutboundUiService.ShowMerchantFulfillmentAuftragDetails(fulfillmentAuftrag.Id);
    }

    private async void ActionDraderioOutboundSyncOeffnenOnRun(object sender, ActionRunEventArgs<IList<Fulfillmentauftrag>> actionRunEventArgs)
    {
        IList<melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Models.Fulfillmentauftrag> fulfillmentAuftraege = actionRunEventArgs.Element;
        if (fulfillmentAuftraege.Count <= 0)
        {
            return;
        }

        // Any number of selected orders, one or more, is passed to the sync view as order keys.
        // The view is refreshed only after the awaited sync call has completed.
        IEnumerable<FulfillmentAuftragKey> fulfillmentAuftragKeys = fulfillmentAuftraege.Select(x => new FulfillmentAuftragKey(x.Id));
        await OutboundUiService.ShowMerchantOutboundSync(fulfillmentAuftragKeys);
        RefreshView();
    }

    #endregion

    #endregion
}
