/*
 * Lays out in code the list of external receipts: a filter bar docked on top, then a table with
 * the receipt list, a row of action buttons with the sum and status labels, and a tree of the
 * chosen receipt's positions. Every action takes the list's selected items as its element. The
 * buttons, the context menu items and the list's edit command run them, and the owning window
 * attaches its handlers through the public action properties. Assigning ExterneBelege or
 * Positionen replaces the asynchronous data manager that loads into the list or tree. Each
 * completed load of the receipts recomputes the sum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.ListView;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using privaNix;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using talteNor.Actions;

namespace melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Forms;

/// <summary>
/// The sales window's list of external receipts (in no file of the first commit; written from its texts, the
/// <c>Externer_Beleg_…</c> and <c>ExterneBeleglisteControl_…</c> keys of <see cref="VerkaufsverwaltungResources"/>, and from
/// the window's handlers of its actions): the receipts of the Amazon marketplaces, narrowed by the first commit's filter bar
/// <see cref="FilterControl"/> above them, with the chosen one's positions below and
/// the sum of the listed receipts. Its buttons and menu open the receipt, open the Amazon booking data overview of the
/// chosen receipts and update their tax data; the window handles each action. Laid out in code as the shipping window's
/// tracking parcel list is.
/// </summary>
[ToolboxItem(false)]
public class ExterneBeleglisteControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// This is the FilterControl of this file's namespace, the partial bar with order and position
    /// search, not the order list's bar. It receives the receipts source's filter.
    /// </summary>
    private readonly FilterControl filterControl = new() { Dock = DockStyle.Top, Name = nameof(filterControl) };
    private readonly DataListView lvExterneBelege = new() { Dock = DockStyle.Fill, Name = nameof(lvExterneBelege) };
    private readonly DataTreeView tvPositionen = new() { Dock = DockStyle.Fill, Name = nameof(tvPositionen) };
    private readonly Button btnExternerBelegOeffnen = new() { AutoSize = true, Name = nameof(btnExternerBelegOeffnen) };
    private readonly Button btnAmazonUebersichtOeffnen = new() { AutoSize = true, Name = nameof(btnAmazonUebersichtOeffnen) };
    private readonly Button btnSteuerdatenAktualisieren = new() { AutoSize = true, Name = nameof(btnSteuerdatenAktualisieren) };
    private readonly ContextMenuStrip cmsExterneBelege = new() { Name = nameof(cmsExterneBelege) };
    private readonly ToolStripMenuItem tsmiExternerBelegOeffnen = new() { Name = nameof(tsmiExternerBelegOeffnen) };
    private readonly ToolStripMenuItem tsmiAmazonUebersichtOeffnen = new() { Name = nameof(tsmiAmazonUebersichtOeffnen) };
    private readonly ToolStripMenuItem tsmiSteuerdatenAktualisieren = new() { Name = nameof(tsmiSteuerdatenAktualisieren) };
    private readonly GroupBox gbPositionen = new() { Dock = DockStyle.Fill, Name = nameof(gbPositionen) };
    private readonly Label lblStatus = new() { AutoSize = true, Dock = DockStyle.Right, Name = nameof(lblStatus) };
    private readonly Label lblSumme = new() { AutoSize = true, Dock = DockStyle.Right, Name = nameof(lblSumme) };

    /// <summary>
    /// Typed view over lvExterneBelege. Its SelectedItems feed all four actions, and its DataSource
    /// is what the sum adds up.
    /// </summary>
    private readonly TypedDataListView<ExternerBelegViewModel> _dlvExterneBelege;
    /// <summary>
    /// Fired only from the selection handler and bound to no control. The window learns of
    /// selection changes through it.
    /// </summary>
    private readonly ElementAction<IList<ExternerBelegViewModel>> _actionExterneRechnungSelectionChanged = ActionFactory.ForAnyArguments<ExternerBelegViewModel>();
    private readonly ElementAction<IList<ExternerBelegViewModel>> _actionExterneRechnungOeffnen = ActionFactory.ForSingleArgument<ExternerBelegViewModel>();
    private readonly ElementAction<IList<ExternerBelegViewModel>> _actionExternerBelegAmazonUebersichtOeffnen = ActionFactory.ForAtLeastOneArgument<ExternerBelegViewModel>();
    private readonly ElementAction<IList<ExternerBelegViewModel>> _actionExternerBelegSteuerdatenAktualisieren = ActionFactory.ForAtLeastOneArgument<ExternerBelegViewModel>();
    /// <summary>
    /// Read once when the control is created. The currency code of the first currency marked as
    /// standard is used only as the unit in the sum label.
    /// </summary>
    private readonly string standardwährung = CYLATRO.Framework.Core.Tools.Linq.EnumerableExtensions.FirstOrEmpty(cylatroWaehrungList.FindByStandard(true)).cEAMapping;

    /// <summary>
    /// Both managers belong to this control and are disposed and recreated whenever their data
    /// source property is assigned.
    /// </summary>
    private ListViewAsyncDataManager<ExternerBelegViewModel> _belegeManager;
    private TreeViewAsyncDataManager<ExternerBelegPositionViewModel> _positionenManager;
    private ExternerBeleglisteDataSource _externeBelege;
    private ExternerBelegPositionenlisteDataSource _positionen;

    public ExterneBeleglisteControl()
    {
        var flpButtons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, Margin = new Padding(0) };
        flpButtons.Controls.AddRange(new Control[] { btnExternerBelegOeffnen, btnAmazonUebersichtOeffnen, btnSteuerdatenAktualisieren });
        var pnlButtons = new Panel { AutoSize = true, Dock = DockStyle.Fill };
        pnlButtons.Controls.Add(flpButtons);
        pnlButtons.Controls.Add(lblSumme);
        // WinForms docks from the last added control back: lblStatus takes the right edge first,
        // lblSumme sits left of it, and the flow panel fills the rest.
        pnlButtons.Controls.Add(lblStatus);
        gbPositionen.Controls.Add(tvPositionen);
        var tlpMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
        // The list takes 60 percent of the height and the positions 40 percent, while the middle
        // row sizes to the buttons and labels.
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        tlpMain.Controls.Add(lvExterneBelege, 0, 0);
        tlpMain.Controls.Add(pnlButtons, 0, 1);
        tlpMain.Controls.Add(gbPositionen, 0, 2);
        Controls.Add(tlpMain);
        // Added after the table, so it docks first and takes the top while the table fills the
        // space below. Swapping the two Add calls would let the filled table lie under the bar.
        Controls.Add(filterControl);
        Size = new Size(1200, 700);

        cmsExterneBelege.Items.AddRange(new ToolStripItem[] { tsmiExternerBelegOeffnen, tsmiAmazonUebersichtOeffnen, tsmiSteuerdatenAktualisieren });
        // The menu opens on the receipt list only. Once bound below, its items run the same
        // actions as the buttons.
        lvExterneBelege.ContextMenuStrip = cmsExterneBelege;

        _dlvExterneBelege = new TypedDataListView<ExternerBelegViewModel>(lvExterneBelege);
        // The list's edit command runs the same open action as the button and menu item.
        lvExterneBelege.EditCommand = _actionExterneRechnungOeffnen;
        lvExterneBelege.SelectionChanged += LvExterneBelegeOnSelectionChanged;

        // Each action gets the list's SelectedItems as its element, and Bind then links it to the
        // menu item and the button that start it.
        _actionExterneRechnungSelectionChanged.Element = _dlvExterneBelege.SelectedItems;
        _actionExterneRechnungOeffnen.Element = _dlvExterneBelege.SelectedItems;
        _actionExterneRechnungOeffnen.Bind(tsmiExternerBelegOeffnen, btnExternerBelegOeffnen);
        _actionExternerBelegAmazonUebersichtOeffnen.Element = _dlvExterneBelege.SelectedItems;
        _actionExternerBelegAmazonUebersichtOeffnen.Bind(tsmiAmazonUebersichtOeffnen, btnAmazonUebersichtOeffnen);
        _actionExternerBelegSteuerdatenAktualisieren.Element = _dlvExterneBelege.SelectedItems;
        _actionExternerBelegSteuerdatenAktualisieren.Bind(tsmiSteuerdatenAktualisieren, btnSteuerdatenAktualisieren);

        // Called last, after every control exists, since it writes the texts of the buttons, menu
        // items, group box and both views.
        InitializeLocalizations();
    }

    /// <summary>The receipts the list shows; null empties the list.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal ExternerBeleglisteDataSource ExterneBelege
    {
        get => _externeBelege;
        set
        {
            _externeBelege = value;
            // The filter bar follows the source: it gets the new source's filter, or null when the
            // list is emptied.
            filterControl.DataSource = value?.Filter;
            if (_belegeManager != null)
            {
                // The handler is detached before the old manager is disposed, so a load of the old
                // source no longer rewrites the sum.
                _belegeManager.ActionDataCompleted.Run -= ActionDataCompletedOnRun;
                _belegeManager.Dispose();
                _belegeManager = null;
            }

            if (value != null)
            {
                // The new manager is given the list, the source and the status label. Each
                // completed load then runs ActionDataCompletedOnRun.
                _belegeManager = new ListViewAsyncDataManager<ExternerBelegViewModel>(lvExterneBelege, value, lblStatus);
                _belegeManager.ActionDataCompleted.Run += ActionDataCompletedOnRun;
                // Returning here leaves the list to the manager. Only a null source clears the
                // list directly below.
                return;
            }

            lvExterneBelege.DataSource = null;
        }
    }

    /// <summary>The positions of the chosen receipt (the window sets their filter on the selection); null clears the tree.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal ExternerBelegPositionenlisteDataSource Positionen
    {
        get => _positionen;
        set
        {
            _positionen = value;
            // No event is attached to the positions manager, so disposing it is enough. Each new
            // manager gets a fresh, empty BindingCollection.
            _positionenManager?.Dispose();
            _positionenManager = null;
            if (value != null)
            {
                _positionenManager = new TreeViewAsyncDataManager<ExternerBelegPositionViewModel>(tvPositionen, new BindingCollection<ExternerBelegPositionViewModel>(), value);
                return;
            }

            tvPositionen.DataSource = null;
        }
    }

    /// <summary>
    /// The window subscribes to these actions. The control itself handles none of them beyond
    /// firing the selection action.
    /// </summary>
    public ElementAction<IList<ExternerBelegViewModel>> ActionExterneRechnungSelectionChanged => _actionExterneRechnungSelectionChanged;

    public ElementAction<IList<ExternerBelegViewModel>> ActionExterneRechnungOeffnen => _actionExterneRechnungOeffnen;

    public ElementAction<IList<ExternerBelegViewModel>> ActionExternerBelegAmazonUebersichtOeffnen => _actionExternerBelegAmazonUebersichtOeffnen;

    public ElementAction<IList<ExternerBelegViewModel>> ActionExternerBelegSteuerdatenAktualisieren => _actionExternerBelegSteuerdatenAktualisieren;

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        btnExternerBelegOeffnen.Text = VerkaufsverwaltungResources.Externer_Beleg_Button_ExternerBeleg_Oeffnen;
        tsmiExternerBelegOeffnen.Text = VerkaufsverwaltungResources.Externer_Beleg_Button_ExternerBeleg_Oeffnen;
        btnAmazonUebersichtOeffnen.Text = VerkaufsverwaltungResources.Externer_Beleg_Button_Amazon_Uebersicht_Oeffnen;
        tsmiAmazonUebersichtOeffnen.Text = VerkaufsverwaltungResources.Externer_Beleg_Button_Amazon_Uebersicht_Oeffnen;
        btnSteuerdatenAktualisieren.Text = VerkaufsverwaltungResources.Externer_Beleg_Button_ExternerBeleg_SteuerklasseSteuerschluesselAktualisieren;
        tsmiSteuerdatenAktualisieren.Text = VerkaufsverwaltungResources.Externer_Beleg_Button_ExternerBeleg_SteuerklasseSteuerschluesselAktualisieren;
        gbPositionen.Text = VerkaufsverwaltungResources.Externer_Beleg_GroupBox_Positionen;
        // Both views show the cancellation list's empty-list text.
        lvExterneBelege.EmptyListMessage = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Keine_Einträge_vorhanden_;
        tvPositionen.EmptyListMessage = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Keine_Einträge_vorhanden_;
    }

    /// <summary>
    /// The sum of the listed receipts' gross values, in the standard currency's code, shown under the same right as the
    /// cancellation documents' sum.
    /// </summary>
    private void ActionDataCompletedOnRun(object sender, EventArgs eventArgs)
    {
        // The assignment sets the label's visibility from the right and also serves as the
        // condition. Without the right, the label is hidden and its text is left unchanged.
        if (lblSumme.Visible = Rechte.Instance.CheckRecht(BenutzerRecht.Verkaufsverwaltung_7_22_4_EK_Preis_in_Uebersicht_anzeigen___009))
        {
            // Without a data source the previous sum text stays.
            if (_dlvExterneBelege.DataSource != null)
            {
                // Adds BelegwertBrutto over all listed receipts; for example, 10.50 and 4.25 give
                // 14.75. The sum is formatted by the resource text with the standard currency code
                // as the second argument.
                var summe = _dlvExterneBelege.DataSource.ToList().Sum(item => item.BelegwertBrutto);
                lblSumme.Text = string.Format(VerkaufsverwaltungResources.ExterneBeleglisteControl_ActionDataCompletedOnRunAsync_Summe___0_F2___1_, summe, standardwährung);
            }
        }
    }

    private void LvExterneBelegeOnSelectionChanged(object sender, EventArgs eventArgs)
    {
        // Fired on every selection change, including a change to an empty selection.
        _actionExterneRechnungSelectionChanged.Fire();
    }
}
