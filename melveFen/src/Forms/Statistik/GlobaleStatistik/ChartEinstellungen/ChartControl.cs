/*
 * Shows a statistics chart above a tabbed panel holding its data table, view settings and summary
 * text, and keeps both in step with one chart result template. Setting Datasource hands the
 * template to a binder, which pushes its diagram settings, 3D settings, series matrix, detail
 * text, hint and table-colouring flag into private properties of this control, and passes the same
 * template to the chart. A second binder watches the chart itself and mirrors its zoom state onto
 * the three zoom buttons. The constructor wires the button actions once, and they forward to the
 * chart's zoom, image-save and mouse-wheel calls. The export action is only exposed, with the
 * bound matrix list as its element.
 */
namespace melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen;

using CYLATRO.Common.Forms.ListView;
using CYLATRO.Shared.Extensions;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen;
using CYLATRO.Wawi.Contracts;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using melveFen.Forms.Statistik.Form.Verwaltung.DetailControl;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList;
using melveFen.Forms.Statistik.Logic;
using melveFen.Forms.Statistik.Resources;
using melveFen.Forms.Statistik.StatistikChart;
using melveFen.Properties;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

[ToolboxItem(false)]
public sealed class ChartControl : cylatroUserControl, ILocalizable
{
    private readonly ObjectBinder<ChartControl, ChartErgebnisVorlage> _binder;
    private readonly ObjectBinder<ChartControl, StatistikChartControl> _chartBinder;
    private readonly SimpleAction _chartHelpAction = new SimpleAction();
    private readonly StatistikChartControl _chartControl;
    /// <summary>
    /// Its predicate accepts a matrix list only when it is non-null and holds at least one row, so
    /// an empty result yields an element the action's condition rejects.
    /// </summary>
    private readonly ElementAction<XBasedMatrixList> _exportAction = ActionFactory.Create<XBasedMatrixList>(
        item => item != null && item.Any());

    private readonly TypedDataListView<XBasedRow> _lvItemSource;

    private readonly SimpleAction _listviewFarbenAnzeigenAction = new SimpleAction();

    private readonly SimpleAction _saveAction = new SimpleAction();

    private readonly SimpleAction _zoomInAction = new SimpleAction();

    private readonly SimpleAction _zoomOutAction = new SimpleAction();

    private readonly SimpleAction _zoomResetAction = new SimpleAction();

    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private ContextMenuStrip cmsListViewSetting;
    private ToolStripMenuItem tsmiColor;
    private ErrorProvider errorProvider1;
    private SplitContainer splitContainer1;
    private TableLayoutPanel tlpChart;
    private TableLayoutPanel tableLayoutPanel3;
    private cylatroIconButton btnHelp;
    private talteNor.Statistik.cylatroStatistikTabControl cylatroStatistikTabControl1;
    private TabPage tpChartDaten;
    private TabPage tpChartAnsichtsEinstellungen;
    private ChartEinstellungsControl chartVisuellSettingsControll1;
    private TabPage tabPage1;
    private DetailTextControl ctrlDetailText;
    private TableLayoutPanel tableLayoutPanel2;
    private DataListView dtlErgebnisse;
    private Button btnZoomIn;
    private Button btnZoomOut;
    private Button btnZoomReset;
    private FlowLayoutPanel flpButtons;
    private Button btnLeisteSpeichern;
    private SplitButton sbLegende;
    private SplitButton sbDatenpunkte;
    private ContextMenuStrip contextMenuLegende;
    private ContextMenuStrip contextMenuDatenpunkte;
    private ToolStripMenuItem tsmiSichtbar;
    private SplitButton sbDrucken;
    private Button btnExport;
    private Label lblHinweis;


    public ChartControl()
    {
        InitializeComponent();
        // Turns off the designer's CheckOnClick and leaves the check mark to the TabelleEinfaerben
        // setter, so a click alone does not toggle it ahead of the bound flag.
        this.tsmiColor.CheckOnClick = false;

        // Both binders report to the same error provider; the first is bound to the result
        // template, the second to the embedded chart control.
        this._binder = new ObjectBinder<ChartControl, ChartErgebnisVorlage>(this, this.errorProvider1);
        this._chartBinder = new ObjectBinder<ChartControl, StatistikChartControl>(this, this.errorProvider1);

        this._lvItemSource = new TypedDataListView<XBasedRow>(this.dtlErgebnisse);

        // The chart, actions and bindings are created only at run time. In design mode
        // _chartControl stays null, which is why several members below check it before use.
        if (!this.DesignMode)
        {
            this._chartControl = new StatistikChartControl
            {
                Dock = DockStyle.Fill
            };
            this.InitializeActions();
            this.InitializeBindings();

            // Bindings are registered before the chart becomes the data source, so the KannZoomen
            // binding already exists when the source is assigned.
            this._chartBinder.DataSource = this._chartControl;

            this.tlpChart.Controls.Add(this._chartControl, 0, 0);

            // The split buttons reuse the chart's own legend, print and data-point menus rather
            // than the menus declared in InitializeComponent.
            this.sbLegende.ContextMenuStrip = this._chartControl.ChartContextMenu.LegendeMenuStrip;
            this.sbDrucken.ContextMenuStrip = this._chartControl.ChartContextMenu.DruckenMenuStrip;
            this.sbDatenpunkte.ContextMenuStrip = this._chartControl.ChartContextMenu.DatenpunkteMenuStrip;
        }

        this.InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ChartErgebnisVorlage Datasource
    {
        get => this._binder.DataSource;
        set
        {
            // The binder gets the template first, so the table, settings and texts are updated
            // before the chart receives it. In design mode only the binder is updated.
            this._binder.DataSource = value;

            if (this._chartControl is not null)
            {
                this._chartControl.Auswertungsvorlage = value;
            }
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool KannZoom
    {
        // Reports true only when all three zoom buttons are enabled; the setter switches them
        // together.
        get => this.btnZoomIn.Enabled
               && this.btnZoomOut.Enabled
               && this.btnZoomReset.Enabled;
        set
        {
            this.btnZoomIn.Enabled = value;
            this.btnZoomOut.Enabled = value;
            this.btnZoomReset.Enabled = value;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool HatRechte
    {
        // The getter requires the chart, the result list and the button panel to be enabled, while
        // the setter switches the tab control, the summary page and the button panel.
        get => this._chartControl is not null
               && this._chartControl.Enabled
               && this.dtlErgebnisse.Enabled
               && this.flpButtons.Enabled;
        set
        {
            this.cylatroStatistikTabControl1.Enabled = value;
            this.tabPage1.Enabled = value;
            this.flpButtons.Enabled = value;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string ChartTitel
    {
        // Returns an empty string when no chart exists, as in design mode.
        get => this._chartControl is not null ?
                   this._chartControl.ChartTitleText :
                   string.Empty;
        set => this._chartControl.ChartTitleText = value;
    }

    public ElementAction<XBasedMatrixList> ExportAction => this._exportAction;

    private BausteinDiagrammAnsicht BausteinDiagrammAnsicht
    {
        get => this.chartVisuellSettingsControll1.AllgemeineEinstellungen;
        set => this.chartVisuellSettingsControll1.AllgemeineEinstellungen = value;
    }

    private BausteinDreidimensionaleEinstellungen DreidimensionaleEinstellungen
    {
        get => this.chartVisuellSettingsControll1.DreiDEinstellungen;
        set => this.chartVisuellSettingsControll1.DreiDEinstellungen = value;
    }

    /// <summary>
    /// The setter sets the menu check mark first. If a matrix list is loaded, it then stores the
    /// flag on that list and resets and rebuilds the list's columns with the new value.
    /// </summary>
    private bool TabelleEinfaerben
    {
        get => XBasedRowListModel.ZeigeHintergrundfarbe;
        set
        {
            this.tsmiColor.Checked = value;

            if (this.XBasedRowListModel is null)
            {
                return;
            }

            this.XBasedRowListModel.ZeigeHintergrundfarbe = value;
            this.dtlErgebnisse.ResetColumns();
            this.dtlErgebnisse.RebuildColumns();
        }
    }

    private string DetaillierteInformationen
    {
        get => this.ctrlDetailText.DetaillierteInformationen;
        set => this.ctrlDetailText.DetaillierteInformationen = value;
    }

    private string Hinweis
    {
        get => this.lblHinweis.Text;
        set => this.lblHinweis.Text = value;
    }

    /// <summary>
    /// A direct cast, so it is null when no list is loaded.
    /// </summary>
    private XBasedMatrixList XBasedRowListModel
        => (XBasedMatrixList)this._lvItemSource.DataSource;

    private XBasedMatrixList MatrixListe
    {
        get => (XBasedMatrixList)this._lvItemSource.DataSource;
        set
        {
            // Layout is suspended while the export element and list source change and the columns
            // are rebuilt, so the control lays out once at ResumeLayout.
            this.SuspendLayout();

            // The export action and the list are given the same matrix list instance, so the
            // export works on the rows the table shows.
            this._exportAction.Element = value;
            this._lvItemSource.DataSource = value;

            this.dtlErgebnisse.RebuildColumns();

            this.ResumeLayout();
        }
    }

    /// <summary>
    /// Replaces the fixed captions set in InitializeComponent with resource strings. The
    /// constructor calls this last, so it also runs in design mode.
    /// </summary>
    public void InitializeLocalizations()
    {
        this.tsmiColor.Text = StatistikResources.ChartControl_ToolStripMenuItem_FarbenAnzeigen;
        this.btnLeisteSpeichern.Text = StatistikResources.ChartControl_Button_Speichern;
        this.sbDrucken.Text = StatistikResources.ChartControl_SplitButton_Drucken;
        this.sbLegende.Text = StatistikResources.ChartControl_SplitButton_Legende;
        this.sbDatenpunkte.Text = StatistikResources.ChartControl_SplitButton_Datenpunkte;
        this.tpChartDaten.Text = StatistikResources.ChartControl_TabPage_Daten;
        this.btnExport.Text = StatistikResources.ChartControl_Button_Exportieren;
        this.tpChartAnsichtsEinstellungen.Text = StatistikResources.ChartControl_TabPage_Diagrammeinstellungen;
        this.tabPage1.Text = StatistikResources.ChartControl_TabPage_Zusammenfassung;
        this.tsmiSichtbar.Text = StatistikResources.ChartControl_ToolStripMenuItem_Sichtbar;
        this.btnHelp.ToolTip = StatistikResources.ChartControl_Button_Help_ToolTip;
    }

    /// <summary>
    /// Called only outside design mode, because the handlers reach into _chartControl, which exists
    /// only then.
    /// </summary>
    private void InitializeActions()
    {
        this._saveAction.Bind(this.btnLeisteSpeichern);
        this._saveAction.Run += (_, _) => this._chartControl.SaveChartImage();

        this._exportAction.Bind(this.btnExport);;
        this._zoomInAction.Bind(this.btnZoomIn);
        this._zoomOutAction.Bind(this.btnZoomOut);
        this._zoomResetAction.Bind(this.btnZoomReset);

        this._chartHelpAction.Bind(this.btnHelp);
        this._chartHelpAction.Run += (_, _) => this.OpenHelpLink();

        this._zoomInAction.Run += (_, _) => this._chartControl.ZoomIn();
        this._zoomOutAction.Run += (_, _) => this._chartControl.ZoomOut();
        this._zoomResetAction.Run += (_, _) => this._chartControl.ZoomReset();

        this._listviewFarbenAnzeigenAction.Bind(this.tsmiColor);
        // The menu action flips the flag on the template, not on this control. The new value
        // reaches the list and the check mark through the TabelleEinfaerben binding.
        this._listviewFarbenAnzeigenAction.Run += (_, _) => this.Datasource.TabelleEinfaerben =
                                                                !this.Datasource.TabelleEinfaerben;

        // The wheel delta goes straight to the chart; for example, one notch forward gives +120
        // and one notch back gives -120.
        this._chartControl.MouseWheel += (_, args) => this._chartControl.ZoomMouse(args.Delta);
    }


    /// <summary>
    /// Each call pairs a template property with a private property of this control. The MatrixListe
    /// pairing drives the table and the export element, and the TabelleEinfaerben pairing drives
    /// row colouring.
    /// </summary>
    private void InitializeBindings()
    {
        this._binder
            .Bind(
                ds => ds.BausteinDiagrammAnsicht,
                ctrl => ctrl.BausteinDiagrammAnsicht);

        this._binder
            .Bind(
                ds => ds.DreiDEinstellungen,
                ctrl => ctrl.DreidimensionaleEinstellungen);

        this._binder
            .Bind(
                ds => ds.SerienInhalte,
                ctrl => ctrl.MatrixListe);

        this._binder
            .Bind(
                ds => ds.DetaillierteInformationen,
                ctrl => ctrl.DetaillierteInformationen);

        this._binder
            .Bind(
                ds => ds.Hinweis,
                ctrl => ctrl.Hinweis);

        this._binder
            .Bind(
                ds => ds.TabelleEinfaerben,
                ctrl => ctrl.TabelleEinfaerben);

        // Binds the chart's KannZoomen to this control's KannZoom, so the zoom buttons follow the
        // chart's own zoom state.
        this._chartBinder
            .Bind(
                ds => ds.KannZoomen,
                ctrl => ctrl.KannZoom);
    }

    /// <summary>
    /// Opens the help guide page in the default browser; the result of the Try call is not used.
    /// </summary>
    private void OpenHelpLink()
    {
        UriExtensions.TryOpenUriWithDefaultBrowser(
            "https://guide.example/Grafische_Statistikauswertungen_verwalten");
    }

    /// <summary>
    /// Disposes the designer's component container, which owns the context menus, split buttons and
    /// error provider created with it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a horizontal split. The top holds the chart grid, the help and zoom column, and the
    /// save, print, legend and data-point buttons. The bottom holds a tab control with the data
    /// list, export button and hint label, the chart settings page and the summary page. Cell 0,0
    /// of tlpChart is left empty here, and the constructor later places the chart there.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        this.cmsListViewSetting = new ContextMenuStrip(this.components);
        this.tsmiColor = new ToolStripMenuItem();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.splitContainer1 = new SplitContainer();
        this.tlpChart = new TableLayoutPanel();
        this.tableLayoutPanel3 = new TableLayoutPanel();
        this.btnHelp = new cylatroIconButton();
        this.btnZoomIn = new Button();
        this.btnZoomOut = new Button();
        this.btnZoomReset = new Button();
        this.flpButtons = new FlowLayoutPanel();
        this.btnLeisteSpeichern = new Button();
        this.sbDrucken = new SplitButton(this.components);
        this.sbLegende = new SplitButton(this.components);
        this.sbDatenpunkte = new SplitButton(this.components);
        this.cylatroStatistikTabControl1 = new talteNor.Statistik.cylatroStatistikTabControl();
        this.tpChartDaten = new TabPage();
        this.tableLayoutPanel2 = new TableLayoutPanel();
        this.dtlErgebnisse = new DataListView();
        this.btnExport = new Button();
        this.tpChartAnsichtsEinstellungen = new TabPage();
        this.chartVisuellSettingsControll1 = new ChartEinstellungsControl();
        this.tabPage1 = new TabPage();
        this.ctrlDetailText = new DetailTextControl();
        this.contextMenuLegende = new ContextMenuStrip(this.components);
        this.tsmiSichtbar = new ToolStripMenuItem();
        this.contextMenuDatenpunkte = new ContextMenuStrip(this.components);
        this.errorProvider1 = new ErrorProvider(this.components);
        this.lblHinweis = new Label();
        this.cmsListViewSetting.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        ((ISupportInitialize)this.splitContainer1).BeginInit();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.tlpChart.SuspendLayout();
        this.tableLayoutPanel3.SuspendLayout();
        this.flpButtons.SuspendLayout();
        this.cylatroStatistikTabControl1.SuspendLayout();
        this.tpChartDaten.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.tpChartAnsichtsEinstellungen.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.contextMenuLegende.SuspendLayout();
        ((ISupportInitialize)this.errorProvider1).BeginInit();
        this.SuspendLayout();
        // cmsListViewSetting
        this.cmsListViewSetting.Items.AddRange(new ToolStripItem[] { this.tsmiColor });
        this.cmsListViewSetting.Name = "cmsListViewSetting";
        this.cmsListViewSetting.Size = new System.Drawing.Size(161, 26);
        // tsmiColor
        this.tsmiColor.CheckOnClick = true;
        this.tsmiColor.Name = "tsmiColor";
        this.tsmiColor.Size = new System.Drawing.Size(160, 22);
        this.tsmiColor.Text = "Farben anzeigen";
        // tableLayoutPanel1
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 0);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 1;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 46.95652F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(939, 661);
        this.tableLayoutPanel1.TabIndex = 1;
        // splitContainer1
        this.splitContainer1.Dock = DockStyle.Fill;
        this.splitContainer1.Location = new System.Drawing.Point(3, 3);
        this.splitContainer1.Name = "splitContainer1";
        this.splitContainer1.Orientation = Orientation.Horizontal;
        this.splitContainer1.Panel1.Controls.Add(this.tlpChart);
        this.splitContainer1.Panel2.Controls.Add(this.cylatroStatistikTabControl1);
        this.splitContainer1.Size = new System.Drawing.Size(933, 655);
        this.splitContainer1.SplitterDistance = 360;
        this.splitContainer1.TabIndex = 3;
        // tlpChart
        this.tlpChart.ColumnCount = 2;
        this.tlpChart.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tlpChart.ColumnStyles.Add(new ColumnStyle());
        this.tlpChart.Controls.Add(this.tableLayoutPanel3, 1, 0);
        this.tlpChart.Controls.Add(this.flpButtons, 0, 1);
        this.tlpChart.Dock = DockStyle.Fill;
        this.tlpChart.Location = new System.Drawing.Point(0, 0);
        this.tlpChart.Name = "tlpChart";
        this.tlpChart.RowCount = 2;
        this.tlpChart.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tlpChart.RowStyles.Add(new RowStyle());
        this.tlpChart.Size = new System.Drawing.Size(933, 360);
        this.tlpChart.TabIndex = 2;
        // tableLayoutPanel3
        this.tableLayoutPanel3.AccessibleRole = AccessibleRole.None;
        this.tableLayoutPanel3.AutoSize = true;
        this.tableLayoutPanel3.ColumnCount = 1;
        this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel3.Controls.Add(this.btnHelp, 0, 0);
        this.tableLayoutPanel3.Controls.Add(this.btnZoomIn, 0, 4);
        this.tableLayoutPanel3.Controls.Add(this.btnZoomOut, 0, 5);
        this.tableLayoutPanel3.Controls.Add(this.btnZoomReset, 0, 6);
        this.tableLayoutPanel3.Dock = DockStyle.Fill;
        this.tableLayoutPanel3.Location = new System.Drawing.Point(891, 0);
        this.tableLayoutPanel3.Margin = new Padding(0);
        this.tableLayoutPanel3.Name = "tableLayoutPanel3";
        this.tableLayoutPanel3.RowCount = 7;
        this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel3.Size = new System.Drawing.Size(42, 325);
        this.tableLayoutPanel3.TabIndex = 7;
        // btnHelp
        this.btnHelp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
        this.btnHelp.Image = melveFen.Properties.Resources.Statistik_ZumGuide;
        this.btnHelp.Location = new System.Drawing.Point(3, 2);
        this.btnHelp.Margin = new Padding(2);
        this.btnHelp.Name = "btnHelp";
        this.btnHelp.Size = new System.Drawing.Size(36, 36);
        this.btnHelp.TabIndex = 1;
        this.btnHelp.UseVisualStyleBackColor = true;
        // btnZoomIn
        this.btnZoomIn.Image = melveFen.Properties.Resources.Statistik_ZoomIn;
        this.btnZoomIn.Location = new System.Drawing.Point(3, 202);
        this.btnZoomIn.Name = "btnZoomIn";
        this.btnZoomIn.Size = new System.Drawing.Size(36, 36);
        this.btnZoomIn.TabIndex = 4;
        this.btnZoomIn.UseVisualStyleBackColor = true;
        // btnZoomOut
        this.btnZoomOut.Image = melveFen.Properties.Resources.Statistik_ZoomOut;
        this.btnZoomOut.Location = new System.Drawing.Point(3, 244);
        this.btnZoomOut.Name = "btnZoomOut";
        this.btnZoomOut.Size = new System.Drawing.Size(36, 36);
        this.btnZoomOut.TabIndex = 5;
        this.btnZoomOut.UseVisualStyleBackColor = true;
        // btnZoomReset
        this.btnZoomReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnZoomReset.Image = melveFen.Properties.Resources.Statistik_ZoomZero;
        this.btnZoomReset.Location = new System.Drawing.Point(3, 286);
        this.btnZoomReset.Name = "btnZoomReset";
        this.btnZoomReset.Size = new System.Drawing.Size(36, 36);
        this.btnZoomReset.TabIndex = 6;
        this.btnZoomReset.UseVisualStyleBackColor = true;
        // flpButtons
        this.flpButtons.AutoSize = true;
        this.flpButtons.Controls.Add(this.btnLeisteSpeichern);
        this.flpButtons.Controls.Add(this.sbDrucken);
        this.flpButtons.Controls.Add(this.sbLegende);
        this.flpButtons.Controls.Add(this.sbDatenpunkte);
        this.flpButtons.Dock = DockStyle.Fill;
        this.flpButtons.Location = new System.Drawing.Point(3, 328);
        this.flpButtons.Name = "flpButtons";
        this.flpButtons.Size = new System.Drawing.Size(885, 29);
        this.flpButtons.TabIndex = 8;
        // btnLeisteSpeichern
        this.btnLeisteSpeichern.AutoSize = true;
        this.btnLeisteSpeichern.Dock = DockStyle.Fill;
        this.btnLeisteSpeichern.Location = new System.Drawing.Point(3, 3);
        this.btnLeisteSpeichern.Name = "btnLeisteSpeichern";
        this.btnLeisteSpeichern.Size = new System.Drawing.Size(75, 23);
        this.btnLeisteSpeichern.TabIndex = 2;
        this.btnLeisteSpeichern.Text = "Speichern";
        this.btnLeisteSpeichern.UseVisualStyleBackColor = true;
        // sbDrucken
        this.sbDrucken.AutoSize = true;
        this.sbDrucken.Dock = DockStyle.Fill;
        this.sbDrucken.Location = new System.Drawing.Point(84, 3);
        this.sbDrucken.Name = "sbDrucken";
        this.sbDrucken.Size = new System.Drawing.Size(75, 23);
        this.sbDrucken.TabIndex = 5;
        this.sbDrucken.Text = "Drucken";
        this.sbDrucken.UseVisualStyleBackColor = true;
        // sbLegende
        this.sbLegende.AutoSize = true;
        this.sbLegende.Dock = DockStyle.Fill;
        this.sbLegende.Location = new System.Drawing.Point(165, 3);
        this.sbLegende.Name = "sbLegende";
        this.sbLegende.Size = new System.Drawing.Size(77, 23);
        this.sbLegende.TabIndex = 4;
        this.sbLegende.Text = "Legende";
        this.sbLegende.UseVisualStyleBackColor = true;
        // sbDatenpunkte
        this.sbDatenpunkte.AutoSize = true;
        this.sbDatenpunkte.Dock = DockStyle.Fill;
        this.sbDatenpunkte.Location = new System.Drawing.Point(248, 3);
        this.sbDatenpunkte.Name = "sbDatenpunkte";
        this.sbDatenpunkte.Size = new System.Drawing.Size(97, 23);
        this.sbDatenpunkte.TabIndex = 3;
        this.sbDatenpunkte.Text = "Datenpunkte";
        this.sbDatenpunkte.UseVisualStyleBackColor = true;
        // cylatroStatistikTabControl1
        this.cylatroStatistikTabControl1.Controls.Add(this.tpChartDaten);
        this.cylatroStatistikTabControl1.Controls.Add(this.tpChartAnsichtsEinstellungen);
        this.cylatroStatistikTabControl1.Controls.Add(this.tabPage1);
        this.cylatroStatistikTabControl1.Dock = DockStyle.Fill;
        this.cylatroStatistikTabControl1.HoverColor = System.Drawing.Color.Empty;
        this.cylatroStatistikTabControl1.Location = new System.Drawing.Point(0, 0);
        this.cylatroStatistikTabControl1.Name = "cylatroStatistikTabControl1";
        this.cylatroStatistikTabControl1.SelectedColor = System.Drawing.Color.Empty;
        this.cylatroStatistikTabControl1.SelectedIndex = 0;
        this.cylatroStatistikTabControl1.Size = new System.Drawing.Size(933, 291);
        this.cylatroStatistikTabControl1.SizeMode = TabSizeMode.FillToRight;
        this.cylatroStatistikTabControl1.TabIndex = 7;
        this.cylatroStatistikTabControl1.TextColor = System.Drawing.Color.Empty;
        this.cylatroStatistikTabControl1.TextHoverColor = System.Drawing.Color.Empty;
        this.cylatroStatistikTabControl1.TextSelectedColor = System.Drawing.Color.Empty;
        // tpChartDaten
        this.tpChartDaten.Controls.Add(this.tableLayoutPanel2);
        this.tpChartDaten.Location = new System.Drawing.Point(4, 22);
        this.tpChartDaten.Name = "tpChartDaten";
        this.tpChartDaten.Padding = new Padding(3);
        this.tpChartDaten.Size = new System.Drawing.Size(925, 265);
        this.tpChartDaten.TabIndex = 0;
        this.tpChartDaten.Text = "Daten";
        this.tpChartDaten.UseVisualStyleBackColor = true;
        // tableLayoutPanel2
        this.tableLayoutPanel2.ColumnCount = 2;
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel2.Controls.Add(this.dtlErgebnisse, 0, 0);
        this.tableLayoutPanel2.Controls.Add(this.btnExport, 0, 1);
        this.tableLayoutPanel2.Controls.Add(this.lblHinweis, 1, 1);
        this.tableLayoutPanel2.Dock = DockStyle.Fill;
        this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 2;
        this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel2.Size = new System.Drawing.Size(919, 259);
        this.tableLayoutPanel2.TabIndex = 0;
        // dtlErgebnisse
        this.dtlErgebnisse.AllowRearrangingDragAndDrop = true;
        this.dtlErgebnisse.AutoScroll = true;
        this.dtlErgebnisse.AutoSelectAddedItem = false;
        this.dtlErgebnisse.AutoSelectFirstItem = false;
        this.dtlErgebnisse.AutoSelectNextItemAfterRemoval = false;
        this.dtlErgebnisse.AutoSize = true;
        this.dtlErgebnisse.CausesValidation = false;
        this.dtlErgebnisse.CheckBoxes = false;
        this.dtlErgebnisse.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        this.tableLayoutPanel2.SetColumnSpan(this.dtlErgebnisse, 2);
        this.dtlErgebnisse.ContextMenuStrip = this.cmsListViewSetting;
        this.dtlErgebnisse.DataMember = string.Empty;
        this.dtlErgebnisse.DataSource = null;
        this.dtlErgebnisse.Dock = DockStyle.Fill;
        this.dtlErgebnisse.EditCommand = null;
        this.dtlErgebnisse.EmptyListMessage = string.Empty;
        this.dtlErgebnisse.Filter = null;
        this.dtlErgebnisse.InfoText = null;
        this.dtlErgebnisse.IsLoading = false;
        this.dtlErgebnisse.Location = new System.Drawing.Point(3, 3);
        this.dtlErgebnisse.MultiSelect = false;
        this.dtlErgebnisse.Name = "dtlErgebnisse";
        this.dtlErgebnisse.RemoveCommand = null;
        this.dtlErgebnisse.SelectedItem = null;
        this.dtlErgebnisse.Size = new System.Drawing.Size(913, 224);
        this.dtlErgebnisse.TabIndex = 1;
        // btnExport
        this.btnExport.Location = new System.Drawing.Point(3, 233);
        this.btnExport.Name = "btnExport";
        this.btnExport.Size = new System.Drawing.Size(75, 23);
        this.btnExport.TabIndex = 2;
        this.btnExport.Text = "Exportieren";
        this.btnExport.UseVisualStyleBackColor = true;
        // tpChartAnsichtsEinstellungen
        this.tpChartAnsichtsEinstellungen.Controls.Add(this.chartVisuellSettingsControll1);
        this.tpChartAnsichtsEinstellungen.Location = new System.Drawing.Point(4, 22);
        this.tpChartAnsichtsEinstellungen.Name = "tpChartAnsichtsEinstellungen";
        this.tpChartAnsichtsEinstellungen.Padding = new Padding(3);
        this.tpChartAnsichtsEinstellungen.Size = new System.Drawing.Size(925, 265);
        this.tpChartAnsichtsEinstellungen.TabIndex = 1;
        this.tpChartAnsichtsEinstellungen.Text = "Diagrammeinstellungen";
        this.tpChartAnsichtsEinstellungen.UseVisualStyleBackColor = true;
        // chartVisuellSettingsControll1
        this.chartVisuellSettingsControll1.AllgemeineEinstellungen = null;
        this.chartVisuellSettingsControll1.Dock = DockStyle.Fill;
        this.chartVisuellSettingsControll1.DreiDEinstellungen = null;
        this.chartVisuellSettingsControll1.Location = new System.Drawing.Point(3, 3);
        this.chartVisuellSettingsControll1.Name = "chartVisuellSettingsControll1";
        this.chartVisuellSettingsControll1.Size = new System.Drawing.Size(919, 259);
        this.chartVisuellSettingsControll1.TabIndex = 0;
        // tabPage1
        this.tabPage1.Controls.Add(this.ctrlDetailText);
        this.tabPage1.Location = new System.Drawing.Point(4, 22);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(925, 265);
        this.tabPage1.TabIndex = 2;
        this.tabPage1.Text = "Zusammenfassung";
        this.tabPage1.UseVisualStyleBackColor = true;
        // ctrlDetailText
        this.ctrlDetailText.AutoSize = true;
        this.ctrlDetailText.DetaillierteInformationen = string.Empty;
        this.ctrlDetailText.Dock = DockStyle.Fill;
        this.ctrlDetailText.Location = new System.Drawing.Point(3, 3);
        this.ctrlDetailText.Name = "ctrlDetailText";
        this.ctrlDetailText.Size = new System.Drawing.Size(919, 259);
        this.ctrlDetailText.TabIndex = 0;
        // contextMenuLegende
        this.contextMenuLegende.Items.AddRange(new ToolStripItem[] { this.tsmiSichtbar });
        this.contextMenuLegende.Name = "contextMenuLegende";
        this.contextMenuLegende.Size = new System.Drawing.Size(118, 26);
        // tsmiSichtbar
        this.tsmiSichtbar.Name = "tsmiSichtbar";
        this.tsmiSichtbar.Size = new System.Drawing.Size(117, 22);
        this.tsmiSichtbar.Text = "Sichtbar";
        // contextMenuDatenpunkte
        this.contextMenuDatenpunkte.Name = "contextMenuDatenpunkte";
        this.contextMenuDatenpunkte.Size = new System.Drawing.Size(61, 4);
        // errorProvider1
        this.errorProvider1.ContainerControl = this;
        // lblHinweis
        this.lblHinweis.AutoSize = true;
        this.lblHinweis.Dock = DockStyle.Fill;
        this.lblHinweis.Location = new System.Drawing.Point(84, 230);
        this.lblHinweis.Name = "lblHinweis";
        this.lblHinweis.Size = new System.Drawing.Size(832, 29);
        this.lblHinweis.TabIndex = 3;
        this.lblHinweis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // ChartControl
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "ChartControl";
        this.Size = new System.Drawing.Size(939, 661);
        this.cmsListViewSetting.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        ((ISupportInitialize)this.splitContainer1).EndInit();
        this.splitContainer1.ResumeLayout(false);
        this.tlpChart.ResumeLayout(false);
        this.tlpChart.PerformLayout();
        this.tableLayoutPanel3.ResumeLayout(false);
        this.flpButtons.ResumeLayout(false);
        this.flpButtons.PerformLayout();
        this.cylatroStatistikTabControl1.ResumeLayout(false);
        this.tpChartDaten.ResumeLayout(false);
        this.tableLayoutPanel2.ResumeLayout(false);
        this.tableLayoutPanel2.PerformLayout();
        this.tpChartAnsichtsEinstellungen.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage1.PerformLayout();
        this.contextMenuLegende.ResumeLayout(false);
        ((ISupportInitialize)this.errorProvider1).EndInit();
        this.ResumeLayout(false);
    }
}
