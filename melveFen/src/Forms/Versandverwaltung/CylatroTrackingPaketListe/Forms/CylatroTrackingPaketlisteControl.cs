/*
 * Stacks a filter bar, the parcel list, a button row with a status label, and a split area that
 * shows the chosen parcel's status history beside its tracking messages. Buttons and context menu
 * items raise actions that carry the list's current selection to the hosting window. Opening the
 * order, customer or delivery note, opening the parcel online and copying its address each take
 * exactly one parcel, while marking as delivered takes one or more. Setting TrackingPakete binds
 * the source's filter to the filter bar and creates the list's async loader. The detail and
 * message sources pass straight through to their child controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.ListView;
using melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Models;
using melveFen.Forms.Versandverwaltung.Resources;
using privaNix;
using talteNor.Actions;

namespace melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Forms;

/// <summary>
/// The shipping window's tracking parcel list (in no file of the first commit; written from its texts, the
/// <c>CylatroTrackingPaketlisteControl_…</c> keys of <see cref="CYLATROTrackAndTraceResources"/>, and from the window's
/// handlers of its actions): the parcels that the tracking worker registered, narrowed by the first commit's filter bar,
/// with the chosen parcel's status history and tracking messages below. Its buttons and menu open the parcel's order,
/// customer or delivery note, open it online, copy its delivery address and mark it as delivered; the window handles
/// each action. Laid out in code as the sales lists' filter bar is.
/// </summary>
[ToolboxItem(false)]
public class CylatroTrackingPaketlisteControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// Its DataSource is the parcel source's filter, or null while TrackingPakete is null.
    /// </summary>
    private readonly CylatroTrackingPaketlisteFilterControl ctrlFilter = new() { Dock = DockStyle.Fill, Name = nameof(ctrlFilter) };
    private readonly DataListView lvCylatroTrackingPakete = new() { Dock = DockStyle.Fill, Name = nameof(lvCylatroTrackingPakete) };
    private readonly Button btnAuftragOeffnen = new() { AutoSize = true, Name = nameof(btnAuftragOeffnen) };
    private readonly Button btnKundendatenOeffnen = new() { AutoSize = true, Name = nameof(btnKundendatenOeffnen) };
    private readonly Button btnLieferscheinOeffnen = new() { AutoSize = true, Name = nameof(btnLieferscheinOeffnen) };
    private readonly Button btnMarkAsDelivered = new() { AutoSize = true, Name = nameof(btnMarkAsDelivered) };
    private readonly ContextMenuStrip cmsPakete = new() { Name = nameof(cmsPakete) };
    private readonly ToolStripMenuItem tsmiAuftragOeffnen = new() { Name = nameof(tsmiAuftragOeffnen) };
    private readonly ToolStripMenuItem tsmiKundendatenOeffnen = new() { Name = nameof(tsmiKundendatenOeffnen) };
    private readonly ToolStripMenuItem tsmiLieferscheinOeffnen = new() { Name = nameof(tsmiLieferscheinOeffnen) };
    private readonly ToolStripMenuItem tsmiOpenOnline = new() { Name = nameof(tsmiOpenOnline) };
    private readonly ToolStripMenuItem tsmiLieferadresseKopieren = new() { Name = nameof(tsmiLieferadresseKopieren) };
    private readonly ToolStripMenuItem tsmiMarkAsDelivered = new() { Name = nameof(tsmiMarkAsDelivered) };
    private readonly GroupBox gbHistory = new() { Dock = DockStyle.Fill, Name = nameof(gbHistory) };
    private readonly GroupBox gbServerMessages = new() { Dock = DockStyle.Fill, Name = nameof(gbServerMessages) };
    /// <summary>
    /// Holds the status history source given through TrackingDetails and manages its own loading.
    /// </summary>
    private readonly CylatroTrackingDetailsControl ctrlDetails = new() { Dock = DockStyle.Fill, Name = nameof(ctrlDetails) };
    private readonly CylatroTrackingMessagesControl ctrlMessages = new() { Dock = DockStyle.Fill, Name = nameof(ctrlMessages) };
    /// <summary>
    /// Given to the parcel loader as its status label.
    /// </summary>
    private readonly Label lbStatus = new() { AutoSize = true, Dock = DockStyle.Right, Name = nameof(lbStatus) };

    private readonly TypedDataListView<CylatroTrackingPaket> _dlvPakete;
    /// <summary>
    /// Exactly one parcel must be selected; zero or two make the predicate false. This action is
    /// also the list's edit command.
    /// </summary>
    private readonly ConditionalAction<IList<CylatroTrackingPaket>> _actionAuftragOeffnen = new(l => l is { Count: 1 });
    private readonly ConditionalAction<IList<CylatroTrackingPaket>> _actionKundendatenOeffnen = new(l => l is { Count: 1 });
    private readonly ConditionalAction<IList<CylatroTrackingPaket>> _actionLieferscheinOeffnen = new(l => l is { Count: 1 });
    private readonly ConditionalAction<IList<CylatroTrackingPaket>> _actionOnlineAufrufen = new(l => l is { Count: 1 });
    private readonly ConditionalAction<IList<CylatroTrackingPaket>> _actionLieferadresseKopieren = new(l => l is { Count: 1 });
    /// <summary>
    /// The only action here that accepts several parcels at once.
    /// </summary>
    private readonly ConditionalAction<IList<CylatroTrackingPaket>> _actionMarkAsDelivered = new(l => l is { Count: > 0 });
    /// <summary>
    /// Has no predicate. It is fired from PaketeSelectionChanged on every change of the selection.
    /// </summary>
    private readonly ElementAction<IList<CylatroTrackingPaket>> _actionSelectionChanged = new();

    /// <summary>
    /// Created and disposed only in the TrackingPakete setter.
    /// </summary>
    private ListViewAsyncDataManager<CylatroTrackingPaket> _dataManager;
    private CylatroTrackingPaketlisteDataSource _pakete;

    public CylatroTrackingPaketlisteControl()
    {
        var flpButtons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, Margin = new Padding(0) };
        flpButtons.Controls.AddRange(new Control[] { btnAuftragOeffnen, btnKundendatenOeffnen, btnLieferscheinOeffnen, btnMarkAsDelivered });
        var pnlButtons = new Panel { AutoSize = true, Dock = DockStyle.Fill };
        pnlButtons.Controls.Add(flpButtons);
        // Added after the flow panel, so it is docked first and takes the right edge of the button
        // panel.
        pnlButtons.Controls.Add(lbStatus);
        gbHistory.Controls.Add(ctrlDetails);
        gbServerMessages.Controls.Add(ctrlMessages);
        var scDetails = new SplitContainer { Dock = DockStyle.Fill, Name = "scDetails" };
        scDetails.Panel1.Controls.Add(gbHistory);
        scDetails.Panel2.Controls.Add(gbServerMessages);
        // Four rows: filter bar at auto height, parcel list 60 percent, button row at auto height,
        // details 40 percent. For example, at 700 pixels high with 100 pixels of auto rows, the
        // list gets 360 and the details 240.
        var tlpMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 4 };
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        tlpMain.Controls.Add(ctrlFilter, 0, 0);
        tlpMain.Controls.Add(lvCylatroTrackingPakete, 0, 1);
        tlpMain.Controls.Add(pnlButtons, 0, 2);
        tlpMain.Controls.Add(scDetails, 0, 3);
        Controls.Add(tlpMain);
        Size = new Size(1200, 700);

        cmsPakete.Items.AddRange(new ToolStripItem[] { tsmiAuftragOeffnen, tsmiKundendatenOeffnen, tsmiLieferscheinOeffnen, tsmiOpenOnline, tsmiLieferadresseKopieren, tsmiMarkAsDelivered });
        lvCylatroTrackingPakete.ContextMenuStrip = cmsPakete;

        // Must exist before the Element assignments below, which read its SelectedItems at once.
        _dlvPakete = new TypedDataListView<CylatroTrackingPaket>(lvCylatroTrackingPakete);
        lvCylatroTrackingPakete.SelectionChanged += PaketeSelectionChanged;
        // Editing from the list opens the order, so it only goes through when exactly one parcel
        // is selected.
        lvCylatroTrackingPakete.EditCommand = _actionAuftragOeffnen;

        // Every action gets the same selection list. The online and copy-address actions are bound
        // only to menu items, and have no button.
        _actionSelectionChanged.Element = _dlvPakete.SelectedItems;
        _actionAuftragOeffnen.Element = _dlvPakete.SelectedItems;
        _actionAuftragOeffnen.Bind(btnAuftragOeffnen, tsmiAuftragOeffnen);
        _actionKundendatenOeffnen.Element = _dlvPakete.SelectedItems;
        _actionKundendatenOeffnen.Bind(btnKundendatenOeffnen, tsmiKundendatenOeffnen);
        _actionLieferscheinOeffnen.Element = _dlvPakete.SelectedItems;
        _actionLieferscheinOeffnen.Bind(btnLieferscheinOeffnen, tsmiLieferscheinOeffnen);
        _actionOnlineAufrufen.Element = _dlvPakete.SelectedItems;
        _actionOnlineAufrufen.Bind(tsmiOpenOnline);
        _actionLieferadresseKopieren.Element = _dlvPakete.SelectedItems;
        _actionLieferadresseKopieren.Bind(tsmiLieferadresseKopieren);
        _actionMarkAsDelivered.Element = _dlvPakete.SelectedItems;
        _actionMarkAsDelivered.Bind(btnMarkAsDelivered, tsmiMarkAsDelivered);

        InitializeLocalizations();
    }

    /// <summary>The parcels the list shows; its filter is bound to the filter bar. Null empties the list.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal CylatroTrackingPaketlisteDataSource TrackingPakete
    {
        get => _pakete;
        set
        {
            _pakete = value;
            // The old loader is disposed and the field cleared before anything else, so a null
            // value leaves no disposed loader behind.
            _dataManager?.Dispose();
            _dataManager = null;

            // Points the filter bar at the new source's filter before loading begins. A null
            // source gives the bar null.
            ctrlFilter.DataSource = value?.Filter;
            if (value != null)
            {
                _dataManager = new ListViewAsyncDataManager<CylatroTrackingPaket>(lvCylatroTrackingPakete, value, lbStatus);
            }
            else
            {
                // With no loader, the list's DataSource is cleared directly.
                lvCylatroTrackingPakete.DataSource = null;
            }
        }
    }

    /// <summary>The status history of the chosen parcel (the window sets its filter on the selection).</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal CylatroTrackingDetailDataSource TrackingDetails
    {
        get => ctrlDetails.DataSource;
        // Passed straight to the history control, which replaces its own loader.
        set => ctrlDetails.DataSource = value;
    }

    /// <summary>The tracking messages of the chosen parcel (the window sets its filter on the selection).</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal CylatroTrackingMessageDataSource TrackingMessages
    {
        get => ctrlMessages.DataSource;
        // Passed straight to the messages control, which disposes its previous loader when the
        // source is replaced.
        set => ctrlMessages.DataSource = value;
    }

    public IElementAction<IList<CylatroTrackingPaket>> ActionAuftragOeffnen => _actionAuftragOeffnen;

    public IElementAction<IList<CylatroTrackingPaket>> ActionKundendatenOeffnen => _actionKundendatenOeffnen;

    public IElementAction<IList<CylatroTrackingPaket>> ActionLieferscheinOeffnen => _actionLieferscheinOeffnen;

    public IElementAction<IList<CylatroTrackingPaket>> ActionOnlineAufrufen => _actionOnlineAufrufen;

    public IElementAction<IList<CylatroTrackingPaket>> ActionLieferadresseKopieren => _actionLieferadresseKopieren;

    public IElementAction<IList<CylatroTrackingPaket>> ActionMarkAsDelivered => _actionMarkAsDelivered;

    public IElementAction<IList<CylatroTrackingPaket>> ActionSelectionChanged => _actionSelectionChanged;

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        btnAuftragOeffnen.Text = CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingPaketlisteControl_btnAuftragOeffnen_Text;
        btnKundendatenOeffnen.Text = CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingPaketlisteControl_btnKundendatenOeffnen_Text;
        btnLieferscheinOeffnen.Text = CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingPaketlisteControl_btnLieferscheinOeffnen_Text;
        btnMarkAsDelivered.Text = CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingPaketlisteControl_btnMarkAsDelivered_Text;
        tsmiAuftragOeffnen.Text = CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingPaketlisteControl_tsmiAuftragOeffnen_Text;
        tsmiKundendatenOeffnen.Text = CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingPaketlisteControl_tsmiKundendatenOeffnen_Text;
        tsmiLieferscheinOeffnen.Text = CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingPaketlisteControl_tsmiLieferscheinOeffnen_Text;
        tsmiOpenOnline.Text = CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingPaketlisteControl_tsmiOpenOnline_Text;
        // This text comes from the shipping resources, while the other texts here come from the
        // tracking resources.
        tsmiLieferadresseKopieren.Text = VersandverwaltungResources.ToolStrip_Lieferadresse_Kopieren;
        tsmiMarkAsDelivered.Text = CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingPaketlisteControl_tsmiMarkAsDelivered_Text;
        gbHistory.Text = CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingPaketlisteControl_gbHistory_Text;
        gbServerMessages.Text = CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingPaketlisteControl_gbServerMessages_Text;
        lbStatus.Text = CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingPaketlisteControl_lbStatus_Text;
    }

    private void PaketeSelectionChanged(object sender, EventArgs e)
    {
        // Fires with no argument, so the action uses the selection list assigned as its Element in
        // the constructor.
        _actionSelectionChanged.Fire();
    }
}
