/*
 * Shows one statistics filter as a group box with three mode radio buttons, a button row and a
 * checkbox list of filter values. The constructor needs InitializeComponent to run first, because
 * the binder takes errorProvider1 and the typed list wrapper takes dlvItems. Outside the designer,
 * InitializeBindings ties the three actions to the buttons and the model properties to private
 * wrapper properties. Assigning Datasource then feeds one model to both the binder and the list.
 * Selection changes keep the delete payload and the delete button's state current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Statistik.Form.Models;
using melveFen.Forms.Statistik.Form.Verwaltung;
using melveFen.Forms.Statistik.Resources;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Statistik.Form.Controls.Filter;
#pragma warning disable CS1591 // Fehlendes XML-Kommentar für öffentlich sichtbaren Typ oder Element.

/// <summary>
/// Filter panel whose header, mode radio buttons, rights and list rows all come from one
/// GuiFilterViewModel. The add and delete buttons raise actions that the host handles.
/// </summary>
[ToolboxItem(false)]
public class ExtendedFilterControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// Raised by the button with the add label (btnAuswahlAendern). Adding a value is left entirely
    /// to the host that subscribes through AddAction.
    /// </summary>
    private readonly SimpleAction _addAction = new();

    private readonly ObjectBinder<ExtendedFilterControl, GuiFilterViewModel> _binder;
    /// <summary>
    /// Typed wrapper over dlvItems, so checked and selected rows come back as
    /// FilterWertListViewItem instead of untyped list items.
    /// </summary>
    private readonly TypedDataListView<FilterWertListViewItem> _dataListView;
    /// <summary>
    /// Its Element is the row list handed to the host on delete. It is replaced on every selection
    /// change.
    /// </summary>
    private readonly ElementAction<List<FilterWertListViewItem>> _deleteSelectedAction = new();
    private readonly SimpleAction _deleteAllAction = new();

    private IContainer components;
    private GroupBox gbFilter;
    private TableLayoutPanel tlpMain;
    private DataListView dlvItems;
    private RadioButton rbFilterInaktiv;
    private RadioButton rbEinschließen;
    private RadioButton rbAusschließen;
    private TableLayoutPanel tlpButton;
    private Button btnAuswahlAlleLoeschen;
    private Button btnAuswahlLoeschen;
    private Button btnAuswahlAendern;
    private ErrorProvider errorProvider1;

    public ExtendedFilterControl()
    {
        // Must come before the binder and list wrapper are built, since both take controls that
        // are null until this runs.
        InitializeComponent();

        _binder = new ObjectBinder<ExtendedFilterControl, GuiFilterViewModel>(this, errorProvider1);
        _dataListView = new TypedDataListView<FilterWertListViewItem>(dlvItems);

        // Actions and bindings are only wired outside the designer. Localized texts are still
        // applied in both cases.
        if (!DesignMode)
        {
            InitializeBindings();
        }

        InitializeLocalizations();
    }

    public ISimpleAction AddAction => _addAction;

    public IElementAction<List<FilterWertListViewItem>> DeleteSelectedAction => _deleteSelectedAction;
    public ISimpleAction DeleteAllAction => _deleteAllAction;

    /// <summary>
    /// Hidden from serialization so the designer never writes a model assignment into
    /// InitializeComponent.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public GuiFilterViewModel? Datasource
    {
        get => _binder.DataSource;
        set
        {
            _binder.DataSource = value;
            // The binder and the list view get the same model, so the header, the radio buttons
            // and the rows always describe one filter. Null clears both.
            dlvItems.DataSource = value;
        }
    }

    /// <summary>
    /// The three radio wrappers sit in one container, so checking one unchecks the others.
    /// </summary>
    private bool KeineEinschraenkungen
    {
        get => rbFilterInaktiv.Checked;
        set => rbFilterInaktiv.Checked = value;
    }

    private bool NurAusgewaehlteBeachten
    {
        get => rbEinschließen.Checked;
        set => rbEinschließen.Checked = value;
    }

    private bool AusgewaehlteNichtBeachten
    {
        get => rbAusschließen.Checked;
        set => rbAusschließen.Checked = value;
    }

    private string FilterHeader
    {
        get => gbFilter.Text;
        set => gbFilter.Text = value;
    }

    /// <summary>
    /// The getter is true only when all six controls are enabled. rbFilterInaktiv is never changed
    /// here, so without rights the filter can still be switched off.
    /// </summary>
    private bool BesitztRechte
    {
        get => rbEinschließen.Enabled && rbAusschließen.Enabled && dlvItems.Enabled && btnAuswahlAendern.Enabled &&
               btnAuswahlLoeschen.Enabled && btnAuswahlAlleLoeschen.Enabled;
        set
        {
            rbEinschließen.Enabled = value;
            rbAusschließen.Enabled = value;
            // Disabling dlvItems also matters for DataListViewOnSelectionChanged. That handler
            // checks dlvItems.Enabled, so without rights the single-delete button stays off even
            // while rows are selected.
            dlvItems.Enabled = value;
            btnAuswahlAendern.Enabled = value;
            btnAuswahlLoeschen.Enabled = value;
            btnAuswahlAlleLoeschen.Enabled = value;
        }
    }

    private string ListViewText
    {
        get => _dataListView.ListView.EmptyListMessage;
        set => _dataListView.ListView.EmptyListMessage = value;
    }

    /// <summary>
    /// This overwrites the designer's placeholder texts. The bound ListViewEmptyMessage can later
    /// replace the empty-list text set here.
    /// </summary>
    public void InitializeLocalizations()
    {
        gbFilter.Text = StatistikResources.Filter_GroupBox_Ueberschrieft;
        dlvItems.EmptyListMessage = StatistikResources.Filter_ListView_FilterItems_EmptyMessage;
        rbFilterInaktiv.Text = StatistikResources.Filter_RadioButton_Inaktiv;
        rbEinschließen.Text = StatistikResources.Filter_RadioButton_Selektierte;
        rbAusschließen.Text = StatistikResources.Filter_RadioButton_Nicht_Selektierte;

        btnAuswahlAlleLoeschen.Text = StatistikResources.Filter_Button_Alle_Loeschen;
        btnAuswahlLoeschen.Text = StatistikResources.Filter_Button_Loeschen;
        btnAuswahlAendern.Text = StatistikResources.Filter_Button_Hinzufuegen;
    }

    private void InitializeBindings()
    {
        // Each action is bound to one button of the row. The buttons start disabled in
        // InitializeComponent and are turned on by the rights binding or the selection handler.
        _addAction.Bind(btnAuswahlAendern);
        _deleteSelectedAction.Bind(btnAuswahlLoeschen);
        _deleteAllAction.Bind(btnAuswahlAlleLoeschen);
        
        // Each pair copies a model property onto one of the private wrapper properties below.
        _binder.Bind(ds => ds.Name, ctrl => ctrl.FilterHeader);
        // Only these three bindings also name their radio button, the one kind of control here the
        // user can change. The header, rights and empty-list text are display-only targets.
        _binder.Bind(ds => ds.Ignorieren, ctrl => ctrl.KeineEinschraenkungen, [rbFilterInaktiv]);
        _binder.Bind(ds => ds.Einschliessen, ctrl => ctrl.NurAusgewaehlteBeachten, [rbEinschließen]);
        _binder.Bind(ds => ds.Ausschliessen, ctrl => ctrl.AusgewaehlteNichtBeachten, [rbAusschließen]);
        _binder.Bind(ds => ds.BesitztRechte, ctrl => ctrl.BesitztRechte);
        _binder.Bind(ds => ds.ListViewEmptyMessage, ctrl => ctrl.ListViewText);
        
        // The delete payload starts as a list built once here from the checked rows, before any
        // selection change has happened.
        _deleteSelectedAction.Element = _dataListView.CheckedItems.ToList();
        
        // Subscribed only outside the designer, together with the other bindings. In design mode,
        // selecting rows changes neither the payload nor the button.
        dlvItems.SelectionChanged += DataListViewOnSelectionChanged;
    }

    private void DataListViewOnSelectionChanged(object? sender, EventArgs e)
    {
        // Selection changes replace the delete payload with the currently selected rows and set
        // the delete button's enabled state from the selection and the bound rights.
        btnAuswahlLoeschen.Enabled = dlvItems.Enabled && dlvItems.SelectedItems.Count > 0;
        // ToList copies the selection into a new list, so later selection changes do not alter a
        // list the host already received.
        _deleteSelectedAction.Element = _dataListView.SelectedItems.ToList();
    }

    /// <summary>
    /// Only the designer container is disposed here. The list view, buttons and error provider are
    /// released as child controls or container members.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout: tlpMain puts the three radios in rows 0 to 2 and the button row in row 3. Row 4
    /// takes the remaining 100 percent height for the list. The button row splits its width into
    /// three equal columns. The designer texts set here are overwritten by InitializeLocalizations.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        gbFilter = new GroupBox();
        tlpMain = new TableLayoutPanel();
        dlvItems = new DataListView();
        rbFilterInaktiv = new RadioButton();
        rbEinschließen = new RadioButton();
        rbAusschließen = new RadioButton();
        tlpButton = new TableLayoutPanel();
        btnAuswahlAlleLoeschen = new Button();
        btnAuswahlLoeschen = new Button();
        btnAuswahlAendern = new Button();
        errorProvider1 = new ErrorProvider(components);
        gbFilter.SuspendLayout();
        tlpMain.SuspendLayout();
        tlpButton.SuspendLayout();
        ((ISupportInitialize)errorProvider1).BeginInit();
        SuspendLayout();
        // 
        // gbFilter
        // 
        gbFilter.Controls.Add(tlpMain);
        gbFilter.Dock = DockStyle.Fill;
        gbFilter.Location = new Point(0, 0);
        gbFilter.Name = "gbFilter";
        gbFilter.Size = new Size(739, 666);
        gbFilter.TabIndex = 1;
        gbFilter.TabStop = false;
        gbFilter.Text = "[Überschrift]";
        // 
        // tlpMain
        // 
        tlpMain.ColumnCount = 1;
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpMain.Controls.Add(dlvItems, 0, 4);
        tlpMain.Controls.Add(rbFilterInaktiv, 0, 0);
        tlpMain.Controls.Add(rbEinschließen, 0, 1);
        tlpMain.Controls.Add(rbAusschließen, 0, 2);
        tlpMain.Controls.Add(tlpButton, 0, 3);
        tlpMain.Dock = DockStyle.Fill;
        tlpMain.Location = new Point(3, 16);
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 5;
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tlpMain.Size = new Size(733, 647);
        tlpMain.TabIndex = 0;
        // 
        // dlvItems
        // 
        dlvItems.AllowRearrangingDragAndDrop = false;
        dlvItems.AutoSelectAddedItem = true;
        dlvItems.AutoSelectFirstItem = true;
        dlvItems.AutoSelectNextItemAfterRemoval = true;
        dlvItems.CheckBoxes = true;
        dlvItems.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        dlvItems.DataMember = string.Empty;
        dlvItems.DataSource = null;
        dlvItems.Dock = DockStyle.Fill;
        dlvItems.EditCommand = null;
        dlvItems.EmptyListMessage = "Keine Einträge vorhanden.";
        dlvItems.Filter = null;
        dlvItems.InfoText = null;
        dlvItems.IsLoading = false;
        dlvItems.Location = new Point(3, 107);
        dlvItems.MultiSelect = true;
        dlvItems.Name = "dlvItems";
        dlvItems.RemoveCommand = null;
        dlvItems.SelectedItem = null;
        dlvItems.Size = new Size(727, 537);
        dlvItems.TabIndex = 3;
        // 
        // rbFilterInaktiv
        // 
        rbFilterInaktiv.AutoSize = true;
        rbFilterInaktiv.Location = new Point(3, 3);
        rbFilterInaktiv.Name = "rbFilterInaktiv";
        rbFilterInaktiv.Size = new Size(57, 17);
        rbFilterInaktiv.TabIndex = 0;
        rbFilterInaktiv.TabStop = true;
        rbFilterInaktiv.Text = "Inaktiv";
        rbFilterInaktiv.UseVisualStyleBackColor = true;
        // 
        // rbEinschließen
        // 
        rbEinschließen.AutoSize = true;
        rbEinschließen.Location = new Point(3, 26);
        rbEinschließen.Name = "rbEinschließen";
        rbEinschließen.Size = new Size(191, 17);
        rbEinschließen.TabIndex = 1;
        rbEinschließen.TabStop = true;
        rbEinschließen.Text = "Nur selektierte Elemente beachten.";
        rbEinschließen.UseVisualStyleBackColor = true;
        // 
        // rbAusschließen
        // 
        rbAusschließen.AutoSize = true;
        rbAusschließen.Location = new Point(3, 49);
        rbAusschließen.Name = "rbAusschließen";
        rbAusschließen.Size = new Size(199, 17);
        rbAusschließen.TabIndex = 2;
        rbAusschließen.TabStop = true;
        rbAusschließen.Text = "Selektierte Elemente nicht beachten.";
        rbAusschließen.UseVisualStyleBackColor = true;
        // 
        // tlpButton
        // 
        tlpButton.AutoSize = true;
        tlpButton.ColumnCount = 3;
        tlpButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        tlpButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        tlpButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        tlpButton.Controls.Add(btnAuswahlAlleLoeschen, 2, 0);
        tlpButton.Controls.Add(btnAuswahlLoeschen, 1, 0);
        tlpButton.Controls.Add(btnAuswahlAendern, 0, 0);
        tlpButton.Dock = DockStyle.Fill;
        tlpButton.Location = new Point(3, 72);
        tlpButton.Name = "tlpButton";
        tlpButton.RowCount = 1;
        tlpButton.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tlpButton.Size = new Size(727, 29);
        tlpButton.TabIndex = 5;
        // 
        // btnAuswahlAlleLoeschen
        // 
        btnAuswahlAlleLoeschen.Anchor = AnchorStyles.Left;
        btnAuswahlAlleLoeschen.BackColor = SystemColors.Control;
        btnAuswahlAlleLoeschen.Enabled = false;
        btnAuswahlAlleLoeschen.Location = new Point(487, 3);
        btnAuswahlAlleLoeschen.Name = "btnAuswahlAlleLoeschen";
        btnAuswahlAlleLoeschen.Size = new Size(90, 23);
        btnAuswahlAlleLoeschen.TabIndex = 6;
        btnAuswahlAlleLoeschen.Text = "Alle Löschen";
        btnAuswahlAlleLoeschen.UseVisualStyleBackColor = true;
        // 
        // btnAuswahlLoeschen
        // 
        btnAuswahlLoeschen.Anchor = AnchorStyles.Left;
        btnAuswahlLoeschen.BackColor = SystemColors.Control;
        btnAuswahlLoeschen.Enabled = false;
        btnAuswahlLoeschen.Location = new Point(245, 3);
        btnAuswahlLoeschen.Name = "btnAuswahlLoeschen";
        btnAuswahlLoeschen.Size = new Size(90, 23);
        btnAuswahlLoeschen.TabIndex = 5;
        btnAuswahlLoeschen.Text = "Löschen";
        btnAuswahlLoeschen.UseVisualStyleBackColor = true;
        // 
        // btnAuswahlAendern
        // 
        btnAuswahlAendern.Anchor = AnchorStyles.Left;
        btnAuswahlAendern.BackColor = SystemColors.Control;
        btnAuswahlAendern.Enabled = false;
        btnAuswahlAendern.Location = new Point(3, 3);
        btnAuswahlAendern.Name = "btnAuswahlAendern";
        btnAuswahlAendern.Size = new Size(90, 23);
        btnAuswahlAendern.TabIndex = 4;
        btnAuswahlAendern.Text = "Hinzufügen";
        btnAuswahlAendern.UseVisualStyleBackColor = true;
        // 
        // errorProvider1
        // 
        errorProvider1.ContainerControl = this;
        // 
        // ExtendedFilterControl
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(gbFilter);
        Name = "ExtendedFilterControl";
        Size = new Size(739, 666);
        gbFilter.ResumeLayout(false);
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        tlpButton.ResumeLayout(false);
        ((ISupportInitialize)errorProvider1).EndInit();
        ResumeLayout(false);
    }
}
