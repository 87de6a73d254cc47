/*
 * Shows pick lists in an upper list and the chosen list's positions in a lower one, with a row of
 * buttons and a status label between them. Every user step is raised as an action object that the
 * hosting window subscribes to. The constructor builds the layout and wraps both list views in
 * typed views. It then sets each action's Element to the matching typed view's SelectedItems, so
 * subscribers are handed the selection. The Picklisten and Positionen setters attach each data
 * source through an async data manager, and both managers share the status label.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.ListView;
using melveFen.Forms.Versandverwaltung.Pickliste.Models;
using melveFen.Forms.Versandverwaltung.Resources;
using privaNix;
using talteNor.Actions;

namespace melveFen.Forms.Versandverwaltung.Pickliste.Forms;

/// <summary>
/// The shipping window's pick list list (in no file of the first commit; written from its texts, the <c>Button_Pickliste_…</c>
/// keys of <see cref="VersandverwaltungResources"/>, and from the window's handlers of its actions): the pick lists with the chosen
/// list's positions below. Its buttons deliver, edit and delete the chosen lists and start the packing table with them; the
/// window handles each action (the program's and the WMS's lists each in their own list). Laid out in code as the fulfilment
/// order list is.
/// </summary>
[ToolboxItem(false)]
public class PicklistelisteControl : cylatroUserControl, ILocalizable
{
    private readonly DataListView lvPicklisten = new() { Dock = DockStyle.Fill, Name = nameof(lvPicklisten) };
    private readonly DataListView lvPositionen = new() { Dock = DockStyle.Fill, Name = nameof(lvPositionen) };
    private readonly Button btnAusliefern = new() { AutoSize = true, Name = nameof(btnAusliefern) };
    private readonly Button btnBearbeiten = new() { AutoSize = true, Name = nameof(btnBearbeiten) };
    private readonly Button btnLoeschen = new() { AutoSize = true, Name = nameof(btnLoeschen) };
    private readonly Button btnPacktisch = new() { AutoSize = true, Name = nameof(btnPacktisch) };
    private readonly Label lblStatus = new() { AutoSize = true, Dock = DockStyle.Right, Name = nameof(lblStatus) };

    private readonly TypedDataListView<Models.Pickliste> _dlvPicklisten;
    private readonly TypedDataListView<Picklistenposition> _dlvPositionen;
    /// <summary>
    /// The condition is false for a null list and for any count other than one, so delivering a
    /// pick list runs for exactly one selected list.
    /// </summary>
    private readonly ConditionalAction<IList<Models.Pickliste>> _actionAusliefern = new(l => l is { Count: 1 });
    private readonly ConditionalAction<IList<Models.Pickliste>> _actionBearbeiten = new(l => l is { Count: 1 });
    /// <summary>
    /// Deleting accepts one or more selected lists. With an empty selection the condition is false.
    /// </summary>
    private readonly ConditionalAction<IList<Models.Pickliste>> _actionLoeschen = new(l => l is { Count: > 0 });
    /// <summary>
    /// Has no condition of its own. Its button is wired by hand to Fire in the constructor rather
    /// than bound through Binde.
    /// </summary>
    private readonly ElementAction<IList<Models.Pickliste>> _actionPacktisch = new();
    private readonly ElementAction<IList<Models.Pickliste>> _actionSelectionChanged = new();
    private readonly ElementAction<IList<Picklistenposition>> _actionPositionenSelectionChanged = new();

    /// <summary>
    /// One manager per list view, replaced each time the matching data source property is set.
    /// </summary>
    private ListViewAsyncDataManager<Models.Pickliste> _picklistenDataManager;
    private PicklistelisteDataSource _picklisten;
    private ListViewAsyncDataManager<Picklistenposition> _positionenDataManager;
    private PicklistenpositionslisteDataSource _positionen;

    public PicklistelisteControl()
    {
        // The flow panel holds the four buttons and sits beside the status label, which docks
        // right in the same panel.
        var flpButtons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, Margin = new Padding(0) };
        flpButtons.Controls.AddRange(new Control[] { btnAusliefern, btnBearbeiten, btnPacktisch, btnLoeschen });
        var pnlButtons = new Panel { AutoSize = true, Dock = DockStyle.Fill };
        pnlButtons.Controls.Add(flpButtons);
        pnlButtons.Controls.Add(lblStatus);
        // Three rows: pick lists, the auto-sized button row, then positions. The two percent rows
        // share what the button row leaves over in a 60:40 split.
        var tlpMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        tlpMain.Controls.Add(lvPicklisten, 0, 0);
        tlpMain.Controls.Add(pnlButtons, 0, 1);
        tlpMain.Controls.Add(lvPositionen, 0, 2);
        Controls.Add(tlpMain);
        Size = new Size(1200, 700);

        _dlvPicklisten = new TypedDataListView<Models.Pickliste>(lvPicklisten);
        _dlvPositionen = new TypedDataListView<Picklistenposition>(lvPositionen);
        // Both list views only forward their selection change; the subscriber decides what to
        // reload.
        lvPicklisten.SelectionChanged += (sender, e) => _actionSelectionChanged.Fire();
        lvPositionen.SelectionChanged += (sender, e) => _actionPositionenSelectionChanged.Fire();
        // The list view's own edit and remove commands run the same conditional actions as the
        // buttons, so they obey the same selection counts.
        lvPicklisten.EditCommand = _actionBearbeiten;
        lvPicklisten.RemoveCommand = _actionLoeschen;

        // Set here because these two actions are plain ElementActions that Binde does not handle.
        _actionSelectionChanged.Element = _dlvPicklisten.SelectedItems;
        _actionPositionenSelectionChanged.Element = _dlvPositionen.SelectedItems;
        _actionPacktisch.Element = _dlvPicklisten.SelectedItems;
        btnPacktisch.Click += (sender, e) => _actionPacktisch.Fire();
        // Binde also sets Element, so the three conditional actions get the pick list selection
        // the same way.
        Binde(_actionAusliefern, btnAusliefern);
        Binde(_actionBearbeiten, btnBearbeiten);
        Binde(_actionLoeschen, btnLoeschen);

        // Runs last, after every button and the label exist.
        InitializeLocalizations();
    }

    /// <summary>The pick lists the list shows. Null empties the list.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal PicklistelisteDataSource Picklisten
    {
        get => _picklisten;
        set
        {
            _picklisten = value;
            // The old manager is disposed before a new one is made, so two managers are never tied
            // to the same list view and status label.
            _picklistenDataManager?.Dispose();
            _picklistenDataManager = value != null ? new ListViewAsyncDataManager<Models.Pickliste>(lvPicklisten, value, lblStatus) : null;
            // With null no manager is created, so the list view's DataSource is cleared directly
            // to empty it.
            if (value == null)
            {
                lvPicklisten.DataSource = null;
            }
        }
    }

    /// <summary>The positions of the chosen pick list (the window sets their filter on the selection). Null empties the list.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal PicklistenpositionslisteDataSource Positionen
    {
        get => _positionen;
        set
        {
            _positionen = value;
            _positionenDataManager?.Dispose();
            // Uses the same lblStatus as the pick list manager, so the label shows whichever
            // manager last wrote to it.
            _positionenDataManager = value != null ? new ListViewAsyncDataManager<Picklistenposition>(lvPositionen, value, lblStatus) : null;
            if (value == null)
            {
                lvPositionen.DataSource = null;
            }
        }
    }

    public IElementAction<IList<Models.Pickliste>> ActionSelectionChanged => _actionSelectionChanged;

    public IElementAction<IList<Models.Pickliste>> ActionAusliefern => _actionAusliefern;

    public IElementAction<IList<Models.Pickliste>> ActionBearbeiten => _actionBearbeiten;

    public IElementAction<IList<Models.Pickliste>> ActionLoeschen => _actionLoeschen;

    public IElementAction<IList<Models.Pickliste>> ActionPacktisch => _actionPacktisch;

    public IElementAction<IList<Picklistenposition>> ActionPositionenSelectionChanged => _actionPositionenSelectionChanged;

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        btnAusliefern.Text = VersandverwaltungResources.Button_Pickliste_Ausliefern;
        btnBearbeiten.Text = VersandverwaltungResources.Button_Pickliste_Bearbeiten;
        btnLoeschen.Text = VersandverwaltungResources.Button_Pickliste_Loeschen;
        btnPacktisch.Text = VersandverwaltungResources.Button_Pickliste_Packtisch;
        // Gives the status label its text before any data manager has written to it.
        lblStatus.Text = VersandverwaltungResources.Label_Pickliste_Status;
    }

    /// <summary>
    /// Points the action at the pick list selection, then binds it to the given controls. The
    /// params array lets one action drive several controls.
    /// </summary>
    private void Binde(ConditionalAction<IList<Models.Pickliste>> aktion, params object[] elemente)
    {
        aktion.Element = _dlvPicklisten.SelectedItems;
        aktion.Bind(elemente);
    }
}
