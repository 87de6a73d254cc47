/*
 * Shows fulfilment orders in a list with the chosen order's positions in a tree below, and
 * publishes one action per button or menu entry for the hosting window to handle. The constructor
 * builds the layout in code, ties every conditional action to the list's selected orders through
 * Binde, and routes the list's own selection, edit and remove hooks into the same actions. The
 * window supplies the data afterwards by setting Fulfillmentauftraege and Positionen; each setter
 * replaces the async data manager that feeds its view. Button and menu texts come from resources
 * in InitializeLocalizations, which the constructor calls last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.ListView;
using melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Models;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;
using melveFen.Forms.Versandverwaltung.Resources;
using prireTec.Collections;
using privaNix;
using talteNor.Actions;

namespace melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Forms;

/// <summary>
/// The shipping window's fulfilment order list (in no file of the first commit; written from its texts, the
/// <c>Button_Fulfillment_…</c>/<c>ToolStrip_Fulfillment_…</c> keys of <see cref="VersandverwaltungResources"/>, and from the
/// window's handlers of its actions): the fulfilment orders with the chosen order's positions below. Its buttons and menus open
/// the order's delivery note or order, send it to Amazon or the CYLATRO Fulfillment network, delete it, set its state (open 1,
/// in progress 30, finished 50, the numbers the window's handler sets), output it (mail, fax, print, save, export; the note
/// printed) and copy its delivery address; the window handles each action. Laid out in code as the tracking parcel list is.
/// </summary>
[ToolboxItem(false)]
public class FulfillmentauftragslisteControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// Upper list of orders; its SelectedItems, read through the typed wrapper, is the input of
    /// every action in this control.
    /// </summary>
    private readonly DataListView lvFulfillmentauftraege = new() { Dock = DockStyle.Fill, Name = nameof(lvFulfillmentauftraege) };
    /// <summary>
    /// Lower tree of the chosen order's positions; it is fed with Lieferscheinposition items, not
    /// with fulfilment orders.
    /// </summary>
    private readonly DataTreeView lvPositionen = new() { Dock = DockStyle.Fill, Name = nameof(lvPositionen) };
    private readonly Button btnLieferscheinOeffnen = new() { AutoSize = true, Name = nameof(btnLieferscheinOeffnen) };
    private readonly Button btnAuftragOeffnen = new() { AutoSize = true, Name = nameof(btnAuftragOeffnen) };
    private readonly Button btnAnAmazonSenden = new() { AutoSize = true, Name = nameof(btnAnAmazonSenden) };
    private readonly Button btnAnCylatroFulfillment = new() { AutoSize = true, Name = nameof(btnAnCylatroFulfillment) };
    private readonly Button btnLoeschen = new() { AutoSize = true, Name = nameof(btnLoeschen) };
    /// <summary>
    /// Both split buttons are created in the constructor rather than here, because they need the
    /// component container built there; each opens its own menu strip.
    /// </summary>
    private readonly SplitButton btnStatusAendern;
    private readonly SplitButton btnAusgabe;
    private readonly ContextMenuStrip cmsStatus = new() { Name = nameof(cmsStatus) };
    private readonly ToolStripMenuItem tsmiOffen = new() { Name = nameof(tsmiOffen) };
    private readonly ToolStripMenuItem tsmiInBearbeitung = new() { Name = nameof(tsmiInBearbeitung) };
    private readonly ToolStripMenuItem tsmiAbgeschlossen = new() { Name = nameof(tsmiAbgeschlossen) };
    private readonly ContextMenuStrip cmsAusgabe = new() { Name = nameof(cmsAusgabe) };
    private readonly ToolStripMenuItem tsmiAuftragAlsEmail = new() { Name = nameof(tsmiAuftragAlsEmail) };
    private readonly ToolStripMenuItem tsmiAuftragAlsFax = new() { Name = nameof(tsmiAuftragAlsFax) };
    private readonly ToolStripMenuItem tsmiAuftragDrucken = new() { Name = nameof(tsmiAuftragDrucken) };
    private readonly ToolStripMenuItem tsmiLieferscheinDrucken = new() { Name = nameof(tsmiLieferscheinDrucken) };
    private readonly ToolStripMenuItem tsmiAuftragSpeichern = new() { Name = nameof(tsmiAuftragSpeichern) };
    private readonly ToolStripMenuItem tsmiAuftragExportieren = new() { Name = nameof(tsmiAuftragExportieren) };
    private readonly ContextMenuStrip cmsFulfillmentauftraege = new() { Name = nameof(cmsFulfillmentauftraege) };
    private readonly ToolStripMenuItem tsmiLieferscheinOeffnen = new() { Name = nameof(tsmiLieferscheinOeffnen) };
    private readonly ToolStripMenuItem tsmiAuftragOeffnen = new() { Name = nameof(tsmiAuftragOeffnen) };
    private readonly ToolStripMenuItem tsmiAnAmazon = new() { Name = nameof(tsmiAnAmazon) };
    private readonly ToolStripMenuItem tsmiLieferadresseKopieren = new() { Name = nameof(tsmiLieferadresseKopieren) };
    /// <summary>
    /// Docked right inside the button panel; it is also handed to the orders' data manager along
    /// with the list.
    /// </summary>
    private readonly Label lblStatus = new() { AutoSize = true, Dock = DockStyle.Right, Name = nameof(lblStatus) };

    /// <summary>
    /// Typed view over the order list; Binde and the selection action read the selected orders
    /// through it.
    /// </summary>
    private readonly TypedDataListView<Fulfillmentauftrag> _dlvFulfillmentauftraege;
    /// <summary>
    /// Opening needs exactly one selected order: the property pattern fails for null and for any
    /// other count, so selecting two orders gives a false condition.
    /// </summary>
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionLieferscheinOeffnen = new(l => l is { Count: 1 });
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionAuftragOeffnen = new(l => l is { Count: 1 });
    /// <summary>
    /// Sending, deleting, the three state changes and every output entry accept any non-empty
    /// selection, so one action can cover several orders at once.
    /// </summary>
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionAnAmazonSenden = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionAnCylatroFulfillment = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionLoeschen = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionStatusOffen = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionStatusInBearbeitung = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionStatusAbgeschlossen = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionAuftragAlsEmail = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionAuftragAlsFax = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionAuftragDrucken = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionLieferscheinDrucken = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionAuftragSpeichern = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionAuftragExportieren = new(l => l is { Count: > 0 });
    /// <summary>
    /// Copying the address, like both open actions, needs exactly one order.
    /// </summary>
    private readonly ConditionalAction<IList<Fulfillmentauftrag>> _actionLieferadresseKopieren = new(l => l is { Count: 1 });
    /// <summary>
    /// Carries no condition, so it fires on every selection change, including one that leaves
    /// nothing selected.
    /// </summary>
    private readonly ElementAction<IList<Fulfillmentauftrag>> _actionSelectionChanged = new();

    /// <summary>
    /// Null until Fulfillmentauftraege is set to a non-null source; the setter replaces it each
    /// time.
    /// </summary>
    private ListViewAsyncDataManager<Fulfillmentauftrag> _auftraegeDataManager;
    private FulfillmentauftragslisteDataSource _auftraege;
    private TreeViewAsyncDataManager<Lieferscheinposition> _positionenDataManager;
    private FulfillmentauftragspositionslisteDataSource _positionen;

    public FulfillmentauftragslisteControl()
    {
        // The container owns both split buttons and is disposed together with this control through
        // the Disposed handler below.
        var components = new Container();
        btnStatusAendern = new SplitButton(components) { AutoSize = true, Name = nameof(btnStatusAendern), SplitMenuStrip = cmsStatus };
        btnAusgabe = new SplitButton(components) { AutoSize = true, Name = nameof(btnAusgabe), SplitMenuStrip = cmsAusgabe };
        Disposed += (sender, e) => components.Dispose();
        cmsStatus.Items.AddRange(new ToolStripItem[] { tsmiOffen, tsmiInBearbeitung, tsmiAbgeschlossen });
        cmsAusgabe.Items.AddRange(new ToolStripItem[] { tsmiAuftragAlsEmail, tsmiAuftragAlsFax, tsmiAuftragDrucken, tsmiLieferscheinDrucken, tsmiAuftragSpeichern, tsmiAuftragExportieren });
        cmsFulfillmentauftraege.Items.AddRange(new ToolStripItem[] { tsmiLieferscheinOeffnen, tsmiAuftragOeffnen, tsmiAnAmazon, tsmiLieferadresseKopieren });
        lvFulfillmentauftraege.ContextMenuStrip = cmsFulfillmentauftraege;

        // The button row flows left to right in the order added here; AutoSize lets its table row
        // grow to fit the buttons.
        var flpButtons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, Margin = new Padding(0) };
        flpButtons.Controls.AddRange(new Control[] { btnLieferscheinOeffnen, btnAuftragOeffnen, btnAnAmazonSenden, btnAnCylatroFulfillment, btnStatusAendern, btnAusgabe, btnLoeschen });
        var pnlButtons = new Panel { AutoSize = true, Dock = DockStyle.Fill };
        pnlButtons.Controls.Add(flpButtons);
        // The label is added after the flow panel, so it is docked first and claims the right
        // edge; the fill-docked flow panel then takes only what is left. Reversing the two adds
        // lets the flow panel claim the whole panel before the label is placed.
        pnlButtons.Controls.Add(lblStatus);
        // Three rows: the percentage rows split whatever height the auto-sized button row leaves.
        // At 700 pixels with a 30-pixel button row, the order list gets 402 and the position tree
        // 268.
        var tlpMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
        // A RowStyle without arguments is auto-sized, so this middle row is exactly as tall as the
        // button panel.
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        tlpMain.Controls.Add(lvFulfillmentauftraege, 0, 0);
        tlpMain.Controls.Add(pnlButtons, 0, 1);
        tlpMain.Controls.Add(lvPositionen, 0, 2);
        Controls.Add(tlpMain);
        Size = new Size(1200, 700);

        _dlvFulfillmentauftraege = new TypedDataListView<Fulfillmentauftrag>(lvFulfillmentauftraege);
        // Every selection change in the list goes through the selection action, so the window
        // learns of it by subscribing to ActionSelectionChanged.
        lvFulfillmentauftraege.SelectionChanged += (sender, e) => _actionSelectionChanged.Fire();
        // The list's edit hook uses the same action as the open-delivery-note button and menu
        // entry, so it falls under that action's one-order condition.
        lvFulfillmentauftraege.EditCommand = _actionLieferscheinOeffnen;
        // The list's remove hook likewise shares the delete action and its non-empty condition.
        lvFulfillmentauftraege.RemoveCommand = _actionLoeschen;

        _actionSelectionChanged.Element = _dlvFulfillmentauftraege.SelectedItems;
        // The first three actions are bound both to a button and to an entry of the list's context
        // menu; the rest to one control each.
        Binde(_actionLieferscheinOeffnen, btnLieferscheinOeffnen, tsmiLieferscheinOeffnen);
        Binde(_actionAuftragOeffnen, btnAuftragOeffnen, tsmiAuftragOeffnen);
        Binde(_actionAnAmazonSenden, btnAnAmazonSenden, tsmiAnAmazon);
        Binde(_actionAnCylatroFulfillment, btnAnCylatroFulfillment);
        Binde(_actionLoeschen, btnLoeschen);
        Binde(_actionStatusOffen, tsmiOffen);
        Binde(_actionStatusInBearbeitung, tsmiInBearbeitung);
        Binde(_actionStatusAbgeschlossen, tsmiAbgeschlossen);
        Binde(_actionAuftragAlsEmail, tsmiAuftragAlsEmail);
        Binde(_actionAuftragAlsFax, tsmiAuftragAlsFax);
        Binde(_actionAuftragDrucken, tsmiAuftragDrucken);
        Binde(_actionLieferscheinDrucken, tsmiLieferscheinDrucken);
        Binde(_actionAuftragSpeichern, tsmiAuftragSpeichern);
        Binde(_actionAuftragExportieren, tsmiAuftragExportieren);
        Binde(_actionLieferadresseKopieren, tsmiLieferadresseKopieren);

        // Texts are set only after every control exists, because this method writes to all of
        // them.
        InitializeLocalizations();
    }

    /// <summary>The fulfilment orders the list shows. Null empties the list.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal FulfillmentauftragslisteDataSource Fulfillmentauftraege
    {
        get => _auftraege;
        set
        {
            // The new source is stored first, so the getter returns it even when it is null.
            _auftraege = value;
            // The old manager is disposed and dropped before any new one is built, so at most one
            // manager is attached to the list at a time.
            _auftraegeDataManager?.Dispose();
            _auftraegeDataManager = null;

            if (value != null)
            {
                _auftraegeDataManager = new ListViewAsyncDataManager<Fulfillmentauftrag>(lvFulfillmentauftraege, value, lblStatus);
            }
            else
            {
                // With no source left, the list's data is cleared directly, since no manager is
                // there to do it.
                lvFulfillmentauftraege.DataSource = null;
            }
        }
    }

    /// <summary>The positions of the chosen order (the window sets their filter on the selection). Null empties the tree.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal FulfillmentauftragspositionslisteDataSource Positionen
    {
        get => _positionen;
        set
        {
            // Works like Fulfillmentauftraege, for the position tree.
            _positionen = value;
            _positionenDataManager?.Dispose();
            _positionenDataManager = null;

            if (value != null)
            {
                // Each new source gets a fresh, empty BindingCollection, so positions of an
                // earlier source are not carried over.
                _positionenDataManager = new TreeViewAsyncDataManager<Lieferscheinposition>(lvPositionen, new BindingCollection<Lieferscheinposition>(), value);
            }
            else
            {
                // Clears the tree when the source is set to null.
                lvPositionen.DataSource = null;
            }
        }
    }

    /// <summary>
    /// The actions are exposed only through IElementAction, so the window reacts to them without
    /// getting the conditional actions themselves.
    /// </summary>
    public IElementAction<IList<Fulfillmentauftrag>> ActionSelectionChanged => _actionSelectionChanged;

    public IElementAction<IList<Fulfillmentauftrag>> ActionLieferscheinOeffnen => _actionLieferscheinOeffnen;

    public IElementAction<IList<Fulfillmentauftrag>> ActionAuftragOeffnen => _actionAuftragOeffnen;

    public IElementAction<IList<Fulfillmentauftrag>> ActionAnAmazonSenden => _actionAnAmazonSenden;

    public IElementAction<IList<Fulfillmentauftrag>> ActionAnCylatroFulfillment => _actionAnCylatroFulfillment;

    public IElementAction<IList<Fulfillmentauftrag>> ActionLoeschen => _actionLoeschen;

    public IElementAction<IList<Fulfillmentauftrag>> ActionStatusOffen => _actionStatusOffen;

    public IElementAction<IList<Fulfillmentauftrag>> ActionStatusInBearbeitung => _actionStatusInBearbeitung;

    public IElementAction<IList<Fulfillmentauftrag>> ActionStatusAbgeschlossen => _actionStatusAbgeschlossen;

    public IElementAction<IList<Fulfillmentauftrag>> ActionAuftragAlsEmail => _actionAuftragAlsEmail;

    public IElementAction<IList<Fulfillmentauftrag>> ActionAuftragAlsFax => _actionAuftragAlsFax;

    public IElementAction<IList<Fulfillmentauftrag>> ActionAuftragDrucken => _actionAuftragDrucken;

    public IElementAction<IList<Fulfillmentauftrag>> ActionLieferscheinDrucken => _actionLieferscheinDrucken;

    public IElementAction<IList<Fulfillmentauftrag>> ActionAuftragSpeichern => _actionAuftragSpeichern;

    public IElementAction<IList<Fulfillmentauftrag>> ActionAuftragExportieren => _actionAuftragExportieren;

    public IElementAction<IList<Fulfillmentauftrag>> ActionLieferadresseKopieren => _actionLieferadresseKopieren;

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        btnLieferscheinOeffnen.Text = VersandverwaltungResources.Button_Fulfillment_Lieferschein_Oeffnen;
        btnAuftragOeffnen.Text = VersandverwaltungResources.Button_Fulfillment_Auftrag_Oeffnen;
        btnAnAmazonSenden.Text = VersandverwaltungResources.Button_Fulfillment_An_Amazon_Senden;
        btnAnCylatroFulfillment.Text = VersandverwaltungResources.Button_Fulfillment_An_CYLATRO_Fulfillment;
        btnLoeschen.Text = VersandverwaltungResources.Button_Fulfillment_Loeschen;
        btnStatusAendern.Text = VersandverwaltungResources.Button_Fulfillment_Status_Aendern;
        btnAusgabe.Text = VersandverwaltungResources.Button_Fulfillment_Ausgabe;
        tsmiOffen.Text = VersandverwaltungResources.ToolStrip_Fulfillment_Offen;
        tsmiInBearbeitung.Text = VersandverwaltungResources.ToolStrip_Fulfillment_In_Bearbeitung;
        tsmiAbgeschlossen.Text = VersandverwaltungResources.ToolStrip_Fulfillment_Abgeschlossen;
        tsmiAuftragAlsEmail.Text = VersandverwaltungResources.ToolStrip_Fulfillment_Auftrag_Als_Email;
        tsmiAuftragAlsFax.Text = VersandverwaltungResources.ToolStrip_Fulfillment_Auftrag_Als_Fax;
        tsmiAuftragDrucken.Text = VersandverwaltungResources.ToolStrip_Fulfillment_Auftrag_Drucken;
        tsmiLieferscheinDrucken.Text = VersandverwaltungResources.ToolStrip_Fulfillment_Lieferschein_Drucken;
        tsmiAuftragSpeichern.Text = VersandverwaltungResources.ToolStrip_Fulfillment_Auftrag_Speichern;
        tsmiAuftragExportieren.Text = VersandverwaltungResources.ToolStrip_Fulfillment_Auftrag_Exportieren;
        tsmiLieferscheinOeffnen.Text = VersandverwaltungResources.ToolStrip_Fulfillment_Lieferschein_Oeffnen;
        tsmiAuftragOeffnen.Text = VersandverwaltungResources.ToolStrip_Fulfillment_Auftrag_Oeffnen;
        tsmiAnAmazon.Text = VersandverwaltungResources.ToolStrip_Fulfillment_An_Amazon;
        // The address entry takes its text from a key outside the Fulfillment group, while every
        // other menu text here is taken from one inside it.
        tsmiLieferadresseKopieren.Text = VersandverwaltungResources.ToolStrip_Lieferadresse_Kopieren;
        lblStatus.Text = VersandverwaltungResources.Label_Fulfillment_Status;
    }

    /// <summary>
    /// Points the action at the list's selected orders, then hands the given controls to the
    /// action's Bind; it must run after the typed wrapper exists.
    /// </summary>
    private void Binde(ConditionalAction<IList<Fulfillmentauftrag>> aktion, params object[] elemente)
    {
        // Every action bound here reads the same SelectedItems of the same list, so the buttons,
        // menu entries and list hooks all act on one selection.
        aktion.Element = _dlvFulfillmentauftraege.SelectedItems;
        aktion.Bind(elemente);
    }
}
