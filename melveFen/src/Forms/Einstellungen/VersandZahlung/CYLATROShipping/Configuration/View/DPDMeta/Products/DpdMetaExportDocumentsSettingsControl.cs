/*
 * Edits the export-document settings of a DpdMetaExportDocumentsViewModel. A binder pairs each
 * view-model property with a private property that reads or writes one control, and the embedded
 * position control is handed the same view model. Setting DataSource fills the two enum combo
 * boxes, registers the bindings, and only then passes the model to the binder. The three "..."
 * buttons open a template editor and write its result back into the text box and the model.
 * ValidateVm combines the invoice-number check with the embedded control's own validation.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq.Expressions;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.SharedViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Tools;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.Products;

[ToolboxItem(false)]
public partial class DpdMetaExportDocumentsSettingsControl : ValidatableControlBase, ILocalizable
{
    #region Fields
    /// <summary>
    /// Created only outside design mode, so in the designer it stays null and DataSource must not
    /// be read there.
    /// </summary>
    private readonly SimpleViewModelBinder<DpdMetaExportDocumentsViewModel> _binder;
    /// <summary>
    /// Filled from resources in InitializeLocalizations; it starts empty so it is never null before
    /// that call.
    /// </summary>
    private string _groupPosition_ToolTip_Title = string.Empty;
    private string _groupPosition_ToolTip_MessageTemplate = string.Empty;

    #endregion

    #region Constructor

    /// <summary>
    /// Designer controls are created first, because the binder is handed errorProvider1 and the
    /// localized texts overwrite the designer's German defaults.
    /// </summary>
    public DpdMetaExportDocumentsSettingsControl()
    {
        InitializeComponent();
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<DpdMetaExportDocumentsViewModel>(this, errorProvider1);
        }

        InitializeLocalizations();
    }

    /// <summary>
    /// Both results are collected in a list before they are combined, so the embedded control is
    /// validated and shows its errors even when the invoice number already failed.
    /// </summary>
    public override bool ValidateVm()
    {
        var success = new List<bool>
        {
            SetError(tbInvoiceNumber, DataSource.ValidateProperty(() => DataSource.InvoiceNumber))
        };
        var exportDocumentsPositionCombinedSuccess = ExportDocumentsPositionCombinedControl.ValidateVm();
        success.Add(exportDocumentsPositionCombinedSuccess);
        return success.All(a => a);
    }

    /// <summary>
    /// Each Bind pairs a view-model property with the matching private property and the control
    /// that edits it; the expression arguments name the two sides.
    /// </summary>
    private void InitializeBindings()
    {
        _binder.Bind(() => DataSource.ExportDocumentPositionAt, () => ExportDocumentPositionAt,
            exportDocumentsPositionCombinedControl);
        _binder.Bind(() => DataSource.CreateExportDocuments, () => CreateExportDocuments,
            gbCreateExportDocuments);
        _binder.Bind(() => DataSource.ExportTypeDescription, () => ExportTypeDescription,
            tbExportTypeDescription);
        _binder.Bind(() => DataSource.TermsOfTrade, () => TermsOfTrade,
            cbTermsOfTrade);
        _binder.Bind(() => DataSource.WithElectronicExportNotification, () => WithElectronicExportNotification,
            cbElectronicNotification);
        _binder.Bind(() => DataSource.ShrinkArticleDescription, () => ShrinkArticleDescription,
            ckShrinkDescription);
        _binder.Bind(() => DataSource.ExportType, () => SelectedExportType,
            cbExportType);
        _binder.Bind(() => DataSource.InvoiceNumber, () => InvoiceNumber,
            tbInvoiceNumber);
        _binder.Bind(() => DataSource.ShrinkTaricCode, () => ShrinkTaricCode,
            cbShrinkTaricCode);
        _binder.Bind(() => DataSource.MrnNumber, () => MrnNumber,
            tbMrn);
    }

    /// <summary>
    /// Fills both combo boxes with the EnumValue items of their enum; the TermsOfTrade and
    /// SelectedExportType accessors depend on these lists being present.
    /// </summary>
    private void InitializeComboBoxBindings()
    {
        cbTermsOfTrade.DataSource = EnumReader.GetValues<DpdMetaInternationalCustomTerms>();
        cbExportType.DataSource = EnumReader.GetValues<DpdMetaInternationalCustomExportReasons>();
    }

    /// <summary>
    /// Opens the template editor on the current text; only on OK is the text replaced. The property
    /// is then synced to DataSource explicitly, so the model holds the edited template.
    /// </summary>
    private void btnInvoiceNumber_Click(object sender, EventArgs e)
    {
        var templateEditor = new TemplateEditorFormController();
        if (templateEditor.ShowDialog(tbInvoiceNumber.Text) == DialogResult.OK)
        {
            tbInvoiceNumber.Text = templateEditor.DataSource;
            _binder.ManualSyncToObject(() => DataSource.InvoiceNumber);
        }
    }

    /// <summary>
    /// Same flow as the invoice-number button, for the export type description.
    /// </summary>
    private void btnExportDescription_Click(object sender, EventArgs e)
    {
        var templateEditor = new TemplateEditorFormController();
        if (templateEditor.ShowDialog(tbExportTypeDescription.Text) == DialogResult.OK)
        {
            tbExportTypeDescription.Text = templateEditor.DataSource;
            _binder.ManualSyncToObject(() => DataSource.ExportTypeDescription);
        }
    }

    /// <summary>
    /// Same flow as the invoice-number button, for the MR number.
    /// </summary>
    private void btnMrn_Click(object sender, EventArgs e)
    {
        var templateEditor = new TemplateEditorFormController();
        if (templateEditor.ShowDialog(tbMrn.Text) == DialogResult.OK)
        {
            tbMrn.Text = templateEditor.DataSource;
            _binder.ManualSyncToObject(() => DataSource.MrnNumber);
        }
    }

    #endregion


    #region PublicMemberProperty

    /// <summary>
    /// Setting the model first gives the combo boxes their lists. The TermsOfTrade setter searches
    /// cbTermsOfTrade.DataSource, so the lists must exist before any value reaches the controls.
    /// The same model also goes to the embedded position control, which ValidateVm then checks.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public DpdMetaExportDocumentsViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            InitializeComboBoxBindings();
            InitializeBindings();
            _binder.DataSource = value;
            exportDocumentsPositionCombinedControl.DataSource = value;
        }
    }

    /// <summary>
    /// Maps the view-model flag to the checked state of the group box that holds every other
    /// setting.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool CreateExportDocuments
    {
        get => gbCreateExportDocuments.Checked;
        set => gbCreateExportDocuments.Checked = value;
    }

    /// <summary>
    /// Forwards to the embedded position control; it has no control of its own here.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string ExportDocumentPositionAt
    {
        get => exportDocumentsPositionCombinedControl.ExportDocumentPositionAt;
        set => exportDocumentsPositionCombinedControl.ExportDocumentPositionAt = value;
    }

    /// <summary>
    /// Exposed so ValidateVm and callers reach the embedded control; replacing it does not move the
    /// bindings registered on the old instance.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ExportDocumentsPositionCombinedControl ExportDocumentsPositionCombinedControl
    {
        get => exportDocumentsPositionCombinedControl;
        set => exportDocumentsPositionCombinedControl = value;
    }


    #endregion


    #region PrivateMemberProperty

    /// <summary>
    /// Reads the selected EnumValue and casts its Value to the enum; with no selection the result
    /// is Sale.
    /// </summary>
    private DpdMetaInternationalCustomExportReasons SelectedExportType
    {
        get
        {
            if (cbExportType.SelectedValue is not null)
            {
                return
                    (DpdMetaInternationalCustomExportReasons)((EnumValue)cbExportType.SelectedItem)!.Value!;
            }

            return DpdMetaInternationalCustomExportReasons.Sale;
        }
        // Selects by position, so this works only while each enum's integer value equals its index
        // in the list from EnumReader; for example, a value of 2 selects the third entry.
        set => cbExportType.SelectedIndex = (int)value;
    }

    private string ExportTypeDescription
    {
        get => tbExportTypeDescription.Text;
        set => tbExportTypeDescription.Text = value;
    }

    /// <summary>
    /// With no selection the getter yields None.
    /// </summary>
    private DpdMetaInternationalCustomTerms TermsOfTrade
    {
        get
        {
            if (cbTermsOfTrade.SelectedValue is not null)
            {
                return (DpdMetaInternationalCustomTerms)((EnumValue)cbTermsOfTrade.SelectedItem)!.Value!;
            }

            return DpdMetaInternationalCustomTerms.None;
        }
        // Searches the bound list for the item whose EnumInstance equals the value. If no item
        // matches, the first entry is selected instead, so the box never stays empty after a
        // write.
        set
        {
            var selectedItem = ((IEnumerable<EnumValue>)cbTermsOfTrade.DataSource)
                .FirstOrDefault(a => (DpdMetaInternationalCustomTerms)a.EnumInstance == value);
            if (selectedItem is not null)
            {
                cbTermsOfTrade.SelectedItem = selectedItem;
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

    #endregion


    /// <summary>
    /// Overwrites the designer texts with resource strings and stores the tooltip title and message
    /// template in their fields. It runs in the constructor after InitializeComponent, so these
    /// texts win over the designer's.
    /// </summary>
    public void InitializeLocalizations()
    {
        _groupPosition_ToolTip_Title = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_groupPosition_ToolTip_Title_Text;
        _groupPosition_ToolTip_MessageTemplate = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_groupPosition_ToolTip_MessageTemplate;
        lblInvoiceNumber.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblInvoiceNumber_Text;
        ckShrinkDescription.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_ckShrinkDescription_Text;
        lblExportType.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblExportType_Text;
        lblExportTypeDescription.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblExportTypeDescription_Text;
        cbElectronicNotification.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_cbElectronicNotification_Text;
        lblTermsOfTrade.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblTermsOfTrade_Text;
        gbCreateExportDocuments.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_gbCreateExportDocuments_Text;
        cbShrinkTaricCode.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_cbShrinkTaricCode_Text;
        lblMrn.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ExportDocumentsSettingsControl_lblMrn_Text;
    }
}
