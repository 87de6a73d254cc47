/*
 * A WinForms user control that edits an IntrashipExportDocumentsSettingsViewModel through a
 * SimpleViewModelBinder, which ties each view model property to a wrapper property over one child
 * control. Assigning DataSource fills the three enum combo boxes, registers every binding, and
 * only then hands the view model to the binder. Those steps must run in that order. ValidateVm
 * asks the view model to validate two text fields and shows the results next to the matching text
 * boxes. The "..." button edits the grouped position text in a template editor and pushes the
 * result back into the view model.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Framework.UI.WPF.Mvvm.Abstractions;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Ui.Mvvm;
using melveFen.Classes;
using melveFen.Classes.Templates;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLIntraship;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlIntraship;

public class DhlExportDocumentsSettingsControl : ValidatableControlBase, ILocalizable
{
    /// <summary>
    /// Created only at run time, so it stays null in the designer, and any DataSource access there
    /// throws.
    /// </summary>
    private readonly SimpleViewModelBinder<IntrashipExportDocumentsSettingsViewModel> _binder;
    /// <summary>
    /// Filled from resources by InitializeLocalizations and empty until that runs.
    /// </summary>
    private string _groupPositionsToolTipHeader = string.Empty;
    private string _groupPositionsToolTipTextTemplate = string.Empty;


    public DhlExportDocumentsSettingsControl()
    {
        InitializeComponent();
        if (!DesignMode)
        {
            _binder = new(this, errorProvider1);
        }
        // Runs after InitializeComponent because it writes the Text of controls that
        // InitializeComponent creates.
        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IntrashipExportDocumentsSettingsViewModel DataSource
    {
        get => _binder.DataSource;
        // The combo boxes are filled before the bindings and the view model are set. The
        // TermsOfTrade setter enumerates cbTermsOfTrade.DataSource, and casting a still-null list
        // and calling FirstOrDefault on it would throw.
        set
        {
            InitializeComboBoxBindings();
            InitializeBindings();
            _binder.DataSource = value;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShrinkTaricCode
    {
        get => cbShrinkTaricCode.Checked;
        set => cbShrinkTaricCode.Checked = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string GroupedPositionText
    {
        get => tbGroupedPositionText.Text;
        set => tbGroupedPositionText.Text = value;
    }

    private ExportDocumentExportTypes SelectedExportType
    {
        get
        {
            // Returns Other when nothing is selected or the selected item is not an EnumValue, so
            // the binder always reads a defined value.
            if (cbExportType.SelectedValue != null && cbExportType.SelectedItem is EnumValue enumValue)
            {
                return (ExportDocumentExportTypes) enumValue.Value;
            }

            return ExportDocumentExportTypes.Other;
        }
        // Uses the enum's numeric value as the list index, which assumes the EnumReader order
        // matches the values starting at zero. For example, a value of 2 selects the third entry.
        set => cbExportType.SelectedIndex = (int) value;
    }

    private ExportDocumentInvoiceTypes SelectedInvoiceType
    {
        get
        {
            if (cbInvoiceType.SelectedValue != null && cbInvoiceType.SelectedItem is EnumValue enumValue)
            {
                return (ExportDocumentInvoiceTypes) enumValue.Value;
            }

            // Proforma is the fallback when no invoice type is selected.
            return ExportDocumentInvoiceTypes.Proforma;
        }
        set => cbInvoiceType.SelectedIndex = (int) value;
    }

    private string ExportTypeDescription
    {
        get => tbExportTypeDescription.Text;
        set => tbExportTypeDescription.Text = value;
    }

    private ExportDocumentTermsOfTrade TermsOfTrade
    {
        get
        {
            if (cbTermsOfTrade.SelectedValue != null && cbTermsOfTrade.SelectedItem is EnumValue enumValue)
            {
                return (ExportDocumentTermsOfTrade) enumValue.Value;
            }

            // None is the fallback when no terms are selected.
            return ExportDocumentTermsOfTrade.None;
        }
        set
        {
            // Matches by the boxed EnumInstance rather than by index, so the list order does not
            // matter here. An unknown value falls back to the first entry.
            var selectedTerms = ((IEnumerable<EnumValue>) cbTermsOfTrade.DataSource).FirstOrDefault(a => (ExportDocumentTermsOfTrade) (object) a.EnumInstance == value);
            if (selectedTerms != null)
            {
                cbTermsOfTrade.SelectedItem = selectedTerms;
            }
            else
            {
                cbTermsOfTrade.SelectedIndex = 0;
            }

        }
    }

    private bool WithElectronicExportNotification
    {
        get => cbElectronicNotification.Checked;
        set => cbElectronicNotification.Checked = value;
    }

    private bool UseDefaultExportLanguage
    {
        get => cbArticleDescriptionDefaultLanguage.Checked;
        set => cbArticleDescriptionDefaultLanguage.Checked = value;
    }

    private bool ShrinkArticleDescription
    {
        get => ckShrinkDescription.Checked;
        set => ckShrinkDescription.Checked = value;
    }

    public void InitializeLocalizations()
    {
        _groupPositionsToolTipHeader =
            CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsControl_ttPositionZusammenfassen_Title;
        _groupPositionsToolTipTextTemplate =
            CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsControl_ttPositionZusammenfassen_MessageTemplate;

        lblInvoiceType.Text = CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsControl_lblInvoiceType_Text;
        lblGroupedPositionText.Text =
            CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsControl_lblGroupedPosition_Text;

        ckShrinkDescription.Text =
            CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsControl_ckShrinkDescription_Text;

        lblExportType.Text = CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsControl_lblExportType_Text;
        lblExportTypeDescription.Text =
            CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsControl_lblExportTypeDescription_Text;
        cbElectronicNotification.Text =
            CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsControl_cbElectronicNotification_Text;
        lblTermsOfTrade.Text = CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsControl_lblTermsOfTrade_Text;

        cbArticleDescriptionDefaultLanguage.Text =
            CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsControl_cbArticleDescriptionDefaultLanguage_Text;
        btnEditGroupedText.Text =
            CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsControl_btnEditGroupedText_Text;
        cbShrinkTaricCode.Text =
            CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsControl_cbShrinkTaricCode_Text;
    }

    /// <summary>
    /// Both SetError calls are evaluated into the array before All combines them. Every invalid
    /// field therefore gets its error mark, whereas a short-circuiting &amp;&amp; would skip the
    /// second field once the first fails.
    /// </summary>
    public override bool ValidateVm() => new[]
    {
        SetError(tbExportTypeDescription, DataSource.ValidateExportTypeDescription()),
        SetError(tbGroupedPositionText, DataSource.ValidateGroupedPositionText()),
    }.All(a => a);

    private void InitializeBindings()
    {
        // Each call pairs a view model property with the control-side wrapper property and the
        // control whose edits drive it.
        _binder.Bind(() => DataSource.ExportTypeDescription, () => ExportTypeDescription, tbExportTypeDescription);
        _binder.Bind(() => DataSource.TermsOfTrade, () => TermsOfTrade, cbTermsOfTrade);
        _binder.Bind(() => DataSource.WithElectronicExportNotification, () => WithElectronicExportNotification,
                     cbElectronicNotification);
        _binder.Bind(() => DataSource.UseDefaultExportLanguage, () => UseDefaultExportLanguage,
                     cbArticleDescriptionDefaultLanguage);
        _binder.Bind(() => DataSource.ShrinkArticleDescription, () => ShrinkArticleDescription, ckShrinkDescription);
        _binder.Bind(() => DataSource.ExportType, () => SelectedExportType, cbExportType);
        _binder.Bind(() => DataSource.GroupedPositionText, () => GroupedPositionText, tbGroupedPositionText);
        _binder.Bind(() => DataSource.InvoiceType, () => SelectedInvoiceType, cbInvoiceType);
        _binder.Bind(() => DataSource.ShrinkTaricCode, () => ShrinkTaricCode, cbShrinkTaricCode);
    }

    private void InitializeComboBoxBindings()
    {
        // The items are EnumValue instances, which is what the Selected* getters and the
        // TermsOfTrade setter test for and cast.
        cbExportType.DataSource = EnumReader.GetValues<ExportDocumentExportTypes>();
        cbTermsOfTrade.DataSource = EnumReader.GetValues<ExportDocumentTermsOfTrade>();
        cbInvoiceType.DataSource = EnumReader.GetValues<ExportDocumentInvoiceTypes>();
    }

    /// <summary>
    /// Opens the template editor with the current text. The result is applied only when the dialog
    /// returns OK, so Cancel leaves both the text box and the view model unchanged.
    /// </summary>
    private void btnEditGroupedText_Click(object sender, System.EventArgs e)
    {
        TemplateEditorFormController controller = new();
        if (controller.ShowDialog(tbGroupedPositionText.Text) == System.Windows.Forms.DialogResult.OK)
        {
            tbGroupedPositionText.Text = controller.DataSource;
            // Copies the new text into DataSource.GroupedPositionText right away rather than
            // relying on the binder to notice the programmatic Text change.
            _binder.ManualSyncToObject(() => DataSource.GroupedPositionText);
        }
    }

    protected override void Dispose(bool disposing)
    {
        // components is disposed only when disposing from managed code and only if it was set.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a five-column table with labels in column 0 and editors starting in column 1. Columns
    /// 1 and 3 each take 50 percent of the free width. Row 9 holds the grouped text box across
    /// three columns and the edit button in column 4. Layout is suspended while the controls are
    /// added and resumed at the end.
    /// </summary>
    private void InitializeComponent()
    {
        tblDhlExporttDocumentSettingsPanel = new System.Windows.Forms.TableLayoutPanel();
        lblInvoiceType = new System.Windows.Forms.Label();
        cbInvoiceType = new System.Windows.Forms.ComboBox();
        tbGroupedPositionText = new System.Windows.Forms.TextBox();
        lblGroupedPositionText = new System.Windows.Forms.Label();
        cbShrinkTaricCode = new System.Windows.Forms.CheckBox();
        ckShrinkDescription = new System.Windows.Forms.CheckBox();
        lblExportType = new System.Windows.Forms.Label();
        cbExportType = new System.Windows.Forms.ComboBox();
        tbExportTypeDescription = new System.Windows.Forms.TextBox();
        lblExportTypeDescription = new System.Windows.Forms.Label();
        cbElectronicNotification = new System.Windows.Forms.CheckBox();
        lblTermsOfTrade = new System.Windows.Forms.Label();
        cbArticleDescriptionDefaultLanguage = new System.Windows.Forms.CheckBox();
        cbTermsOfTrade = new System.Windows.Forms.ComboBox();
        btnEditGroupedText = new System.Windows.Forms.Button();
        ((ISupportInitialize) errorProvider1).BeginInit();
        tblDhlExporttDocumentSettingsPanel.SuspendLayout();
        SuspendLayout();
        // 
        // tblDhlExporttDocumentSettingsPanel
        // 
        tblDhlExporttDocumentSettingsPanel.ColumnCount = 5;
        tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblInvoiceType, 0, 0);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(cbInvoiceType, 1, 0);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(tbGroupedPositionText, 1, 9);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblGroupedPositionText, 0, 9);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(cbShrinkTaricCode, 1, 7);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(ckShrinkDescription, 1, 6);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblExportType, 0, 1);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(cbExportType, 1, 1);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(tbExportTypeDescription, 1, 2);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblExportTypeDescription, 0, 2);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(cbElectronicNotification, 1, 4);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(lblTermsOfTrade, 0, 3);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(cbArticleDescriptionDefaultLanguage, 1, 5);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(cbTermsOfTrade, 1, 3);
        tblDhlExporttDocumentSettingsPanel.Controls.Add(btnEditGroupedText, 4, 9);
        tblDhlExporttDocumentSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        tblDhlExporttDocumentSettingsPanel.Location = new System.Drawing.Point(0, 0);
        tblDhlExporttDocumentSettingsPanel.Margin = new System.Windows.Forms.Padding(4);
        tblDhlExporttDocumentSettingsPanel.MinimumSize = new System.Drawing.Size(581, 300);
        tblDhlExporttDocumentSettingsPanel.Name = "tblDhlExporttDocumentSettingsPanel";
        tblDhlExporttDocumentSettingsPanel.RowCount = 11;
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblDhlExporttDocumentSettingsPanel.Size = new System.Drawing.Size(581, 350);
        tblDhlExporttDocumentSettingsPanel.TabIndex = 2;
        // 
        // lblInvoiceType
        // 
        lblInvoiceType.AutoSize = true;
        lblInvoiceType.Dock = System.Windows.Forms.DockStyle.Fill;
        lblInvoiceType.Location = new System.Drawing.Point(4, 0);
        lblInvoiceType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        lblInvoiceType.Name = "lblInvoiceType";
        lblInvoiceType.Size = new System.Drawing.Size(157, 32);
        lblInvoiceType.TabIndex = 23;
        lblInvoiceType.Text = "Rechnungsart:";
        lblInvoiceType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cbInvoiceType
        // 
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(cbInvoiceType, 4);
        cbInvoiceType.Dock = System.Windows.Forms.DockStyle.Fill;
        cbInvoiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbInvoiceType.FormattingEnabled = true;
        cbInvoiceType.Location = new System.Drawing.Point(169, 4);
        cbInvoiceType.Margin = new System.Windows.Forms.Padding(4);
        cbInvoiceType.Name = "cbInvoiceType";
        cbInvoiceType.Size = new System.Drawing.Size(408, 24);
        cbInvoiceType.TabIndex = 0;
        // 
        // tbGroupedPositionText
        // 
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tbGroupedPositionText, 3);
        tbGroupedPositionText.Dock = System.Windows.Forms.DockStyle.Fill;
        tbGroupedPositionText.Location = new System.Drawing.Point(169, 262);
        tbGroupedPositionText.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
        tbGroupedPositionText.Name = "tbGroupedPositionText";
        tbGroupedPositionText.Size = new System.Drawing.Size(367, 22);
        tbGroupedPositionText.TabIndex = 8;
        // 
        // lblGroupedPositionText
        // 
        lblGroupedPositionText.AutoSize = true;
        lblGroupedPositionText.Dock = System.Windows.Forms.DockStyle.Fill;
        lblGroupedPositionText.Location = new System.Drawing.Point(4, 256);
        lblGroupedPositionText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        lblGroupedPositionText.Name = "lblGroupedPositionText";
        lblGroupedPositionText.Size = new System.Drawing.Size(157, 32);
        lblGroupedPositionText.TabIndex = 14;
        lblGroupedPositionText.Text = "Text zusammengefasst:";
        lblGroupedPositionText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cbShrinkTaricCode
        // 
        cbShrinkTaricCode.AutoSize = true;
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(cbShrinkTaricCode, 2);
        cbShrinkTaricCode.Dock = System.Windows.Forms.DockStyle.Fill;
        cbShrinkTaricCode.Location = new System.Drawing.Point(169, 231);
        cbShrinkTaricCode.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
        cbShrinkTaricCode.Name = "cbShrinkTaricCode";
        cbShrinkTaricCode.Size = new System.Drawing.Size(246, 21);
        cbShrinkTaricCode.TabIndex = 6;
        cbShrinkTaricCode.Text = "Zolltarifnummer auf 8 Stellen kürzen";
        cbShrinkTaricCode.UseVisualStyleBackColor = true;
        // 
        // ckShrinkDescription
        // 
        ckShrinkDescription.AutoSize = true;
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(ckShrinkDescription, 3);
        ckShrinkDescription.Dock = System.Windows.Forms.DockStyle.Fill;
        ckShrinkDescription.Location = new System.Drawing.Point(169, 199);
        ckShrinkDescription.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
        ckShrinkDescription.Name = "ckShrinkDescription";
        ckShrinkDescription.Size = new System.Drawing.Size(367, 21);
        ckShrinkDescription.TabIndex = 6;
        ckShrinkDescription.Text = "Artikelname automatisch kürzen";
        ckShrinkDescription.UseVisualStyleBackColor = true;
        // 
        // lblExportType
        // 
        lblExportType.AutoSize = true;
        lblExportType.Dock = System.Windows.Forms.DockStyle.Fill;
        lblExportType.Location = new System.Drawing.Point(4, 32);
        lblExportType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        lblExportType.Name = "lblExportType";
        lblExportType.Size = new System.Drawing.Size(157, 32);
        lblExportType.TabIndex = 8;
        lblExportType.Text = "Exportart:";
        lblExportType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cbExportType
        // 
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(cbExportType, 4);
        cbExportType.Dock = System.Windows.Forms.DockStyle.Fill;
        cbExportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbExportType.FormattingEnabled = true;
        cbExportType.Location = new System.Drawing.Point(169, 36);
        cbExportType.Margin = new System.Windows.Forms.Padding(4);
        cbExportType.Name = "cbExportType";
        cbExportType.Size = new System.Drawing.Size(408, 24);
        cbExportType.TabIndex = 1;
        // 
        // tbExportTypeDescription
        // 
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tbExportTypeDescription, 4);
        tbExportTypeDescription.Dock = System.Windows.Forms.DockStyle.Fill;
        tbExportTypeDescription.Location = new System.Drawing.Point(169, 70);
        tbExportTypeDescription.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
        tbExportTypeDescription.Name = "tbExportTypeDescription";
        tbExportTypeDescription.Size = new System.Drawing.Size(408, 22);
        tbExportTypeDescription.TabIndex = 2;
        // 
        // lblExportTypeDescription
        // 
        lblExportTypeDescription.AutoSize = true;
        lblExportTypeDescription.Dock = System.Windows.Forms.DockStyle.Fill;
        lblExportTypeDescription.Location = new System.Drawing.Point(4, 64);
        lblExportTypeDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        lblExportTypeDescription.Name = "lblExportTypeDescription";
        lblExportTypeDescription.Size = new System.Drawing.Size(157, 32);
        lblExportTypeDescription.TabIndex = 9;
        lblExportTypeDescription.Text = "Beschreibung:";
        lblExportTypeDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cbElectronicNotification
        // 
        cbElectronicNotification.AutoSize = true;
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(cbElectronicNotification, 3);
        cbElectronicNotification.Dock = System.Windows.Forms.DockStyle.Fill;
        cbElectronicNotification.Location = new System.Drawing.Point(169, 135);
        cbElectronicNotification.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
        cbElectronicNotification.Name = "cbElectronicNotification";
        cbElectronicNotification.Size = new System.Drawing.Size(367, 21);
        cbElectronicNotification.TabIndex = 4;
        cbElectronicNotification.Text = "Sendung mit elektronischer Ausfuhranmeldung";
        cbElectronicNotification.UseVisualStyleBackColor = true;
        // 
        // lblTermsOfTrade
        // 
        lblTermsOfTrade.AutoSize = true;
        lblTermsOfTrade.Dock = System.Windows.Forms.DockStyle.Fill;
        lblTermsOfTrade.Location = new System.Drawing.Point(4, 96);
        lblTermsOfTrade.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        lblTermsOfTrade.Name = "lblTermsOfTrade";
        lblTermsOfTrade.Size = new System.Drawing.Size(157, 32);
        lblTermsOfTrade.TabIndex = 10;
        lblTermsOfTrade.Text = "Frankatur:";
        lblTermsOfTrade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cbArticleDescriptionDefaultLanguage
        // 
        cbArticleDescriptionDefaultLanguage.AutoSize = true;
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(cbArticleDescriptionDefaultLanguage, 3);
        cbArticleDescriptionDefaultLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
        cbArticleDescriptionDefaultLanguage.Location = new System.Drawing.Point(169, 167);
        cbArticleDescriptionDefaultLanguage.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
        cbArticleDescriptionDefaultLanguage.Name = "cbArticleDescriptionDefaultLanguage";
        cbArticleDescriptionDefaultLanguage.Size = new System.Drawing.Size(367, 21);
        cbArticleDescriptionDefaultLanguage.TabIndex = 5;
        cbArticleDescriptionDefaultLanguage.Text = "Artikelname bevorzugt auf Englisch";
        cbArticleDescriptionDefaultLanguage.UseVisualStyleBackColor = true;
        // 
        // cbTermsOfTrade
        // 
        tblDhlExporttDocumentSettingsPanel.SetColumnSpan(cbTermsOfTrade, 4);
        cbTermsOfTrade.Dock = System.Windows.Forms.DockStyle.Fill;
        cbTermsOfTrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbTermsOfTrade.FormattingEnabled = true;
        cbTermsOfTrade.Location = new System.Drawing.Point(169, 100);
        cbTermsOfTrade.Margin = new System.Windows.Forms.Padding(4);
        cbTermsOfTrade.Name = "cbTermsOfTrade";
        cbTermsOfTrade.Size = new System.Drawing.Size(408, 24);
        cbTermsOfTrade.TabIndex = 3;
        // 
        // btnEditGroupedText
        // 
        btnEditGroupedText.Dock = System.Windows.Forms.DockStyle.Fill;
        btnEditGroupedText.Location = new System.Drawing.Point(544, 260);
        btnEditGroupedText.Margin = new System.Windows.Forms.Padding(4);
        btnEditGroupedText.Name = "btnEditGroupedText";
        btnEditGroupedText.Size = new System.Drawing.Size(33, 24);
        btnEditGroupedText.TabIndex = 9;
        btnEditGroupedText.Text = "...";
        btnEditGroupedText.UseVisualStyleBackColor = true;
        btnEditGroupedText.Click += btnEditGroupedText_Click;
        // 
        // DhlExportDocumentsSettingsControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tblDhlExporttDocumentSettingsPanel);
        Margin = new System.Windows.Forms.Padding(4);
        MinimumSize = new System.Drawing.Size(581, 265);
        Name = "DhlExportDocumentsSettingsControl";
        Size = new System.Drawing.Size(581, 350);
        ((ISupportInitialize) errorProvider1).EndInit();
        tblDhlExporttDocumentSettingsPanel.ResumeLayout(false);
        tblDhlExporttDocumentSettingsPanel.PerformLayout();
        ResumeLayout(false);
    }

    private IContainer components;
    /// <summary>
    /// The cb prefix is used for both check boxes and combo boxes, so check the declared type
    /// before changing a control.
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel tblDhlExporttDocumentSettingsPanel;
    private System.Windows.Forms.TextBox tbGroupedPositionText;
    private System.Windows.Forms.Label lblGroupedPositionText;
    private System.Windows.Forms.CheckBox ckShrinkDescription;
    private System.Windows.Forms.Label lblExportType;
    private System.Windows.Forms.ComboBox cbExportType;
    private System.Windows.Forms.TextBox tbExportTypeDescription;
    private System.Windows.Forms.Label lblExportTypeDescription;
    private System.Windows.Forms.CheckBox cbElectronicNotification;
    private System.Windows.Forms.Label lblTermsOfTrade;
    private System.Windows.Forms.CheckBox cbArticleDescriptionDefaultLanguage;
    private System.Windows.Forms.ComboBox cbTermsOfTrade;
    private System.Windows.Forms.Button btnEditGroupedText;
    private System.Windows.Forms.Label lblInvoiceType;
    private System.Windows.Forms.ComboBox cbInvoiceType;
    private System.Windows.Forms.CheckBox cbShrinkTaricCode;
}
