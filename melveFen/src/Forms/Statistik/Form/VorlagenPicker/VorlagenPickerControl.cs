/*
 * Shows two trees side by side: a fixed tree of analysis modules, categories and formulas on the
 * left, and a tree of folders and templates on the right that is filled from the bound data
 * source. The ObjectBinder routes VorlagenOrdnerKnoten from the data source into the
 * VorlagenViewModels setter, which replaces the right tree's items and selects the first template.
 * Selection changes in either tree are turned into Fire calls or Element updates on the exposed
 * actions, and those actions also drive the enabled state of the bound buttons. The designer
 * controls must exist before the binder and the typed tree wrappers are created, so
 * InitializeComponent runs first in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using prireTec.classes.solsaTec;
using CYLATRO.Common.Forms.ListView;
using melveFen.Forms.Statistik.Form.Models.Logik.Struktur;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;
using CYLATRO.Statistik.Oeffentlich.Models;
using melveFen.Forms.Statistik.Resources;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Statistik.Form.VorlagenPicker;

/// <summary>
/// Hosts two trees: analysis modules, categories and formulas on the left, and template folders
/// with their saved templates on the right. Each selection is passed to the host through the
/// exposed actions rather than handled here.
/// </summary>
[ToolboxItem(false)]
public class VorlagenPickerControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// Holds the value behind the public DataSource property; after InitializeBindings it pushes
    /// VorlagenOrdnerKnoten into VorlagenViewModels.
    /// </summary>
    private readonly ObjectBinder<VorlagenPickerControl, VorlagenPickerDataSource> _binder;

    /// <summary>
    /// The element is the template behind the selected node. "Save" is enabled only for a template
    /// with EigeneVorlagenId above zero, so a template with id 0 or less cannot be overwritten from
    /// here.
    /// </summary>
    private readonly ElementAction<VorlageKnoten, StatistikAuswertungsVorlage> _aktualisiereVorlageAction
        = ActionFactory.Create<VorlageKnoten, StatistikAuswertungsVorlage>(item => item?.Vorlage,
            mItem => mItem != null && mItem.EigeneVorlagenId > 0);

    /// <summary>
    /// Bound to the reset button; its Run event is subscribed in InitializeBindings and is also
    /// exposed as AuswahlZuruecksetzenAction.
    /// </summary>
    private readonly SimpleAction _auswahlZuruecksetzen = new();

    /// <summary>
    /// Bound to the management button and exposed for the host to handle.
    /// </summary>
    private readonly SimpleAction _oeffneVerwaltungAction = new();

    /// <summary>
    /// Only folder nodes give an element; any other node type projects to null, which leaves the
    /// action disabled.
    /// </summary>
    private readonly ElementAction<BaumKnoten, cylatroStatistikbenutzerordner> _ordnerTreeNodeItemChangedAction =
        ActionFactory.Create<BaumKnoten, cylatroStatistikbenutzerordner>(items => items is OrdnerKnoten ordner ? ordner.Ordner : null,item => item!=null);

    /// <summary>
    /// These three actions are bound to no button; they are only fired from
    /// SelektiertesModulItemChanged for the host to observe.
    /// </summary>
    private readonly ElementAction<BausteinStatistikFormel> _selektierteFormelChangedAction = new();
    private readonly ElementAction<BausteinModulKategorie> _selektierteKategorieChangedAction = new();
    private readonly ElementAction<BausteinAuswertungsModul> _selektiertesModulChangedAction = new();
    /// <summary>
    /// Bound to the create button; SelektiertesModulItemChanged keeps it enabled exactly while a
    /// formula node is selected.
    /// </summary>
    private readonly SimpleAction _speichereNeueVorlageAction = new();

    /// <summary>
    /// Typed view over the left tree, whose SelectedItem is cast to module, category or formula
    /// nodes.
    /// </summary>
    private readonly TypedDataTreeView<ITreeNode> _tdtAuswertungsmodule;

    /// <summary>
    /// Typed view over the right tree; its DataSource is the list handed in through
    /// VorlagenViewModels.
    /// </summary>
    private readonly TypedDataTreeView<BaumKnoten> _tdtOrdnerVorlagen;

    /// <summary>
    /// Only template nodes give an element; folder nodes project to null.
    /// </summary>
    private readonly ElementAction<BaumKnoten, StatistikAuswertungsVorlage> _vorlageTreeNodeItemChangedAction =
        ActionFactory.Create<BaumKnoten, StatistikAuswertungsVorlage>(items => items is VorlageKnoten vorlage ? vorlage.Vorlage : null, item => item!=null);

    /// <summary>
    /// Owns errorProvider1 and is disposed in Dispose.
    /// </summary>
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private GroupBox gbCYLATROOrdner;
    private GroupBox gbVorlagen;
    private ErrorProvider errorProvider1;
    private DataTreeView dtAuswertungsmodule;
    private TableLayoutPanel tableLayoutPanel2;
    private DataTreeView dtOrdneruVorlagen;
    private TableLayoutPanel tableLayoutPanel4;
    private Button btnAktualisiereVorlage;
    private Button btnNeueVorlage;
    private Button btnVerwaltung;
    private Button btnAenderungenVerwerfen;

    public VorlagenPickerControl()
    {
        InitializeComponent();
        // Both buttons start disabled, before any action is bound, so nothing can be clicked until
        // a selection enables them.
        btnAktualisiereVorlage.Enabled = false;
        btnNeueVorlage.Enabled = false;

        // Needs errorProvider1, so it must come after InitializeComponent.
        _binder = new ObjectBinder<VorlagenPickerControl, VorlagenPickerDataSource>(this, errorProvider1);
        // Both typed wrappers take the designer tree views, which exist only after
        // InitializeComponent.
        _tdtOrdnerVorlagen = new TypedDataTreeView<BaumKnoten>(dtOrdneruVorlagen);
        _tdtAuswertungsmodule =
            new TypedDataTreeView<ITreeNode>(dtAuswertungsmodule)
            {
                DataSource =
                    new StatistikModuleTreeViewCollection()
            };

        // The left tree's data source is set only here, so expanding it once keeps it expanded.
        _tdtAuswertungsmodule.TreeView.ExpandAll();

        // Bindings are skipped in the designer, where there is no data source to bind to.
        if (!DesignMode)
        {
            InitializeBindings();
        }

        // Runs even in design mode, so the resource texts replace the designer's literal texts.
        InitializeLocalizations();
    }

    /// <summary>
    /// Hidden from designer serialization so the designer writes no data source into generated
    /// code.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public VorlagenPickerDataSource DataSource
    {
        get => _binder.DataSource;
        // Once bindings exist, assigning a new data source makes the binder update
        // VorlagenViewModels.
        set => _binder.DataSource = value;
    }

    /// <summary>
    /// The host reads and subscribes only through these interfaces; the concrete action fields stay
    /// private.
    /// </summary>
    public ISimpleAction SpeichereNeueVorlageAction => _speichereNeueVorlageAction;
    public IElementAction<StatistikAuswertungsVorlage> AktualisiereVorlageAction => _aktualisiereVorlageAction;

    /// <summary>
    /// Fires on every selection change in the right tree, with the template or null.
    /// </summary>
    public IElementAction<StatistikAuswertungsVorlage> VorlageTreeNodeItemChangedAction =>
        _vorlageTreeNodeItemChangedAction;

    public IElementAction<BausteinStatistikFormel> SelektierteFormelChangedAction => _selektierteFormelChangedAction;
    public IElementAction<BausteinModulKategorie> SelektierteKategorieChangedAction => _selektierteKategorieChangedAction;
    public IElementAction<BausteinAuswertungsModul> SelektiertesModulChangedAction => _selektiertesModulChangedAction;
    public ISimpleAction OeffneVerwaltungAction => _oeffneVerwaltungAction;
    public ISimpleAction AuswahlZuruecksetzenAction => _auswahlZuruecksetzen;

    /// <summary>
    /// Exists as the binding target for VorlagenOrdnerKnoten; nothing else in this control assigns
    /// it.
    /// </summary>
    private List<BaumKnoten> VorlagenViewModels
    {
        // The binder is the only code that assigns this property, so the data source is always the
        // list it set.
        get => (List<BaumKnoten>)_tdtOrdnerVorlagen.DataSource;
        set
        {
            _tdtOrdnerVorlagen.DataSource = value;

            // On each new list, the first template node is selected so the host receives a
            // template right away. Folder nodes are skipped.
            var ersteWahl = value?.FirstOrDefault(x => x is VorlageKnoten);
            // The check is made on the tree's data source after assignment; with a null list or a
            // list without templates, no node is selected here. Example: for [folder A, template
            // B, template C] this selects B.
            if (_tdtOrdnerVorlagen.DataSource != null && ersteWahl != null)
            {
                // The node is found again by NodeId among the items the tree now holds, and that
                // item is the one selected.
                var item = _tdtOrdnerVorlagen.DataSource.FirstOrDefault(x => x.NodeId == ersteWahl.NodeId);
                _tdtOrdnerVorlagen.SelectedItem = item;
            }

            // The tree is expanded again because a new data source replaces the expanded state.
            _tdtOrdnerVorlagen.TreeView.ExpandAll();
        }
    }


    /// <summary>
    /// Part of ILocalizable; it only sets texts, so it can be called again to refresh them.
    /// </summary>
    public void InitializeLocalizations()
    {
        gbVorlagen.Text = StatistikResources.VorlagenPicker_GroupBox_Vorlagen;
        btnAktualisiereVorlage.Text = StatistikResources.VorlagenPicker_Button_Speicher;
        btnNeueVorlage.Text = StatistikResources.VorlagenPicker_Button_Anlegen;
        btnVerwaltung.Text = StatistikResources.VorlagenPicker_Button_Verwaltung;
        btnAenderungenVerwerfen.Text = StatistikResources.VorlagenPicker_Zuruecksetzen;
        dtOrdneruVorlagen.EmptyListMessage = StatistikResources.VorlagenPicker_ListView_Vorlagen_EmptyMessage;
        gbCYLATROOrdner.Text = StatistikResources.VorlagenPicker_GroupBox_Auswertungmodule;
        dtAuswertungsmodule.EmptyListMessage = StatistikResources.VorlagenPicker_ListView_Auswertungsmodule_EmptyMessage;
    }

    /// <summary>
    /// Called only outside design mode.
    /// </summary>
    private void InitializeBindings()
    {
        _oeffneVerwaltungAction.Bind(btnVerwaltung);

        _speichereNeueVorlageAction.Bind(btnNeueVorlage);
        // Creating a template requires a formula, so the action stays disabled until a formula
        // node is selected.
        _speichereNeueVorlageAction.Enabled = false;
        // The enabled state of the save button follows the element predicate, so it changes
        // whenever Element is set in TreeView_SelectionChanged.
        _aktualisiereVorlageAction.Bind(btnAktualisiereVorlage);

        _auswahlZuruecksetzen.Bind(btnAenderungenVerwerfen);
        _auswahlZuruecksetzen.Run += AuswahlZuruecksetzen;

        // Each list the data source provides goes through the VorlagenViewModels setter, which
        // also selects the first template.
        _binder.Bind(ds => ds.VorlagenOrdnerKnoten, ctrl => ctrl.VorlagenViewModels);

        // Seeds both actions with whatever is selected when binding, before the first
        // SelectionChanged event arrives.
        _ordnerTreeNodeItemChangedAction.Element = _tdtOrdnerVorlagen.SelectedItem;
        _vorlageTreeNodeItemChangedAction.Element = _tdtOrdnerVorlagen.SelectedItem;

        // Selection handlers are attached last, after actions and binding are set up.
        _tdtAuswertungsmodule.TreeView.SelectionChanged += SelektiertesModulItemChanged;
        _tdtOrdnerVorlagen.TreeView.SelectionChanged += TreeView_SelectionChanged;
    }

    private void AuswahlZuruecksetzen(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// A node is a module, a category or a formula, so at most one of the first two actions fires.
    /// The formula action always fires, with null for non-formula nodes, so the host can clear a
    /// formula it showed earlier.
    /// </summary>
    private void SelektiertesModulItemChanged(object sender, EventArgs e)
    {
        var baum = _tdtAuswertungsmodule.SelectedItem as ModulTreeNode;
        var kateogire = _tdtAuswertungsmodule.SelectedItem as KategorieTreeNode;
        var formel = _tdtAuswertungsmodule.SelectedItem as FormelTreeNode;

        if (baum != null)
        {
            // Passes the model object, not the tree node, to the host.
            _selektiertesModulChangedAction.Fire(baum.Modul);
        }

        if (kateogire != null)
        {
            _selektierteKategorieChangedAction.Fire(kateogire.Kategorie);
        }

        if (formel != null)
        {
            _selektierteFormelChangedAction.Fire(formel.Formel);
            // Enabling here and disabling in the else branch means any non-formula selection turns
            // the create button off again.
            _speichereNeueVorlageAction.Enabled = true;
        }
        else
        {
            _selektierteFormelChangedAction.Fire(null);
            _speichereNeueVorlageAction.Enabled = false;
        }
    }

    private void TreeView_SelectionChanged(object sender, EventArgs e)
    {
        // A folder or empty selection sets the element to null, which disables "Save". This is set
        // before the change events fire, so handlers see the current enabled state.
        var ausgewableVorlage = _tdtOrdnerVorlagen.SelectedItem as VorlageKnoten;
        _aktualisiereVorlageAction.Element = ausgewableVorlage;
        // Both actions get the same node and their projections split it: a template node gives a
        // template to the first and null to the folder action, a folder node the reverse, and no
        // selection gives null to both.
        _vorlageTreeNodeItemChangedAction.Fire(_tdtOrdnerVorlagen.SelectedItem);
        _ordnerTreeNodeItemChangedAction.Fire(_tdtOrdnerVorlagen.SelectedItem);
    }

    protected override void Dispose(bool disposing)
    {
        // components holds errorProvider1; the designer controls are disposed by the base class as
        // child controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the modules group box in column 0 and the templates group box in column 1; below
    /// the templates tree the buttons sit in columns 0, 1, 3 and 4 of a button row. The left tree
    /// auto-selects its first item, while the right tree does not, because the VorlagenViewModels
    /// setter chooses the first template itself.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        tableLayoutPanel1 = new TableLayoutPanel();
        gbVorlagen = new GroupBox();
        tableLayoutPanel2 = new TableLayoutPanel();
        tableLayoutPanel4 = new TableLayoutPanel();
        btnAktualisiereVorlage = new Button();
        btnNeueVorlage = new Button();
        btnVerwaltung = new Button();
        btnAenderungenVerwerfen = new Button();
        dtOrdneruVorlagen = new DataTreeView();
        gbCYLATROOrdner = new GroupBox();
        dtAuswertungsmodule = new DataTreeView();
        errorProvider1 = new ErrorProvider(components);
        tableLayoutPanel1.SuspendLayout();
        gbVorlagen.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        tableLayoutPanel4.SuspendLayout();
        gbCYLATROOrdner.SuspendLayout();
        ((ISupportInitialize)errorProvider1).BeginInit();
        SuspendLayout();
        //
        // tableLayoutPanel1
        //
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        tableLayoutPanel1.Controls.Add(gbVorlagen, 1, 0);
        tableLayoutPanel1.Controls.Add(gbCYLATROOrdner, 0, 0);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Size = new Size(584, 410);
        tableLayoutPanel1.TabIndex = 0;
        //
        // gbVorlagen
        //
        gbVorlagen.AutoSize = true;
        gbVorlagen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        gbVorlagen.Controls.Add(tableLayoutPanel2);
        gbVorlagen.Dock = DockStyle.Fill;
        gbVorlagen.Location = new Point(245, 3);
        gbVorlagen.Name = "gbVorlagen";
        gbVorlagen.Size = new Size(336, 404);
        gbVorlagen.TabIndex = 4;
        gbVorlagen.TabStop = false;
        gbVorlagen.Text = "Vorlagen";
        //
        // tableLayoutPanel2
        //
        tableLayoutPanel2.AutoSize = true;
        tableLayoutPanel2.ColumnCount = 1;
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel2.Controls.Add(tableLayoutPanel4, 0, 1);
        tableLayoutPanel2.Controls.Add(dtOrdneruVorlagen, 0, 0);
        tableLayoutPanel2.Dock = DockStyle.Fill;
        tableLayoutPanel2.Location = new Point(3, 16);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 2;
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.Size = new Size(330, 385);
        tableLayoutPanel2.TabIndex = 0;
        //
        // tableLayoutPanel4
        //
        tableLayoutPanel4.AutoSize = true;
        tableLayoutPanel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel4.ColumnCount = 5;
        tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel4.Controls.Add(btnAktualisiereVorlage, 1, 0);
        tableLayoutPanel4.Controls.Add(btnNeueVorlage, 0, 0);
        tableLayoutPanel4.Controls.Add(btnVerwaltung, 3, 0);
        tableLayoutPanel4.Controls.Add(btnAenderungenVerwerfen, 4, 0);
        tableLayoutPanel4.Dock = DockStyle.Bottom;
        tableLayoutPanel4.Location = new Point(3, 353);
        tableLayoutPanel4.Name = "tableLayoutPanel4";
        tableLayoutPanel4.RowCount = 1;
        tableLayoutPanel4.RowStyles.Add(new RowStyle());
        tableLayoutPanel4.Size = new Size(324, 29);
        tableLayoutPanel4.TabIndex = 4;
        //
        // btnAktualisiereVorlage
        //
        btnAktualisiereVorlage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnAktualisiereVorlage.Dock = DockStyle.Fill;
        btnAktualisiereVorlage.Location = new Point(65, 3);
        btnAktualisiereVorlage.Name = "btnAktualisiereVorlage";
        btnAktualisiereVorlage.Size = new Size(65, 23);
        btnAktualisiereVorlage.TabIndex = 3;
        btnAktualisiereVorlage.Text = "Speichern";
        btnAktualisiereVorlage.UseVisualStyleBackColor = true;
        //
        // btnNeueVorlage
        //
        btnNeueVorlage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnNeueVorlage.Dock = DockStyle.Fill;
        btnNeueVorlage.Location = new Point(3, 3);
        btnNeueVorlage.Name = "btnNeueVorlage";
        btnNeueVorlage.Size = new Size(56, 23);
        btnNeueVorlage.TabIndex = 2;
        btnNeueVorlage.Text = "Anlegen";
        btnNeueVorlage.UseVisualStyleBackColor = true;
        //
        // btnVerwaltung
        //
        btnVerwaltung.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnVerwaltung.Dock = DockStyle.Fill;
        btnVerwaltung.Location = new Point(136, 3);
        btnVerwaltung.Name = "btnVerwaltung";
        btnVerwaltung.Size = new Size(74, 23);
        btnVerwaltung.TabIndex = 4;
        btnVerwaltung.Text = "Verwaltung";
        btnVerwaltung.UseVisualStyleBackColor = true;
        //
        // btnAenderungenVerwerfen
        //
        btnAenderungenVerwerfen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        btnAenderungenVerwerfen.Dock = DockStyle.Fill;
        btnAenderungenVerwerfen.Location = new Point(216, 3);
        btnAenderungenVerwerfen.Name = "btnAenderungenVerwerfen";
        btnAenderungenVerwerfen.Size = new Size(105, 23);
        btnAenderungenVerwerfen.TabIndex = 5;
        btnAenderungenVerwerfen.Text = "Zurücksetzen";
        btnAenderungenVerwerfen.UseVisualStyleBackColor = true;
        //
        // dtOrdneruVorlagen
        //
        dtOrdneruVorlagen.AllowRearrangingDragAndDrop = false;
        dtOrdneruVorlagen.AutoScroll = true;
        dtOrdneruVorlagen.AutoSelectAddedItem = false;
        dtOrdneruVorlagen.AutoSelectFirstItem = false;
        dtOrdneruVorlagen.AutoSelectNextItemAfterRemoval = false;
        dtOrdneruVorlagen.AutoSize = true;
        dtOrdneruVorlagen.CheckBoxes = false;
        dtOrdneruVorlagen.ColumnHeaderStyle = ColumnHeaderStyle.None;
        dtOrdneruVorlagen.DataMember = string.Empty;
        dtOrdneruVorlagen.DataSource = null;
        dtOrdneruVorlagen.Dock = DockStyle.Fill;
        dtOrdneruVorlagen.EditCommand = null;
        dtOrdneruVorlagen.EmptyListMessage = "Wählen Sie ein Auswertungsmodul auf der linken Seite aus.";
        dtOrdneruVorlagen.Filter = null;
        dtOrdneruVorlagen.InfoText = null;
        dtOrdneruVorlagen.IsLoading = false;
        dtOrdneruVorlagen.Location = new Point(4, 4);
        dtOrdneruVorlagen.Margin = new Padding(4);
        dtOrdneruVorlagen.MultiSelect = false;
        dtOrdneruVorlagen.Name = "dtOrdneruVorlagen";
        dtOrdneruVorlagen.RemoveCommand = null;
        dtOrdneruVorlagen.SelectedItem = null;
        dtOrdneruVorlagen.Size = new Size(322, 342);
        dtOrdneruVorlagen.TabIndex = 1;
        //
        // gbCYLATROOrdner
        //
        gbCYLATROOrdner.AutoSize = true;
        gbCYLATROOrdner.Controls.Add(dtAuswertungsmodule);
        gbCYLATROOrdner.Dock = DockStyle.Fill;
        gbCYLATROOrdner.Location = new Point(3, 3);
        gbCYLATROOrdner.Name = "gbCYLATROOrdner";
        gbCYLATROOrdner.Size = new Size(236, 404);
        gbCYLATROOrdner.TabIndex = 2;
        gbCYLATROOrdner.TabStop = false;
        gbCYLATROOrdner.Text = "Auswertungsmodule";
        //
        // dtAuswertungsmodule
        //
        dtAuswertungsmodule.AllowRearrangingDragAndDrop = false;
        dtAuswertungsmodule.AutoSelectAddedItem = true;
        dtAuswertungsmodule.AutoSelectFirstItem = true;
        dtAuswertungsmodule.AutoSelectNextItemAfterRemoval = true;
        dtAuswertungsmodule.AutoSize = true;
        dtAuswertungsmodule.CheckBoxes = false;
        dtAuswertungsmodule.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        dtAuswertungsmodule.DataMember = string.Empty;
        dtAuswertungsmodule.DataSource = null;
        dtAuswertungsmodule.Dock = DockStyle.Fill;
        dtAuswertungsmodule.EditCommand = null;
        dtAuswertungsmodule.EmptyListMessage = "Keine Einträge vorhanden.";
        dtAuswertungsmodule.Filter = null;
        dtAuswertungsmodule.InfoText = null;
        dtAuswertungsmodule.IsLoading = false;
        dtAuswertungsmodule.Location = new Point(3, 16);
        dtAuswertungsmodule.Margin = new Padding(4);
        dtAuswertungsmodule.MultiSelect = false;
        dtAuswertungsmodule.Name = "dtAuswertungsmodule";
        dtAuswertungsmodule.RemoveCommand = null;
        dtAuswertungsmodule.SelectedItem = null;
        dtAuswertungsmodule.Size = new Size(230, 385);
        dtAuswertungsmodule.TabIndex = 0;
        //
        // errorProvider1
        //
        errorProvider1.ContainerControl = this;
        //
        // VorlagenPickerControl
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        Controls.Add(tableLayoutPanel1);
        Name = "VorlagenPickerControl";
        Size = new Size(584, 410);
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        gbVorlagen.ResumeLayout(false);
        gbVorlagen.PerformLayout();
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        tableLayoutPanel4.ResumeLayout(false);
        gbCYLATROOrdner.ResumeLayout(false);
        gbCYLATROOrdner.PerformLayout();
        ((ISupportInitialize)errorProvider1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
