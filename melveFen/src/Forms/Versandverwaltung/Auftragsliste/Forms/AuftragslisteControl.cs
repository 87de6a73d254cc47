/*
 * Shows orders in an upper list and the chosen order's positions in a lower tree, with a row of
 * buttons and a status label between them. Clicks on buttons and context menu items become actions
 * that carry the list's current selection out to the hosting window, which does the work. Every
 * selection-based action is handed the same live SelectedItems list of the typed list view. Each
 * conditional action tests that list: exactly one order for editing, at least one for the others.
 * Setting either data source property replaces and disposes an async loader that fills its view.
 * Column headers are renamed, and unknown columns hidden, whenever columns are generated or texts
 * reloaded.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.ListView;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;
using melveFen.Forms.Versand.Rueckhaltegrund.Controls;
using melveFen.Forms.Versandverwaltung.Auftragsliste.Models;
using melveFen.Forms.Versandverwaltung.Auftragsliste.Prioritaet;
using melveFen.Forms.Versandverwaltung.Resources;
using prireTec.BusinessLayer.Versandverwaltung.Auftragsliste;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using privaNix;
using talteNor.Actions;
using AuftragspositionViewModel = melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models.AuftragspositionViewModel;
using AuftragspositionenlisteDataSource = melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models.AuftragspositionenlisteDataSource;

namespace melveFen.Forms.Versandverwaltung.Auftragsliste.Forms;

/// <summary>
/// The shipping window's order list (in no file of the first commit; written from its texts, the <c>Button_Auftrag_…</c>,
/// <c>Button_…</c> and <c>ToolStrip_…</c> keys of <see cref="VersandverwaltungResources"/>, and from the window's handlers of its
/// actions): the orders of the filter's warehouse and smart pick list with the chosen order's positions below. Its buttons and
/// menus deliver the chosen orders (one pick list for all or one per order), put them on a pick list (likewise), open the order,
/// set its payment, send the customers a message, open the customer, change the priority (the first commit's
/// <see cref="PrioritaetMenuStrip"/>) and the shipping method, hold the orders (the first commit's <see cref="RueckhaltegrundMenuStrip"/>); the window handles each action. The row
/// (<see cref="Auftrag"/>, in prireTec) cannot carry list column attributes, so the list names its columns here. Laid out in
/// code as the pick list list is.
/// </summary>
[ToolboxItem(false)]
public class AuftragslisteControl : cylatroUserControl, ILocalizable
{
    private readonly DataListView lvAuftraege = new() { Dock = DockStyle.Fill, Name = nameof(lvAuftraege) };
    private readonly DataTreeView lvPositionen = new() { Dock = DockStyle.Fill, Name = nameof(lvPositionen) };
    private readonly SplitButton btnAusliefern;
    private readonly SplitButton btnPicken;
    private readonly Button btnBearbeiten = new() { AutoSize = true, Name = nameof(btnBearbeiten) };
    private readonly Button btnZahlung = new() { AutoSize = true, Name = nameof(btnZahlung) };
    private readonly Button btnNachricht = new() { AutoSize = true, Name = nameof(btnNachricht) };
    private readonly Label lblStatus = new() { AutoSize = true, Dock = DockStyle.Right, Name = nameof(lblStatus) };
    private readonly ContextMenuStrip cmsAusliefern = new() { Name = nameof(cmsAusliefern) };
    private readonly ToolStripMenuItem tsmiAusliefernProAuftrag = new() { Name = nameof(tsmiAusliefernProAuftrag) };
    private readonly ContextMenuStrip cmsPicken = new() { Name = nameof(cmsPicken) };
    private readonly ToolStripMenuItem tsmiPickenProAuftrag = new() { Name = nameof(tsmiPickenProAuftrag) };
    private readonly ContextMenuStrip cmsAuftraege = new() { Name = nameof(cmsAuftraege) };
    private readonly ToolStripMenuItem tsmiKundeOeffnen = new() { Name = nameof(tsmiKundeOeffnen) };
    private readonly ToolStripMenuItem tsmiPrioritaet = new() { Name = nameof(tsmiPrioritaet) };
    private readonly PrioritaetMenuStrip cmsPrioritaet = new() { Name = nameof(cmsPrioritaet) };
    private readonly ToolStripMenuItem tsmiVersandart = new() { Name = nameof(tsmiVersandart) };
    private readonly ToolStripMenuItem tsmiZurueckhalten = new() { Name = nameof(tsmiZurueckhalten) };
    private readonly RueckhaltegrundMenuStrip cmsZurueckhalten = new() { Name = nameof(cmsZurueckhalten) };

    /// <summary>
    /// Typed wrapper over lvAuftraege. Its SelectedItems list becomes the Element of every action
    /// and is read by the menu handlers, so all of them see the same selection.
    /// </summary>
    private readonly TypedDataListView<Auftrag> _dlvAuftraege;
    /// <summary>
    /// The pattern l is { Count: &gt; 0 } is false for null and for an empty list. For example,
    /// three selected orders pass and zero selected orders fail.
    /// </summary>
    private readonly ConditionalAction<IList<Auftrag>> _actionAusliefern = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Auftrag>> _actionAusliefernProAuftrag = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Auftrag>> _actionPicken = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Auftrag>> _actionPickenProAuftrag = new(l => l is { Count: > 0 });
    /// <summary>
    /// Editing needs exactly one order, so selecting two makes the predicate false. The constructor
    /// also makes this action the list's edit command.
    /// </summary>
    private readonly ConditionalAction<IList<Auftrag>> _actionBearbeiten = new(l => l is { Count: 1 });
    private readonly ConditionalAction<IList<Auftrag>> _actionZahlungSetzen = new(l => l is { Count: > 0 });
    private readonly ConditionalAction<IList<Auftrag>> _actionNachrichtSenden = new(l => l is { Count: > 0 });
    /// <summary>
    /// Has no predicate. It is fired on every selection change of the order list.
    /// </summary>
    private readonly ElementAction<IList<Auftrag>> _actionSelectionChanged = new();
    /// <summary>
    /// Carries a customer id (KundeId of the first selected order) instead of the order list.
    /// </summary>
    private readonly ElementAction<int> _actionKundeOeffnen = new();
    private readonly ElementAction<AuftragPrioritaetAction> _actionPrioritaetAendern = new();
    private readonly ElementAction<AuftragVersandart> _actionVersandartAendern = new();
    private readonly ElementAction<AuftragZurückhaltenAction> _actionZurueckhalten = new();

    /// <summary>
    /// Replaced whenever Auftraege is set, and disposed before its successor is created.
    /// </summary>
    private ListViewAsyncDataManager<Auftrag> _auftraegeDataManager;
    private AuftragslisteDataSource _auftraege;
    private TreeViewAsyncDataManager<AuftragspositionViewModel> _positionenDataManager;
    private AuftragspositionenlisteDataSource _positionen;

    public AuftragslisteControl()
    {
        // This container owns the two split buttons. The Disposed handler below disposes it
        // together with this control.
        var components = new Container();
        // Each split button gets the menu that holds its per-order variant as its split menu.
        btnAusliefern = new SplitButton(components) { AutoSize = true, Name = nameof(btnAusliefern), SplitMenuStrip = cmsAusliefern };
        btnPicken = new SplitButton(components) { AutoSize = true, Name = nameof(btnPicken), SplitMenuStrip = cmsPicken };
        Disposed += (sender, e) => components.Dispose();
        cmsAusliefern.Items.Add(tsmiAusliefernProAuftrag);
        cmsPicken.Items.Add(tsmiPickenProAuftrag);
        cmsPrioritaet.Initialize();
        tsmiPrioritaet.DropDown = cmsPrioritaet;
        // A menu item with no drop-down items has no submenu to open, so DropDownOpening would
        // never fire. This separator is the only item until LadeVersandarten clears it on first
        // opening.
        tsmiVersandart.DropDownItems.Add(new ToolStripSeparator());
        tsmiVersandart.DropDownOpening += (sender, e) => LadeVersandarten();
        cmsZurueckhalten.Initialize();
        tsmiZurueckhalten.DropDown = cmsZurueckhalten;
        cmsAuftraege.Items.AddRange(new ToolStripItem[] { tsmiKundeOeffnen, tsmiPrioritaet, tsmiVersandart, tsmiZurueckhalten });
        // Cancelling the menu when nothing is selected keeps the handlers below from calling
        // First() on an empty selection, which would throw.
        cmsAuftraege.Opening += (sender, e) => e.Cancel = _dlvAuftraege.SelectedItems.Count == 0;
        lvAuftraege.ContextMenuStrip = cmsAuftraege;

        var flpButtons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, Margin = new Padding(0) };
        flpButtons.Controls.AddRange(new Control[] { btnAusliefern, btnPicken, btnBearbeiten, btnZahlung, btnNachricht });
        var pnlButtons = new Panel { AutoSize = true, Dock = DockStyle.Fill };
        pnlButtons.Controls.Add(flpButtons);
        // Added after the flow panel, so it is docked first and takes the right edge. The
        // Fill-docked flow panel gets the remaining width.
        pnlButtons.Controls.Add(lblStatus);
        // Three rows: the order list gets 60 percent, the button row its auto height, and the
        // positions tree 40 percent. For example, at 700 pixels high with a 40 pixel button row,
        // the list gets 396 and the tree 264.
        var tlpMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        tlpMain.Controls.Add(lvAuftraege, 0, 0);
        tlpMain.Controls.Add(pnlButtons, 0, 1);
        tlpMain.Controls.Add(lvPositionen, 0, 2);
        Controls.Add(tlpMain);
        Size = new Size(1200, 700);

        // Must be created before Binde is called below, because Binde reads
        // _dlvAuftraege.SelectedItems immediately.
        _dlvAuftraege = new TypedDataListView<Auftrag>(lvAuftraege);
        // Each time the list generates its columns from the data, the headers and zero widths from
        // BenenneSpalten are applied again.
        lvAuftraege.ColumnsGenerated += (sender, e) => BenenneSpalten();
        lvAuftraege.SelectionChanged += (sender, e) => _actionSelectionChanged.Fire();
        // Editing from the list runs through the same one-order action as the button.
        lvAuftraege.EditCommand = _actionBearbeiten;

        _actionSelectionChanged.Element = _dlvAuftraege.SelectedItems;
        Binde(_actionAusliefern, btnAusliefern);
        Binde(_actionAusliefernProAuftrag, tsmiAusliefernProAuftrag);
        Binde(_actionPicken, btnPicken);
        Binde(_actionPickenProAuftrag, tsmiPickenProAuftrag);
        Binde(_actionBearbeiten, btnBearbeiten);
        Binde(_actionZahlungSetzen, btnZahlung);
        Binde(_actionNachrichtSenden, btnNachricht);
        // With several orders selected, only the first one's customer is sent. The Opening check
        // above guarantees at least one.
        tsmiKundeOeffnen.Click += (sender, e) => _actionKundeOeffnen.Fire(_dlvAuftraege.SelectedItems.First().KundeId);
        // Collects the ids of all selected orders together with the clicked item's priority. The
        // cast assumes every item of this strip is a PrioritaetMenuItem.
        cmsPrioritaet.ItemClicked += (sender, e) =>
            _actionPrioritaetAendern.Fire(new AuftragPrioritaetAction(_dlvAuftraege.SelectedItems.Select(auftrag => auftrag.Id).ToList(), ((PrioritaetMenuItem)e.ClickedItem).Prioritaet));

        // Same pattern as the priority menu: all selected ids plus the reason of the clicked
        // ZurückhaltenMenuItem.
        cmsZurueckhalten.ItemClicked += (sender, e) =>
            _actionZurueckhalten.Fire(new AuftragZurückhaltenAction(_dlvAuftraege.SelectedItems.Select(auftrag => auftrag.Id).ToList(), ((ZurückhaltenMenuItem)e.ClickedItem).Rückhaltegrund));

        // Runs last, after every control exists. Its BenenneSpalten call finds no columns until
        // the list generates them.
        InitializeLocalizations();
    }

    /// <summary>The orders the list shows. Null empties the list.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal AuftragslisteDataSource Auftraege
    {
        get => _auftraege;
        set
        {
            _auftraege = value;
            // The old loader is disposed before the new one is created, so only one loader feeds
            // the list. Setting the same source again still builds a fresh loader.
            _auftraegeDataManager?.Dispose();
            _auftraegeDataManager = value != null ? new ListViewAsyncDataManager<Auftrag>(lvAuftraege, value, lblStatus) : null;
            if (value == null)
            {
                // With no loader left to clear the list, its DataSource is reset directly.
                lvAuftraege.DataSource = null;
            }
        }
    }

    /// <summary>The positions of the chosen order (the window sets their filter on the selection). Null empties the tree.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal AuftragspositionenlisteDataSource Positionen
    {
        get => _positionen;
        set
        {
            _positionen = value;
            _positionenDataManager?.Dispose();
            // Each set gives the tree loader a new, empty BindingCollection, so no rows carry over
            // from the previous source.
            _positionenDataManager = value != null ? new TreeViewAsyncDataManager<AuftragspositionViewModel>(lvPositionen, new BindingCollection<AuftragspositionViewModel>(), value) : null;
            if (value == null)
            {
                lvPositionen.DataSource = null;
            }
        }
    }

    public IElementAction<IList<Auftrag>> ActionSelectionChanged => _actionSelectionChanged;

    public IElementAction<IList<Auftrag>> ActionAusliefern => _actionAusliefern;

    public IElementAction<IList<Auftrag>> ActionAusliefernProAuftrag => _actionAusliefernProAuftrag;

    public IElementAction<IList<Auftrag>> ActionPicken => _actionPicken;

    public IElementAction<IList<Auftrag>> ActionPickenProAuftrag => _actionPickenProAuftrag;

    public IElementAction<IList<Auftrag>> ActionBearbeiten => _actionBearbeiten;

    public IElementAction<IList<Auftrag>> ActionZahlungSetzen => _actionZahlungSetzen;

    public IElementAction<IList<Auftrag>> ActionNachrichtSenden => _actionNachrichtSenden;

    public IElementAction<int> ActionKundeOeffnen => _actionKundeOeffnen;

    public IElementAction<AuftragPrioritaetAction> ActionPrioritaetAendern => _actionPrioritaetAendern;

    public IElementAction<AuftragVersandart> ActionVersandartAendern => _actionVersandartAendern;

    public IElementAction<AuftragZurückhaltenAction> ActionZurueckhalten => _actionZurueckhalten;

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        btnAusliefern.Text = VersandverwaltungResources.Button_Auftrag_Ausliefern;
        btnPicken.Text = VersandverwaltungResources.Button_Auf_Pickliste_Setzen;
        btnBearbeiten.Text = VersandverwaltungResources.Button_Auftrag_Bearbeiten;
        btnZahlung.Text = VersandverwaltungResources.Button_Zahlung_Setzen;
        btnNachricht.Text = VersandverwaltungResources.Button_Naricht_An_Kunden;
        tsmiAusliefernProAuftrag.Text = VersandverwaltungResources.ToolStrip_Eine_Pro_Auftrag;
        tsmiPickenProAuftrag.Text = VersandverwaltungResources.ToolStrip_Pickliste_Pro_Auftrag;
        tsmiKundeOeffnen.Text = VersandverwaltungResources.ToolStrip_Kunde_Oeffnen;
        tsmiPrioritaet.Text = VersandverwaltungResources.ToolStrip_Prioritaet_Aendern;
        tsmiVersandart.Text = VersandverwaltungResources.ToolStrip_Versandart_Setzen;
        tsmiZurueckhalten.Text = VersandverwaltungResources.ToolStrip_Auftrag_Zurueckhalten;
        lblStatus.Text = VersandverwaltungResources.Label_Status;
        // Reapplies the column headers in the newly loaded language.
        BenenneSpalten();
    }

    /// <summary>
    /// Names the order number, customer number and shipping method columns; the keys and the smart pick list the row carries
    /// for the window's handlers get no width.
    /// </summary>
    private void BenenneSpalten()
    {
        // Keyed by property name. This assumes a generated column's Name equals the property it
        // shows. For example, the column "Nummer" gets the order number header, while a column
        // "Id" is not a key and ends up with width 0.
        var kopf = new Dictionary<string, string>
        {
            [nameof(Auftrag.Nummer)] = VersandverwaltungResources.ListViewColumn_Auftragsnummer,
            [nameof(Auftrag.KundenNummer)] = VersandverwaltungResources.ListViewColumn_Kundennmmer,
            [nameof(Auftrag.VersandartName)] = VersandverwaltungResources.ListViewColumn_Versandart,
        };
        foreach (ColumnHeader spalte in lvAuftraege.Columns)
        {
            if (kopf.TryGetValue(spalte.Name, out var text))
            {
                spalte.Text = text;
            }
            else
            {
                // Width 0 hides the column in the view, but the column stays in the list.
                spalte.Width = 0;
            }
        }
    }

    /// <summary>Offers the shipping methods (tVersandArt) to give the chosen orders, read anew each time the menu opens.</summary>
    private void LadeVersandarten()
    {
        // Removes the placeholder separator and the previous opening's items, so the shipping
        // methods are queried anew on every opening.
        tsmiVersandart.DropDownItems.Clear();
        foreach (var versandart in cylatroVersandartList.FindAll())
        {
            var item = new ToolStripMenuItem(versandart.cName);
            // Each item captures its own versandart. The selection is read at click time, and
            // ToList copies it into the action's argument.
            item.Click += (sender, e) => _actionVersandartAendern.Fire(new AuftragVersandart(_dlvAuftraege.SelectedItems.ToList(), versandart));
            tsmiVersandart.DropDownItems.Add(item);
        }
    }

    /// <summary>
    /// Hands the shared selection list to the action before binding, so every bound button or menu
    /// item works on the same selection.
    /// </summary>
    private void Binde(ConditionalAction<IList<Auftrag>> aktion, params object[] elemente)
    {
        aktion.Element = _dlvAuftraege.SelectedItems;
        aktion.Bind(elemente);
    }
}
