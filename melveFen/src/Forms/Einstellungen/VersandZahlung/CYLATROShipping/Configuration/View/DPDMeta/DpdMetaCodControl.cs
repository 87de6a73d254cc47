/*
 * Edits a DPD cash-on-delivery view model: a checkable group box switches COD on or off, two text
 * boxes hold the amount and purpose templates, and a drop-down picks the amount distribution type.
 * Assigning DataSource fills the drop-down, registers bindings that pair each view-model property
 * with a private control-facing property, and then hands the model to the binder. The two "..."
 * buttons open a template editor and push an accepted result into one model property through an
 * explicit sync.
 */
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Enum.DPDMeta;
using CYLATRO.Wawi.Contracts;

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta;

[ToolboxItem(false)]
public partial class DpdMetaCodControl : ValidatableControlBase, ILocalizable
{
    #region Members

    private readonly SimpleViewModelBinder<DpdMetaCodViewModel> _binder;

    #endregion

    #region Constructor

    public DpdMetaCodControl()
    {
        InitializeComponent();

        // The binder exists only outside design mode, so DataSource and the button handlers depend
        // on a runtime instance.
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<DpdMetaCodViewModel>(this, errorProvider1);
        }

        // This runs after InitializeComponent, so the resource strings replace the captions set by
        // the designer.
        InitializeLocalizations();
    }

    private void InitializeComboBoxBindings()
    {
        // The list items are EnumValue objects, which the CodAmountDistributionType getter relies
        // on when it reads SelectedItem.
        cbCodAmountDistributionType.DataSource = CYLATRO.Framework.Core.Tools.Reflection.EnumReader.GetValues<DpdMetaCodAmountType>();
    }
    
    private void InitializeBindings()
    {
        _binder.Bind(() => DataSource.Enabled, () => CodEnabled, cbCodEnable);
        _binder.Bind(() => DataSource.CodAmount, () => CodAmount, tbAmount);
        _binder.Bind(() => DataSource.CodAmountPaymentTypes, () => CodAmountDistributionType, cbCodAmountDistributionType);
        _binder.Bind(() => DataSource.CodPurpose, () => CodPurpose, tbPurpose);
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DpdMetaCodViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // The drop-down must be filled before the model is assigned, so the first push of
            // CodAmountPaymentTypes has items to select.
            InitializeComboBoxBindings();
            InitializeBindings();
            _binder.DataSource = value;
        }
    }
    #endregion

    #region Properties

    private DpdMetaCodAmountType CodAmountDistributionType
    {
        // Falls back to Unknown when nothing is selected or the selected item is not an EnumValue,
        // so the view model always receives a defined member.
        get => cbCodAmountDistributionType.SelectedValue != null && cbCodAmountDistributionType.SelectedItem is CYLATRO.Framework.Core.Tools.Reflection.EnumValue enumValue ? (DpdMetaCodAmountType)enumValue.Value : DpdMetaCodAmountType.Unknown;
        // This maps the enum's numeric value directly to a list position, so the enum reader must
        // list members in numeric order starting at 0. For example, value 2 selects the third
        // item.
        set => cbCodAmountDistributionType.SelectedIndex = (int)value;
    }
    private string CodAmount
    {
        get => tbAmount.Text;
        set => tbAmount.Text = value;
    }
    private string CodPurpose
    {
        get => tbPurpose.Text;
        set => tbPurpose.Text = value;
    }

    private bool CodEnabled
    {
        get => cbCodEnable.Checked;
        set => cbCodEnable.Checked = value;
    }
    #endregion

    public void InitializeLocalizations()
    {
        cbCodEnable.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_CodControl_cbCodEnable_Text;
        lblAmount.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_CodControl_lblAmount_Text;
        lblNachnahme.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_CodControl_lblNachnahme_Text;
    }

    private void btnAmount_Click_1(object sender, EventArgs e)
    {
        TemplateEditorFormController templateEditorFormController = new();

        // The editor opens with the current text. Only OK replaces the text and writes CodAmount
        // to the model; Cancel leaves both unchanged.
        if (templateEditorFormController.ShowDialog(tbAmount.Text) == DialogResult.OK)
        {
            tbAmount.Text = templateEditorFormController.DataSource;
            _binder.ManualSyncToObject(() => DataSource.CodAmount);
        }
    }

    private void btnPurpose_Click_1(object sender, EventArgs e)
    {
        TemplateEditorFormController templateEditorFormController = new();

        // This works like the amount button, but the result goes to tbPurpose and CodPurpose.
        if (templateEditorFormController.ShowDialog(tbPurpose.Text) == DialogResult.OK)
        {
            tbPurpose.Text = templateEditorFormController.DataSource;
            _binder.ManualSyncToObject(() => DataSource.CodPurpose);
        }
    }
}
