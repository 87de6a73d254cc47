/*
 * Builds and binds the customs export-documents panel: a check group box holding a table of fields
 * for export type, description, invoice number, MRN, terms of trade, pDDP, electronic
 * notification, shortening options, the embedded position control and two customs reference
 * numbers. Setting DataSource fills the two enum combos, registers every control-to-view-model
 * pair with the SimpleViewModelBinder, and then hands the view model to both the binder and the
 * position control. The four "..." buttons open the template editor and push an accepted text back
 * through the binder by hand. ValidateVm collects two text-box checks and the position control's
 * own result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using talteNor;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Extensions;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using melveFen.Properties;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4;

/// <summary>
/// Settings panel for the customs export documents. It is bound to an ExportDocumentsViewModel
/// through a SimpleViewModelBinder and hands the same view model to the embedded position control.
/// </summary>
[ToolboxItem(false)]
public class ExportDocumentsSettingsControl : ValidatableControlBase, ILocalizable
{
    /// <summary>
    /// Created in the constructor only outside design mode. DataSource, the bindings and the
    /// template-editor handlers all go through it.
    /// </summary>
    private readonly SimpleViewModelBinder<ExportDocumentsViewModel> _binder;
    /// <summary>
    /// Holds designer components. ttInfo is created with it, and Dispose releases it.
    /// </summary>
    private IContainer components;
    private TableLayoutPanel tblDhlExporttDocumentSettingsPanel;
    private TextBox tbInvoiceNumber;
    private Label lblInvoiceNumber;
    private CheckBox ckShrinkDescription;
    private Label lblExportType;
    private ComboBox cbExportType;
    private TextBox tbExportTypeDescription;
    private Label lblExportTypeDescription;
    private CheckBox cbElectronicNotification;
    private Label lblTermsOfTrade;
    private ComboBox cbTermsOfTrade;
    /// <summary>
    /// Its Checked state is the CreateExportDocuments value, and it also contains the whole field
    /// table.
    /// </summary>
    private CheckGroupBox gbCreateExportDocuments;
    private Button btnInvoiceNumber;
    private CheckBox cbShrinkTaricCode;
    private TextBox tbExportCustomsReferenceNumberSender;
    private Label lblExportCustomsReferenceNumberSender;
    private Button btnExportCustomsReferenceNumberSender;
    private TextBox tbExportCustomsReferenceNumberAddressee;
    private Label lblExportCustomsReferenceNumberAddressee;
    private Button btnExportCustomsReferenceNumberAddressee;
    /// <summary>
    /// Carries the pDDP help text shown on imgAdditionalPddpInfo.
    /// </summary>
    private ToolTip ttInfo;
    private TableLayoutPanel tblDppdInfoBoxPanel;
    private CheckBox cbPostalDeliveredDutyPaidType;
    private PictureBox imgAdditionalPddpInfo;
    private ExportDocumentsPositionCombinedControl exportDocumentsPositionCombinedControl;
    private Label lblMrn;
    private TextBox tbMrn;
    private Button btnMrn;
    /// <summary>
    /// Empty until InitializeLocalizations fills it from the resources.
    /// </summary>
    private string _groupPosition_ToolTip_Title = string.Empty;
    private string _groupPosition_ToolTip_MessageTemplate = string.Empty;

    /// <summary>
    /// InitializeComponent runs first so that errorProvider1, ttInfo and imgAdditionalPddpInfo
    /// exist before the binder and the tooltip refer to them.
    /// </summary>
    public ExportDocumentsSettingsControl()
    {
        InitializeComponent();

        // The binder and the pDDP tooltip are set up only at runtime. In the designer _binder
        // stays null, so DataSource must not be read or written there.
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<ExportDocumentsViewModel>(this, errorProvider1);

            SetPddpInfoToolTip(ttInfo, imgAdditionalPddpInfo);
        }

        // Runs in design mode too and replaces the default texts from InitializeComponent with the
        // resource texts.
        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ExportDocumentsViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // The combo lists are filled before the bindings and the view model are attached. The
            // TermsOfTrade setter searches cbTermsOfTrade.DataSource, and SelectedExportType
            // selects by index, so both need populated lists when the binder first pushes values.
            InitializeComboBoxBindings();
            InitializeBindings();

            // The bindings are registered before the view model is assigned, so the binder can
            // apply every bound value to its control when the source arrives.
            _binder.DataSource = value;
            // The position control receives the same view model instance, so its fields and
            // validation work on the same object as this panel.
            exportDocumentsPositionCombinedControl.DataSource = value;
        }
    }

    /// <summary>
    /// Bound in InitializeBindings to the check state of gbCreateExportDocuments.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool CreateExportDocuments
    {
        get => gbCreateExportDocuments.Checked;
        set => gbCreateExportDocuments.Checked = value;
    }

    /// <summary>
    /// Passes straight through to the position control, which is also the control this value is
    /// bound against.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string ExportDocumentPositionAt
    {
        get => exportDocumentsPositionCombinedControl.ExportDocumentPositionAt;
        set => exportDocumentsPositionCombinedControl.ExportDocumentPositionAt = value;
    }

    /// <summary>
    /// Exposes the embedded position control; ValidateVm reaches it through this property.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ExportDocumentsPositionCombinedControl ExportDocumentsPositionCombinedControl
    {
        get => exportDocumentsPositionCombinedControl;
        set => exportDocumentsPositionCombinedControl = value;
    }

    /// <summary>
    /// Reads the enum from the selected EnumValue. With no selection it falls back to
    /// ExportDocumentExportTypes.Other rather than throwing.
    /// </summary>
    private ExportDocumentExportTypes SelectedExportType
    {
        get => cbExportType.SelectedValue != null && cbExportType.SelectedItem is EnumValue enumValue
            ? (ExportDocumentExportTypes)enumValue.Value
            : ExportDocumentExportTypes.Other;
        // Selects by position, so the enum's integer value must equal its index in the list from
        // EnumReader. For example, a value of 2 selects the third entry.
        set => cbExportType.SelectedIndex = (int)value;
    }

    /// <summary>
    /// This and the following private properties are the control-side targets named in
    /// InitializeBindings. Each one reads or writes a single text box or check box.
    /// </summary>
    private string ExportTypeDescription
    {
        get => tbExportTypeDescription.Text;
        set => tbExportTypeDescription.Text = value;
    }

    private string ExportCustomsReferenceNumberAddressee
    {
        get => tbExportCustomsReferenceNumberAddressee.Text;
        set => tbExportCustomsReferenceNumberAddressee.Text = value;
    }

    private string ExportCustomsReferenceNumberSender
    {
        get => tbExportCustomsReferenceNumberSender.Text;
        set => tbExportCustomsReferenceNumberSender.Text = value;
    }

    private ExportDocumentTermsOfTrade TermsOfTrade
    {
        // With no selection this reports ExportDocumentTermsOfTrade.None.
        get => cbTermsOfTrade.SelectedValue != null && cbTermsOfTrade.SelectedItem is EnumValue enumValue
            ? (ExportDocumentTermsOfTrade)enumValue.Value
            : ExportDocumentTermsOfTrade.None;
        // Reads cbTermsOfTrade.DataSource as a list of EnumValue, so InitializeComboBoxBindings
        // must have run first. While that DataSource is still null, FirstOrDefault throws.
        set
        {
            // Looks up the entry whose enum instance matches. A value that is not in the list
            // falls back to the first entry instead of leaving the combo without a selection.
            var selectedTermsOfTrade = ((IEnumerable<EnumValue>)cbTermsOfTrade.DataSource).FirstOrDefault(a =>
                (ExportDocumentTermsOfTrade)a.EnumInstance == value);

            if (selectedTermsOfTrade != null)
            {
                cbTermsOfTrade.SelectedItem = selectedTermsOfTrade;
            }
            else
            {
                // Index 0 needs a non-empty list; on an empty combo this assignment throws
                // ArgumentOutOfRangeException.
                cbTermsOfTrade.SelectedIndex = 0;
            }
        }
    }

    private bool WithElectronicExportNotification
    {
        get => cbElectronicNotification.Checked;
        set => cbElectronicNotification.Checked = value;
    }

    private bool UsePostalDeliveredDutyPaid
    {
        get => cbPostalDeliveredDutyPaidType.Checked;
        set => cbPostalDeliveredDutyPaidType.Checked = value;
    }

    private bool ShrinkArticleDescription
    {
        get => ckShrinkDescription.Checked;
        set => ckShrinkDescription.Checked = value;
    }

    private string InvoiceNumber
    {
        get => tbInvoiceNumber.Text;
        set => tbInvoiceNumber.Text = value;
    }

    private bool ShrinkTaricCode
    {
        get => cbShrinkTaricCode.Checked;
        set => cbShrinkTaricCode.Checked = value;
    }

    private string MrnNumber
    {
        get => tbMrn.Text;
        set => tbMrn.Text = value;
    }

    /// <summary>
    /// Runs every check before combining the results, so each invalid field, including those in the
    /// position control, gets its error marker in one pass. Short-circuiting would hide later
    /// errors.
    /// </summary>
    public override bool ValidateVm()
    {
        // Each SetError call takes a text box and its validation result and yields a bool.
        // InvoiceNumber goes through the generic property check, and the export-type description
        // through its own method.
        List<bool> validationResults =
        [
            SetError(tbInvoiceNumber, DataSource.ValidateProperty(() => DataSource.InvoiceNumber)),
            SetError(tbExportTypeDescription, DataSource.ValidateExportTypeDescription())
        ];

        // The position control validates its own fields, and its result counts toward the overall
        // outcome.
        var validationResultPosition = ExportDocumentsPositionCombinedControl.ValidateVm();
        // Example: invoice valid, description invalid and positions valid give [true, false,
        // true].
        validationResults.Add(validationResultPosition);

        // For [true, false, true] this is false. All three checks have already run by this point.
        var result = validationResults.All(a => a);

        return result;
    }

    /// <summary>
    /// Each Bind pairs a view-model property with a property of this control and the control that
    /// shows it, then returns the binder so the calls chain. ExportType goes through
    /// SelectedExportType, which depends on the index order explained there. The position value is
    /// bound against the whole position control.
    /// </summary>
    private void InitializeBindings()
    {
        _binder
            .Bind(() => DataSource.ExportDocumentPositionAt, () => ExportDocumentPositionAt,
                exportDocumentsPositionCombinedControl)
            .Bind(() => DataSource.CreateExportDocuments, () => CreateExportDocuments, gbCreateExportDocuments)
            .Bind(() => DataSource.ExportTypeDescription, () => ExportTypeDescription, tbExportTypeDescription)
            .Bind(() => DataSource.TermsOfTrade, () => TermsOfTrade,
                cbTermsOfTrade)
            .Bind(() => DataSource.WithElectronicExportNotification,
                () => WithElectronicExportNotification,
                cbElectronicNotification)
            .Bind(() => DataSource.UsePostalDeliveredDutyPaid,
                () => UsePostalDeliveredDutyPaid,
                cbPostalDeliveredDutyPaidType)
            .Bind(() => DataSource.ShrinkArticleDescription, () => ShrinkArticleDescription,
                ckShrinkDescription)
            .Bind(() => DataSource.ExportType, () => SelectedExportType, cbExportType)
            .Bind(() => DataSource.InvoiceNumber, () => InvoiceNumber, tbInvoiceNumber)
            .Bind(() => DataSource.ShrinkTaricCode, () => ShrinkTaricCode, cbShrinkTaricCode)
            .Bind(() => DataSource.ExportCustomsReferenceNumberSender, () => ExportCustomsReferenceNumberSender, tbExportCustomsReferenceNumberSender)
                .Bind(() => DataSource.ExportCustomsReferenceNumberAddressee, () => ExportCustomsReferenceNumberAddressee, tbExportCustomsReferenceNumberAddressee)
            .Bind(() => DataSource.MrnNumber, () => MrnNumber, tbMrn);
    }

    /// <summary>
    /// Both lists come from EnumReader and are reassigned on every DataSource set. The TermsOfTrade
    /// setter later reads this DataSource as IEnumerable&lt;EnumValue&gt;.
    /// </summary>
    private void InitializeComboBoxBindings()
    {
        cbExportType.DataSource = EnumReader.GetValues<ExportDocumentExportTypes>();
        cbTermsOfTrade.DataSource = EnumReader.GetValues<ExportDocumentTermsOfTrade>();
    }

    /// <summary>
    /// Opens the template editor seeded with the current text. Only on OK is the text replaced and
    /// written back to the view model; cancelling leaves both unchanged.
    /// </summary>
    private void btnExportCustomsReferenceNumberSender_Click(object sender, EventArgs e)
    {
        // A new editor for each click. ShowDialog receives the current text, and the editor's
        // DataSource holds the edited text afterwards.
        TemplateEditorFormController frmTemplateEditor = new TemplateEditorFormController();

        if (DialogResult.OK == frmTemplateEditor.ShowDialog(tbExportCustomsReferenceNumberSender.Text))
        {
            tbExportCustomsReferenceNumberSender.Text = frmTemplateEditor.DataSource;

            // The new text is pushed to the view model explicitly here, instead of waiting for the
            // text box's own binding to pick it up.
            _binder.ManualSyncToObject<string>(
                () => DataSource.ExportCustomsReferenceNumberSender);
        }
    }

    /// <summary>
    /// Same flow as the sender field, for the recipient reference number.
    /// </summary>
    private void btnExportCustomsReferenceNumberAddressee_Click(object sender, EventArgs e)
    {
        TemplateEditorFormController frmTemplateEditor = new TemplateEditorFormController();

        if (DialogResult.OK == frmTemplateEditor.ShowDialog(tbExportCustomsReferenceNumberAddressee.Text))
        {
            tbExportCustomsReferenceNumberAddressee.Text = frmTemplateEditor.DataSource;

            _binder.ManualSyncToObject<string>(
                () => DataSource.ExportCustomsReferenceNumberAddressee);
        }
    }

    /// <summary>
    /// Same template-editor flow for the invoice number template.
    /// </summary>
    private void btnInvoiceNumber_Click(object sender, EventArgs e)
    {
        TemplateEditorFormController frmTemplateEditor = new TemplateEditorFormController();

        if (DialogResult.OK == frmTemplateEditor.ShowDialog(tbInvoiceNumber.Text))
        {
            tbInvoiceNumber.Text = frmTemplateEditor.DataSource;

            _binder.ManualSyncToObject<string>(
                () => DataSource.InvoiceNumber);
        }
    }

    /// <summary>
    /// Same template-editor flow for the movement reference number.
    /// </summary>
    private void btnMrn_Click(object sender, EventArgs e)
    {
        TemplateEditorFormController frmTemplateEditor = new TemplateEditorFormController();

        if (DialogResult.OK == frmTemplateEditor.ShowDialog(tbMrn.Text))
        {
            tbMrn.Text = frmTemplateEditor.DataSource;

            // The type argument is inferred from the string property here, where the other three
            // handlers state <string> explicitly.
            _binder.ManualSyncToObject(
                () => DataSource.MrnNumber);
        }
    }

    /// <summary>
    /// ToolTipTitle belongs to the ToolTip component, not to one control, so this title applies to
    /// every control that ttInfo serves.
    /// </summary>
    private void SetPddpInfoToolTip(ToolTip toolTip, Control control)
    {
        toolTip.ToolTipTitle =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ttPostalDeliveredDutyPaidType_Titel;
        // The resource text is a format string whose placeholders {0} to {2} each receive a line
        // break.
        toolTip.SetToolTip(control,
            string.Format(
                CYLATROShippingResources
                    .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ttPostalDeliveredDutyPaidType_Text,
                Environment.NewLine, Environment.NewLine, Environment.NewLine));
    }

    /// <summary>
    /// Applies the localized texts to labels, check boxes and the group box. The group-position
    /// tooltip title and message template are only stored in fields here.
    /// </summary>
    public void InitializeLocalizations()
    {
        // The two group-position strings are only stored; every other assignment below sets
        // visible text.
        _groupPosition_ToolTip_Title =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_groupPosition_ToolTip_Title_Text;
        _groupPosition_ToolTip_MessageTemplate =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_groupPosition_ToolTip_MessageTemplate;

        lblInvoiceNumber.Text =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblInvoiceNumber_Text;
        btnInvoiceNumber.Text =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_btnInvoiceNumber_Text;
        ckShrinkDescription.Text =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ckShrinkDescription_Text;
        lblExportType.Text =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblExportType_Text;
        lblExportTypeDescription.Text =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblExportTypeDescription_Text;
        cbElectronicNotification.Text =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_cbElectronicNotification_Text;
        lblTermsOfTrade.Text =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblTermsOfTrade_Text;
        cbPostalDeliveredDutyPaidType.Text =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_cbPostalDeliveredDutyPaidType_Text;
        gbCreateExportDocuments.Text =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_gbCreateExportDocuments_Text;
        cbShrinkTaricCode.Text =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_cbShrinkTaricCode_Text;
        lblExportCustomsReferenceNumberSender.Text =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblExportCustomsReferenceNumberSender_Text;
        lblExportCustomsReferenceNumberAddressee.Text =
            CYLATROShippingResources
                .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblExportCustomsReferenceNumberAddressee_Text;
        lblMrn.Text =
                CYLATROShippingResources
                    .ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_lblMrn_Text;
    }

    /// <summary>
    /// Releases the designer-created components, including the tooltip, before the base class
    /// disposes the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components is assigned at the start of InitializeComponent. Disposing it also disposes
        // ttInfo, which was created with it.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a five-column table inside gbCreateExportDocuments. Column 0 holds the labels and
    /// columns 1 to 3 the inputs; column 3 takes the spare width at 100 percent, and column 4 is 53
    /// pixels wide for the "..." buttons. Rows from the top: 0 pDDP panel, 1 export type, 2
    /// description, 3 invoice number, 4 MRN, 5 terms of trade, 6 electronic notification, 7 both
    /// shortening check boxes, 11 position control, 12 recipient reference, 13 sender reference.
    /// Each SuspendLayout and BeginInit here is matched by a ResumeLayout or EndInit at the end.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        tblDhlExporttDocumentSettingsPanel = new TableLayoutPanel();
        tbInvoiceNumber = new TextBox();
        lblInvoiceNumber = new Label();
        ckShrinkDescription = new CheckBox();
        lblExportType = new Label();
        cbExportType = new ComboBox();
        tbExportTypeDescription = new TextBox();
        lblExportTypeDescription = new Label();
        cbElectronicNotification = new CheckBox();
        lblTermsOfTrade = new Label();
        cbTermsOfTrade = new ComboBox();
        exportDocumentsPositionCombinedControl = new ExportDocumentsPositionCombinedControl();
        btnInvoiceNumber = new Button();
        cbShrinkTaricCode = new CheckBox();
        tbExportCustomsReferenceNumberAddressee = new TextBox();
        lblExportCustomsReferenceNumberAddressee = new Label();
        btnExportCustomsReferenceNumberAddressee = new Button();
        tbExportCustomsReferenceNumberSender = new TextBox();
        lblExportCustomsReferenceNumberSender = new Label();
        btnExportCustomsReferenceNumberSender = new Button();
        tblDppdInfoBoxPanel = new TableLayoutPanel();
        imgAdditionalPddpInfo = new PictureBox();
        cbPostalDeliveredDutyPaidType = new CheckBox();
        lblMrn = new Label();
        tbMrn = new TextBox();
        btnMrn = new Button();
        ttInfo = new ToolTip(components);
        gbCreateExportDocuments = new CheckGroupBox();
        ((ISupportInitialize)errorProvider1).BeginInit();
        tblDhlExporttDocumentSettingsPanel.SuspendLayout();
        tblDppdInfoBoxPanel.SuspendLayout();
        ((ISupportInitialize)imgAdditionalPddpInfo).BeginInit();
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
        tblDhlExporttDocumentSettingsPanel.Controls.Add(tbInvoiceNumber, 1, 3);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblInvoiceNumber, 0, 3);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(ckShrinkDescription, 1, 7);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(cbElectronicNotification, 2, 6);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblExportType, 0, 1);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(cbExportType, 1, 1);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(tbExportTypeDescription, 1, 2);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblExportTypeDescription, 0, 2);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblTermsOfTrade, 0, 5);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(cbTermsOfTrade, 1, 5);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(exportDocumentsPositionCombinedControl, 0, 11);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(btnInvoiceNumber, 4, 3);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(cbShrinkTaricCode, 2, 7);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(tbExportCustomsReferenceNumberAddressee, 1, 12);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblExportCustomsReferenceNumberAddressee, 0, 12);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(btnExportCustomsReferenceNumberAddressee, 4, 12);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(tbExportCustomsReferenceNumberSender, 1, 13);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblExportCustomsReferenceNumberSender, 0, 13);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(btnExportCustomsReferenceNumberSender, 4, 13);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(tblDppdInfoBoxPanel, 1, 0);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblMrn, 0, 4);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(tbMrn, 1, 4);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(btnMrn, 4, 4);
        tblDhlExporttDocumentSettingsPanel.Dock = DockStyle.Fill;
        tblDhlExporttDocumentSettingsPanel.Location = new Point(4, 19);
        tblDhlExporttDocumentSettingsPanel.Margin = new Padding(4, 4, 4, 4);
        tblDhlExporttDocumentSettingsPanel.Name = "tblDhlExporttDocumentSettingsPanel";
        tblDhlExporttDocumentSettingsPanel.RowCount = 15;
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new RowStyle());
        tblDhlExporttDocumentSettingsPanel.Size = new Size(1105, 592);
        tblDhlExporttDocumentSettingsPanel.TabIndex = 3;
        //
        // tbInvoiceNumber
        //
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tbInvoiceNumber, 3);
        tbInvoiceNumber.Dock = DockStyle.Fill;
        tbInvoiceNumber.Location = new Point(202, 112);
        tbInvoiceNumber.Margin = new Padding(4, 6, 4, 4);
        tbInvoiceNumber.Name = "tbInvoiceNumber";
        tbInvoiceNumber.Size = new Size(846, 22);
        tbInvoiceNumber.TabIndex = 3;
        //
        // lblInvoiceNumber
        //
        lblInvoiceNumber.AutoSize = true;
        lblInvoiceNumber.Dock = DockStyle.Fill;
        lblInvoiceNumber.Location = new Point(4, 106);
        lblInvoiceNumber.Margin = new Padding(4, 0, 4, 0);
        lblInvoiceNumber.Name = "lblInvoiceNumber";
        lblInvoiceNumber.Size = new Size(190, 38);
        lblInvoiceNumber.TabIndex = 25;
        lblInvoiceNumber.Text = "Rechnungsnummer:";
        lblInvoiceNumber.TextAlign = ContentAlignment.MiddleRight;
        //
        // ckShrinkDescription
        //
        ckShrinkDescription.AutoSize = true;
        ckShrinkDescription.Dock = DockStyle.Fill;
        ckShrinkDescription.Location = new Point(202, 256);
        ckShrinkDescription.Margin = new Padding(4, 7, 4, 4);
        ckShrinkDescription.Name = "ckShrinkDescription";
        ckShrinkDescription.Size = new Size(237, 20);
        ckShrinkDescription.TabIndex = 8;
        ckShrinkDescription.Text = "Artikelname automatisch kürzen";
        ckShrinkDescription.UseVisualStyleBackColor = true;
        //
        // lblExportType
        //
        lblExportType.AutoSize = true;
        lblExportType.Dock = DockStyle.Fill;
        lblExportType.Location = new Point(4, 42);
        lblExportType.Margin = new Padding(4, 0, 4, 0);
        lblExportType.Name = "lblExportType";
        lblExportType.Size = new Size(190, 32);
        lblExportType.TabIndex = 8;
        lblExportType.Text = "Exportart:";
        lblExportType.TextAlign = ContentAlignment.MiddleRight;
        //
        // cbExportType
        //
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(cbExportType, 4);
        cbExportType.Dock = DockStyle.Fill;
        cbExportType.DropDownStyle = ComboBoxStyle.DropDownList;
        cbExportType.FormattingEnabled = true;
        cbExportType.Location = new Point(202, 46);
        cbExportType.Margin = new Padding(4, 4, 4, 4);
        cbExportType.Name = "cbExportType";
        cbExportType.Size = new Size(899, 24);
        cbExportType.TabIndex = 1;
        //
        // tbExportTypeDescription
        //
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tbExportTypeDescription, 4);
        tbExportTypeDescription.Dock = DockStyle.Fill;
        tbExportTypeDescription.Location = new Point(202, 80);
        tbExportTypeDescription.Margin = new Padding(4, 6, 4, 4);
        tbExportTypeDescription.Name = "tbExportTypeDescription";
        tbExportTypeDescription.Size = new Size(899, 22);
        tbExportTypeDescription.TabIndex = 2;
        //
        // lblExportTypeDescription
        //
        lblExportTypeDescription.AutoSize = true;
        lblExportTypeDescription.Dock = DockStyle.Fill;
        lblExportTypeDescription.Location = new Point(4, 74);
        lblExportTypeDescription.Margin = new Padding(4, 0, 4, 0);
        lblExportTypeDescription.Name = "lblExportTypeDescription";
        lblExportTypeDescription.Size = new Size(190, 32);
        lblExportTypeDescription.TabIndex = 9;
        lblExportTypeDescription.Text = "Beschreibung:";
        lblExportTypeDescription.TextAlign = ContentAlignment.MiddleRight;
        //
        // cbElectronicNotification
        //
        cbElectronicNotification.AutoSize = true;
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(cbElectronicNotification, 3);
        cbElectronicNotification.Dock = DockStyle.Fill;
        cbElectronicNotification.Location = new Point(447, 225);
        cbElectronicNotification.Margin = new Padding(4, 7, 4, 4);
        cbElectronicNotification.Name = "cbElectronicNotification";
        cbElectronicNotification.Size = new Size(654, 20);
        cbElectronicNotification.TabIndex = 6;
        cbElectronicNotification.Text = "Sendung mit elektronischer Ausfuhranmeldung";
        cbElectronicNotification.UseVisualStyleBackColor = true;
        //
        // lblTermsOfTrade
        //
        lblTermsOfTrade.AutoSize = true;
        lblTermsOfTrade.Dock = DockStyle.Fill;
        lblTermsOfTrade.Location = new Point(4, 186);
        lblTermsOfTrade.Margin = new Padding(4, 0, 4, 0);
        lblTermsOfTrade.Name = "lblTermsOfTrade";
        lblTermsOfTrade.Size = new Size(190, 32);
        lblTermsOfTrade.TabIndex = 10;
        lblTermsOfTrade.Text = "Frankatur:";
        lblTermsOfTrade.TextAlign = ContentAlignment.MiddleRight;
        //
        // cbTermsOfTrade
        //
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(cbTermsOfTrade, 4);
        cbTermsOfTrade.Dock = DockStyle.Fill;
        cbTermsOfTrade.DropDownStyle = ComboBoxStyle.DropDownList;
        cbTermsOfTrade.FormattingEnabled = true;
        cbTermsOfTrade.Location = new Point(202, 190);
        cbTermsOfTrade.Margin = new Padding(4, 4, 4, 4);
        cbTermsOfTrade.Name = "cbTermsOfTrade";
        cbTermsOfTrade.Size = new Size(899, 24);
        cbTermsOfTrade.TabIndex = 5;
        //
        // exportDocumentsPositionCombinedControl
        //
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(exportDocumentsPositionCombinedControl, 6);
        exportDocumentsPositionCombinedControl.Dock = DockStyle.Fill;
        exportDocumentsPositionCombinedControl.ExportDocumentCombinedPositionTaricCode = string.Empty;
        exportDocumentsPositionCombinedControl.ExportDocumentOrigionCountry = string.Empty;
        exportDocumentsPositionCombinedControl.ExportDocumentPositionAt = string.Empty;
        exportDocumentsPositionCombinedControl.ExportDocumentPositionCombinedText = string.Empty;
        exportDocumentsPositionCombinedControl.Location = new Point(3, 282);
        exportDocumentsPositionCombinedControl.Margin = new Padding(3, 2, 3, 2);
        exportDocumentsPositionCombinedControl.MinimumSize = new Size(588, 100);
        exportDocumentsPositionCombinedControl.Name = "exportDocumentsPositionCombinedControl";
        exportDocumentsPositionCombinedControl.Size = new Size(1099, 123);
        exportDocumentsPositionCombinedControl.TabIndex = 2;
        exportDocumentsPositionCombinedControl.UseExportDocumentsPositionCombinedControl = true;
        //
        // btnInvoiceNumber
        //
        btnInvoiceNumber.Dock = DockStyle.Fill;
        btnInvoiceNumber.Location = new Point(1056, 110);
        btnInvoiceNumber.Margin = new Padding(4, 4, 4, 4);
        btnInvoiceNumber.Name = "btnInvoiceNumber";
        btnInvoiceNumber.Size = new Size(45, 30);
        btnInvoiceNumber.TabIndex = 26;
        btnInvoiceNumber.Text = "...";
        btnInvoiceNumber.UseVisualStyleBackColor = true;
        btnInvoiceNumber.Click += btnInvoiceNumber_Click;
        //
        // cbShrinkTaricCode
        //
        cbShrinkTaricCode.AutoSize = true;
        cbShrinkTaricCode.Dock = DockStyle.Fill;
        cbShrinkTaricCode.Location = new Point(447, 256);
        cbShrinkTaricCode.Margin = new Padding(4, 7, 4, 4);
        cbShrinkTaricCode.Name = "cbShrinkTaricCode";
        cbShrinkTaricCode.Size = new Size(237, 20);
        cbShrinkTaricCode.TabIndex = 8;
        cbShrinkTaricCode.Text = "Zolltarifnummer auf 8 Stellen kürzen";
        cbShrinkTaricCode.UseVisualStyleBackColor = true;
        //
        // tbExportCustomsReferenceNumberAddressee
        //
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tbExportCustomsReferenceNumberAddressee, 3);
        tbExportCustomsReferenceNumberAddressee.Dock = DockStyle.Fill;
        tbExportCustomsReferenceNumberAddressee.Location = new Point(202, 413);
        tbExportCustomsReferenceNumberAddressee.Margin = new Padding(4, 6, 4, 4);
        tbExportCustomsReferenceNumberAddressee.Name = "tbExportCustomsReferenceNumberAddressee";
        tbExportCustomsReferenceNumberAddressee.Size = new Size(846, 22);
        tbExportCustomsReferenceNumberAddressee.TabIndex = 10;
        //
        // lblExportCustomsReferenceNumberAddressee
        //
        lblExportCustomsReferenceNumberAddressee.AutoSize = true;
        lblExportCustomsReferenceNumberAddressee.Dock = DockStyle.Fill;
        lblExportCustomsReferenceNumberAddressee.Location = new Point(4, 407);
        lblExportCustomsReferenceNumberAddressee.Margin = new Padding(4, 0, 4, 0);
        lblExportCustomsReferenceNumberAddressee.Name = "lblExportCustomsReferenceNumberAddressee";
        lblExportCustomsReferenceNumberAddressee.Size = new Size(190, 38);
        lblExportCustomsReferenceNumberAddressee.TabIndex = 9;
        lblExportCustomsReferenceNumberAddressee.Text = "Kennnummer des Empfängers:";
        lblExportCustomsReferenceNumberAddressee.TextAlign = ContentAlignment.MiddleRight;
        //
        // btnExportCustomsReferenceNumberAddressee
        //
        btnExportCustomsReferenceNumberAddressee.Dock = DockStyle.Fill;
        btnExportCustomsReferenceNumberAddressee.Location = new Point(1056, 411);
        btnExportCustomsReferenceNumberAddressee.Margin = new Padding(4, 4, 4, 4);
        btnExportCustomsReferenceNumberAddressee.Name = "btnExportCustomsReferenceNumberAddressee";
        btnExportCustomsReferenceNumberAddressee.Size = new Size(45, 30);
        btnExportCustomsReferenceNumberAddressee.TabIndex = 11;
        btnExportCustomsReferenceNumberAddressee.Text = "...";
        btnExportCustomsReferenceNumberAddressee.UseVisualStyleBackColor = true;
        btnExportCustomsReferenceNumberAddressee.Click += btnExportCustomsReferenceNumberAddressee_Click;
        //
        // tbExportCustomsReferenceNumberSender
        //
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tbExportCustomsReferenceNumberSender, 3);
        tbExportCustomsReferenceNumberSender.Dock = DockStyle.Fill;
        tbExportCustomsReferenceNumberSender.Location = new Point(202, 451);
        tbExportCustomsReferenceNumberSender.Margin = new Padding(4, 6, 4, 4);
        tbExportCustomsReferenceNumberSender.Name = "tbExportCustomsReferenceNumberSender";
        tbExportCustomsReferenceNumberSender.Size = new Size(846, 22);
        tbExportCustomsReferenceNumberSender.TabIndex = 10;
        //
        // lblExportCustomsReferenceNumberSender
        //
        lblExportCustomsReferenceNumberSender.AutoSize = true;
        lblExportCustomsReferenceNumberSender.Dock = DockStyle.Fill;
        lblExportCustomsReferenceNumberSender.Location = new Point(4, 445);
        lblExportCustomsReferenceNumberSender.Margin = new Padding(4, 0, 4, 0);
        lblExportCustomsReferenceNumberSender.Name = "lblExportCustomsReferenceNumberSender";
        lblExportCustomsReferenceNumberSender.Size = new Size(190, 38);
        lblExportCustomsReferenceNumberSender.TabIndex = 9;
        lblExportCustomsReferenceNumberSender.Text = "Kennnummer des Absenders:";
        lblExportCustomsReferenceNumberSender.TextAlign = ContentAlignment.MiddleRight;
        //
        // btnExportCustomsReferenceNumberSender
        //
        btnExportCustomsReferenceNumberSender.Dock = DockStyle.Fill;
        btnExportCustomsReferenceNumberSender.Location = new Point(1056, 449);
        btnExportCustomsReferenceNumberSender.Margin = new Padding(4, 4, 4, 4);
        btnExportCustomsReferenceNumberSender.Name = "btnExportCustomsReferenceNumberSender";
        btnExportCustomsReferenceNumberSender.Size = new Size(45, 30);
        btnExportCustomsReferenceNumberSender.TabIndex = 11;
        btnExportCustomsReferenceNumberSender.Text = "...";
        btnExportCustomsReferenceNumberSender.UseVisualStyleBackColor = true;
        btnExportCustomsReferenceNumberSender.Click += btnExportCustomsReferenceNumberSender_Click;
        //
        // tblDppdInfoBoxPanel
        //
        tblDppdInfoBoxPanel.ColumnCount = 4;
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tblDppdInfoBoxPanel, 3);
        tblDppdInfoBoxPanel.ColumnStyles.Add(new ColumnStyle());
        tblDppdInfoBoxPanel.ColumnStyles.Add(new ColumnStyle());
        tblDppdInfoBoxPanel.ColumnStyles.Add(new ColumnStyle());
        tblDppdInfoBoxPanel.ColumnStyles.Add(new ColumnStyle());
        tblDppdInfoBoxPanel.Controls.Add(imgAdditionalPddpInfo, 3, 0);
        tblDppdInfoBoxPanel.Controls.Add(cbPostalDeliveredDutyPaidType, 1, 0);
        tblDppdInfoBoxPanel.Dock = DockStyle.Fill;
        tblDppdInfoBoxPanel.Location = new Point(202, 4);
        tblDppdInfoBoxPanel.Margin = new Padding(4, 4, 4, 4);
        tblDppdInfoBoxPanel.Name = "tblDppdInfoBoxPanel";
        tblDppdInfoBoxPanel.RowCount = 1;
        tblDppdInfoBoxPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 66.66666F));
        tblDppdInfoBoxPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
        tblDppdInfoBoxPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
        tblDppdInfoBoxPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
        tblDppdInfoBoxPanel.Size = new Size(846, 34);
        tblDppdInfoBoxPanel.TabIndex = 27;
        //
        // imgAdditionalPddpInfo
        //
        imgAdditionalPddpInfo.Dock = DockStyle.Left;
        imgAdditionalPddpInfo.Image = global::melveFen.Properties.Resources.info;
        imgAdditionalPddpInfo.Location = new Point(253, 6);
        imgAdditionalPddpInfo.Margin = new Padding(7, 6, 7, 6);
        imgAdditionalPddpInfo.Name = "imgAdditionalPddpInfo";
        imgAdditionalPddpInfo.Size = new Size(19, 22);
        imgAdditionalPddpInfo.SizeMode = PictureBoxSizeMode.CenterImage;
        imgAdditionalPddpInfo.TabIndex = 3;
        imgAdditionalPddpInfo.TabStop = false;
        //
        // cbPostalDeliveredDutyPaidType
        //
        cbPostalDeliveredDutyPaidType.AutoSize = true;
        tblDppdInfoBoxPanel.SetColumnSpan(cbPostalDeliveredDutyPaidType, 2);
        cbPostalDeliveredDutyPaidType.Location = new Point(4, 7);
        cbPostalDeliveredDutyPaidType.Margin = new Padding(4, 7, 4, 4);
        cbPostalDeliveredDutyPaidType.Name = "cbPostalDeliveredDutyPaidType";
        cbPostalDeliveredDutyPaidType.Size = new Size(238, 20);
        cbPostalDeliveredDutyPaidType.TabIndex = 8;
        cbPostalDeliveredDutyPaidType.Text = "Postal Delivered Duty Paid (pDDP)";
        cbPostalDeliveredDutyPaidType.UseVisualStyleBackColor = true;
        //
        // lblMrn
        //
        lblMrn.AutoSize = true;
        lblMrn.Dock = DockStyle.Fill;
        lblMrn.Location = new Point(7, 144);
        lblMrn.Margin = new Padding(7, 0, 7, 0);
        lblMrn.Name = "lblMrn";
        lblMrn.Size = new Size(184, 42);
        lblMrn.TabIndex = 25;
        lblMrn.Text = "MRN Nummer:";
        lblMrn.TextAlign = ContentAlignment.MiddleRight;
        //
        // tbMrn
        //
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tbMrn, 3);
        tbMrn.Dock = DockStyle.Fill;
        tbMrn.Location = new Point(205, 153);
        tbMrn.Margin = new Padding(7, 9, 7, 6);
        tbMrn.Name = "tbMrn";
        tbMrn.Size = new Size(840, 22);
        tbMrn.TabIndex = 2;
        //
        // btnMrn
        //
        btnMrn.Dock = DockStyle.Fill;
        btnMrn.Location = new Point(1057, 149);
        btnMrn.Margin = new Padding(5, 5, 5, 5);
        btnMrn.Name = "btnMrn";
        btnMrn.Size = new Size(43, 32);
        btnMrn.TabIndex = 26;
        btnMrn.Text = "...";
        btnMrn.UseVisualStyleBackColor = true;
        btnMrn.Click += btnMrn_Click;
        //
        // gbCreateExportDocuments
        //
        gbCreateExportDocuments.AutoSize = true;
        gbCreateExportDocuments.Controls.Add(tblDhlExporttDocumentSettingsPanel);
        gbCreateExportDocuments.Dock = DockStyle.Fill;
        gbCreateExportDocuments.Location = new Point(0, 0);
        gbCreateExportDocuments.Margin = new Padding(4, 4, 4, 4);
        gbCreateExportDocuments.Name = "gbCreateExportDocuments";
        gbCreateExportDocuments.Padding = new Padding(4, 4, 4, 4);
        gbCreateExportDocuments.Size = new Size(1113, 615);
        gbCreateExportDocuments.TabIndex = 0;
        gbCreateExportDocuments.TabStop = false;
        gbCreateExportDocuments.Text = "Exportdokumente";
        //
        // ExportDocumentsSettingsControl
        //
        AutoScaleDimensions = new SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(gbCreateExportDocuments);
        Margin = new Padding(4, 4, 4, 4);
        MinimumSize = new Size(588, 287);
        Name = "ExportDocumentsSettingsControl";
        Size = new Size(1113, 615);
        ((ISupportInitialize)errorProvider1).EndInit();
        tblDhlExporttDocumentSettingsPanel.ResumeLayout(false);
        tblDhlExporttDocumentSettingsPanel.PerformLayout();
        tblDppdInfoBoxPanel.ResumeLayout(false);
        tblDppdInfoBoxPanel.PerformLayout();
        ((ISupportInitialize)imgAdditionalPddpInfo).EndInit();
        gbCreateExportDocuments.ResumeLayout(false);
        gbCreateExportDocuments.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
