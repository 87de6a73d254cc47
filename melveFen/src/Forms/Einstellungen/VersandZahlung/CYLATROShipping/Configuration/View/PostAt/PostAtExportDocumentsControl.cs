/*
 * Edits the export-document part of the Post AT settings: four document counts, a customs option
 * drop-down, two text fields and three check boxes. Unlike the general tab, this control binds
 * only once. The first DataSource assignment fills the customs option list and creates the
 * bindings, and every later assignment only swaps the model inside the binder. The constructor
 * builds the layout first, then the binder (outside design mode) and then the resource texts.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.PostAt;

/// <summary>
/// The Post AT settings' export documents (written from its resources, ShippingConfiguration_PostAtExportDocumentsControl_*,
/// and the members its host sets): how many invoices, certificates of origin, export licences and waybills are enclosed,
/// the kind of the shipment in the customs declaration, its description, the delivery instructions, English article
/// descriptions, combined positions and shortened tariff numbers. Without a view model (no export documents) it edits
/// nothing.
/// </summary>
[ToolboxItem(false)]
public class PostAtExportDocumentsControl : ValidatableControlBase, ILocalizable
{
    /// <summary>
    /// Only created outside design mode; in the designer it stays null.
    /// </summary>
    private readonly SimpleViewModelBinder<PostAtShippingConfigurationViewModel> _binder;
    /// <summary>
    /// Ensures InitializeBindings and the filling of the drop-down happen only on the first
    /// assignment to DataSource, even when that first value is null.
    /// </summary>
    private bool _bindingsInitialized;

    private TableLayoutPanel tblMain;
    private GroupBox gbDocuments;
    private TableLayoutPanel tblDocuments;
    private Label lblInvoiceCount;
    private NumericUpDown nudInvoiceCount;
    private Label lblUrsprungszeugnisCount;
    private NumericUpDown nudUrsprungszeugnisCount;
    private Label lblExportlizentCount;
    private NumericUpDown nudExportlizentCount;
    private Label lblFrachtbriefCount;
    private NumericUpDown nudFrachtbriefCount;
    private GroupBox gbSonstiges;
    private TableLayoutPanel tblSonstiges;
    private Label lblCustomOptions;
    private ComboBox cbCustomOptions;
    private Label lblExportDocumentsDescription;
    private TextBox tbExportDocumentsDescription;
    private Label lblDeliveryInstructions;
    private TextBox tbDeliveryInstructions;
    private CheckBox cbArtikelbeschreibungEnglisch;
    private CheckBox cbPositionenZusammenfassen;
    private CheckBox cbShrinkTaricCode;

    public PostAtExportDocumentsControl()
    {
        // This must come before the binder and the localization, since both use controls created
        // here.
        InitializeComponent();

        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<PostAtShippingConfigurationViewModel>(this, errorProvider1);
        }

        InitializeLocalizations();
    }

    /// <summary>The Post AT settings while export documents are made; null leaves the fields without a view model.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public PostAtShippingConfigurationViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // On the first assignment, the drop-down list is filled before the bindings are made.
            // The CustomsOptions setter searches cbCustomOptions.DataSource for the matching
            // entry, so the list has to exist before anything writes through it.
            if (!_bindingsInitialized)
            {
                cbCustomOptions.DataSource = EnumReader.GetValues<PostAtCustomsOptions>().ToList();
                InitializeBindings();
                _bindingsInitialized = true;
            }

            // Later assignments, including null, only replace the model. The bindings already made
            // stay in place and read the new model through DataSource.
            _binder.DataSource = value;
        }
    }

    /// <summary>
    /// The getter truncates the decimal to an int, so 2.7 would read as 2. The setter throws for
    /// values outside 0 to 99, the range InitializeComponent gives these counters.
    /// </summary>
    [DefaultValue(0)]
    public int AnzahlBeigelegterRechnungen { get => (int)nudInvoiceCount.Value; set => nudInvoiceCount.Value = value; }

    [DefaultValue(0)]
    public int AnzahlBeigelegterUrsprungszeugnisse { get => (int)nudUrsprungszeugnisCount.Value; set => nudUrsprungszeugnisCount.Value = value; }

    [DefaultValue(0)]
    public int AnzahlBeigelegterExportlizenzen { get => (int)nudExportlizentCount.Value; set => nudExportlizentCount.Value = value; }

    [DefaultValue(0)]
    public int AnzahlBeigelegterFrachtbriefe { get => (int)nudFrachtbriefCount.Value; set => nudFrachtbriefCount.Value = value; }

    [DefaultValue("")]
    public string ExportTypeDescription { get => tbExportDocumentsDescription.Text; set => tbExportDocumentsDescription.Text = value; }

    [DefaultValue("")]
    public string DeliveryInstructions { get => tbDeliveryInstructions.Text; set => tbDeliveryInstructions.Text = value; }

    [DefaultValue(false)]
    public bool ShrinkTaricCode { get => cbShrinkTaricCode.Checked; set => cbShrinkTaricCode.Checked = value; }

    /// <summary>
    /// The getter falls back to Standard when no EnumValue is selected. The setter picks the list
    /// entry whose Value equals the enum's int. If there is no such entry, FirstOrDefault returns
    /// null, which clears the selection, and the getter then reports Standard again.
    /// </summary>
    private PostAtCustomsOptions CustomsOptions
    {
        get => cbCustomOptions.SelectedItem is EnumValue item ? (PostAtCustomsOptions)item.Value : PostAtCustomsOptions.Standard;
        set => cbCustomOptions.SelectedItem = ((IEnumerable<EnumValue>)cbCustomOptions.DataSource).FirstOrDefault(a => a.Value == (int)value);
    }

    public void InitializeLocalizations()
    {
        gbDocuments.Text = CYLATROShippingResources.ShippingConfiguration_PostAtExportDocumentsControl_gbDocuments_Text;
        lblInvoiceCount.Text = CYLATROShippingResources.ShippingConfiguration_PostAtExportDocumentsControl_lblInvoiceCount_Text;
        lblUrsprungszeugnisCount.Text = CYLATROShippingResources.ShippingConfiguration_PostAtExportDocumentsControl_lblUrsprungszeugnisCount_Text;
        lblExportlizentCount.Text = CYLATROShippingResources.ShippingConfiguration_PostAtExportDocumentsControl_lblExportlizentCount_Text;
        lblFrachtbriefCount.Text = CYLATROShippingResources.ShippingConfiguration_PostAtExportDocumentsControl_lblFrachtbriefCount_Text;
        gbSonstiges.Text = CYLATROShippingResources.ShippingConfiguration_PostAtExportDocumentsControl_gbSonstiges_Text;
        lblCustomOptions.Text = CYLATROShippingResources.ShippingConfiguration_PostAtExportDocumentsControl_lblCustomOptions_Text;
        lblExportDocumentsDescription.Text = CYLATROShippingResources.ShippingConfiguration_PostAtExportDocumentsControl_lblExportDocumentsDescription_Text;
        lblDeliveryInstructions.Text = CYLATROShippingResources.ShippingConfiguration_PostAtExportDocumentsControl_lblDeliveryInstructions_Text;
        cbArtikelbeschreibungEnglisch.Text = CYLATROShippingResources.ShippingConfiguration_PostAtExportDocumentsControl_cbArtikelbeschreibungEnglisch_Text;
        cbPositionenZusammenfassen.Text = CYLATROShippingResources.ShippingConfiguration_PostAtExportDocumentsControl_cbPositionenZusammenfassen_Text;
        cbShrinkTaricCode.Text = CYLATROShippingResources.ShippingConfiguration_PostAtExportDocumentsControl_cbShrinkTaricCode_Text;
    }

    /// <summary>
    /// The expressions go through the public DataSource property, so each one reads whichever model
    /// the binder currently holds. The two lambda calls bind check boxes directly to view-model
    /// members, without a wrapping property.
    /// </summary>
    private void InitializeBindings()
    {
        _binder.Bind(() => DataSource.AmountOfInvoices, () => AnzahlBeigelegterRechnungen, nudInvoiceCount);
        _binder.Bind(() => DataSource.AmountOfCertificatesOfOrigin, () => AnzahlBeigelegterUrsprungszeugnisse, nudUrsprungszeugnisCount);
        _binder.Bind(() => DataSource.AmountOfExportLicenses, () => AnzahlBeigelegterExportlizenzen, nudExportlizentCount);
        _binder.Bind(() => DataSource.AmountOfWaybills, () => AnzahlBeigelegterFrachtbriefe, nudFrachtbriefCount);
        _binder.Bind(() => DataSource.CustomsOptions, () => CustomsOptions, cbCustomOptions);
        _binder.Bind(() => DataSource.ExportTypeDescription, () => ExportTypeDescription, tbExportDocumentsDescription);
        _binder.Bind(() => DataSource.DeliveryInstructions, () => DeliveryInstructions, tbDeliveryInstructions);
        _binder.Bind(vm => vm.UseDefaultExportLanguage, cbArtikelbeschreibungEnglisch);
        _binder.Bind(vm => vm.UseExportDocumentsPositionCombinedControl, cbPositionenZusammenfassen);
        _binder.Bind(() => DataSource.ShrinkTaricCode, () => ShrinkTaricCode, cbShrinkTaricCode);
    }

    /// <summary>
    /// Builds two stacked groups: the document counts in a fixed 140-pixel row and the other
    /// settings below it, filling the rest. A single loop lays out both tables with columns of 40%
    /// and 60% and one table row per array entry. The first control of each row is left-anchored
    /// and auto-sized, which in the three check-box rows is the check box itself. The counters
    /// accept 0 to 99, and the customs drop-down only allows listed values.
    /// </summary>
    private void InitializeComponent()
    {
        tblMain = new TableLayoutPanel();
        gbDocuments = new GroupBox();
        tblDocuments = new TableLayoutPanel();
        lblInvoiceCount = new Label();
        nudInvoiceCount = new NumericUpDown();
        lblUrsprungszeugnisCount = new Label();
        nudUrsprungszeugnisCount = new NumericUpDown();
        lblExportlizentCount = new Label();
        nudExportlizentCount = new NumericUpDown();
        lblFrachtbriefCount = new Label();
        nudFrachtbriefCount = new NumericUpDown();
        gbSonstiges = new GroupBox();
        tblSonstiges = new TableLayoutPanel();
        lblCustomOptions = new Label();
        cbCustomOptions = new ComboBox();
        lblExportDocumentsDescription = new Label();
        tbExportDocumentsDescription = new TextBox();
        lblDeliveryInstructions = new Label();
        tbDeliveryInstructions = new TextBox();
        cbArtikelbeschreibungEnglisch = new CheckBox();
        cbPositionenZusammenfassen = new CheckBox();
        cbShrinkTaricCode = new CheckBox();
        SuspendLayout();
        tblMain.ColumnCount = 1;
        tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblMain.Controls.Add(gbDocuments, 0, 0);
        tblMain.Controls.Add(gbSonstiges, 0, 1);
        tblMain.Dock = DockStyle.Fill;
        tblMain.Name = "tblMain";
        tblMain.RowCount = 2;
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 140F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        Control[][] documents =
        {
            new Control[] { lblInvoiceCount, nudInvoiceCount },
            new Control[] { lblUrsprungszeugnisCount, nudUrsprungszeugnisCount },
            new Control[] { lblExportlizentCount, nudExportlizentCount },
            new Control[] { lblFrachtbriefCount, nudFrachtbriefCount }
        };
        Control[][] others =
        {
            new Control[] { lblCustomOptions, cbCustomOptions },
            new Control[] { lblExportDocumentsDescription, tbExportDocumentsDescription },
            new Control[] { lblDeliveryInstructions, tbDeliveryInstructions },
            new Control[] { cbArtikelbeschreibungEnglisch },
            new Control[] { cbPositionenZusammenfassen },
            new Control[] { cbShrinkTaricCode }
        };
        foreach ((TableLayoutPanel table, Control[][] rows) in new[] { (tblDocuments, documents), (tblSonstiges, others) })
        {
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            table.RowCount = rows.Length;
            table.Dock = DockStyle.Fill;
            for (int row = 0; row < rows.Length; row++)
            {
                for (int column = 0; column < rows[row].Length; column++)
                {
                    table.Controls.Add(rows[row][column], column, row);
                }
                rows[row][0].Anchor = AnchorStyles.Left;
                rows[row][0].AutoSize = true;
            }
        }
        tblDocuments.Name = "tblDocuments";
        tblSonstiges.Name = "tblSonstiges";
        foreach (NumericUpDown count in new[] { nudInvoiceCount, nudUrsprungszeugnisCount, nudExportlizentCount, nudFrachtbriefCount })
        {
            count.Maximum = 99;
            count.TextAlign = HorizontalAlignment.Right;
        }
        nudInvoiceCount.Name = "nudInvoiceCount";
        nudUrsprungszeugnisCount.Name = "nudUrsprungszeugnisCount";
        nudExportlizentCount.Name = "nudExportlizentCount";
        nudFrachtbriefCount.Name = "nudFrachtbriefCount";
        cbCustomOptions.Dock = DockStyle.Fill;
        cbCustomOptions.DropDownStyle = ComboBoxStyle.DropDownList;
        cbCustomOptions.Name = "cbCustomOptions";
        tbExportDocumentsDescription.Dock = DockStyle.Fill;
        tbExportDocumentsDescription.Name = "tbExportDocumentsDescription";
        tbDeliveryInstructions.Dock = DockStyle.Fill;
        tbDeliveryInstructions.Name = "tbDeliveryInstructions";
        cbArtikelbeschreibungEnglisch.Name = "cbArtikelbeschreibungEnglisch";
        cbPositionenZusammenfassen.Name = "cbPositionenZusammenfassen";
        cbShrinkTaricCode.Name = "cbShrinkTaricCode";
        gbDocuments.Controls.Add(tblDocuments);
        gbDocuments.Dock = DockStyle.Fill;
        gbDocuments.Name = "gbDocuments";
        gbSonstiges.Controls.Add(tblSonstiges);
        gbSonstiges.Dock = DockStyle.Fill;
        gbSonstiges.Name = "gbSonstiges";
        Controls.Add(tblMain);
        Name = "PostAtExportDocumentsControl";
        Size = new System.Drawing.Size(614, 306);
        ResumeLayout(false);
    }
}
