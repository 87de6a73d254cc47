/*
 * Builds the shipping area's window, joins every list control's actions to the area's handlers,
 * and provides the delivery note steps those handlers call. The constructor resolves the message
 * window, app state, tax and label purchase services from the dependency resolver. It takes the
 * two action services from their default instances and creates both shipping connectors directly.
 * CreateForm reads the lists from DataSource, so DataSource must be set before the window is
 * created. The helpers load notes or packages by id and act on each. Mail and status steps keep
 * only shipped notes, while label cancelling and reprinting choose a connector by the package's
 * shipping interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Ausgabe.Mailen.Factories;
using melveFen.Classes.Ausgabe.Queues;
using melveFen.Classes.CylatroShippingService;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using melveFen.Classes.Versand.VersanddatenExport;
using melveFen.Classes.Versand.VersanddatenImport.Handler;
using melveFen.Forms.Fulfillment;
using melveFen.Forms.Verkaufsverwaltung;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.Forms.Versandverwaltung.Forms;
using melveFen.Forms.Versandverwaltung.Models;
using melveFen.Forms.Versandverwaltung.Service;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.ShippingCloud.Core.Contracts;
using CYLATRO.Wawi.Amazon.Contracts.PrimeLabels;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;

namespace melveFen.Forms.Versandverwaltung;

/// <summary>
/// The area's core (in no file of the first commit; written from the uses in the other parts): the services and connectors
/// the handlers use, the window's creation and its refresh, and the steps the handlers call on delivery notes (copying an
/// address, cancelling labels, deleting notes, sending shipping mails, exporting and reprinting shipping data).
/// </summary>
public partial class Versandverwaltung : VerwaltungBase<VersandverwaltungForm, VersandverwaltungDataSource>
{
    private readonly IMessageWindowService _messageWindowService;
    private readonly VersandverwaltungActionService _actionService;
    private readonly AuftragActionService _auftragActionService;
    private readonly IAppStateManager _appStateManager;
    private readonly ISteuerermittlungService _steuerermittlungService;
    /// <summary>
    /// Used by DeleteLabels and by reprinting, for every package whose interface is not the cloud
    /// one.
    /// </summary>
    private readonly CylatroShippingConnector _cylatroShippingConnector;
    /// <summary>
    /// Used only for reprinting packages whose interface is the cloud one.
    /// </summary>
    private readonly ShippingCloudLabelsConnector _shippingCloudLabelsConnector;
    private readonly IPurchasePrimeShippingLabelCommand _purchasePrimeShippingLabelCommand;

    public Versandverwaltung()
    {
        // Three services come from the dependency resolver, while the two action services are
        // built by their own factories.
        _messageWindowService = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
        _auftragActionService = AuftragActionService.GetDefaultInstance();
        _actionService = VersandverwaltungActionService.GetDefaultInstance();
        _appStateManager = this.GetDependencyResolver().GetInstance<IAppStateManager>();
        _steuerermittlungService = this.GetDependencyResolver().GetInstance<ISteuerermittlungService>();
        _cylatroShippingConnector = new CylatroShippingConnector();
        _shippingCloudLabelsConnector = new ShippingCloudLabelsConnector();
        _purchasePrimeShippingLabelCommand = this.GetDependencyResolver().GetInstance<IPurchasePrimeShippingLabelCommand>();
    }

    /// <inheritdoc/>
    public override void RefreshView()
    {
        // The null-conditional leaves a refresh before the data source exists as a no-op.
        DataSource?.Refresh();
    }

    /// <summary>
    /// Creates the window with its category tree, order, delivery note, pick list, tracking parcel and fulfilment order lists (see <see cref="VersandverwaltungForm"/>), hands them
    /// the data source's lists and joins their actions to the area's handlers.
    /// </summary>
    protected override VersandverwaltungForm CreateForm()
    {
        var form = new VersandverwaltungForm();
        var auftraege = form.AuftragslisteControl;
        // The same Auftraege source also goes to the category control below, so both controls show
        // one list object.
        auftraege.Auftraege = DataSource.Auftraege;
        auftraege.Positionen = DataSource.Auftragspositionen;
        auftraege.ActionSelectionChanged.Run += ActionAuftraegeSelectionChangedOnRun;
        auftraege.ActionAusliefern.Run += ActionAuftragAusliefernOnRun;
        auftraege.ActionAusliefernProAuftrag.Run += ActionAuftragAusliefernProAuftragOnRun;
        auftraege.ActionPicken.Run += ActionAuftragPickenOnRun;
        auftraege.ActionPickenProAuftrag.Run += ActionAuftragPickenProAuftragOnRun;
        auftraege.ActionBearbeiten.Run += ActionAuftragBearbeitenOnRun;
        auftraege.ActionZahlungSetzen.Run += ActionAuftragZahlungSetzenOnRun;
        auftraege.ActionNachrichtSenden.Run += ActionAuftragNachrichtSendenOnRun;
        auftraege.ActionKundeOeffnen.Run += ActionKundeOeffnenOnRun;
        auftraege.ActionPrioritaetAendern.Run += ActionAuftragPrioritaetAendernOnRun;
        auftraege.ActionVersandartAendern.Run += ActionAuftragVersandartAendernOnRun;
        auftraege.ActionZurueckhalten.Run += ActionAuftragZurückhalten;
        var kategorien = form.VersandkategorienControl;
        kategorien.Auftraege = DataSource.Auftraege;
        // The category tree gets the warehouses that can be picked from.
        kategorien.InitializeWarenlager(AuslieferungWarenlagerFactory.Instance.GetAllFuerPicken());

        var lieferscheine = form.LieferscheinlisteControl;
        lieferscheine.Lieferscheine = DataSource.Lieferscheine;
        lieferscheine.Positionen = DataSource.Lieferscheinpositionen;
        lieferscheine.Pakete = DataSource.Lieferscheinpositionspakete;
        lieferscheine.Meldungen = DataSource.LieferscheinpaketMeldungen;
        // The async lambda returns to the event at its first await, so the action's Run completes
        // before the notes are deleted.
        lieferscheine.ActionLieferscheinLoeschen.Run += async (sender, args) => await DeleteAsync(args);
        lieferscheine.ActionLieferscheinVersanddatenExportieren.Run += ActionLieferscheinVersanddatenExportierenOnRun;
        lieferscheine.ActionLieferscheinVersanddatenStornieren.Run += ActionLieferscheinVersanddatenStornierenOnRun;
        lieferscheine.ActionLieferscheinVersanddatenNachdruck.Run += ActionLieferscheinVersanddatenNachdruckOnRun;
        lieferscheine.ActionLieferscheinVersanddatenImportieren.Run += ActionLieferscheinVersanddatenImportierenOnRun;
        lieferscheine.ActionLieferscheinVersandstatusSenden.Run += ActionLieferscheinVersandstatusSendenOnRun;
        lieferscheine.ActionLieferscheinVersandmailSenden.Run += ActionLieferscheinVersandmailSendenOnRun;
        lieferscheine.ActionLieferscheinVersandmailSendenErzwingen.Run += ActionLieferscheinVersandmailSendenErzwingenOnRun;
        lieferscheine.ActionLieferscheineSelectionChanged.Run += ActionLieferscheineSelectionChangedOnRun;
        lieferscheine.ActionLieferscheinKundeOeffnen.Run += ActionKundeOeffnenOnRun;
        lieferscheine.ActionLieferscheinPaketSelectionOrDataChanged.Run += ActionLieferscheinPaketSelectionOrDataChangedOnRun;
        lieferscheine.ActionPaketBearbeiten.Run += ActionLieferscheinpositionspaketBearbeitenOnRun;
        lieferscheine.ActionPaketOnlineAufrufen.Run += ActionLieferscheinpositionspaketOnlineAufrufenOnRun;
        lieferscheine.ActionPaketHinzufuegen.Run += ActionPaketHinzufuegenOnRun;
        lieferscheine.ActionPaketEntfernen.Run += ActionPaketEntfernenOnRun;
        lieferscheine.ActionPaketExport.Run += ActionPaketExportOnRun;
        lieferscheine.ActionPaketStornieren.Run += ActionPaketStornierenOnRun;
        lieferscheine.ActionPaketNachdruck.Run += ActionPaketNachdruckOnRun;
        lieferscheine.ActionRegisterPaketForTracking.Run += ActionRegisterPaketForTrackingOnRun;
        lieferscheine.ActionVersandmeldungenAufrufen.Run += ActionVersandmeldungenAufrufenOnRun;
        lieferscheine.ActionCopyMessageToClipboard.Run += ActionCopyMessageToClipboard_Run;
        lieferscheine.ActionBuyPrimeLabel.Run += ActionBuyPrimeLabelRun;
        lieferscheine.ActionLieferscheinWorkflowAusfuehren.Run += ActionLieferscheinWorkflowAusfuehrenOnRun;
        lieferscheine.ActionPaketWorkflowAusfuehren.Run += ActionPaketWorkflowAusfuehrenOnRun;

        // The program's own pick lists and the WMS pick lists use the same control type. Each gets
        // its own sources and its own selection and delete handlers, because the handlers differ
        // per list.
        var picklisten = form.PicklistelisteControl;
        picklisten.Picklisten = DataSource.WawiPicklisten;
        picklisten.Positionen = DataSource.WawiPicklistenpositionen;
        picklisten.ActionSelectionChanged.Run += ActionWawiPicklistenSelectionChangedOnRun;
        picklisten.ActionLoeschen.Run += ActionPicklisteLoeschenOnRun;
        var wmsPicklisten = form.WmsPicklistelisteControl;
        wmsPicklisten.Picklisten = DataSource.WmsPicklisten;
        wmsPicklisten.Positionen = DataSource.WmsPicklistenpositionen;
        wmsPicklisten.ActionSelectionChanged.Run += ActionWmsPicklistenSelectionChangedOnRun;
        wmsPicklisten.ActionLoeschen.Run += ActionWMSPicklisteLoeschenOnRun;
        // Delivering, editing, the packing table and position selection share one handler for both
        // controls, so those handlers serve both kinds of list.
        foreach (var liste in new[] { picklisten, wmsPicklisten })
        {
            liste.ActionAusliefern.Run += ActionPicklisteAusliefernOnRun;
            liste.ActionBearbeiten.Run += ActionPicklisteBearbeitenOnRun;
            liste.ActionPacktisch.Run += ActionPicklistePacktischOnRun;
            liste.ActionPositionenSelectionChanged.Run += ActionPicklistenpositionenSelectionChangedOnRun;
        }

        var tracking = form.CylatroTrackingPaketlisteControl;
        tracking.TrackingPakete = DataSource.CylatroTrackingPakete;
        tracking.TrackingDetails = DataSource.CylatroTrackingDetails;
        tracking.TrackingMessages = DataSource.CylatroTrackingMessages;
        tracking.ActionAuftragOeffnen.Run += ActionAuftragZuCylatroShippingPaketBearbeiten_Run;
        tracking.ActionKundendatenOeffnen.Run += ActionKundendatenZuCylatroShippingPaketAnzeigen_Run;
        tracking.ActionLieferscheinOeffnen.Run += ActionLieferscheinZuCylatroShippingPaketBearbeiten_Run;
        tracking.ActionOnlineAufrufen.Run += ActionActionOnlineAufrufen_Run;
        tracking.ActionLieferadresseKopieren.Run += ActionTrackingPaketLieferadresseKopierenOnRun;
        tracking.ActionMarkAsDelivered.Run += ActionCylatroShippingPaketResolveError_Run;
        tracking.ActionSelectionChanged.Run += ActionCylatroShippingPaketeSelectionChanged_Run;

        var fulfillment = form.FulfillmentauftragslisteControl;
        fulfillment.Fulfillmentauftraege = DataSource.Fulfillmentauftraege;
        fulfillment.Positionen = DataSource.Fulfillmentauftragspositionen;
        fulfillment.ActionSelectionChanged.Run += ActionFulfillmentauftraegeSelectionChangedOnRun;
        fulfillment.ActionLieferscheinOeffnen.Run += ActionAuftragLieferscheinÖffnenOnRun;
        fulfillment.ActionAuftragOeffnen.Run += ActionAuftragAuftragÖffnenOnRun;
        fulfillment.ActionAnAmazonSenden.Run += ActionFulfillmentauftragAnAmazonSendenOnRun;
        fulfillment.ActionAnCylatroFulfillment.Run += ActionDraderioOutboundSyncOeffnenOnRun;
        fulfillment.ActionLoeschen.Run += ActionFulfillmentauftragLoeschenOnRun;
        // These three actions share one handler and differ only by the fixed status value each
        // lambda passes.
        fulfillment.ActionStatusOffen.Run += (sender, args) => ActionFulfillmentauftragStatusAendernOnRun(sender, args, 1);
        fulfillment.ActionStatusInBearbeitung.Run += (sender, args) => ActionFulfillmentauftragStatusAendernOnRun(sender, args, 30);
        fulfillment.ActionStatusAbgeschlossen.Run += (sender, args) => ActionFulfillmentauftragStatusAendernOnRun(sender, args, 50);
        // The four output actions share one handler that is told which output to produce. Saving
        // and exporting share another that takes the mode.
        fulfillment.ActionAuftragAlsEmail.Run += (sender, args) => ActionFulfillmentauftragAusgabeOnRun(sender, args, FulfillmentAuftragSenden.FulfillmentAuftragSenden);
        fulfillment.ActionAuftragAlsFax.Run += (sender, args) => ActionFulfillmentauftragAusgabeOnRun(sender, args, FulfillmentAuftragSenden.FulfillmentAuftragFaxen);
        fulfillment.ActionAuftragDrucken.Run += (sender, args) => ActionFulfillmentauftragAusgabeOnRun(sender, args, FulfillmentAuftragSenden.FulfillmentAuftragDrucken);
        fulfillment.ActionLieferscheinDrucken.Run += (sender, args) => ActionFulfillmentauftragAusgabeOnRun(sender, args, FulfillmentAuftragSenden.LieferscheinDrucken);
        fulfillment.ActionAuftragSpeichern.Run += (sender, args) => ActionFulfillmentauftragAusgabeSpeichernOderExportierenOnRun(sender, args, AusgabeModus.Speichern);
        fulfillment.ActionAuftragExportieren.Run += (sender, args) => ActionFulfillmentauftragAusgabeSpeichernOderExportierenOnRun(sender, args, AusgabeModus.Export);
        fulfillment.ActionLieferadresseKopieren.Run += ActionFulfillmentauftragLieferadresseKopierenOnRun;
        return form;
    }

    /// <summary>Copies the address, one line a part, to the clipboard, as the sales window copies its addresses.</summary>
    private void AdresseKopieren(cylatroAdresse adresse)
    {
        // Any exception from the clipboard is caught and shown as a message instead of reaching
        // the caller. Setting clipboard text can fail, for example while another program holds the
        // clipboard.
        try
        {
            System.Windows.Forms.Clipboard.SetText(new VorgangAdresse(adresse).BuildAdresseString());
        }
        catch (Exception)
        {
            _messageWindowService.ShowMessage(VerkaufsverwaltungResources.VerkaufsverwaltungController_AdresseKopieren_Es_ist_ein_Fehler_beim_Kopieren_in_die_Zwischenablage_aufgetreten_);
        }
    }

    /// <summary>
    /// Cancels the labels of the notes' packages before the notes are deleted: Amazon's Prime labels through the Amazon label
    /// connector, those the shipping service made (a shipment id) through the shipping connector.
    /// </summary>
    private void DeleteLabels(cylatroLieferscheinList lieferscheine)
    {
        // The marketplace label connector gets every note first. The loop then handles the
        // remaining packages that the shipping connector made.
        new AmazonSfpConnector().DeleteLabels(lieferscheine);
        // A package is cancelled only if its interface is the shipping one and it has a shipment
        // id. A package with an empty cShipmentId is skipped.
        foreach (var versand in lieferscheine.SelectMany(lieferschein => cylatroVersandList.FindByLieferschein(lieferschein.kLieferschein))
                     .Where(versand => versand.VersandSchnittstelle == cylatroVersandartBase.VersandSchnittstelle.JTLSHIPPING && !string.IsNullOrEmpty(versand.cShipmentId)))
        {
            _cylatroShippingConnector.DeleteLabel(versand);
        }
    }

    /// <summary>Deletes the delivery notes with spLieferscheinLoeschen.</summary>
    private static void LieferscheineLoeschen(cylatroLieferscheinList lieferscheine)
    {
        // The stored procedure wrapper is given a list copy of the notes.
        StoredProceduresWrapper.Versand_spLieferscheinLoeschen(lieferscheine.ToList());
    }

    /// <summary>Sends the shipping state of the shipped notes: the closing steps of their shipment.</summary>
    private static void VersandstatusSenden(IEnumerable<int> lieferscheinIds)
    {
        // Notes are reloaded by id and only shipped ones are closed. For example, three ids with
        // one unshipped note give two closing calls.
        foreach (var lieferschein in cylatroLieferscheinList.FindByLieferschein(lieferscheinIds).Where(lieferschein => lieferschein.Versendet))
        {
            VersandabschlussService.Default.SetzeVersandabschluss(lieferschein);
        }
    }

    /// <summary>Sends the shipping mail of the shipped notes whose mail has not gone out yet.</summary>
    private static void VersandMailSenden(IEnumerable<int> lieferscheinIds)
    {
        // A mail date equal to DateTime.MinValue counts as not yet sent, so only those notes go
        // on. SendeVersandmails then keeps only the shipped ones.
        SendeVersandmails(cylatroLieferscheinList.FindByLieferschein(lieferscheinIds).Where(lieferschein => lieferschein.dMailVersand == DateTime.MinValue));
    }

    /// <summary>Sends the shipping mail of the shipped notes again, also where it went out before.</summary>
    private static void VersandmailSendenErzwingen(IEnumerable<int> lieferscheinIds)
    {
        // Passes every note, whatever its mail date. The shipped filter in SendeVersandmails still
        // applies.
        SendeVersandmails(cylatroLieferscheinList.FindByLieferschein(lieferscheinIds));
    }

    private static void SendeVersandmails(IEnumerable<cylatroLieferschein> lieferscheine)
    {
        // The filter on Versendet is the one place both mail paths keep only shipped notes.
        foreach (var lieferschein in lieferscheine.Where(lieferschein => lieferschein.Versendet))
        {
            // The factory can return null, and such a note is skipped. Created mails are put on
            // the mail queue rather than sent here.
            var mail = new VersandMailFactory(lieferschein).Create();
            if (mail != null)
            {
                MailQueue.Instance.Enqueue(mail);
            }
        }
    }

    /// <summary>Exports the notes' shipping data once every note has data to export (the user is told which have none).</summary>
    private static void CheckLieferscheinIdsAndExportVersanddaten(List<int> lieferscheinIds)
    {
        // In the All mode, if the check returns false nothing is exported for any of the ids.
        // Otherwise the notes are reloaded by id and exported together.
        if (VersanddatenExportShippingValidator.CheckLieferscheine(lieferscheinIds, VersanddatenExportShippingValidator.ValidationMode.All))
        {
            new VersanddatenExport().Export(cylatroLieferscheinList.FindByLieferschein(lieferscheinIds));
        }
    }

    /// <summary>Prints the stored shipping documents of the notes' packages again, through the connector of each package's interface.</summary>
    private void CheckLieferscheinIdsAndNachdruckVersanddaten(List<int> lieferscheinIds)
    {
        // Walks every package of every note. Cloud packages go to the cloud connector and all
        // other interfaces to the shipping connector. Both calls pass null as their second
        // argument.
        foreach (var versand in lieferscheinIds.SelectMany(kLieferschein => cylatroVersandList.FindByLieferschein(kLieferschein)))
        {
            if (versand.VersandSchnittstelle == cylatroVersandartBase.VersandSchnittstelle.CLOUD)
            {
                _shippingCloudLabelsConnector.RePrintPackageLabel(versand.kVersand, null);
            }
            else
            {
                _cylatroShippingConnector.RePrintPackageLabel(versand.kVersand, null);
            }
        }
    }
}
