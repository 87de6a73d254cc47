/*
 * A Windows Forms control that lists online-shop customers, lets the user activate or delete the
 * selected ones, and shows three option checkboxes bound to a data source. The constructor builds
 * the designer controls, wraps the list view and creates the binder, then wires the checkbox
 * bindings and the two selection-driven actions. Assigning DataSource passes the source to the
 * binder, replaces the async list manager and forwards the shop filter. Setting it to null
 * detaches both the list and the filter. Callers reach the two actions through read-only
 * properties, while the control supplies the selection and the enablement rule.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using CYLATRO.Common.Forms.ListView;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Ui;

namespace melveFen.Forms.Marktplatzverwaltung.Onlineshops.Kunden;

/// <summary>
/// Marktplatzverwaltung Kunden
/// </summary>
[ToolboxItem(false)]
public class OnlineshopKundenControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// Typed wrapper over dlvKunden. Its SelectedItems value is the element that both customer
    /// actions evaluate.
    /// </summary>
    private readonly TypedDataListView<OnlineshopKundeViewModel> _lvKunden;
    /// <summary>
    /// Links data source properties to this control's private checkbox properties. It receives
    /// errorProvider, which is created in InitializeComponent.
    /// </summary>
    private readonly ObjectBinder<OnlineshopKundenControl, OnlineshopKundenDataSource> _binder;
    /// <summary>
    /// Enabled only when the selection exists and holds at least one customer; a null or empty list
    /// disables the bound button.
    /// </summary>
    private readonly ElementAction<IList<OnlineshopKundeViewModel>> _actionKundenAktivieren =
        ActionFactory.Create<IList<OnlineshopKundeViewModel>>(
            list => list is { Count: > 0 });
    /// <summary>
    /// Same rule as activation: a null or empty selection disables the delete button.
    /// </summary>
    private readonly ElementAction<IList<OnlineshopKundeViewModel>> _actionKundenLoeschen =
        ActionFactory.Create<IList<OnlineshopKundeViewModel>>(
            list => list is { Count: > 0 });

    /// <summary>
    /// Replaced on every DataSource assignment; the previous instance is disposed first.
    /// </summary>
    private ListViewAsyncDataManager<OnlineshopKundeViewModel> _kundenManager;
    /// <summary>
    /// Backing field for DataSource. It stays null until a caller assigns a source.
    /// </summary>
    private OnlineshopKundenDataSource _dataSource;

    /// <summary>
    /// Created in the field initializer, so it exists before InitializeLocalizations attaches a
    /// tooltip. It is not in components, so Dispose releases it separately.
    /// </summary>
    private readonly ToolTip _toolTip = CreateToolTip();

    private IContainer components;
    private TableLayoutPanel tlpMain;
    private DataListView dlvKunden;
    private Label lblStatus;
    private CheckBox cbSofortÜbernehmen;
    private CheckBox cbZusammenfuehren;
    private CheckBox cbMailMatching;
    private Button btnAktivieren;
    private Button btnLoeschen;
    private ErrorProvider errorProvider;
    private OnlineShopFilterControl onlineShopFilterControl;
    private FlowLayoutPanel flpMain;
    private FlowLayoutPanel flpCheckBox;

    /// <summary>
    /// Marktplatzverwaltung Kunden
    /// </summary>
    public OnlineshopKundenControl()
    {
        // Must run first: the list view wrapper and the binder below wrap controls that only exist
        // after this call.
        InitializeComponent();

        _lvKunden = new TypedDataListView<OnlineshopKundeViewModel>(dlvKunden);
        _binder = new ObjectBinder<OnlineshopKundenControl, OnlineshopKundenDataSource>(this, errorProvider);

        InitializeBindings();
        InitializeLocalizations();
    }

    private void InitializeBindings()
    {
        // Each checkbox is bound through the private properties below, so the data source flags
        // and the checkbox states stay in step.
        _binder.Bind(dataSource => dataSource.SofortUebernehmen,
            control => control.SofortUebernehmen, cbSofortÜbernehmen);
        _binder.Bind(dataSource => dataSource.MassenVerarbeitung,
            control => control.MassenVerarbeitung, cbZusammenfuehren);
        _binder.Bind(dataSource => dataSource.EMailMatching,
            control => control.EMailMatching, cbMailMatching);

        // Both actions get the same SelectedItems value and are then bound to their own buttons,
        // so both buttons follow one selection under the same non-empty rule.
        _actionKundenAktivieren.Element = _lvKunden.SelectedItems;
        _actionKundenAktivieren.Bind(btnAktivieren);

        _actionKundenLoeschen.Element = _lvKunden.SelectedItems;
        _actionKundenLoeschen.Bind(btnLoeschen);

        // During construction DataSource is still null, so the comparison is false and mail
        // matching starts disabled, matching the designer default of an already checked "take over
        // at once" box.
        cbMailMatching.Enabled = DataSource?.SofortUebernehmen == false;
        // Subscribed only after the initial Enabled state is set. Later changes, including a
        // binder writing a different value into cbSofortÜbernehmen, run the handler. For example,
        // if the designer default true is replaced by false, mail matching is unchecked and
        // enabled.
        cbSofortÜbernehmen.CheckedChanged += ÜbernehmenChanged;
    }

    /// <summary>
    /// Mail matching is only offered when customers are not taken over at once. It is cleared on
    /// every change, including when the box is unchecked, so a fresh opt-in is always required.
    /// </summary>
    private void ÜbernehmenChanged(object sender, EventArgs e)
    {
        cbMailMatching.Checked = false;
        cbMailMatching.Enabled = !cbSofortÜbernehmen.Checked;
    }

    /// <summary>
    /// Delays are in milliseconds. The tooltip appears after 1 s, stays for 5 s, and takes 0.5 s
    /// when moving between controls. ShowAlways lets it show even when the form is inactive.
    /// </summary>
    private static ToolTip CreateToolTip()
    {
        return new ToolTip
        {
            AutoPopDelay = 5000,
            InitialDelay = 1000,
            ReshowDelay = 500,
            ShowAlways = true
        };
    }

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        // Resource texts replace the German designer defaults from InitializeComponent. Only
        // cbZusammenfuehren gets a tooltip.
        dlvKunden.EmptyListMessage = MarktplatzOnlineshopResources.DataListView_EmptyListMessage;

        btnAktivieren.Text = MarktplatzOnlineshopResources.OnlineshopKundenControl_Button_Aktivieren;
        btnLoeschen.Text = MarktplatzOnlineshopResources.OnlineshopKundenControl_Button_Loeschen;
        cbSofortÜbernehmen.Text = MarktplatzOnlineshopResources.OnlineshopKundenControl_Checkbox_Sofort_Uebernehmen;
        cbZusammenfuehren.Text = MarktplatzOnlineshopResources.OnlineshopKundenControl_Checkbox_Automatisch_zuordnen;
        cbMailMatching.Text = MarktplatzOnlineshopResources.OnlineshopKundenControl_Checkbox_Mail_Matching_After_Reset;
        _toolTip.SetToolTip(cbZusammenfuehren, MarktplatzOnlineshopResources.OnlineshopKundenControl_Tooltip_Automatisch_zuordnen);
    }

    /// <summary>
    /// Binding target with no state of its own. Reads and writes go straight to the checkbox, so a
    /// value written by the binder raises CheckedChanged just like a user click.
    /// </summary>
    private bool SofortUebernehmen
    {
        get => cbSofortÜbernehmen.Checked;
        set => cbSofortÜbernehmen.Checked = value;
    }

    private bool MassenVerarbeitung
    {
        get => cbZusammenfuehren.Checked;
        set => cbZusammenfuehren.Checked = value;
    }

    private bool EMailMatching
    {
        get => cbMailMatching.Checked;
        set => cbMailMatching.Checked = value;
    }

    /// <inheritdoc cref="OnlineshopKundenControl"/>
    public IElementAction<IList<OnlineshopKundeViewModel>> ActionKundenAktivieren
    {
        // Read-only: callers get the action, but they cannot replace it or its enablement rule.
        get => _actionKundenAktivieren;
    }

    /// <inheritdoc cref="OnlineshopKundenControl"/>
    public IElementAction<IList<OnlineshopKundeViewModel>> ActionKundenLoeschen
    {
        get => _actionKundenLoeschen;
    }

    /// <inheritdoc cref="OnlineshopKundenControl"/>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public OnlineshopKundenDataSource DataSource
    {
        get => _dataSource;
        set
        {
            // The binder gets the new source before the list manager is built, so the checkboxes
            // already reflect it when data loads.
            _dataSource = value;
            _binder.DataSource = value;

            // Disposes the previous manager; a null field is allowed here. When the new value is
            // null, the field keeps referring to the disposed manager.
            using (_kundenManager)
            {
            }

            // Only a non-null source gets a new manager and a shop filter. The manager receives
            // the list view, the source and lblStatus.
            if (value is not null)
            {
                _kundenManager = new ListViewAsyncDataManager<OnlineshopKundeViewModel>(dlvKunden, value, lblStatus);
                onlineShopFilterControl.DataSource = value.Filter;
            }
            else
            {
                // Without a source, the list and the shop filter are detached instead of showing
                // stale rows.
                dlvKunden.DataSource = null;
                onlineShopFilterControl.DataSource = null;
            }
        }
    }

    /// <inheritdoc />
    protected override void Dispose(bool disposing)
    {
        // components owns errorProvider, so disposing components also disposes errorProvider.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        if (disposing)
        {
            _toolTip.Dispose();
            // The null check covers a control that was never given a data source.
            _kundenManager?.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a three-column table whose first column takes 100 percent of the width. The rows
    /// are the filter in 0, the list in 1 taking all spare height, the status in 2, the checkboxes
    /// in 3 and the buttons in 4. The list and the status span all three columns.
    /// cbSofortÜbernehmen starts checked, which is the state InitializeBindings relies on to start
    /// mail matching disabled.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        tlpMain = new TableLayoutPanel();
        dlvKunden = new DataListView();
        lblStatus = new Label();
        onlineShopFilterControl = new OnlineShopFilterControl();
        flpMain = new FlowLayoutPanel();
        btnAktivieren = new Button();
        btnLoeschen = new Button();
        flpCheckBox = new FlowLayoutPanel();
        cbSofortÜbernehmen = new CheckBox();
        cbZusammenfuehren = new CheckBox();
        cbMailMatching = new CheckBox();
        errorProvider = new ErrorProvider(components);
        tlpMain.SuspendLayout();
        flpMain.SuspendLayout();
        flpCheckBox.SuspendLayout();
        ((ISupportInitialize)errorProvider).BeginInit();
        SuspendLayout();
        //
        // tlpMain
        //
        tlpMain.AutoSize = true;
        tlpMain.ColumnCount = 3;
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpMain.ColumnStyles.Add(new ColumnStyle());
        tlpMain.ColumnStyles.Add(new ColumnStyle());
        tlpMain.Controls.Add(dlvKunden, 0, 1);
        tlpMain.Controls.Add(lblStatus, 0, 2);
        tlpMain.Controls.Add(onlineShopFilterControl, 0, 0);
        tlpMain.Controls.Add(flpMain, 0, 4);
        tlpMain.Controls.Add(flpCheckBox, 0, 3);
        tlpMain.Dock = DockStyle.Fill;
        tlpMain.Location = new Point(0, 0);
        tlpMain.Margin = new Padding(4);
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 6;
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.Size = new Size(1170, 500);
        tlpMain.TabIndex = 0;
        //
        // dlvKunden
        //
        dlvKunden.AllowRearrangingDragAndDrop = false;
        dlvKunden.AutoSelectAddedItem = true;
        dlvKunden.AutoSelectFirstItem = true;
        dlvKunden.AutoSelectNextItemAfterRemoval = true;
        dlvKunden.AutoSize = true;
        dlvKunden.CheckBoxes = false;
        dlvKunden.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        tlpMain.SetColumnSpan(dlvKunden, 3);
        dlvKunden.DataMember = string.Empty;
        dlvKunden.DataSource = null;
        dlvKunden.Dock = DockStyle.Fill;
        dlvKunden.EditCommand = null;
        dlvKunden.EmptyListMessage = "Keine Einträge vorhanden.";
        dlvKunden.Filter = null;
        dlvKunden.InfoText = null;
        dlvKunden.IsLoading = false;
        dlvKunden.Location = new Point(5, 41);
        dlvKunden.Margin = new Padding(5);
        dlvKunden.MultiSelect = true;
        dlvKunden.Name = "dlvKunden";
        dlvKunden.RemoveCommand = null;
        dlvKunden.SelectedItem = null;
        dlvKunden.Size = new Size(1160, 355);
        dlvKunden.TabIndex = 0;
        //
        // lblStatus
        //
        lblStatus.AutoSize = true;
        tlpMain.SetColumnSpan(lblStatus, 3);
        lblStatus.Dock = DockStyle.Fill;
        lblStatus.Location = new Point(4, 401);
        lblStatus.Margin = new Padding(4, 0, 4, 0);
        lblStatus.Name = "lblStatus";
        lblStatus.Size = new Size(1162, 17);
        lblStatus.TabIndex = 1;
        lblStatus.Text = "Status";
        lblStatus.TextAlign = ContentAlignment.MiddleRight;
        //
        // onlineShopFilterControl
        //
        onlineShopFilterControl.AutoSize = true;
        onlineShopFilterControl.DataSource = null;
        onlineShopFilterControl.Dock = DockStyle.Fill;
        onlineShopFilterControl.Location = new Point(3, 3);
        onlineShopFilterControl.MinimumSize = new Size(640, 30);
        onlineShopFilterControl.Name = "onlineShopFilterControl";
        onlineShopFilterControl.Size = new Size(1164, 30);
        onlineShopFilterControl.TabIndex = 9;
        //
        // flpMain
        //
        flpMain.AutoSize = true;
        flpMain.Controls.Add(btnAktivieren);
        flpMain.Controls.Add(btnLoeschen);
        flpMain.Dock = DockStyle.Top;
        flpMain.Location = new Point(3, 456);
        flpMain.Name = "flpMain";
        flpMain.Size = new Size(1164, 41);
        flpMain.TabIndex = 10;
        //
        // btnAktivieren
        //
        btnAktivieren.AutoSize = true;
        btnAktivieren.Dock = DockStyle.Fill;
        btnAktivieren.Location = new Point(4, 4);
        btnAktivieren.Margin = new Padding(4);
        btnAktivieren.Name = "btnAktivieren";
        btnAktivieren.Size = new Size(107, 33);
        btnAktivieren.TabIndex = 5;
        btnAktivieren.Text = "Aktivieren";
        btnAktivieren.UseVisualStyleBackColor = true;
        //
        // btnLoeschen
        //
        btnLoeschen.AutoSize = true;
        btnLoeschen.Dock = DockStyle.Fill;
        btnLoeschen.Location = new Point(119, 4);
        btnLoeschen.Margin = new Padding(4);
        btnLoeschen.Name = "btnLoeschen";
        btnLoeschen.Size = new Size(96, 33);
        btnLoeschen.TabIndex = 6;
        btnLoeschen.Text = "Löschen";
        btnLoeschen.UseVisualStyleBackColor = true;
        //
        // flpCheckBox
        //
        flpCheckBox.AutoSize = true;
        flpCheckBox.Controls.Add(cbSofortÜbernehmen);
        flpCheckBox.Controls.Add(cbZusammenfuehren);
        flpCheckBox.Controls.Add(cbMailMatching);
        flpCheckBox.Dock = DockStyle.Fill;
        flpCheckBox.Location = new Point(3, 421);
        flpCheckBox.Name = "flpCheckBox";
        flpCheckBox.Size = new Size(1164, 29);
        flpCheckBox.TabIndex = 11;
        //
        // cbSofortÜbernehmen
        //
        cbSofortÜbernehmen.AutoSize = true;
        cbSofortÜbernehmen.Checked = true;
        cbSofortÜbernehmen.CheckState = CheckState.Checked;
        cbSofortÜbernehmen.Dock = DockStyle.Fill;
        cbSofortÜbernehmen.Location = new Point(4, 4);
        cbSofortÜbernehmen.Margin = new Padding(4);
        cbSofortÜbernehmen.Name = "cbSofortÜbernehmen";
        cbSofortÜbernehmen.Size = new Size(284, 21);
        cbSofortÜbernehmen.TabIndex = 2;
        cbSofortÜbernehmen.Text = "Kunden sofort in Bestandix übernehmen";
        cbSofortÜbernehmen.UseVisualStyleBackColor = true;
        //
        // cbZusammenfuehren
        //
        cbZusammenfuehren.AutoSize = true;
        cbZusammenfuehren.Dock = DockStyle.Fill;
        cbZusammenfuehren.Location = new Point(296, 4);
        cbZusammenfuehren.Margin = new Padding(4);
        cbZusammenfuehren.Name = "cbZusammenfuehren";
        cbZusammenfuehren.Size = new Size(314, 21);
        cbZusammenfuehren.TabIndex = 3;
        cbZusammenfuehren.Text = "Automatisch zuordnen (Massenverarbeitung)";
        cbZusammenfuehren.UseVisualStyleBackColor = true;
        //
        // cbMailMatching
        //
        cbMailMatching.AutoSize = true;
        cbMailMatching.Dock = DockStyle.Fill;
        cbMailMatching.Location = new Point(618, 4);
        cbMailMatching.Margin = new Padding(4);
        cbMailMatching.Name = "cbMailMatching";
        cbMailMatching.Size = new Size(516, 21);
        cbMailMatching.TabIndex = 4;
        cbMailMatching.Text = "Kunden verknüpfen. Nur nach dem Zurücksetzen des Onlineshops aktivieren";
        cbMailMatching.UseVisualStyleBackColor = true;
        //
        // errorProvider
        //
        errorProvider.ContainerControl = this;
        //
        // OnlineshopKundenControl
        //
        AutoScaleDimensions = new SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tlpMain);
        Margin = new Padding(4);
        MinimumSize = new Size(1170, 500);
        Name = "OnlineshopKundenControl";
        Size = new Size(1170, 500);
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        flpMain.ResumeLayout(false);
        flpMain.PerformLayout();
        flpCheckBox.ResumeLayout(false);
        flpCheckBox.PerformLayout();
        ((ISupportInitialize)errorProvider).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
