/*
 * Shows delivery notes, their positions, their packages and the shipping messages of those
 * packages in four lists, and connects every button and context-menu item to an action object.
 * Each action reads the current selection of one list through a typed wrapper, and its predicate
 * decides from that selection whether the action applies. The constructor builds the designer
 * controls, then attaches selection handlers and edit or remove commands to the raw lists, then
 * wraps them and points each action at a wrapper's SelectedItems before binding it. It also
 * resolves a customer-query tab controller for the delivery-note context and hosts its WPF view in
 * an element host, closing the controller when the window handle is destroyed.
 */
using DevExpress.Data;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Internal.Wrapper;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Framework.Core.Dispatcher;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.CustomerQueries.Contracts;
using CYLATRO.Wawi.License.Core.Contracts;
using privaNix;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;
using melveFen.Models.MVCModels.Versand;
using melveFen.WawiKern;
using melveFen.Workflows;
using prireTec.classes.solsaTec;
using mellaRel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using Infr = CYLATRO.Wawi.Contracts.Ui;
using talteNor.Actions;
using Keys = System.Windows.Forms.Keys;
using System.Windows;
using Microsoft.Data.SqlClient;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Forms;

[ToolboxItem(false)]
public partial class LieferscheinlisteControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// Condition holds for one or more selected notes; the property pattern also rejects a null
    /// list, so null counts like an empty selection.
    /// </summary>
    private readonly ConditionalAction<IList<Lieferschein>> _actionLieferscheinBearbeiten = new(l => l is { Count: > 0 });
    /// <summary>
    /// Condition holds only for exactly one selected note; zero, or two or more, fail the Count: 1
    /// pattern.
    /// </summary>
    private readonly ConditionalAction<IList<Lieferschein>> _actionAuftragBearbeiten = new(l => l is { Count: 1 });
    private readonly ConditionalAction<IList<Lieferschein>> _actionLieferscheinLoeschen = new(l => l is { Count: > 0 });

    /// <summary>
    /// The shipping-data export, status, mail and reprint actions all share the same non-empty
    /// check on the note selection.
    /// </summary>
    private readonly ConditionalAction<IList<Lieferschein>> _actionLieferscheinVersanddatenExportieren = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Lieferschein>> _actionLieferscheinVersandstatusSenden = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Lieferschein>> _actionLieferscheinVersandmailSenden = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Lieferschein>> _actionLieferscheinVersandmailSendenErzwingen = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Lieferschein>> _actionLieferscheinVersanddatenNachdruck = new(l => l is { Count: > 0 });
    /// <summary>
    /// Created with new() and no predicate, unlike the conditional actions above.
    /// </summary>
    private readonly ElementAction<IList<Lieferschein>> _actionLieferscheinVersanddatenStornieren = new();
    private readonly ElementAction<IList<Lieferschein>> _actionLieferscheinVersanddatenImportieren = new();
    /// <summary>
    /// Given the note selection as its Element below but bound to no control.
    /// </summary>
    private readonly ElementAction<IList<Lieferschein>> _actionLieferscheineSelectionChanged = new();
    /// <summary>
    /// The first lambda turns the selection into a customer id and the second tests it. Two
    /// selected notes give -1 and fail; one note with KundeId 0 gives 0 and also fails, since only
    /// ids above 0 pass.
    /// </summary>
    private readonly ElementAction<IList<Lieferschein>, int> _actionLieferscheinKundeOeffnen = ActionFactory.Create<IList<Lieferschein>, int>(
        deliveryNotes => deliveryNotes is { Count: 1 } ? deliveryNotes.First().KundeId : -1,
        customerId => customerId > 0);

    /// <summary>
    /// Package edit and online lookup both need exactly one selected package.
    /// </summary>
    private readonly ConditionalAction<IList<Lieferscheinpaket>> _actionPaketBearbeiten = new(al => al is { Count: 1 });
    private readonly ConditionalAction<IList<Lieferscheinpaket>> _actionPaketOnlineAufrufen = new(al => al is { Count: 1 });

    /// <summary>
    /// These two actions read the shipping-message list, not the package list.
    /// </summary>
    private readonly ConditionalAction<IList<IVersandmeldungenViewModel>> _actionCopyMessageToClipboard = new(al => al is { Count: 1 });
    /// <summary>
    /// The condition is the BuyPrimeLabelCondition method group, applied to the selected messages.
    /// </summary>
    private readonly ConditionalAction<IList<IVersandmeldungenViewModel>> _actionBuyPrimeLabel = new(BuyPrimeLabelCondition);
    private readonly ConditionalAction<IList<Lieferscheinpaket>> _actionPaketEntfernen = new(al => al is { Count: 1 });
    /// <summary>
    /// Adding a package depends on the note selection, not on the package selection.
    /// </summary>
    private readonly ConditionalAction<IList<Lieferschein>> _actionPaketHinzufuegen = new(l => l is { Count: > 0 });
    /// <summary>
    /// Showing messages accepts several packages at once, unlike the single-package actions around
    /// it.
    /// </summary>
    private readonly ConditionalAction<IList<Lieferscheinpaket>> _actionVersandmeldungenAufrufen = new(al => al is { Count: > 0 });
    private readonly ConditionalAction<IList<Lieferscheinpaket>> _actionPaketVersanddaten = new(al => al is { Count: 1 });
    /// <summary>
    /// Condition holds for exactly one package whose cTrackingId equals string.Empty. A package
    /// with any tracking text fails, and so does a null tracking id, because null does not equal
    /// string.Empty.
    /// </summary>
    private readonly ConditionalAction<IList<Lieferscheinpaket>> _actionPaketExport = new(l => l is { Count: 1 } && l.FirstOrDefault().cTrackingId == string.Empty);
    private readonly ElementAction<IList<Lieferscheinpaket>> _actionPaketStornieren = new();
    /// <summary>
    /// Typed on a single package rather than a list, so its Element is one item.
    /// </summary>
    private readonly ElementAction<Lieferscheinpaket> _actionRegisterPaketForTracking = new();
    /// <summary>
    /// Typed on Nachdruck rather than on a selection list.
    /// </summary>
    private readonly ElementAction<Nachdruck> _actionPaketNachdruck = new();

    /// <summary>
    /// All six invoice actions use the same predicate: it is false as soon as any selected note has
    /// RechnungStatus.RechnungErstellt. For notes A (RechnungErstellt) and B (any other status) it
    /// is false. All returns true on an empty list, so the predicate by itself does not reject an
    /// empty selection.
    /// </summary>
    private readonly ElementAction<IList<Lieferschein>> _actionRechnungErstellen = ActionFactory.ForSingleArgument<Lieferschein>(items => items.All(item => item.RechnungStatusLieferschein != RechnungStatus.RechnungErstellt));
    private readonly ElementAction<IList<Lieferschein>> _actionRechnungErstellenMitAusgabe = ActionFactory.ForSingleArgument<Lieferschein>(items => items.All(item => item.RechnungStatusLieferschein != RechnungStatus.RechnungErstellt));
    private readonly ElementAction<IList<Lieferschein>> _actionRechnungErstellenBearbeiten = ActionFactory.ForSingleArgument<Lieferschein>(items => items.All(item => item.RechnungStatusLieferschein != RechnungStatus.RechnungErstellt));
    private readonly ElementAction<IList<Lieferschein>> _actionRechnungErstellenGeliefert = ActionFactory.ForSingleArgument<Lieferschein>(items => items.All(item => item.RechnungStatusLieferschein != RechnungStatus.RechnungErstellt));
    private readonly ElementAction<IList<Lieferschein>> _actionRechnungErstellenGeliefertMitAusgabe = ActionFactory.ForSingleArgument<Lieferschein>(items => items.All(item => item.RechnungStatusLieferschein != RechnungStatus.RechnungErstellt));
    private readonly ElementAction<IList<Lieferschein>> _actionRechnungErstellenGeliefertBearbeiten = ActionFactory.ForSingleArgument<Lieferschein>(items => items.All(item => item.RechnungStatusLieferschein != RechnungStatus.RechnungErstellt));

    /// <summary>
    /// Its Element comes from the ElementFactory set in the constructor, not from a fixed selection
    /// list.
    /// </summary>
    private readonly ElementAction<Lieferscheinpaket> _actionLieferscheinPaketSelectionOrDataChanged = new();
    /// <summary>
    /// Same pattern as the customer action: exactly one position yields its kArtikel, anything else
    /// yields -1, and only article ids above 0 pass.
    /// </summary>
    private readonly ElementAction<IList<Lieferscheinposition>, int> _actionPositionBearbeiten = ActionFactory.Create<IList<Lieferscheinposition>, int>
    (
        posList => posList is { Count: 1 } ? posList.First().kArtikel : -1,
        articleId => articleId > 0
    );

    private readonly ElementAction<IList<Lieferscheinposition>> _actionPositionenSelectionChanged = new();

    /// <summary>
    /// No predicate is passed for these two note actions.
    /// </summary>
    private readonly ElementAction<IList<Lieferschein>> _actionLieferscheinGutscheineAusgeben = ActionFactory.ForSingleArgument<Lieferschein>();
    private readonly ElementAction<IList<Lieferschein>> _actionLieferadresseKopieren = ActionFactory.ForSingleArgument<Lieferschein>();
    /// <summary>
    /// Both workflow actions take WorkflowItems; the workflow buttons are wired through click
    /// handlers below, not through Bind.
    /// </summary>
    private readonly ElementAction<WorkflowItems> _actionLieferscheinWorkflowAusfuehren = ActionFactory.Create<WorkflowItems>();
    private readonly ElementAction<WorkflowItems> _actionPaketWorkflowAusfuehren = ActionFactory.Create<WorkflowItems>();

    /// <summary>
    /// Enabled only when at least one note is selected and every selected note has
    /// IstCylatroFulfillment set. The Count guard matters because All returns true on an empty
    /// list.
    /// </summary>
    private readonly ElementAction<IList<Lieferschein>> _actionDraderioDetaillierteInformationOeffnen = ActionFactory.ForSingleArgument<Lieferschein>(deliveryNotes => deliveryNotes is { Count: > 0 } && deliveryNotes.All(la => la.IstCylatroFulfillment));

    public LieferscheinlisteControl()
    {
        // Creates the designer controls; every list, button and menu item used below must exist
        // before it is touched.
        InitializeComponent();

        Localization();

        // EditCommand and RemoveCommand make the list's own edit and remove gestures run the same
        // action objects that the buttons and menu items use.
        lvLieferscheine.SelectionChanged += LieferscheineSelectionChanged;
        lvLieferscheine.EditCommand = _actionLieferscheinBearbeiten;
        lvLieferscheine.RemoveCommand = _actionLieferscheinLoeschen;
        lvPositionen.SelectionChanged += PositionenSelectionChanged;
        lvPositionen.EditCommand = _actionPositionBearbeiten;
        lvPakete.SelectionChanged += PaketeSelectionChanged;
        lvPakete.EditCommand = _actionPaketBearbeiten;

        // The typed wrappers are built over the same raw lists, and their SelectedItems is what
        // every action reads as its Element.
        _dlvLieferscheine = new TypedDataListView<Lieferschein>(lvLieferscheine);
        _dlvPositionen = new TypedDataTreeView<Lieferscheinposition>(lvPositionen);
        _dlvPakete = new TypedDataListView<Lieferscheinpaket>(lvPakete);
        _dlvMeldungen = new TypedDataListView<IVersandmeldungenViewModel>(lvPaketMeldungen);

        // Copying a message and buying a label both act on the selected shipping messages.
        _actionCopyMessageToClipboard.Element = _dlvMeldungen.SelectedItems;
        _actionCopyMessageToClipboard.Bind(
            tsmiCopyMessageToClipboard,
            btnCopyMessageToCLipboard
        );

        _actionBuyPrimeLabel.Element = _dlvMeldungen.SelectedItems;
        _actionBuyPrimeLabel.Bind(
            tsmiBuyPrimeLabel,
            btnBuyPrimeLabel
        );

        // These two selection actions get an Element but are bound to no control here.
        _actionLieferscheineSelectionChanged.Element = _dlvLieferscheine.SelectedItems;
        _actionPositionenSelectionChanged.Element = _dlvPositionen.SelectedItems;
        // Evaluated each time it is asked: with packages selected it returns the first selected
        // one; with none selected, the first package in DataSource; with a null or empty
        // DataSource, null.
        _actionLieferscheinPaketSelectionOrDataChanged.ElementFactory =
            () => _dlvPakete.SelectedItems.Any() ? _dlvPakete.SelectedItems.FirstOrDefault() : _dlvPakete.DataSource?.FirstOrDefault();

        // Each Bind call ties the action to a button and a context-menu item, so both controls
        // follow the same action.
        _actionLieferscheinBearbeiten.Element = _dlvLieferscheine.SelectedItems;
        _actionLieferscheinBearbeiten.Bind(
            btnLieferscheinBearbeiten,
            tsmiLieferscheineBearbeiten
        );

        _actionAuftragBearbeiten.Element = _dlvLieferscheine.SelectedItems;
        _actionAuftragBearbeiten.Bind(
            btnAuftragBearbeiten,
            tsmiLieferscheineAuftragBearbeiten
        );

        _actionLieferscheinLoeschen.Element = _dlvLieferscheine.SelectedItems;
        _actionLieferscheinLoeschen.Bind(
            btnLieferscheinLoeschen,
            tsmiLieferscheineLoeschen
        );

        // Reprint, cancel and import of shipping data are offered from both the toolbar menu and
        // the note context menu.
        _actionLieferscheinVersanddatenNachdruck.Element = _dlvLieferscheine.SelectedItems;
        _actionLieferscheinVersanddatenNachdruck.Bind(
            tsmiLieferscheineVersanddatenNachdruck,
            tsmiVersanddatenNachdruck
        );

        _actionLieferscheinVersanddatenStornieren.Element = _dlvLieferscheine.SelectedItems;
        _actionLieferscheinVersanddatenStornieren.Bind(
            tsmiVersanddatenstornieren,
            tsmiLieferscheineVersanddatenStornieren
        );

        // Bound only to btnPaketHinzufuegen, but driven by the note selection.
        _actionPaketHinzufuegen.Element = _dlvLieferscheine.SelectedItems;
        _actionPaketHinzufuegen.Bind(
            btnPaketHinzufuegen
        );

        // Export reads the package selection, so the tracking-id check in its predicate applies to
        // the selected package.
        _actionPaketExport.Element = _dlvPakete.SelectedItems;
        _actionPaketExport.Bind(
            tsmiPaketExport,
            tsmiPaketVersanddatenExport
        );

        _actionPaketEntfernen.Element = _dlvPakete.SelectedItems;
        _actionPaketEntfernen.Bind(
            btnPaketEntfernen
        );

        _actionVersandmeldungenAufrufen.Element = _dlvPakete.SelectedItems;
        _actionVersandmeldungenAufrufen.Bind(
            btnPaketMeldungenAnzeigen,
            meldungenAnzeigenToolStripMenuItem
        );

        _actionPaketVersanddaten.Element = _dlvPakete.SelectedItems;
        _actionPaketVersanddaten.Bind(
            btnPaketVersanddaten
        );

        _actionLieferscheinVersandstatusSenden.Element = _dlvLieferscheine.SelectedItems;
        _actionLieferscheinVersandstatusSenden.Bind(
            tsmiuVersandstatusSenden
        );

        _actionLieferscheinVersandmailSenden.Element = _dlvLieferscheine.SelectedItems;
        _actionLieferscheinVersandmailSenden.Bind(
            tsmiVersandmailSenden
        );
        _actionLieferscheinVersandmailSendenErzwingen.Element = _dlvLieferscheine.SelectedItems;
        _actionLieferscheinVersandmailSendenErzwingen.Bind(
            tsmiVersandmailSendenErzwingen
        );

        _actionLieferscheinVersanddatenImportieren.Element = _dlvLieferscheine.SelectedItems;
        _actionLieferscheinVersanddatenImportieren.Bind(
             btnLieferscheinVersanddatenImportieren,
             tsmiLieferscheineVersanddatenImportieren
        );

        // Position edit is reachable from this menu item and from lvPositionen.EditCommand.
        _actionPositionBearbeiten.Element = _dlvPositionen.SelectedItems;
        _actionPositionBearbeiten.Bind(
            tsmiPositionenBearbeiten
        );

        // _actionPaketBearbeiten gets its Element but no Bind; it runs through
        // lvPakete.EditCommand.
        _actionPaketBearbeiten.Element = _dlvPakete.SelectedItems;
        _actionPaketOnlineAufrufen.Element = _dlvPakete.SelectedItems;
        _actionPaketOnlineAufrufen.Bind(
            btnPaketOnlineAufrufen,
            tsmiPaketeOnlineAufrufen
        );

        // Customer open is bound only to the context-menu item; its Element is the note selection
        // fed to the id lambda.
        _actionLieferscheinKundeOeffnen.Element = _dlvLieferscheine.SelectedItems;
        _actionLieferscheinKundeOeffnen.Bind(tsmiKundeOeffnen);

        _actionLieferadresseKopieren.Element = _dlvLieferscheine.SelectedItems;
        _actionLieferadresseKopieren.Bind(tsmiLieferadresseKopieren);

        _actionLieferscheinGutscheineAusgeben.Element = _dlvLieferscheine.SelectedItems;
        _actionLieferscheinGutscheineAusgeben.Bind(
            btnGutscheinAusgeben,
            tsmiGutscheineAusgeben
        );

        // The detailed-information action uses the note selection and its IstCylatroFulfillment
        // check.
        _actionDraderioDetaillierteInformationOeffnen.Element = _dlvLieferscheine.SelectedItems;
        _actionDraderioDetaillierteInformationOeffnen.Bind(
            tsmiDraderioDetailedInformation
        );

        // Only the plain invoice action also gets a toolbar button; the other five variants each
        // have a single menu item.
        _actionRechnungErstellen.Element = _dlvLieferscheine.SelectedItems;
        _actionRechnungErstellen.Bind(
            btnRechnungErstellen,
            tsmiEinzelOhneAusgabe
        );

        _actionRechnungErstellenMitAusgabe.Element = _dlvLieferscheine.SelectedItems;
        _actionRechnungErstellenMitAusgabe.Bind(
            tsmiEinzelMitAusgabe
        );

        _actionRechnungErstellenBearbeiten.Element = _dlvLieferscheine.SelectedItems;
        _actionRechnungErstellenBearbeiten.Bind(
            tsmiEinzelBearbeiten
        );

        _actionRechnungErstellenGeliefert.Element = _dlvLieferscheine.SelectedItems;
        _actionRechnungErstellenGeliefert.Bind(
            tsmiEinzelGeliefertOhneAusgabe
        );

        _actionRechnungErstellenGeliefertMitAusgabe.Element = _dlvLieferscheine.SelectedItems;
        _actionRechnungErstellenGeliefertMitAusgabe.Bind(
            tsmiEinzelGeliefertMitAusgabe
        );

        _actionRechnungErstellenGeliefertBearbeiten.Element = _dlvLieferscheine.SelectedItems;
        _actionRechnungErstellenGeliefertBearbeiten.Bind(
            tsmiEinzelGeliefertBearbeiten
        );

        // Package cancel reads the package selection, not the note selection.
        _actionPaketStornieren.Element = _dlvPakete.SelectedItems;
        _actionPaketStornieren.Bind(
            paketStornierenToolStripMenuItem,
            tsmiPaketVersanddatenStornieren
        );

        // Workflow buttons raise EventClicked instead of going through action binding; the package
        // button and menu item share one handler.
        btnWorkflow.EventClicked += BtnWorkflowEventClicked;
        btnPaketWorkflow.EventClicked += BtnPaketWorkflowEventClicked;
        tsmiPaketWorkflow.EventClicked += BtnPaketWorkflowEventClicked;
        // The context is set before Initialize so the controller starts in the delivery-note query
        // context.
        _containerController = new InstanceResolver().GetInstance<IQueryTabContainerController>();
        _containerController.SetKontext(CustomerQueryContext.Lieferschein);
        _containerController.Initialize();

        // Closing on HandleDestroyed ends the controller together with the control's window
        // handle.
        HandleDestroyed += (_, _) => _containerController.Close();
        // Content and DataContext both point at the controller's view model, and the themed WPF
        // control is placed in elementHostCustomerSql.
        var control = ContentControlFactory.CreateContentControlWithDevExpressTheme();
        control.Content = _containerController.ContentViewModel;
        control.DataContext = _containerController.ContentViewModel;
        elementHostCustomerSql.Child = control;

        // Runs last, after every control and the hosted view have been created.
        InitializeLocalizations();
    }
}
