/*
 * Handles the pick-list and fulfillment-order actions of the shipping management view, split over
 * partial class files. Selection handlers narrow the matching position data source to the single
 * selected pick list and show the customer of a selected position. Delete handlers check the lock
 * list and, for the WMS variant, the status before removing rows. Deliver and edit handlers build
 * a context in a background task, run a controller with it, and dispose it afterwards. Most
 * handlers that change data finish with RefreshView so the grids show the new state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using talteNor.Actions;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.Classes.Versand.WMSPacktisch;
using melveFen.Forms.Versand.Auslieferung;
using melveFen.Forms.Versandverwaltung.Forms;
using melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Models;
using melveFen.Forms.Versandverwaltung.Models;
using melveFen.Forms.Versandverwaltung.Resources;
using prireTec;
using prireTec.Attributes;
using prireTec.BusinessLayer.Versandverwaltung.Pickliste;
using prireTec.classes.solsaTec;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using melveFen.Classes.Ausgabe.Elemente;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Delivery.Contracts.Domain;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Forms.Versandverwaltung;

public partial class Versandverwaltung : VerwaltungBase<VersandverwaltungForm, VersandverwaltungDataSource>
{
    #region Event-Handling

    /// <summary>
    /// Does nothing on an empty selection. Otherwise it turns each selected order into a database
    /// object by Id only and hands the list to the shared output controller in the given mode. It
    /// refreshes afterwards because the output may change the orders.
    /// </summary>
    private void ActionFulfillmentauftragAusgabeSpeichernOderExportierenOnRun(object? sender, ActionRunEventArgs<IList<Fulfillmentauftrag>> args, AusgabeModus modus)
    {
        if (!args.Element.Any()) { 
            return;
        }
        var cylatroFulfillmentauftragList = new cylatroFulfillmentauftragList();
        // Only the Id is carried over, so the output element reloads every other field itself.
        cylatroFulfillmentauftragList.AddRange(args.Element.Select(fulfillmentauftrag => new cylatroFulfillmentauftrag(fulfillmentauftrag.Id)));
        var ausgabeElement = new FulfillmentauftragAusgabeElement(cylatroFulfillmentauftragList);
        var einstellungen = new AusgabeEinstellungen(ausgabeElement, modus);
        melveFen.Classes.Ausgabe.AusgabeController.Instance.Execute(ausgabeElement, einstellungen);
        RefreshView();
    }

    private void ActionWawiPicklistenSelectionChangedOnRun(object? sender, ActionRunEventArgs<IList<Pickliste.Models.Pickliste>> args)
    {
        // The position data source is looked up per custom list view, so each view keeps its own
        // filter.
        var dataSource = DataSource.RequestWawiPicklistenpositionslisteDataSource(Form.CurrentCustomListViewId);
        // Positions are filtered only for exactly one selected pick list. An empty selection or
        // several selected lists reset the filter instead of showing one list's positions for a
        // mixed selection.
        switch (args.Element.Count)
        {
            case 0:
                dataSource.Filter.Reset();
                break;
            case 1:
                dataSource.Filter.PicklisteId = args.Element.First().PicklisteId;
                break;
            default:
                dataSource.Filter.Reset();
                break;
        }
    }

    private void ActionWmsPicklistenSelectionChangedOnRun(object? sender, ActionRunEventArgs<IList<Pickliste.Models.Pickliste>> args)
    {
        // Mirrors the handler above, but for the WMS position data source.
        var dataSource = DataSource.RequestWmsPicklistenpositionslisteDataSource(Form.CurrentCustomListViewId);
        switch (args.Element.Count)
        {
            case 0:
                dataSource.Filter.Reset();
                break;
            case 1:
                dataSource.Filter.PicklisteId = args.Element.First().PicklisteId;
                break;
            default:
                dataSource.Filter.Reset();
                break;
        }
    }

    private void ActionPicklistenpositionenSelectionChangedOnRun(object? o, ActionRunEventArgs<IList<Pickliste.Models.Picklistenposition>> actionRunEventArgs)
    {
        var firstElement = actionRunEventArgs.Element.FirstOrDefault();
        // Runs only for a single selected position. The position is reloaded by key to reach its
        // order's customer.
        if (firstElement != null && actionRunEventArgs.Element.Count == 1)
        {
            var positionDb = new cylatroPicklistepos(firstElement.kPicklistePos);
            // An order without a customer yields key 0.
            _appStateManager.Actions.ActivateKundeInWidget(new KundeKey(positionDb.Bestellung.kKunde ?? 0));
        }
    }


    /// <summary>
    /// Deletes the selected pick lists that are not in the lock list, after a singular or plural
    /// confirmation.
    /// </summary>
    private void ActionPicklisteLoeschenOnRun(object? sender, ActionRunEventArgs<IList<Pickliste.Models.Pickliste>> args)
    {
        if (args.Element.Any())
        {
            if (_messageWindowService.ShowMessage(args.Element.Count == 1
                ? VersandverwaltungResources.MessageBox_Markierte_Pickliste_Loeschen
                : VersandverwaltungResources.MessageBox_Markierte_Picklisten_Loeschen,
                    null,
                    MessageBoxButton.YesNo,
                    MessageBoxIcon.Question)
                == DialogResult.Yes)
            {
                var ids = args.Element.Select(e => e.PicklisteId).ToList();
                // Finds the selected ids that appear in the lock list. For example, with ids 3, 5
                // and 8 selected and 5 locked, 5 is reported and only 3 and 8 are deleted.
                var lockedPicklisten = ids
                    .Intersect(cylatroWmsversandlockList.FindAll().Select(item => item.kPickliste))
                    .ToList();

                if (lockedPicklisten.Any())
                {
                    _messageWindowService.ShowMessage(string.Format(VersandverwaltungResources.MessageBox_Folgende_Nicht_Geloescht, Environment.NewLine, string.Join(Environment.NewLine, lockedPicklisten)));
                }
                // Deletion still goes ahead when some lists are locked; only those ids are
                // excluded.
                var deletedIds = ids.Except(lockedPicklisten);
                cylatroPicklisteList.DeleteById(deletedIds);
                RefreshView();
            }
        }
    }

    /// <summary>
    /// Deletes WMS pick lists in up to three confirmation stages: first the initial question, then
    /// a warning about locked lists, then a status check with an extra question for lists of status
    /// 40.
    /// </summary>
    private void ActionWMSPicklisteLoeschenOnRun(object? sender, ActionRunEventArgs<IList<Pickliste.Models.Pickliste>> args)
    {
        if (!args.Element.Any())
        {
            return;
        }

        var dialogResult = _messageWindowService.ShowMessage(string.Format(VersandverwaltungResources.Versandverwaltung_ActionWMSPicklisteLoeschenOnRun__0__die__1__Pickliste_wirklich_gelöscht_werden_,
                args.Element.Count > 1 ? VersandverwaltungResources.Versandverwaltung_ActionWMSPicklisteLoeschenOnRun_Sollen : VersandverwaltungResources.Versandverwaltung_ActionWMSPicklisteLoeschenOnRun_Soll,
                args.Element.Count > 1 ? VersandverwaltungResources.Versandverwaltung_ActionWMSPicklisteLoeschenOnRun_markierten : VersandverwaltungResources.Versandverwaltung_ActionWMSPicklisteLoeschenOnRun_markierte),
            null,
            MessageBoxButton.YesNo,
            MessageBoxIcon.Question);

        List<int> lockedPicklisten;
        if (dialogResult == DialogResult.Yes)
        {
            // The lock list is consulted only when the user agreed. On "No", the list stays empty
            // and dialogResult stays "No", so the handler ends without deleting.
            lockedPicklisten = args.Element.Select(e => e.PicklisteId)
                .Intersect(cylatroWmsversandlockList.FindAll().Select(item => item.kPickliste)).ToList();
        }
        else
        {
            lockedPicklisten = [];
        }


        // Locked lists here only trigger a second question. Answering "Yes" continues for all
        // selected lists, and the status check below decides what is removed.
        if (lockedPicklisten.Any())
        {
            // Alle markierten Picklisten löschen?
            dialogResult = _messageWindowService.ShowMessage(string.Format(VersandverwaltungResources.Versandverwaltung_ActionWMSPicklisteLoeschenOnRun_Folgende_Picklisten_werden_derzeit_bearbeitet__0__0__1__0_Sollen_trotzdem_alle_markierten_Einträge_gelöscht_werden_,
                Environment.NewLine,
                string.Join(Environment.NewLine, lockedPicklisten)),
                null,
                MessageBoxButton.YesNo,
                MessageBoxIcon.Question);
        }

        if (dialogResult == DialogResult.Yes)
        {
            var pickListItems = cylatroPicklisteList.FindByPickliste(args.Element.Select(e => e.PicklisteId));
            // Reloads the selected lists and treats every status other than 10 or 40 as not
            // deletable. This reuses lockedPicklisten for a different set than above.
            lockedPicklisten =
                pickListItems.Where(p => p.nStatus is not (10 or 40)).Select(p => p.kPickliste).ToList();
            // Es gibt Picklisten, die gerade bearbeitet werden
            if (lockedPicklisten.Any())
            {
                _messageWindowService.ShowMessage(string.Format(VersandverwaltungResources.Versandverwaltung_ActionWMSPicklisteLoeschenOnRun_Folgende_Picklisten_werden_derzeit_bearbeitet_und_können_nicht_gelöscht_werden__0__0__1__0_,
                    Environment.NewLine,
                    string.Join(Environment.NewLine, lockedPicklisten)),
                    null,
                    MessageBoxButton.OK,
                    MessageBoxIcon.Error);
                // Drops the non-deletable rows and ends silently when none remain.
                pickListItems.RemoveAll(p => lockedPicklisten.Contains(p.kPickliste));
                if (!pickListItems.Any())
                {
                    return;
                }
            }

            if (pickListItems.Any())
            {
                // Pickliste ist Komplett
                var completedCollection = pickListItems.Where(p => p.nStatus == 40);
                // Lists with status 40 need one more confirmation. Declining removes only those
                // rows, and the rest are still deleted.
                if (completedCollection.Any())
                {
                    dialogResult = _messageWindowService.ShowMessage(string.Format(VersandverwaltungResources.Versandverwaltung_ActionWMSPicklisteLoeschenOnRun_Sollen_die_Picklisten___0___wirklich_gelöscht_werden__Die_Picklisten_stehen_dann_für_Statistiken_und_Auswertungen_zur_Pick__und_Bearbeitungsgeschwindigkeit_nicht_mehr_zur_Verfügung_,
                        string.Join(", ", completedCollection)),
                        null,
                        MessageBoxButton.YesNo,
                        MessageBoxIcon.Question);
                    if (dialogResult != DialogResult.Yes)
                    {
                        pickListItems.RemoveAll(p => completedCollection.Contains(p));
                    }
                }

                cylatroPicklisteList.DeleteById(pickListItems.Select(p => p.kPickliste));
                RefreshView();
            }
            else
            {
                _messageWindowService.ShowMessage(VersandverwaltungResources.Versandverwaltung_ActionWMSPicklisteLoeschenOnRun_Es_sind_keine_Picklisten_zum_Löschen_vorhanden__Aktion_wird_abgebrochen_, 
                    null,
                    MessageBoxButton.OK,
                    MessageBoxIcon.Warning);
            }
        }
    }

    /// <summary>
    /// Delivery works only for exactly one selected pick list that is not locked and not managed by
    /// storage location.
    /// </summary>
    private void ActionPicklisteAusliefernOnRun(object? sender, ActionRunEventArgs<IList<Pickliste.Models.Pickliste>> args)
    {
        if (args.Element.Count != 1)
        {
            return;
        }
        var pickliste = args.Element.Single();

        if (cylatroWmsversandlockList.FindByPickliste(pickliste.PicklisteId).Any())
        {
            _messageWindowService.ShowMessage(string.Format(VersandverwaltungResources.MessageBox_Pickliste_Derzeit_Bearbeitet, pickliste.PicklisteId));
            return;
        }

        if (pickliste.LagerplatzVerwaltung)
        {
            _messageWindowService.ShowMessage(VersandverwaltungResources.MessageBox_Pickliste_Fuer_WMS);
            return;
        }
        AuslieferungAusliefernContext? context = null;
        // The context is created and its stock is loaded inside HandleTask, under the given
        // progress texts. If the lambda does not reach its last line, context stays null and the
        // handler returns.
        _ = this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(() =>
        {
            var ausliefernContext = AuslieferungAusliefernContext.CreateForPickliste(pickliste.PicklisteId, AuslieferungContextSerializationContext.Picklisten);
            ausliefernContext.LadeBestände();
            context = ausliefernContext;
        }, VersandverwaltungResources.String_Auslieferung_Wird_Vorbereitet, VersandverwaltungResources.String_Datenbank_Uebergeben, true);
        if (context == null)
        {
            return;
        }

        // The context is disposed once the controller returns.
        using (context)
        {
            AuslieferungPicklisteAusliefernController.Run(context);
        }

        RefreshView();
    }

    /// <summary>
    /// Edit flow like delivery above, but with the picking context and controller, and without the
    /// storage-location check. The deleted-status test reads the first element before Single is
    /// applied.
    /// </summary>
    private void ActionPicklisteBearbeitenOnRun(object? sender, ActionRunEventArgs<IList<Pickliste.Models.Pickliste>> args)
    {

        if (args.Element.First().Status
            == PicklisteBase.Picklistenstatus.Deleted)
        {
            _messageWindowService.ShowMessage(VersandverwaltungResources.MessageBox_Picklisten_Bearbeiten_Nur_Geloescht_Packtisch);
            return;
        }

        var pickliste = args.Element.Single();
        if (cylatroWmsversandlockList.FindByPickliste(pickliste.PicklisteId).Any())
        {
            _messageWindowService.ShowMessage(string.Format(VersandverwaltungResources.MessageBox_Pickliste_Derzeit_Bearbeitet, pickliste.PicklisteId));
            return;
        }
        AuslieferungPickenContext? context = null;
        _ = this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(() =>
        {
            var pickenContext = AuslieferungPickenContext.CreateForPickliste(pickliste.PicklisteId, AuslieferungContextSerializationContext.Picklisten);
            pickenContext.LadeBestände();
            context = pickenContext;
        }, VersandverwaltungResources.String_Auslieferung_Wird_Vorbereitet, VersandverwaltungResources.String_Datenbank_Uebergeben, true);
        if (context == null)
        {
            return;
        }

        using (context)
        {
            AuslieferungPicklisteBearbeitenController.Run(context);
        }

        RefreshView();
    }

    private void ActionPicklistePacktischOnRun(object? sender, ActionRunEventArgs<IList<Pickliste.Models.Pickliste>> args)
    {

        // Defaults of 0 stand for "no selection". A selection is not required to open the packing
        // table.
        var kPickliste = 0;
        var kWarenlager = 0;

        if (args.Element.Any())
        {
            kPickliste = args.Element[0].PicklisteId;
            kWarenlager = args.Element[0].WarenlagerId;
        }


        var packtisch = new WMSPacktisch();
        var lager = new cylatroWarenlager(kWarenlager);

        // Only a real pick-list key is passed as the start context.
        if (kPickliste > 0)
        {
            packtisch.setStartKontextKey(kPickliste);
        }

        // With no selection or an unknown warehouse, falls back to the first active standard
        // warehouse returned by FirstOrEmpty.
        if (lager.kWarenLager <= 0)
        {
            lager = cylatroWarenlagerList.FindAllAktivStandardLager().FirstOrEmpty();
        }

        // The packing table starts only for standard warehouses. Other warehouse types get a
        // message instead.
        if (lager.GetWarenLagerTyp() == cylatroWarenlager.eWarenLagerTypen.STANDARDLAGER)
        {
            packtisch.init(lager.kWarenLager, null, null);
            packtisch.StartPacktisch();
            RefreshView();
        }
        else
        {
            _messageWindowService.ShowMessage(VersandverwaltungResources.MessageBox_Packtisch_Nicht_Fuer_Fulfillment_WMS);
        }
    }

    /// <summary>
    /// Forwards the shipment key to the package action service.
    /// </summary>
    private void PaketOnlineAufrufen(int kVersand)
    {
        _actionService.Pakete.PaketOnlineAufrufen(kVersand);
    }

    /// <summary>
    /// Loads, for each given order, its customer, order, company, latest delivery note and latest
    /// shipment as generic objects for sending messages.
    /// </summary>
    private List<cylatroObject> GetKundenObjekteFuerNachrichtSenden(IList<prireTec.BusinessLayer.Versandverwaltung.Auftragsliste.Auftrag> auftraege)
    {
        var objectList = new cylatroObjectList<cylatroObject>();
        var auftragIds = auftraege.Select(auftrag => auftrag.Id);
        // One anonymous parameter is created per order id. Their names are joined into the IN
        // list, so the ids are never written into the SQL text.
        var parameter = DB.CreateAnonymousParameters("pk", auftragIds).ToArray();
        // The first subquery takes the newest delivery note by creation date. The second takes the
        // shipment of the newest delivery note, and the newest shipment within it. ISNULL turns a
        // missing note or shipment into 0.
        objectList.fillListFromDB(String.Format(@"SELECT 
            tAuftrag.kKunde,
            tAuftrag.kAuftrag AS kBestellung,
            tFirmaHistory.kFirma,
            ISNULL((
	            SELECT TOP(1) tLieferschein.kLieferschein 
	            FROM tLieferschein 
	            WHERE tLieferschein.kBestellung = tAuftrag.kAuftrag 
	            ORDER BY tLieferschein.dErstellt DESC
            ),0) AS kLieferschein,
            ISNULL((
	            SELECT TOP(1) tVersand.kVersand
	            FROM tVersand 
	            JOIN tLieferschein ON tLieferschein.kBestellung = tAuftrag.kAuftrag AND tVersand.kLieferschein = tLieferschein.kLieferschein
	            WHERE tVersand.kLieferschein = tLieferschein.kLieferschein
	            ORDER BY tLieferschein.dErstellt DESC, tVersand.dErstellt DESC
            ),0) AS kVersand
            FROM Verkauf.tAuftrag
            JOIN dbo.tFirmaHistory ON tFirmaHistory.kFirmaHistory = tAuftrag.kFirmaHistory
            WHERE tAuftrag.kAuftrag IN ({0})", string.Join(",", parameter.Select(oP => oP.oParameter.ParameterName))),
            true,parameter);
        // Copies the filled object list into a plain List for the caller.
        return objectList.ToList();
    }

    #endregion
}
