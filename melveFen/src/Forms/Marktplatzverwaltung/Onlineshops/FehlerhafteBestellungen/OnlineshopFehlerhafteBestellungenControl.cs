/*
 * Shows faulty online-shop orders in an upper list and the line items of the selected order in a
 * lower list, with a shop filter on top and buttons to take over or delete orders. Assigning
 * DataSource creates two async list managers: one fed by the source itself and one by its nested
 * position source, each filling a list and its count label. Selecting an order writes its id into
 * the position source's filter, which keeps the lower list tied to the upper one. Three actions
 * share the order list's selection and are bound to the take-over button and the two delete menu
 * items. The host reaches these actions through public properties. The constructor must call
 * InitializeComponent before wrapping the lists, binding the actions and localizing, and Dispose
 * releases both managers before the designer components.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using talteNor.Actions;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Marktplatzverwaltung.Onlineshops.FehlerhafteBestellungen;

/// <summary>
/// UI-Control für die fehlerhaften Bestellungen aus einem Shopsystem.
/// </summary>
[ToolboxItem(false)]
public class OnlineshopFehlerhafteBestellungenControl : privaNix.cylatroUserControl, ILocalizable
{
    #region Felder

    /// <summary>
    /// Typed wrapper over dlvBestellung; its SelectedItems list is the element that all three
    /// actions watch.
    /// </summary>
    private readonly CYLATRO.Common.Forms.ListView.TypedDataListView<OnlineshopFehlerhafteBestellungViewModel> _lvBestellungen;
    /// <summary>
    /// Replaced on each non-null DataSource assignment and disposed both there and in Dispose,
    /// which is why it is not readonly.
    /// </summary>
    private ListViewAsyncDataManager<OnlineshopFehlerhafteBestellungViewModel> _bestellungManager;
    /// <summary>
    /// Typed wrapper over the line-item list dlvPositionen, created alongside the order wrapper in
    /// the constructor.
    /// </summary>
    private readonly CYLATRO.Common.Forms.ListView.TypedDataListView<OnlineshopFehlerhafteBestellungPositionViewModel> _lvBestellungPositionen;
    private ListViewAsyncDataManager<OnlineshopFehlerhafteBestellungPositionViewModel> _bestellungPositionManager;
    /// <summary>
    /// Backing field of DataSource; BestellungChanged checks it for null before it touches the
    /// nested position filter.
    /// </summary>
    private OnlineshopFehlerhafteBestellungenDataSource _dataSource;
    /// <summary>
    /// Each action is enabled only while its bound list is non-null and holds at least one order,
    /// so the buttons stay disabled when nothing is selected.
    /// </summary>
    private readonly ElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>> _actionBestellungÜbernehmen = ActionFactory.Create<IList<OnlineshopFehlerhafteBestellungViewModel>>(list => list is not null && list.Any());
    private readonly ElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>> _actionBestellungLoeschen = ActionFactory.Create<IList<OnlineshopFehlerhafteBestellungViewModel>>(list => list is not null && list.Any());
    /// <summary>
    /// Wired to the menu item for deleting in both Wawi and shop, and exposed as
    /// ActionBestellungWawiUndShopLöschen.
    /// </summary>
    private readonly ElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>> _actionBestellungWawiShopLoeschen = ActionFactory.Create<IList<OnlineshopFehlerhafteBestellungViewModel>>(list => list is not null && list.Any());

    /// <summary>
    /// Designer container that owns sbDelete and cmsDelete, both of which are created with it;
    /// Dispose disposes it.
    /// </summary>
    private IContainer components;
    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private CYLATRO.Common.Forms.ListView.DataListView dlvBestellung;
    private System.Windows.Forms.Label lblBestellungAnzahl;
    private CYLATRO.Common.Forms.ListView.DataListView dlvPositionen;
    private System.Windows.Forms.Label lblPositionenAnzahl;
    private System.Windows.Forms.Button btnUebernehmen;
    private OnlineShopFilterControl _onlineShopFilterControl;
    private System.Windows.Forms.FlowLayoutPanel flpButtons;
    /// <summary>
    /// Split button whose drop-down is cmsDelete, which holds the two delete variants.
    /// </summary>
    private privaNix.SplitButton sbDelete;
    private System.Windows.Forms.ContextMenuStrip cmsDelete;
    private System.Windows.Forms.ToolStripMenuItem tsiWawiAndShop;
    private System.Windows.Forms.ToolStripMenuItem tsiShop;

    #endregion

    #region Konstruktoren für Basisklasse

    /// <summary>
    /// Standardkonstruktor.
    /// Verwendet für den Designer.
    /// Der Standardkonstruktor wird vom Designer benötigt.
    /// </summary>
    public OnlineshopFehlerhafteBestellungenControl()
    {
        // Must run first: the typed list views, the action bindings and the localizations below
        // all use controls created here.
        InitializeComponent();

        _lvBestellungen = new CYLATRO.Common.Forms.ListView.TypedDataListView<OnlineshopFehlerhafteBestellungViewModel>(dlvBestellung);
        _lvBestellungPositionen = new CYLATRO.Common.Forms.ListView.TypedDataListView<OnlineshopFehlerhafteBestellungPositionViewModel>(dlvPositionen);
        // Switching the selected order reloads the line-item list through the position filter, so
        // the lower list always follows the upper one.
        dlvBestellung.SelectionChanged += BestellungChanged;

        // All three actions share the same live selection of the order list, so they enable and
        // disable together.
        _actionBestellungÜbernehmen.Element = _lvBestellungen.SelectedItems;
        // Binds the take-over button to this action, so the button's availability follows the
        // non-empty selection rule above.
        _actionBestellungÜbernehmen.Bind(btnUebernehmen);

        _actionBestellungLoeschen.Element = _lvBestellungen.SelectedItems;
        // The menu item named tsiShop carries the local-only delete, matching its caption text and
        // the ActionBestellungWawiLöschen property.
        _actionBestellungLoeschen.Bind(tsiShop);

        _actionBestellungWawiShopLoeschen.Element = _lvBestellungen.SelectedItems;
        // Bound to the menu item whose caption offers deleting in both Wawi and shop.
        _actionBestellungWawiShopLoeschen.Bind(tsiWawiAndShop);

        InitializeLocalizations();
    }

    /// <summary>
    /// Handler for dlvBestellung.SelectionChanged; its only effect is to set the order id on the
    /// nested position source's filter.
    /// </summary>
    private void BestellungChanged(object sender, EventArgs e)
    {
        // Selection events can fire before a data source is assigned; without this guard the
        // position filter would be dereferenced on null.
        if (_dataSource is null)
        {
            return;
        }

        // With MultiSelect on, only the single SelectedItem steers the positions, even when
        // several orders are selected. When nothing is selected, a null item passes through the
        // cast unchanged.
        var aktSelectedBestellung = (OnlineshopFehlerhafteBestellungViewModel)dlvBestellung.SelectedItem;
        // With no order selected the id falls back to 0, which the position filter receives as its
        // value for an empty selection.
        _dataSource.OnlineshopFehlerhafteBestellungPositionDataSource.Filter.BestellungId = aktSelectedBestellung?.Id ?? 0;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Stellt die Action dar, um eine Bestellung zu übernehmen.
    /// </summary>
    public IElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>> ActionBestellungÜbernehmen => _actionBestellungÜbernehmen;

    /// <summary>
    /// Stellt die Action dar, um eine Bestellung wawi-seitig zu löschen.
    /// </summary>
    public IElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>> ActionBestellungWawiLöschen => _actionBestellungLoeschen;

    /// <summary>
    /// Stellt die Action dar, um eine Bestellung wawi- und shop-seitig zu löschen.
    /// </summary>
    public IElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>> ActionBestellungWawiUndShopLöschen => _actionBestellungWawiShopLoeschen;

    /// <summary>
    /// Verwaltet die Datenquelle.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public OnlineshopFehlerhafteBestellungenDataSource DataSource
    {
        get => _dataSource;

        set
        {
            // Stored first, so the getter already returns the new source while the managers are
            // being rebuilt.
            _dataSource = value;
            // The old managers are disposed on every assignment, including null or the same
            // instance, so no manager stays attached to a source that has been replaced.
            _bestellungManager?.Dispose();
            _bestellungPositionManager?.Dispose();

            if (value is not null)
            {
                // The order manager uses the data source itself, while the position manager uses
                // its nested position source; both write their item counts into the labels below
                // the lists.
                _bestellungManager = new ListViewAsyncDataManager<OnlineshopFehlerhafteBestellungViewModel>(dlvBestellung, value, lblBestellungAnzahl);
                _bestellungPositionManager = new ListViewAsyncDataManager<OnlineshopFehlerhafteBestellungPositionViewModel>(dlvPositionen, value.OnlineshopFehlerhafteBestellungPositionDataSource, lblPositionenAnzahl);
                // The filter control edits the Filter object of the same source that feeds the
                // order list.
                _onlineShopFilterControl.DataSource = value.Filter;
                
                return;
            }

            // When the source is cleared, the managers are disposed but not set to null; this is
            // why the lists and the filter control are detached directly here.
            dlvBestellung.DataSource = null;
            dlvPositionen.DataSource = null;
            _onlineShopFilterControl.DataSource = null;

            return;
        }
    }

    #endregion

    #region Implementierung von ILocalizable

    /// <inheritdoc/>
    public void InitializeLocalizations()
    {
        // Overrides the designer defaults with resource texts; this runs at the end of the
        // constructor so it replaces the captions InitializeComponent set.
        dlvBestellung.EmptyListMessage = MarktplatzOnlineshopResources.DataListView_EmptyListMessage;
        dlvPositionen.EmptyListMessage = MarktplatzOnlineshopResources.DataListView_EmptyListMessage;
        btnUebernehmen.Text = MarktplatzOnlineshopResources.OnlineshopFehlerhafteBestellungenControl_Button_Uebernehmen;
        sbDelete.Text = MarktplatzOnlineshopResources.OnlineshopFehlerhafteBestellungenControl_Button_Loeschen;
        tsiWawiAndShop.Text = MarktplatzOnlineshopResources.OnlineshopFehlerhafteBestellungenControl_Button_WawiUndShop;
        tsiShop.Text = MarktplatzOnlineshopResources.OnlineshopFehlerhafteBestellungenControl_Button_Wawi;
    }

    #endregion

    #region IDisposable

    /// <inheritdoc/>
    protected override void Dispose(bool disposing)
    {
        // The managers are set to null here, so a second Dispose call skips them.
        if (disposing)
        {
            _bestellungManager?.Dispose();
            _bestellungManager = null;
            _bestellungPositionManager?.Dispose();
            _bestellungPositionManager = null;
        }

        if (disposing && components is not null)
        {
            components.Dispose();
        }

        // Runs after the managers and components are released, so the base control is torn down
        // last.
        base.Dispose(disposing);
    }

    #endregion

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Uses an eight-row layout: the filter is in row 0, the orders in row 1 with their count in
    /// row 2, the buttons in row 3, and the positions in row 5 with their count in row 6. Rows 1
    /// and 5 take 50 percent each, so both lists share the spare height equally. The other rows
    /// size to their content, and rows 4 and 7 stay empty. cmsDelete serves sbDelete as both its
    /// context menu and its split menu, and lists the Wawi-only item before the Wawi-and-shop item.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        tlpMain = new System.Windows.Forms.TableLayoutPanel();
        dlvBestellung = new CYLATRO.Common.Forms.ListView.DataListView();
        lblBestellungAnzahl = new System.Windows.Forms.Label();
        dlvPositionen = new CYLATRO.Common.Forms.ListView.DataListView();
        lblPositionenAnzahl = new System.Windows.Forms.Label();
        _onlineShopFilterControl = new OnlineShopFilterControl();
        flpButtons = new System.Windows.Forms.FlowLayoutPanel();
        btnUebernehmen = new System.Windows.Forms.Button();
        sbDelete = new privaNix.SplitButton(components);
        cmsDelete = new System.Windows.Forms.ContextMenuStrip(components);
        tsiWawiAndShop = new System.Windows.Forms.ToolStripMenuItem();
        tsiShop = new System.Windows.Forms.ToolStripMenuItem();
        tlpMain.SuspendLayout();
        flpButtons.SuspendLayout();
        cmsDelete.SuspendLayout();
        SuspendLayout();
        // 
        // tlpMain
        // 
        tlpMain.AutoSize = true;
        tlpMain.ColumnCount = 2;
        tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tlpMain.Controls.Add(dlvBestellung, 0, 1);
        tlpMain.Controls.Add(lblBestellungAnzahl, 0, 2);
        tlpMain.Controls.Add(dlvPositionen, 0, 5);
        tlpMain.Controls.Add(lblPositionenAnzahl, 0, 6);
        tlpMain.Controls.Add(_onlineShopFilterControl, 0, 0);
        tlpMain.Controls.Add(flpButtons, 0, 3);
        tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        tlpMain.Location = new System.Drawing.Point(0, 0);
        tlpMain.Margin = new System.Windows.Forms.Padding(4);
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 8;
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpMain.Size = new System.Drawing.Size(933, 609);
        tlpMain.TabIndex = 0;
        // 
        // dlvBestellung
        // 
        dlvBestellung.AllowRearrangingDragAndDrop = false;
        dlvBestellung.AutoSelectAddedItem = true;
        dlvBestellung.AutoSelectFirstItem = true;
        dlvBestellung.AutoSelectNextItemAfterRemoval = true;
        dlvBestellung.AutoSize = true;
        dlvBestellung.CheckBoxes = false;
        dlvBestellung.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
        dlvBestellung.DataMember = string.Empty;
        dlvBestellung.DataSource = null;
        dlvBestellung.Dock = System.Windows.Forms.DockStyle.Fill;
        dlvBestellung.EditCommand = null;
        dlvBestellung.EmptyListMessage = "Keine Einträge vorhanden.";
        dlvBestellung.Filter = null;
        dlvBestellung.InfoText = null;
        dlvBestellung.IsLoading = false;
        dlvBestellung.Location = new System.Drawing.Point(5, 41);
        dlvBestellung.Margin = new System.Windows.Forms.Padding(5);
        dlvBestellung.MultiSelect = true;
        dlvBestellung.Name = "dlvBestellung";
        dlvBestellung.RemoveCommand = null;
        dlvBestellung.SelectedItem = null;
        dlvBestellung.Size = new System.Drawing.Size(923, 239);
        dlvBestellung.TabIndex = 0;
        // 
        // lblBestellungAnzahl
        // 
        lblBestellungAnzahl.AutoSize = true;
        lblBestellungAnzahl.Dock = System.Windows.Forms.DockStyle.Fill;
        lblBestellungAnzahl.Location = new System.Drawing.Point(4, 285);
        lblBestellungAnzahl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        lblBestellungAnzahl.Name = "lblBestellungAnzahl";
        lblBestellungAnzahl.Size = new System.Drawing.Size(925, 17);
        lblBestellungAnzahl.TabIndex = 1;
        lblBestellungAnzahl.Text = "label1";
        lblBestellungAnzahl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // dlvPositionen
        // 
        dlvPositionen.AllowRearrangingDragAndDrop = false;
        dlvPositionen.AutoSelectAddedItem = true;
        dlvPositionen.AutoSelectFirstItem = true;
        dlvPositionen.AutoSelectNextItemAfterRemoval = true;
        dlvPositionen.AutoSize = true;
        dlvPositionen.CheckBoxes = false;
        dlvPositionen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
        dlvPositionen.DataMember = string.Empty;
        dlvPositionen.DataSource = null;
        dlvPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
        dlvPositionen.EditCommand = null;
        dlvPositionen.EmptyListMessage = "Keine Einträge vorhanden.";
        dlvPositionen.Filter = null;
        dlvPositionen.InfoText = null;
        dlvPositionen.IsLoading = false;
        dlvPositionen.Location = new System.Drawing.Point(5, 348);
        dlvPositionen.Margin = new System.Windows.Forms.Padding(5);
        dlvPositionen.MultiSelect = true;
        dlvPositionen.Name = "dlvPositionen";
        dlvPositionen.RemoveCommand = null;
        dlvPositionen.SelectedItem = null;
        dlvPositionen.Size = new System.Drawing.Size(923, 239);
        dlvPositionen.TabIndex = 2;
        // 
        // lblPositionenAnzahl
        // 
        lblPositionenAnzahl.AutoSize = true;
        lblPositionenAnzahl.Dock = System.Windows.Forms.DockStyle.Fill;
        lblPositionenAnzahl.Location = new System.Drawing.Point(4, 592);
        lblPositionenAnzahl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        lblPositionenAnzahl.Name = "lblPositionenAnzahl";
        lblPositionenAnzahl.Size = new System.Drawing.Size(925, 17);
        lblPositionenAnzahl.TabIndex = 3;
        lblPositionenAnzahl.Text = "label1";
        lblPositionenAnzahl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _onlineShopFilterControl
        // 
        _onlineShopFilterControl.AutoSize = true;
        _onlineShopFilterControl.DataSource = null;
        _onlineShopFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
        _onlineShopFilterControl.Location = new System.Drawing.Point(3, 3);
        _onlineShopFilterControl.MinimumSize = new System.Drawing.Size(640, 30);
        _onlineShopFilterControl.Name = "_onlineShopFilterControl";
        _onlineShopFilterControl.Size = new System.Drawing.Size(927, 30);
        _onlineShopFilterControl.TabIndex = 5;
        // 
        // flpButtons
        // 
        flpButtons.AutoSize = true;
        flpButtons.Controls.Add(btnUebernehmen);
        flpButtons.Controls.Add(sbDelete);
        flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
        flpButtons.Location = new System.Drawing.Point(3, 305);
        flpButtons.Name = "flpButtons";
        flpButtons.Size = new System.Drawing.Size(927, 35);
        flpButtons.TabIndex = 6;
        // 
        // btnUebernehmen
        // 
        btnUebernehmen.AutoSize = true;
        btnUebernehmen.Dock = System.Windows.Forms.DockStyle.Fill;
        btnUebernehmen.Location = new System.Drawing.Point(4, 4);
        btnUebernehmen.Margin = new System.Windows.Forms.Padding(4);
        btnUebernehmen.Name = "btnUebernehmen";
        btnUebernehmen.Size = new System.Drawing.Size(133, 27);
        btnUebernehmen.TabIndex = 2;
        btnUebernehmen.Text = "Übernehmen";
        btnUebernehmen.UseVisualStyleBackColor = true;
        // 
        // sbDelete
        // 
        sbDelete.AutoSize = true;
        sbDelete.ContextMenuStrip = cmsDelete;
        sbDelete.Dock = System.Windows.Forms.DockStyle.Fill;
        sbDelete.Location = new System.Drawing.Point(144, 3);
        sbDelete.Name = "sbDelete";
        sbDelete.Size = new System.Drawing.Size(101, 29);
        sbDelete.SplitMenuStrip = cmsDelete;
        sbDelete.TabIndex = 3;
        sbDelete.Text = "Löschen";
        sbDelete.UseVisualStyleBackColor = true;
        // 
        // cmsDelete
        // 
        cmsDelete.ImageScalingSize = new System.Drawing.Size(20, 20);
        cmsDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsiShop, tsiWawiAndShop });
        cmsDelete.Name = "cmsDelete";
        cmsDelete.Size = new System.Drawing.Size(224, 80);
        // 
        // tsiWawiAndShop
        // 
        tsiWawiAndShop.Name = "tsiWawiAndShop";
        tsiWawiAndShop.Size = new System.Drawing.Size(223, 24);
        tsiWawiAndShop.Text = "In CYLATRO-Wawi und Shop";
        // 
        // tsiShop
        // 
        tsiShop.Name = "tsiShop";
        tsiShop.Size = new System.Drawing.Size(223, 24);
        tsiShop.Text = "In CYLATRO-Wawi";
        // 
        // OnlineshopFehlerhafteBestellungenControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tlpMain);
        Margin = new System.Windows.Forms.Padding(4);
        MinimumSize = new System.Drawing.Size(933, 492);
        Name = "OnlineshopFehlerhafteBestellungenControl";
        Size = new System.Drawing.Size(933, 609);
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        flpButtons.ResumeLayout(false);
        flpButtons.PerformLayout();
        cmsDelete.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
