/*
 * Builds the sales window's controller and connects its lists to the handlers. The constructor
 * sets every readonly field, including the ones declared in the core part. It gets the logger, the
 * message box facade, the action facade, the app state manager, one workflow service each for
 * orders, invoices and credit notes, the voucher service and the split dialog. It also subscribes
 * to order messages. CreateForm then builds a form and attaches handlers to the Run events of the
 * order list, the cancellation list and the external document list. It gives the offer and
 * subscription overviews their resolved models. RefreshView reloads the whole data source.
 */
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.MessageHub;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Verwaltung;
using log4net;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.Workflows.Services;

namespace melveFen.Forms.Verkaufsverwaltung;

/// <summary>
/// The window's start, which no part of the first commit holds: the constructor that sets the fields of the core part
/// (<c>VerkaufsverwaltungController.Core.cs</c>) and the two whose types were out of the build (the action services'
/// facade, the shipping vouchers' service and the manual split dialog), <see cref="CreateForm"/>, which joins the order list's actions to the
/// parts' handlers, and <see cref="RefreshView"/>. Laid out as the payment area's <c>ZahlungsverwaltungController</c>.
/// </summary>
public partial class VerkaufsverwaltungController
{
    /// <summary>
    /// The handlers call the facade's sub-services, such as Rechnung and Rechnungskorrektur, to
    /// open, finalise, cancel or delete documents.
    /// </summary>
    private readonly VerkaufsverwaltungActionService _actionService;
    /// <summary>
    /// It is created with new rather than resolved, so each controller gets an instance of its own.
    /// </summary>
    private readonly VersandVoucherCloudService _versandVoucherCloudService;
    /// <summary>
    /// It is resolved through this object's dependency resolver, not through the InstanceResolver
    /// used for the app state manager.
    /// </summary>
    private readonly IManuellerSplittDialogService _manuellerSplittDialogService;

    /// <summary>
    /// Readonly fields can be assigned only here or in initializers. This includes the six declared
    /// in the core part, and the handlers attached in CreateForm read them.
    /// </summary>
    public VerkaufsverwaltungController()
    {
        // The logger is named after the controller type, so entries from every part of this
        // partial class share one logger.
        _logger = LogManager.GetLogger(typeof(VerkaufsverwaltungController));
        _messageBoxFacade = new WpfMessageBoxFacade();
        _actionService = VerkaufsverwaltungActionService.GetDefaultInstance();
        // A new InstanceResolver is created just for this one lookup.
        _appStateManager = new InstanceResolver().GetInstance<IAppStateManager>();
        // The three workflow services differ only in their workflow object id: orders, invoices,
        // and invoice corrections, which use the Gutschrift id.
        _auftragWorkflowService = new CustomWorkflowService(WorkflowObjectId.Auftrag);
        _rechnungWorkflowService = new CustomWorkflowService(WorkflowObjectId.Rechnung);
        _rechnungskorrekturWorkflowService = new CustomWorkflowService(WorkflowObjectId.Gutschrift);
        _versandVoucherCloudService = new VersandVoucherCloudService();
        _manuellerSplittDialogService = this.GetDependencyResolver().GetInstance<IManuellerSplittDialogService>();

        // Orders changed elsewhere reload the window while it is the one last focused.
        RegisterMessage(MessageHub.Subscribe<AuftragMessage>(HandleAuftragMessageHub));
    }

    /// <summary>
    /// The override returns a constant, so every instance of this controller reports the same
    /// identifier.
    /// </summary>
    protected override string SerializationIdentifier => "Verkaufsverwaltung";

    /// <summary>Creates the window and joins the order and cancellation lists' actions to their handlers.</summary>
    protected override VerkaufsverwaltungForm CreateForm()
    {
        // A fresh form is built on each call, and the handlers below are attached to that form
        // only.
        var form = new VerkaufsverwaltungForm();
        var auftragsliste = form.Auftragsliste;
        // Handlers are attached with +=, so wiring the same form twice would run each handler
        // twice per action.
        auftragsliste.ActionAuftragZusammenfassen.Run += ActionAuftragZusammenfassenOnRun;
        auftragsliste.ActionAuftragGutscheineErneutAusgeben.Run += ActionAuftragGutscheineErneutAusgebenOnRun;
        auftragsliste.ActionAuftragZahlungSetzen.Run += ActionAuftragZahlungSetzenOnRun;
        auftragsliste.ActionAuftragWiederkehrenderAuftrag.Run += ActionAuftragWiederkehrenderAuftragOnRun;
        auftragsliste.ActionAuftragKundeÖffnen.Run += ActionAuftragKundeÖffnenOnRun;
        auftragsliste.ActionAuftragDuplizierenAlsAuftrag.Run += ActionAuftragDuplizierenAlsAuftragOnRun;
        auftragsliste.ActionAuftragDuplizierenAlsAbonnement.Run += ActionAuftragDuplizierenAlsAbonnementOnRun;
        auftragsliste.ActionAuftragDuplizierenAlsAngebot.Run += ActionAuftragDuplizierenAlsAngebotOnRun;
        auftragsliste.ActionPositionArtikelÖffnen.Run += ActionPositionArtikelÖffnenOnRun;
        auftragsliste.ActionPositionArtikelAufEinkaufsliste.Run += ActionPositionArtikelAufEinkaufslisteOnRun;
        // The selection change is wired like the commands, so it also arrives as a Run event with
        // the selected rows.
        auftragsliste.ActionAufträgeSelectionChanged.Run += ActionAufträgeSelectionChangedOnRun;
        auftragsliste.ActionAuftragVersandinfo.Run += ActionAuftragVersandinfoOnRun;
        auftragsliste.ActionAuftragStornoRückgängig.Run += ActionAuftragStornoRückgängigOnRun;
        auftragsliste.ActionAuftragStornieren.Run += ActionAuftragStornierenOnRun;
        // The action and handler names differ here: the Ausgangszahlung action maps to the
        // MitAusgangszahlung handler.
        auftragsliste.ActionAuftragStornierenAusgangszahlung.Run += ActionAuftragStornierenMitAusgangszahlungOnRun;
        auftragsliste.ActionAuftragRechnungErstellenMitVorschau.Run += ActionAuftragRechnungErstellenMitVorschauOnRun;
        auftragsliste.ActionAuftragRechnungErstellenOhneAusgabe.Run += ActionAuftragRechnungErstellenOhneAusgabeOnRun;
        auftragsliste.ActionAuftragRechnungErstellenMitAusgabe.Run += ActionAuftragRechnungErstellenMitAusgabeOnRun;
        auftragsliste.ActionAuftragRechnungErstellenMitVorschauNurBeiEinzelElement.Run += ActionAuftragRechnungErstellenMitVorschauNurBeiEinzelElementOnRun;
        // The Prioritaet action is joined to the PrioritätÄndern handler.
        auftragsliste.ActionAufträgePrioritaet.Run += ActionAuftragPrioritätÄndernOnRun;
        auftragsliste.ActionAuftragNachrichtSenden.Run += ActionAuftragNachrichtSendenOnRun;
        auftragsliste.ActionAuftragLöschen.Run += ActionAuftragLöschenOnRun;
        auftragsliste.ActionAuftragRechnungsadresseKopieren.Run += ActionAuftragRechnungsadresseKopierenOnRun;
        auftragsliste.ActionAuftragLieferadresseKopieren.Run += ActionAuftragLieferadresseKopierenOnRun;
        auftragsliste.ActionAuftragKundenstatistik.Run += ActionAuftragKundenstatistikOnRun;
        auftragsliste.ActionAuftragBearbeiterWechseln.Run += ActionAuftragBearbeiterWechselnOnRun;
        auftragsliste.ActionAuftragBearbeiten.Run += ActionAuftragBearbeitenOnRun;
        auftragsliste.ActionAuftragRechnungsadresseBearbeiten.Run += ActionAuftragRechnungsadresseBearbeitenOnRun;
        auftragsliste.ActionAuftragLieferadresseBearbeiten.Run += ActionAuftragLieferadresseBearbeitenOnRun;
        auftragsliste.ActionAuftragImSellerCentralÖffnen.Run += ActionAuftragImSellerCentralÖffnenOnRun;
        auftragsliste.ActionAuftragAusliefern.Run += ActionAuftragAusliefernOnRun;
        auftragsliste.ActionAuftragAufEinkaufslisteSetzen.Run += ActionAuftragAufEinkaufslisteSetzenOnRun;
        auftragsliste.ActionAuftragAlleNachrichten.Run += ActionAuftragAlleNachrichtenOnRun;
        // This handler has no OnRun suffix, like the SonstigesBearbeiten, AnmerkungenBearbeiten
        // and Stornobeleg Amazon handlers, but it is wired the same way.
        auftragsliste.ActionAuftragWorkflowAusfuehren.Run += ActionAuftragWorkflowAusfuehren;
        auftragsliste.ActionAuftragSteuerschluesselAktualisieren.Run += ActionAuftragSteuerschluesselAktualisierenOnRun;
        auftragsliste.ActionAuftragEckdatenBerechnen.Run += ActionAuftragEckdatenBerechnenOnRun;
        // The three Splitten actions map to handlers named Split. The manual one may use the split
        // dialog service set in the constructor.
        auftragsliste.ActionAuftragSplittenOhneVersandposition.Run += ActionAuftragSplitOhneVersandpositionOnRun;
        auftragsliste.ActionAuftragSplittenMitVersandposition.Run += ActionAuftragSplitMitVersandpositionOnRun;
        auftragsliste.ActionAuftragSplittenManuell.Run += ActionAuftragSplitManuellOnRun;
        auftragsliste.ActionAuftragZurRechnungsErstellungFreigeben.Run += ActionAuftragZurRechnungsErstellungFreigebenOnRun;
        auftragsliste.ActionOffeneAuftragsmengeAufEinkaufsliste.Run += ActionOffeneAuftragsmengeAufEinkaufslisteOnRun;
        auftragsliste.ActionAuftragsmengeAufEinkaufslisteSetzen.Run += ActionAuftragsmengeAufEinkaufslisteSetzenOnRun;
        auftragsliste.ActionAuftragFarbeÄndern.Run += ActionAuftragFarbeÄndernOnRun;
        auftragsliste.ActionAufträgeZurückhalten.Run += ActionAufträgeZurückhaltenOnRun;
        auftragsliste.ActionAuftragWMSVorkommissionieren.Run += ActionAuftragWMSVorkommissionierenOnRun;
        auftragsliste.ActionAuftragWMSTeilliefern.Run += ActionAuftragWMSTeilliefernOnRun;
        auftragsliste.ActionAuftragWMSSperren.Run += ActionAuftragWMSSperrenOnRun;
        auftragsliste.ActionAuftragSonstigesBearbeiten.Run += ActionAuftragSonstigesBearbeiten;
        auftragsliste.ActionAuftragAnmerkungenBearbeiten.Run += ActionAuftragAnmerkungenBearbeiten;
        auftragsliste.ActionAuftragRetoureErstellen.Run += ActionAuftragRetoureErstellenOnRun;
        // The cancellation list's handlers sit in the invoices part. For example, opening a
        // document goes through the invoice-correction service and then refreshes only this list.
        var stornobelegliste = form.Stornobelegliste;
        stornobelegliste.ActionStornobelegÖffnen.Run += ActionStornobelegÖffnenOnRun;
        stornobelegliste.ActionStornobelegSelectionChanged.Run += ActionStornobelegSelectionChangedOnRun;
        stornobelegliste.ActionStornobelegKundeÖffnen.Run += ActionStornobelegKundeÖffnenOnRun;
        stornobelegliste.ActionStornobelegKundeStatistik.Run += ActionStornobelegKundeStatistikOnRun;
        stornobelegliste.ActionStornobelegKundeNachrichtSenden.Run += ActionStornobelegKundeNachrichtSendenOnRun;
        stornobelegliste.ActionStornobelegKundeRechnungsadresseKopieren.Run += ActionStornobelegKundeRechnungsadresseKopierenOnRun;
        stornobelegliste.ActionStornobelegKundeLieferadresseKopieren.Run += ActionStornobelegKundeLieferadresseKopierenOnRun;
        stornobelegliste.ActionStornobelegKundeAlleNachrichten.Run += ActionStornobelegKundeAlleNachrichtenOnRun;
        // The article action of this list has its own handler, separate from the order list's
        // ActionPositionArtikelÖffnenOnRun.
        stornobelegliste.ActionPositionArtikelÖffnen.Run += ActionStornobelegPositionArtikelÖffnenOnRun;
        stornobelegliste.ActionStornobelegAnAmazonSenden.Run += ActionStornobelegAnAmazonSenden;
        // The external document list gets four actions: selection change, opening an invoice, the
        // Amazon overview and refreshing tax data.
        var externeBelegliste = form.ExterneBelegliste;
        externeBelegliste.ActionExterneRechnungSelectionChanged.Run += ActionExterneRechnungSelectionChangedOnRun;
        externeBelegliste.ActionExterneRechnungOeffnen.Run += ActionExterneRechnungOeffnenOnRun;
        externeBelegliste.ActionExternerBelegAmazonUebersichtOeffnen.Run += ActionExternerBelegAmazonUebersichtOeffnenOnRun;
        externeBelegliste.ActionExternerBelegSteuerdatenAktualisieren.Run += ActionExternerBelegSteuerdatenAktualisierenOnRun;
        // The offers' and subscriptions' overviews, which hold their actions themselves.
        form.Angebote.Model = this.GetDependencyResolver().GetInstance<IAngebotOverviewModel>();
        // Both overview models are resolved again on every CreateForm call, so each form gets the
        // instances the resolver hands out at that time.
        form.Abonnements.Model = this.GetDependencyResolver().GetInstance<IAbonnementOverviewModel>();
        return form;
    }

    /// <summary>Loads the window's lists again when the main program brings it to the front.</summary>
    public override void RefreshView()
    {
        // This reloads the whole data source. The individual handlers refresh only their own list,
        // for example with RefreshRechnung or RefreshStornobeleg.
        DataSource.Refresh();
    }
}
