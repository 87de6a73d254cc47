/*
 * Handles the action callbacks of the shipping management view: reprinting, exporting, removing
 * and adding parcels on a delivery note, and changing shipping methods, opening customers,
 * delivering, picking, setting payments, sending messages and changing priority for selected
 * orders. Each handler reads its payload from ActionRunEventArgs.Element and usually returns early
 * when the selection is empty. It then hands the work to an injected service, connector or
 * persistence object and finally refreshes the data source or view so the grid shows the stored
 * state. Order-list handlers use Form.CurrentCustomListViewId to request the data source of the
 * current list view and its warehouse filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using talteNor.Actions;
using prireTec;
using prireTec.BusinessLayer.Versandverwaltung.Auftragsliste;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.virtualDBClasses;
using cylatroAuftrag = prireTec.classes.solsaTec.Verkauf.cylatroAuftrag;
using cylatroAuftragList = prireTec.classes.solsaTec.Verkauf.cylatroAuftragList;
using cyteVo;
using melveFen.Classes;
using melveFen.Classes.CylatroShippingService;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using melveFen.Forms.Versand;
using melveFen.Forms.Versand.Auslieferung;
using melveFen.Forms.Versandverwaltung.Forms;
using melveFen.Forms.Versandverwaltung.Models;
using melveFen.Forms.Versandverwaltung.Resources;
using melveFen.Forms.Versandverwaltung.Service;
using melveFen.Forms.Versandverwaltung.Auftragsliste.Models;
using melveFen.Forms.Versandverwaltung.Auftragsliste.Prioritaet;
using melveFen.Forms.Verkaufsverwaltung;
using melveFen.Forms.Verkaufsverwaltung.Service;
using CYLATRO.Wawi.Delivery.Contracts.Domain;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Artikel;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Framework.UI.WPF.Mvvm.Abstractions;
using CYLATRO.ShippingCloud.Core.Contracts;
using CYLATRO.Framework.Core.Dispatcher;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Contracts.Ui;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Zahlungen;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using CYLATRO.Infrastructure.Ioc;
using Microsoft.IdentityModel.Tokens;
using melveFen.Forms;


namespace melveFen.Forms.Versandverwaltung;


public partial class Versandverwaltung : VerwaltungBase<VersandverwaltungForm, VersandverwaltungDataSource>
{
    /// <summary>
    /// Reprints the label of one package; the versand record's interface decides the route: CLOUD
    /// goes to the shipping cloud connector, every other interface goes to the classic shipping
    /// connector.
    /// </summary>
    private void ActionPaketNachdruckOnRun(
        object? sender,
        ActionRunEventArgs<Lieferscheinliste.Models.Nachdruck> e)
    {
        var versand = cylatroVersandList.FindByVersand(e.Element.kVersand).FirstOrDefault();
        if (versand.VersandSchnittstelle == cylatroVersandartBase.VersandSchnittstelle.CLOUD) {
            // The cloud connector expects its own document type, so nType is converted first; the
            // classic connector below takes nType unchanged.
            _shippingCloudLabelsConnector.RePrintPackageLabel(e.Element.kVersand, e.Element.nType.ParseShippingDocumentTypeToShippingCloudDocumentType());
            return;
        }

        _cylatroShippingConnector.RePrintPackageLabel(e.Element.kVersand, e.Element.nType);
    }

    /// <summary>
    /// Exports only the first selected package even when several are selected, then reloads the
    /// package list.
    /// </summary>
    private void ActionPaketExportOnRun(
        object? sender,
        ActionRunEventArgs<IList<Lieferscheinliste.Models.Lieferscheinpaket>> e)
    {
        if (!e.Element.Any())
        {
            return;
        }

        _actionService.Pakete.PaketExportieren(e.Element.FirstOrDefault());
        DataSource.Lieferscheinpositionspakete.Refresh();
    }

    /// <summary>
    /// Deletes the first selected package after two guards: a delivery note must keep at least one
    /// package, and packages carrying shipment references need confirmation.
    /// </summary>
    private void ActionPaketEntfernenOnRun(
        object? sender,
        ActionRunEventArgs<IList<Lieferscheinliste.Models.Lieferscheinpaket>> e)
    {
        if (!e.Element.Any())
        {
            return;
        }

        // The count covers every package in the list, not the selection, so with exactly one
        // package deletion is refused whatever is selected.
        if (DataSource.Lieferscheinpositionspakete.GetData().Count() == 1)
        {
            _messageWindowService.ShowMessage(VersandverwaltungResources.Action_Paket_Delete_Min_Item);
            return;
        }

        // The package is loaded again by Id so the reference checks below use the stored shipment
        // id and ident codes rather than grid values.
        var paket = new cylatroVersand(e.Element.FirstOrDefault()!.Id);

        // Any one non-empty reference (shipment id, ident code or enclosed return ident code)
        // triggers the Yes/No question; answering No leaves the package untouched.
        if (!string.IsNullOrEmpty(paket.cShipmentId)
            || !string.IsNullOrEmpty(paket.cIdentCode)
            || !string.IsNullOrEmpty(paket.cEnclosedReturnIdentCode))
        {
            if (_messageWindowService.ShowMessage(VersandverwaltungResources.Action_Paket_Delete_Enthält_Sendungsreferenz, null, MessageBoxButton.YesNo, MessageBoxIcon.Question)
                == DialogResult.No)
            {
                return;
            }
        }

        paket.Delete();

        DataSource.Lieferscheinpositionspakete.Refresh();
    }

    /// <summary>
    /// Adds an empty parcel to the first selected delivery note and reloads the package list so it
    /// appears.
    /// </summary>
    private void ActionPaketHinzufuegenOnRun(
        object? sender,
        ActionRunEventArgs<IList<Lieferscheinliste.Models.Lieferschein>> e)
    {
        if (!e.Element.Any())
        {
            return;
        }

        var lieferschein = e.Element.FirstOrDefault();
        // Ordering descending by Id and taking the first yields the package with the highest Id,
        // whose shipping method is reused for the new parcel.
        var letztesPaket = DataSource.Lieferscheinpositionspakete.GetData().OrderByDescending(a => a.Id).FirstOrDefault();
        // With no existing package the fallback is the first own shipping method whose cAktiv
        // contains "Y"; with one, the method is looked up by the last package's shipping method
        // name.
        var versandart = letztesPaket != null
            ? cylatroVersandartList.FindByName(letztesPaket.cVersandartName).FirstObject
            : cylatroVersandartList.FindByEigeneVersandart(true).Where(a => a.cAktiv.Contains("Y")).FirstOrDefault();

        // The new parcel starts with zero weight and zero pack time, status Nichts,
        // DateTime.MinValue as sent date and an empty ident code, owned by the logged-in user.
        var versand = new cylatroVersand();
        versand.fGewicht = 0;
        versand.kLieferschein = lieferschein!.Id;
        versand.kVersandArt = versandart.kVersandArt;
        versand.dErstellt = DateTime.Now;
        versand.nVerpackZeitSek = 0;
        versand.kBenutzer = BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer;
        versand.dVersendet = DateTime.MinValue;
        versand.nStatus = cylatroVersandBase.CylatroShippingVersandStatus.Nichts;
        versand.cIdentCode = string.Empty;
        versand.Save();

        DataSource.Lieferscheinpositionspakete.Refresh();
    }

    /// <summary>
    /// Assigns the chosen shipping method and its extra weight to every selected order and keeps
    /// each order's shipping position in step with the new method name.
    /// </summary>
    private void ActionAuftragVersandartAendernOnRun(
        object? sender,
        ActionRunEventArgs<AuftragVersandart> args)
    {
        var versandart = args.Element.Versandart;
        var aufträge = args.Element.Auftrage;

        foreach (var auftrag in aufträge)
        {
            // Each order is reloaded by Id, so changes apply to the stored order, not to the grid
            // row.
            var cylatroAuftrag = new cylatroAuftrag(auftrag.Id);
            cylatroAuftrag.kVersandArt = versandart.kVersandArt;
            cylatroAuftrag.fZusatzGewicht = Convert.ToDecimal(versandart.fZusatzGewicht);

            // Steuern für die Versandposition neu ermitteln
            var steuerermittlung =
                _steuerermittlungService.CreateSteuerermittlung(
                    cylatroAuftrag.GetSteuerermittlungParameter());

            // Orders that already have invoices keep their shipping position; only kVersandArt and
            // fZusatzGewicht change for them.
            if (cylatroAuftrag.Rechnungen.Any() == false)
            {
                // The condition fails only when the order is both read-only and externally
                // invoiced; a read-only order without external invoice still gets its position
                // updated.
                if (cylatroAuftrag.IstReadOnly == false || cylatroAuftrag.IstExterneRechnung == false)
                {
                    var versandposition = cylatroAuftrag.Positionen.Versandposition;

                    // A shipping position not loaded from the database is created new with taxes
                    // from the tax determination; an existing one is only renamed and keeps its
                    // price and taxes.
                    if (versandposition.FilledFromDB == false)
                    {
                        var steuerdaten = steuerermittlung.GetVersandpositionSteuerdaten(
                                cylatroAuftrag);

                        versandposition = new cylatroAuftragposition
                                          {
                                              kAuftrag = cylatroAuftrag.kAuftrag,
                                              fAnzahl = 1,
                                              cName = versandart.cName,
                                              cNameStandard = versandart.cName,
                                              fVkNetto = 0,
                                              nSort = cylatroAuftrag.Positionen.Max(p => p.nSort) + 1,
                                              kSteuerschluessel = steuerdaten.SteuerschluesselKey?.kSteuerschluessel,
                                              kSteuerklasse = steuerdaten.SteuerklasseKey?.kSteuerklasse,
                                              fMwSt = steuerdaten.Steuersatz,
                                              Positionstyp = Positionstyp.Versand
                                          };
                    }
                    else
                    {
                        versandposition.cName = versandart.cName;
                        versandposition.cNameStandard = versandart.cName;
                    }

                    // Read-only orders save the position through SaveReadOnly, all others through
                    // the normal Save.
                    if (cylatroAuftrag.IstReadOnly)
                    {
                        versandposition.SaveReadOnly();
                    }
                    else
                    {
                        versandposition.Save();
                    }
                }
            }

            // The order itself is saved without the read-only check, so the new shipping method is
            // stored even for read-only orders.
            cylatroAuftrag.SaveAndDontConsiderReadOnly();

            // The grid row gets the new name directly and receivers are notified that this order
            // changed before the full refresh after the loop.
            auftrag.VersandartName = versandart.cName;
            cyteVo.cyteVo.NotifyReceiver(new DispatchableAuftrag(auftrag.Id), 3, NotifyArguments.Changed);
        }

        DataSource.Refresh();
    }

    /// <summary>
    /// Opens the customer edit dialog for the given customer id; ids of zero or below are ignored.
    /// </summary>
    private void ActionKundeOeffnenOnRun(object sender, ActionRunEventArgs<int> args)
    {
        var customerId = args.Element;
        if (customerId <= 0)
        {
            return;
        }

        // Editing requires the right to edit all customers; without it an information message is
        // shown and nothing opens.
        var hatIhrenKundenVollzugriff = Rechte.Instance.CheckRecht(BenutzerRecht.KundenBearbeitenAlleKunden);
        if (!hatIhrenKundenVollzugriff)
        {
            _messageWindowService.ShowMessage("Sie haben nicht das Recht Kunden zu bearbeiten.", null, MessageBoxButton.OK, MessageBoxIcon.Information);
            return;
        }

        var service = this.GetDependencyResolver().GetInstance<IKundeBearbeitenDialogService>();
        // The dialog service comes from the dependency resolver; if it resolves to null, nothing
        // happens.
        service?.EditKunde(new KundeKey(args.Element));
    }

    /// <summary>
    /// Syncs the positions list with the order selection: exactly one selected order filters
    /// positions to it and activates its customer in the widget, while zero or several reset the
    /// filter.
    /// </summary>
    private void ActionAuftraegeSelectionChangedOnRun(object sender, ActionRunEventArgs<IList<Auftrag>> args)
    {
        var dataSource = DataSource.RequestAuftragspositionenlisteDataSource(Form.CurrentCustomListViewId);

        switch (args.Element.Count)
        {
            case 0:
                dataSource.Filter.Reset();
                break;
            case 1:
                dataSource.Filter.kBestellung = args.Element.First().Id;
                _appStateManager.Actions.ActivateKundeInWidget(new KundeKey(args.Element.First().KundeId));
                break;
            default:
                dataSource.Filter.Reset();
                break;
        }
    }

    /// <summary>
    /// Opens only the first selected order for editing.
    /// </summary>
    private void ActionAuftragBearbeitenOnRun(object sender, ActionRunEventArgs<IList<Auftrag>> args)
    {
        if (!args.Element.Any())
        {
            return;
        }

        var auftragKey = new VerkaufAuftragKey(args.Element.First().Id);
        _auftragActionService.Bearbeiten(auftragKey, 0, false);
    }

    private void ActionAuftragAusliefernProAuftragOnRun(object sender, ActionRunEventArgs<IList<Auftrag>> args)
    {
        ActionAusliefern(args.Element, true);
    }

    private void ActionAuftragAusliefernOnRun(object sender, ActionRunEventArgs<IList<Auftrag>> args)
    {
        ActionAusliefern(args.Element, false);
    }

    /// <summary>
    /// Delivers the selected orders; the delivery context comes from the first order's filter mode
    /// and the warehouse filter of the current list view.
    /// </summary>
    private void ActionAusliefern(IList<Auftrag> auftraege, bool picklisteProAuftrag)
    {
        if (!auftraege.Any())
        {
            return;
        }

        var lager = DataSource.RequestAuftragslisteDataSource(Form.CurrentCustomListViewId).Filter.WarenlagerId;

        // A warehouse filter of 0 picks the general context, any other value the
        // warehouse-specific one; e.g. SmartPicklisteStornierung with warehouse 3 gives
        // AuftragAllgemeinStornoLagerspezifisch. Modes without a case throw.
        var auslieferungContext = auftraege.First().FilterModus switch
        {
            AuftragFilter.FilterModus.SmartPicklisteVollstaendig => AuslieferungContextSerializationContext.AuftragAllgemein,
            AuftragFilter.FilterModus.SmartPicklisteTeilweise => lager == 0 ? AuslieferungContextSerializationContext.AuftragAllgemeinTeilweisePickbar : AuslieferungContextSerializationContext.AuftragAllgemeinTeilweisePickbarStEndkontrollLagerspezifisch,
            AuftragFilter.FilterModus.SmartPicklisteStornierung => lager == 0 ? AuslieferungContextSerializationContext.AuftragAllgemeinStorno : AuslieferungContextSerializationContext.AuftragAllgemeinStornoLagerspezifisch,
            AuftragFilter.FilterModus.SmartPicklisteDropshipping => AuslieferungContextSerializationContext.AuftragDropshipping,
            AuftragFilter.FilterModus.SmartPicklisteAuftragAufteilen => lager == 0 ? AuslieferungContextSerializationContext.AuftragAufteilenAuffuellen : AuslieferungContextSerializationContext.AuftragAufteilenAuffuellenLagerspezifisch,
            AuftragFilter.FilterModus.SmartPicklisteSonstige => lager == 0 ? AuslieferungContextSerializationContext.Sonstige : AuslieferungContextSerializationContext.SonstigeLagerspezifisch,
            _ => throw new ArgumentOutOfRangeException(),
        };

        AuftragAusliefernInteractive(
            auftraege.Select(af => af.Id).ToList(),
            lager,
            auslieferungContext,
            picklisteProAuftrag);

        RefreshView();
    }

    private void ActionAuftragPickenOnRun(
        object? sender,
        ActionRunEventArgs<IList<Auftrag>> args)
    {
        ActionPicken(args.Element, false);
    }

    /// <summary>
    /// Picks the selected orders in one picking run, or one pick list per order when
    /// picklisteProAuftrag is true.
    /// </summary>
    private void ActionPicken(IList<Auftrag> elemente, bool picklisteProAuftrag)
    {
        if (!elemente.Any()) {
            return;
        }

        List<int> auftragIds = elemente.Select(af => af.Id).ToList();
        IList<cylatroAuftrag> auftragsList = cylatroAuftragList.FindGesperrteBestellungen(auftragIds);
        // Locked orders are listed in a message by order number; the run then goes on with the
        // full id list.
        if (auftragsList.Any()) {
            _messageWindowService.ShowMessage(
                string.Format(
                    VersandverwaltungResources.MessageBox_Folgende_Gesperrt,
                    string.Join(", ", auftragsList.Select(a => a.cAuftragsNr))));
        }

        AuslieferungPickenContext? context = null;
        var dataSource = DataSource.RequestAuftragslisteDataSource(Form.CurrentCustomListViewId);
        var lager = dataSource.Filter.WarenlagerId;
        // The picking context is built inside HandleTask, which shows the preparation text while
        // warehouses and orders are loaded.
        this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(() =>
            {
                // Warehouse filter 0 loads every warehouse available for picking; otherwise only
                // the filtered warehouse is used.
                var warenlager = lager == 0
                    ? AuslieferungWarenlagerFactory.Instance.GetAllFuerPicken().ToList()
                    : AuslieferungWarenlagerFactory.Instance.GetFuerPicken(lager).ToList();

                context = AuslieferungPickenContext.CreateForAufträge(
                    warenlager,
                    auftragIds,
                    AuslieferungContextSerializationContext.AuftragPicken,
                    picklisteProAuftrag);
            },
            VersandverwaltungResources.String_Pickprozess_Wird_Vorbereitet,
            VersandverwaltungResources.String_Datenbank_Uebergeben,
            true);

        // If the task did not assign a context, the method returns without starting the controller
        // or refreshing.
        if (context == null)
        {
            return;
        }

        // The using block disposes the context once the picking controller returns.
        using (context)
        {
            AuslieferungAuftragPickenController.Run(context);
        }

        RefreshView();
    }

    private void ActionAuftragPickenProAuftragOnRun(object sender, ActionRunEventArgs<IList<Auftrag>> args)
    {
        ActionPicken(args.Element, true);
    }

    /// <summary>
    /// Opens the payment dialog with a key for every selected order, then refreshes the view after
    /// it returns.
    /// </summary>
    private void ActionAuftragZahlungSetzenOnRun(
        object? sender,
        ActionRunEventArgs<IList<Auftrag>> args)
    {
        if (args.Element.Count < 1)
        {
            return;
        }

        this.GetDependencyResolver().GetInstance<IZahlungDialogService>().Load(args.Element.Select(item => new VerkaufAuftragKey(item.Id)));

        RefreshView();
    }

    private void ActionAuftragNachrichtSendenOnRun(object sender, ActionRunEventArgs<IList<Auftrag>> args)
    {
        if (!args.Element.Any())
        {
            return;
        }

        // The message window gets customer objects built from the selected orders and is shown
        // modally, so the refresh runs only after it closes.
        var frm = new NachrichtVersenden();
        frm.PushDataList(GetKundenObjekteFuerNachrichtSenden(args.Element));
        frm.ShowDialog();
        RefreshView();
    }

    private void ActionAuftragPrioritaetAendernOnRun(
        object? sender,
        ActionRunEventArgs<AuftragPrioritaetAction> actionRunEventArgs)
    {
        if (actionRunEventArgs.Element == null) {
            return;
        }

        var auftragsIds = actionRunEventArgs.Element.Aufträge;
        var prioritaet = actionRunEventArgs.Element.Prioritaet;

        // Priorities change in list order and the loop stops at the first order the service
        // reports as failed; orders before it keep the new priority, later ones are not touched,
        // and the view is refreshed either way.
        foreach (var auftragsId in auftragsIds)
        {
            if(!_auftragActionService.PrioritaetAendern(auftragsId, prioritaet))
            {
                break;
            }
        }
        RefreshView();
    }
}
