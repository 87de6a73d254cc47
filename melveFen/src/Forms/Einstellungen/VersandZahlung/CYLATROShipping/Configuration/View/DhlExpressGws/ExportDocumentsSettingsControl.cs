/*
 * Shows the export-document settings of a view model inside a check group box. Its table holds the
 * invoice number, MRN, shrink and notification options, paperless trade, a nested
 * combined-position control, and the sender and addressee customs reference numbers. Each input is
 * reached through a wrapper property that the binder pairs with an ExportDocumentsViewModel
 * property when DataSource is assigned, and the same view model goes to the nested control. Four
 * "..." buttons share one pattern: open the template editor with the field's text, write an OK
 * result into the text box, and sync that property. ValidateVm reads DataSource, so a view model
 * must be assigned before it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlExpressGws;

/// <summary>
/// Kept out of the toolbox. errorProvider1 and SetError, used for binding and validation, are not
/// declared here and come from ValidatableControlBase.
/// </summary>
[ToolboxItem(false)]
public class ExportDocumentsSettingsControl : ValidatableControlBase, ILocalizable
{
    #region Fields

    /// <summary>
    /// Stays null when the constructor runs in design mode. DataSource, ValidateVm and the template
    /// buttons all go through it.
    /// </summary>
    private readonly SimpleViewModelBinder<ExportDocumentsViewModel>
        _binder;

    /// <summary>
    /// Container for non-visual components such as the paperless-trade tool tip, released in
    /// Dispose.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Outer five-column table inside gbCreateExportDocuments. Labels sit in column 0, inputs start
    /// in column 1 and span three columns, and the "..." buttons sit in the fixed 53-pixel column
    /// 4.
    /// </summary>
    private TableLayoutPanel tblDhlExporttDocumentSettingsPanel;
    private TableLayoutPanel tblPaperlessTradePanel;
    private TextBox tbInvoiceNumber;
    private Label lblInvoiceNumber;
    private Button btnInvoiceNumber;
    private CheckBox ckShrinkDescription;
    private CheckBox cbElectronicNotification;
    private CheckGroupBox gbCreateExportDocuments;
    private CheckBox cbShrinkTaricCode;
    private TextBox tbExportCustomsReferenceNumberSender;
    private Label lblExportCustomsReferenceNumberSender;
    private Button btnExportCustomsReferenceNumberSender;
    private TextBox tbExportCustomsReferenceNumberAddressee;
    private Label lblExportCustomsReferenceNumberAddressee;
    private Button btnExportCustomsReferenceNumberAddressee;
    /// <summary>
    /// Created on components, so Dispose releases it. It is handed to SetPaperlessTradeToolTip in
    /// the constructor together with the info picture.
    /// </summary>
    private ToolTip ttPaperlessTradeInformation;
    private PictureBox imgPaperlessTradeInformation;
    private CheckBox cbPaperlessTrade;
    /// <summary>
    /// Receives the same view model as this control and is validated from ValidateVm. Its designer
    /// values start as empty strings.
    /// </summary>
    private ExportDocumentsPositionCombinedControl exportDocumentsPositionCombinedControl;
    private TextBox tbMrn;
    private Label lblMrn;
    private Button btnMrn;

    #endregion Fields

    #region Constructors

    public ExportDocumentsSettingsControl()
    {
        // Creates every child control. InitializeLocalizations and the tool-tip setup below would
        // hit null fields without it.
        InitializeComponent();
        // At design time no binder is created, so DataSource and every template button handler
        // depend on a binder that exists only at run time.
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<ExportDocumentsViewModel>(this, errorProvider1);
        }

        InitializeLocalizations();
        // Runs after the localized texts are set, since it works on controls that
        // InitializeComponent has already created.
        SetPaperlessTradeToolTip(ttPaperlessTradeInformation, imgPaperlessTradeInformation);
    }

    #endregion Constructors

    #region Methods

    public override bool ValidateVm()
    {
        // Each result is collected into the list before combining, so the combined-position
        // control is validated and shows its errors even when the invoice number already failed.
        var results = new List<bool> { SetError(tbInvoiceNumber, DataSource.ValidateProperty(() => DataSource.InvoiceNumber)) };
        // The nested control runs its own checks, and its bool joins the invoice-number result.
        // Example: a valid invoice number with an invalid nested control gives [true, false], so
        // ValidateVm returns false.
        var exportDocumentsPositionCombinedControlResult = ExportDocumentsPositionCombinedControl.ValidateVm();
        results.Add(exportDocumentsPositionCombinedControlResult);
        // Valid only when every collected check passed.
        return results.All(a => a);
    }

    /// <summary>
    /// Registers nine bindings, each pairing a view-model property, a wrapper property of this
    /// control, and the control whose value it mirrors. It runs on every DataSource assignment and
    /// needs the run-time binder.
    /// </summary>
    private void InitializeBindings()
    {
        _binder.Bind(() => DataSource.CreateExportDocuments, () => CreateExportDocuments, gbCreateExportDocuments);
        _binder.Bind(() => DataSource.WithElectronicExportNotification, () => WithElectronicExportNotification, cbElectronicNotification);
        _binder.Bind(() => DataSource.ShrinkArticleDescription, () => ShrinkArticleDescription, ckShrinkDescription);
        _binder.Bind(() => DataSource.InvoiceNumber, () => InvoiceNumber, tbInvoiceNumber);
        _binder.Bind(() => DataSource.ShrinkTaricCode, () => ShrinkTaricCode, cbShrinkTaricCode);
        _binder.Bind(() => DataSource.ExportCustomsReferenceNumberSender, () => ExportCustomsReferenceNumberSender, tbExportCustomsReferenceNumberSender);
        _binder.Bind(() => DataSource.ExportCustomsReferenceNumberAddressee, () => ExportCustomsReferenceNumberAddressee, tbExportCustomsReferenceNumberAddressee);
        _binder.Bind(() => DataSource.IsPaperlessTrade, () => IsPaperlessTrade, cbPaperlessTrade);
        _binder.Bind(() => DataSource.MrnNumber, () => MrnNumber, tbMrn);
    }

    private void btnExportCustomsReferenceNumberSender_Click(object sender, EventArgs e)
    {
        var templateEditor = new melveFen.Classes.Templates.TemplateEditor.TemplateEditorFormController();
        // The current text is passed in as the starting template. On any result other than OK, the
        // text box and the view model keep their previous value.
        if (templateEditor.ShowDialog(tbExportCustomsReferenceNumberSender.Text) == DialogResult.OK)
        {
            tbExportCustomsReferenceNumberSender.Text = templateEditor.DataSource;
            // Pushes the edited template into the view model right away, rather than relying on
            // the binder to notice the programmatic Text change.
            _binder.ManualSyncToObject(() => DataSource.ExportCustomsReferenceNumberSender);
        }
    }

    /// <summary>
    /// Same round trip as the sender button, applied to the addressee reference number.
    /// </summary>
    private void btnExportCustomsReferenceNumberAddressee_Click(object sender, EventArgs e)
    {
        var templateEditor = new melveFen.Classes.Templates.TemplateEditor.TemplateEditorFormController();
        if (templateEditor.ShowDialog(tbExportCustomsReferenceNumberAddressee.Text) == DialogResult.OK)
        {
            tbExportCustomsReferenceNumberAddressee.Text = templateEditor.DataSource;
            _binder.ManualSyncToObject(() => DataSource.ExportCustomsReferenceNumberAddressee);
        }
    }

    private void btnInvoiceNumber_Click(object sender, EventArgs e)
    {
        var templateEditor = new melveFen.Classes.Templates.TemplateEditor.TemplateEditorFormController();
        if (templateEditor.ShowDialog(tbInvoiceNumber.Text) == DialogResult.OK)
        {
            tbInvoiceNumber.Text = templateEditor.DataSource;
            // Same pattern as the other template buttons: the text box is written first, then that
            // single property is synced.
            _binder.ManualSyncToObject(() => DataSource.InvoiceNumber);
        }
    }

    /// <summary>
    /// Same round trip for the MRN field: on OK the text box is set, then MrnNumber alone is synced
    /// to the view model.
    /// </summary>
    private void btnMrn_Click(object sender, EventArgs e)
    {
        var templateEditor = new melveFen.Classes.Templates.TemplateEditor.TemplateEditorFormController();
        if (templateEditor.ShowDialog(tbMrn.Text) == DialogResult.OK)
        {
            tbMrn.Text = templateEditor.DataSource;
            _binder.ManualSyncToObject(() => DataSource.MrnNumber);
        }
    }

    #endregion Methods

    #region Properties

    /// <summary>
    /// Hidden from designer serialization, so the designer never writes a view model into
    /// InitializeComponent.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ExportDocumentsViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // Bindings are registered before the view model is handed to the binder. Each
            // assignment to DataSource registers them again.
            InitializeBindings();
            _binder.DataSource = value;
            // The same view-model instance goes to the combined-position control, so both controls
            // edit one object.
            exportDocumentsPositionCombinedControl.DataSource = value;
        }
    }

    /// <summary>
    /// Private wrapper over the text box that serves as the control-side target for the MrnNumber
    /// binding.
    /// </summary>
    private string MrnNumber
    {
        get => tbMrn.Text;
        set => tbMrn.Text = value;
    }

    /// <summary>
    /// Public so hosts can read or set the group box's check state directly, besides the binding.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool CreateExportDocuments
    {
        get => gbCreateExportDocuments.Checked;
        set => gbCreateExportDocuments.Checked = value;
    }

    /// <summary>
    /// Binding target for IsPaperlessTrade, read from and written to the check box.
    /// </summary>
    private bool IsPaperlessTrade
    {
        get => cbPaperlessTrade.Checked;
        set => cbPaperlessTrade.Checked = value;
    }

    /// <summary>
    /// Exposed so ValidateVm and hosts reach the nested control. Replacing it here does not move
    /// the instance placed in the layout.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ExportDocumentsPositionCombinedControl ExportDocumentsPositionCombinedControl
    {
        // After a replacement, later DataSource assignments and ValidateVm reach the new instance.
        get => exportDocumentsPositionCombinedControl;
        set => exportDocumentsPositionCombinedControl = value;
    }

    /// <summary>
    /// Private wrapper used only as the binding target for the addressee reference number. Reads
    /// and writes go straight to the text box.
    /// </summary>
    private string ExportCustomsReferenceNumberAddressee
    {
        get => tbExportCustomsReferenceNumberAddressee.Text;
        set => tbExportCustomsReferenceNumberAddressee.Text = value;
    }

    /// <summary>
    /// Wrapper for the sender reference number, bound the same way as its addressee counterpart.
    /// </summary>
    private string ExportCustomsReferenceNumberSender
    {
        get => tbExportCustomsReferenceNumberSender.Text;
        set => tbExportCustomsReferenceNumberSender.Text = value;
    }

    /// <summary>
    /// Binding target for WithElectronicExportNotification, read from and written to
    /// cbElectronicNotification.
    /// </summary>
    private bool WithElectronicExportNotification
    {
        get => cbElectronicNotification.Checked;
        set => cbElectronicNotification.Checked = value;
    }

    /// <summary>
    /// Binding target for ShrinkArticleDescription on ckShrinkDescription.
    /// </summary>
    private bool ShrinkArticleDescription
    {
        get => ckShrinkDescription.Checked;
        set => ckShrinkDescription.Checked = value;
    }

    /// <summary>
    /// Binding target for InvoiceNumber. ValidateVm shows errors for this property on
    /// tbInvoiceNumber.
    /// </summary>
    private string InvoiceNumber
    {
        get => tbInvoiceNumber.Text;
        set => tbInvoiceNumber.Text = value;
    }

    /// <summary>
    /// Binding target for ShrinkTaricCode on cbShrinkTaricCode.
    /// </summary>
    private bool ShrinkTaricCode
    {
        get => cbShrinkTaricCode.Checked;
        set => cbShrinkTaricCode.Checked = value;
    }

    #endregion Properties

    #region Designer generated code

    /// <summary>
    /// Replaces the designer's German placeholder texts with resource strings. The "..." button
    /// texts and the paperless-trade tool tip are not set here.
    /// </summary>
    public void InitializeLocalizations()
    {
        // Every key except the paperless-trade one is a DhlGkvApi3 export-document text.
        // cbPaperlessTrade uses a shared ExportDocuments key.
        lblInvoiceNumber.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblInvoiceNumber_Text;
        btnInvoiceNumber.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_btnInvoiceNumber_Text;
        ckShrinkDescription.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_ckShrinkDescription_Text;
        cbElectronicNotification.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbElectronicNotification_Text;
        gbCreateExportDocuments.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_gbCreateExportDocuments_Text;
        cbShrinkTaricCode.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbShrinkTaricCode_Text;
        lblExportCustomsReferenceNumberSender.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblExportCustomsReferenceNumberSender_Text;
        lblExportCustomsReferenceNumberAddressee.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblExportCustomsReferenceNumberAddressee_Text;
        cbPaperlessTrade.Text = CYLATROShippingResources.ShippingConfiguration_ExportDocuments_cbPaperlessTrade_Text;
        lblMrn.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblMrn_Text;
    }

    protected override void Dispose(bool disposing)
    {
        // Only components is disposed here; it holds the tool tip. Child controls are disposed by
        // the base class.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree. The check group box fills this control and holds the outer table,
    /// which nests the two-column paperless-trade panel in row 1. Layout is suspended on every
    /// container first and resumed at the end, and the four template buttons get their Click
    /// handlers here. The group box starts unchecked, so CreateExportDocuments reads false until a
    /// view model is bound.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        tblDhlExporttDocumentSettingsPanel = new TableLayoutPanel();
        tblPaperlessTradePanel = new TableLayoutPanel();
        cbPaperlessTrade = new CheckBox();
        imgPaperlessTradeInformation = new PictureBox();
        lblInvoiceNumber = new Label();
        tbInvoiceNumber = new TextBox();
        btnInvoiceNumber = new Button();
        lblMrn = new Label();
        tbMrn = new TextBox();
        btnMrn = new Button();
        ckShrinkDescription = new CheckBox();
        cbShrinkTaricCode = new CheckBox();
        exportDocumentsPositionCombinedControl = new ExportDocumentsPositionCombinedControl();
        lblExportCustomsReferenceNumberSender = new Label();
        tbExportCustomsReferenceNumberSender = new TextBox();
        btnExportCustomsReferenceNumberSender = new Button();
        tbExportCustomsReferenceNumberAddressee = new TextBox();
        lblExportCustomsReferenceNumberAddressee = new Label();
        btnExportCustomsReferenceNumberAddressee = new Button();
        cbElectronicNotification = new CheckBox();
        gbCreateExportDocuments = new CheckGroupBox();
        ttPaperlessTradeInformation = new ToolTip(components);
        ((ISupportInitialize)errorProvider1).BeginInit();
        tblDhlExporttDocumentSettingsPanel.SuspendLayout();
        tblPaperlessTradePanel.SuspendLayout();
        ((ISupportInitialize)imgPaperlessTradeInformation).BeginInit();
        gbCreateExportDocuments.SuspendLayout();
        SuspendLayout();
        // 
        // tblDhlExporttDocumentSettingsPanel
        // 
        tblDhlExporttDocumentSettingsPanel.ColumnCount = 5;
        tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new ColumnStyle());
        tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new ColumnStyle());
        tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new ColumnStyle());
        tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 53F));
        tblDhlExporttDocumentSettingsPanel.Controls.Add(tblPaperlessTradePanel, 1, 1);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblInvoiceNumber, 0, 2);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(tbInvoiceNumber, 1, 2);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(btnInvoiceNumber, 4, 2);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblMrn, 0, 3);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(tbMrn, 1, 3);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(btnMrn, 4, 3);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(ckShrinkDescription, 1, 5);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(cbShrinkTaricCode, 1, 6);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(exportDocumentsPositionCombinedControl, 0, 7);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblExportCustomsReferenceNumberSender, 0, 8);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(tbExportCustomsReferenceNumberSender, 1, 8);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(btnExportCustomsReferenceNumberSender, 4, 8);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(cbElectronicNotification, 1, 4);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblExportCustomsReferenceNumberAddressee, 0, 9);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(tbExportCustomsReferenceNumberAddressee, 1, 9);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(btnExportCustomsReferenceNumberAddressee, 4, 9);
        tblDhlExporttDocumentSettingsPanel.Dock = DockStyle.Fill;
        tblDhlExporttDocumentSettingsPanel.Location = new Point(4, 19);
        tblDhlExporttDocumentSettingsPanel.Margin = new Padding(4);
        tblDhlExporttDocumentSettingsPanel.Name = "tblDhlExporttDocumentSettingsPanel";
        tblDhlExporttDocumentSettingsPanel.RowCount = 9;
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.Size = new Size(1371, 477);
        tblDhlExporttDocumentSettingsPanel.TabIndex = 3;
        // 
        // tblPaperlessTradePanel
        // 
        tblPaperlessTradePanel.ColumnCount = 2;
        tblPaperlessTradePanel.ColumnStyles.Add(new ColumnStyle());
        tblPaperlessTradePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblPaperlessTradePanel.ColumnStyles.Add(new ColumnStyle());
        tblPaperlessTradePanel.Controls.Add(cbPaperlessTrade, 0, 0);
        tblPaperlessTradePanel.Controls.Add(imgPaperlessTradeInformation, 1, 0);
        tblPaperlessTradePanel.Dock = DockStyle.Fill;
        tblPaperlessTradePanel.Location = new Point(210, 4);
        tblPaperlessTradePanel.Margin = new Padding(4);
        tblPaperlessTradePanel.Name = "tblPaperlessTradePanel";
        tblPaperlessTradePanel.RowCount = 1;
        tblPaperlessTradePanel.RowStyles.Add(new RowStyle());
        tblPaperlessTradePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
        tblPaperlessTradePanel.Size = new Size(1119, 30);
        tblPaperlessTradePanel.TabIndex = 1;
        // 
        // cbPaperlessTrade
        // 
        cbPaperlessTrade.AutoSize = true;
        cbPaperlessTrade.Dock = DockStyle.Fill;
        cbPaperlessTrade.Location = new Point(4, 4);
        cbPaperlessTrade.Margin = new Padding(4);
        cbPaperlessTrade.Name = "cbPaperlessTrade";
        cbPaperlessTrade.Size = new Size(131, 24);
        cbPaperlessTrade.TabIndex = 7;
        cbPaperlessTrade.Text = "Paperless Trade";
        cbPaperlessTrade.UseVisualStyleBackColor = true;
        // 
        // imgPaperlessTradeInformation
        // 
        imgPaperlessTradeInformation.Dock = DockStyle.Left;
        imgPaperlessTradeInformation.Image = melveFen.Properties.Resources.info;
        imgPaperlessTradeInformation.Location = new Point(139, 0);
        imgPaperlessTradeInformation.Margin = new Padding(0);
        imgPaperlessTradeInformation.Name = "imgPaperlessTradeInformation";
        imgPaperlessTradeInformation.Size = new Size(27, 32);
        imgPaperlessTradeInformation.SizeMode = PictureBoxSizeMode.CenterImage;
        imgPaperlessTradeInformation.TabIndex = 19;
        imgPaperlessTradeInformation.TabStop = false;
        // 
        // lblInvoiceNumber
        // 
        lblInvoiceNumber.AutoSize = true;
        lblInvoiceNumber.Dock = DockStyle.Fill;
        lblInvoiceNumber.Location = new Point(4, 38);
        lblInvoiceNumber.Margin = new Padding(4, 0, 4, 0);
        lblInvoiceNumber.Name = "lblInvoiceNumber";
        lblInvoiceNumber.Size = new Size(198, 38);
        lblInvoiceNumber.TabIndex = 25;
        lblInvoiceNumber.Text = "Rechnungsnummer:";
        lblInvoiceNumber.TextAlign = ContentAlignment.MiddleRight;
        // 
        // tbInvoiceNumber
        // 
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tbInvoiceNumber, 3);
        tbInvoiceNumber.Dock = DockStyle.Fill;
        tbInvoiceNumber.Location = new Point(210, 44);
        tbInvoiceNumber.Margin = new Padding(4, 6, 4, 4);
        tbInvoiceNumber.Name = "tbInvoiceNumber";
        tbInvoiceNumber.Size = new Size(1104, 22);
        tbInvoiceNumber.TabIndex = 3;
        // 
        // btnInvoiceNumber
        // 
        btnInvoiceNumber.Dock = DockStyle.Fill;
        btnInvoiceNumber.Location = new Point(1322, 42);
        btnInvoiceNumber.Margin = new Padding(4);
        btnInvoiceNumber.Name = "btnInvoiceNumber";
        btnInvoiceNumber.Size = new Size(45, 30);
        btnInvoiceNumber.TabIndex = 26;
        btnInvoiceNumber.Text = "...";
        btnInvoiceNumber.UseVisualStyleBackColor = true;
        btnInvoiceNumber.Click += btnInvoiceNumber_Click;
        // 
        // lblMrn
        // 
        lblMrn.AutoSize = true;
        lblMrn.Dock = DockStyle.Fill;
        lblMrn.Location = new Point(5, 76);
        lblMrn.Margin = new Padding(5, 0, 5, 0);
        lblMrn.Name = "lblMrn";
        lblMrn.Size = new Size(196, 38);
        lblMrn.TabIndex = 25;
        lblMrn.Text = "MRN Nummer:";
        lblMrn.TextAlign = ContentAlignment.MiddleRight;
        // 
        // tbMrn
        // 
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tbMrn, 3);
        tbMrn.Dock = DockStyle.Fill;
        tbMrn.Location = new Point(210, 82);
        tbMrn.Margin = new Padding(4, 6, 4, 4);
        tbMrn.Name = "tbMrn";
        tbMrn.Size = new Size(1104, 22);
        tbMrn.TabIndex = 3;
        // 
        // btnMrn
        // 
        btnMrn.Dock = DockStyle.Fill;
        btnMrn.Location = new Point(1322, 80);
        btnMrn.Margin = new Padding(4);
        btnMrn.Name = "btnMrn";
        btnMrn.Size = new Size(45, 30);
        btnMrn.TabIndex = 26;
        btnMrn.Text = "...";
        btnMrn.UseVisualStyleBackColor = true;
        btnMrn.Click += btnMrn_Click;
        // 
        // ckShrinkDescription
        // 
        ckShrinkDescription.AutoSize = true;
        ckShrinkDescription.Dock = DockStyle.Left;
        ckShrinkDescription.Location = new Point(210, 152);
        ckShrinkDescription.Margin = new Padding(4, 7, 4, 4);
        ckShrinkDescription.Name = "ckShrinkDescription";
        ckShrinkDescription.Size = new Size(217, 20);
        ckShrinkDescription.TabIndex = 8;
        ckShrinkDescription.Text = "Artikelname automatisch kürzen";
        ckShrinkDescription.UseVisualStyleBackColor = true;
        // 
        // cbShrinkTaricCode
        // 
        cbShrinkTaricCode.AutoSize = true;
        cbShrinkTaricCode.Dock = DockStyle.Fill;
        cbShrinkTaricCode.Location = new Point(210, 183);
        cbShrinkTaricCode.Margin = new Padding(4, 7, 4, 4);
        cbShrinkTaricCode.Name = "cbShrinkTaricCode";
        cbShrinkTaricCode.Size = new Size(1119, 20);
        cbShrinkTaricCode.TabIndex = 8;
        cbShrinkTaricCode.Text = "Zolltarifnummer auf 8 Stellen kürzen";
        cbShrinkTaricCode.UseVisualStyleBackColor = true;
        // 
        // exportDocumentsPositionCombinedControl
        // 
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(exportDocumentsPositionCombinedControl, 6);
        exportDocumentsPositionCombinedControl.Dock = DockStyle.Fill;
        exportDocumentsPositionCombinedControl.ExportDocumentCombinedPositionTaricCode = string.Empty;
        exportDocumentsPositionCombinedControl.ExportDocumentOrigionCountry = string.Empty;
        exportDocumentsPositionCombinedControl.ExportDocumentPositionAt = string.Empty;
        exportDocumentsPositionCombinedControl.ExportDocumentPositionCombinedText = string.Empty;
        exportDocumentsPositionCombinedControl.Location = new Point(4, 209);
        exportDocumentsPositionCombinedControl.Margin = new Padding(4, 2, 4, 2);
        exportDocumentsPositionCombinedControl.MinimumSize = new Size(784, 123);
        exportDocumentsPositionCombinedControl.Name = "exportDocumentsPositionCombinedControl";
        exportDocumentsPositionCombinedControl.Size = new Size(1363, 139);
        exportDocumentsPositionCombinedControl.TabIndex = 2;
        exportDocumentsPositionCombinedControl.UseExportDocumentsPositionCombinedControl = true;
        // 
        // lblExportCustomsReferenceNumberSender
        // 
        lblExportCustomsReferenceNumberSender.Location = new Point(3, 350);
        lblExportCustomsReferenceNumberSender.Name = "lblExportCustomsReferenceNumberSender";
        lblExportCustomsReferenceNumberSender.Size = new Size(200, 30);
        lblExportCustomsReferenceNumberSender.TabIndex = 9;
        lblExportCustomsReferenceNumberSender.Text = "Kennnummer des Absenders:";
        lblExportCustomsReferenceNumberSender.TextAlign = ContentAlignment.MiddleRight;
        // 
        // tbExportCustomsReferenceNumberSender
        // 
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tbExportCustomsReferenceNumberSender, 3);
        tbExportCustomsReferenceNumberSender.Dock = DockStyle.Fill;
        tbExportCustomsReferenceNumberSender.Location = new Point(210, 356);
        tbExportCustomsReferenceNumberSender.Margin = new Padding(4, 6, 4, 4);
        tbExportCustomsReferenceNumberSender.Name = "tbExportCustomsReferenceNumberSender";
        tbExportCustomsReferenceNumberSender.Size = new Size(1104, 22);
        tbExportCustomsReferenceNumberSender.TabIndex = 10;
        // 
        // btnExportCustomsReferenceNumberSender
        // 
        btnExportCustomsReferenceNumberSender.Location = new Point(1322, 354);
        btnExportCustomsReferenceNumberSender.Margin = new Padding(4);
        btnExportCustomsReferenceNumberSender.Name = "btnExportCustomsReferenceNumberSender";
        btnExportCustomsReferenceNumberSender.Size = new Size(45, 30);
        btnExportCustomsReferenceNumberSender.TabIndex = 11;
        btnExportCustomsReferenceNumberSender.Text = "...";
        btnExportCustomsReferenceNumberSender.UseVisualStyleBackColor = true;
        btnExportCustomsReferenceNumberSender.Click += btnExportCustomsReferenceNumberSender_Click;
        // 
        // tbExportCustomsReferenceNumberAddressee
        // 
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tbExportCustomsReferenceNumberAddressee, 3);
        tbExportCustomsReferenceNumberAddressee.Dock = DockStyle.Fill;
        tbExportCustomsReferenceNumberAddressee.Location = new Point(215, 248);
        tbExportCustomsReferenceNumberAddressee.Margin = new Padding(4, 6, 4, 4);
        tbExportCustomsReferenceNumberAddressee.Name = "tbExportCustomsReferenceNumberAddressee";
        tbExportCustomsReferenceNumberAddressee.Size = new Size(599, 22);
        tbExportCustomsReferenceNumberAddressee.TabIndex = 10;
        // 
        // lblExportCustomsReferenceNumberAddressee
        // 
        lblExportCustomsReferenceNumberAddressee.AutoSize = true;
        lblExportCustomsReferenceNumberAddressee.Dock = DockStyle.Fill;
        lblExportCustomsReferenceNumberAddressee.Location = new Point(4, 242);
        lblExportCustomsReferenceNumberAddressee.Margin = new Padding(4, 0, 4, 0);
        lblExportCustomsReferenceNumberAddressee.Name = "lblExportCustomsReferenceNumberAddressee";
        lblExportCustomsReferenceNumberAddressee.Size = new Size(203, 38);
        lblExportCustomsReferenceNumberAddressee.TabIndex = 9;
        lblExportCustomsReferenceNumberAddressee.Text = "Kennnummer des Empfängers:";
        lblExportCustomsReferenceNumberAddressee.TextAlign = ContentAlignment.MiddleRight;
        // 
        // btnExportCustomsReferenceNumberAddressee
        // 
        btnExportCustomsReferenceNumberAddressee.Dock = DockStyle.Fill;
        btnExportCustomsReferenceNumberAddressee.Location = new Point(822, 246);
        btnExportCustomsReferenceNumberAddressee.Margin = new Padding(4);
        btnExportCustomsReferenceNumberAddressee.Name = "btnExportCustomsReferenceNumberAddressee";
        btnExportCustomsReferenceNumberAddressee.Size = new Size(45, 30);
        btnExportCustomsReferenceNumberAddressee.TabIndex = 11;
        btnExportCustomsReferenceNumberAddressee.Text = "...";
        btnExportCustomsReferenceNumberAddressee.UseVisualStyleBackColor = true;
        btnExportCustomsReferenceNumberAddressee.Click += btnExportCustomsReferenceNumberAddressee_Click;
        // 
        // cbElectronicNotification
        // 
        cbElectronicNotification.AutoSize = true;
        cbElectronicNotification.Dock = DockStyle.Fill;
        cbElectronicNotification.Location = new Point(513, 147);
        cbElectronicNotification.Margin = new Padding(4, 7, 4, 4);
        cbElectronicNotification.Name = "cbElectronicNotification";
        cbElectronicNotification.Size = new Size(354, 21);
        cbElectronicNotification.TabIndex = 6;
        cbElectronicNotification.Text = "Sendung mit elektronischer Ausfuhranmeldung";
        cbElectronicNotification.UseVisualStyleBackColor = true;
        // 
        // gbCreateExportDocuments
        // 
        gbCreateExportDocuments.Checked = false;
        gbCreateExportDocuments.CheckState = CheckState.Unchecked;
        gbCreateExportDocuments.Controls.Add(tblDhlExporttDocumentSettingsPanel);
        gbCreateExportDocuments.Dock = DockStyle.Fill;
        gbCreateExportDocuments.Location = new Point(0, 0);
        gbCreateExportDocuments.Margin = new Padding(4);
        gbCreateExportDocuments.Name = "gbCreateExportDocuments";
        gbCreateExportDocuments.Padding = new Padding(4);
        gbCreateExportDocuments.Size = new Size(1379, 500);
        gbCreateExportDocuments.TabIndex = 0;
        gbCreateExportDocuments.TabStop = false;
        gbCreateExportDocuments.Text = "Exportdokumente";
        // 
        // ExportDocumentsSettingsControl
        // 
        AutoScaleDimensions = new SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(gbCreateExportDocuments);
        MinimumSize = new Size(588, 287);
        Name = "ExportDocumentsSettingsControl";
        Size = new Size(1379, 500);
        ((ISupportInitialize)errorProvider1).EndInit();
        tblDhlExporttDocumentSettingsPanel.ResumeLayout(false);
        tblDhlExporttDocumentSettingsPanel.PerformLayout();
        tblPaperlessTradePanel.ResumeLayout(false);
        tblPaperlessTradePanel.PerformLayout();
        ((ISupportInitialize)imgPaperlessTradeInformation).EndInit();
        gbCreateExportDocuments.ResumeLayout(false);
        gbCreateExportDocuments.PerformLayout();
        ResumeLayout(false);
    }

    #endregion Designer generated code
}
