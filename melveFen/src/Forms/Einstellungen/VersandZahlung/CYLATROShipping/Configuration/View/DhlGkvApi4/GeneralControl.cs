/*
 * Edits one Gkv4ShippingConfigurationViewModel through a UserControl that splits the model across
 * itself and two child controls. Assigning DataSource registers the bindings and hands the model
 * to a SimpleViewModelBinder, which ties the text boxes and check boxes to view-model properties.
 * The same assignment gives the account selector the model's BaseShippingAccount and the
 * weight-and-size control its WeightAndSizeViewModel. The two "..." buttons edit reference and
 * cost-center text in a template editor and push the result back through the binder. ValidateVm
 * combines the account selector's check with validation of Reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using talteNor.Binding;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4;

[global::System.ComponentModel.ToolboxItem(false)]
public partial class GeneralControl : ShippingConfigurationControlBase, ILocalizable
{
    #region Fields

    /// <summary>
    /// Holds the current view model as its DataSource; DhlDataSource reads and writes through it,
    /// so the binder is the only store of the model.
    /// </summary>
    private readonly SimpleViewModelBinder<Gkv4ShippingConfigurationViewModel> _binder;

    #endregion

    #region Constructor

    public GeneralControl()
    {
        InitializeComponent();

        // The binder is created only outside design mode, so every member that uses _binder relies
        // on the control being built at run time.
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<Gkv4ShippingConfigurationViewModel>(this, errorProvider1);
        }

        // The three tooltips are attached to the info icons next to the related check boxes.
        SetDontSendDetailedCustomerInformationsToolTip(ttDoNotSentCustomerData, imgDontSendCustomerData);
        SetDontShowShipperCommunicationInformationsToolTip(toolTipp, imgHideShipperCommunication);
        SetPrintErrorLabelToolTip(ttPrintErrorLabel, imgPrintErrorLabel);
        
        // Runs after InitializeComponent so the resource strings replace the texts set by the
        // designer.
        InitializeLocalizations();
    }

    #endregion

    #region Events

    /// <summary>
    /// Handlers are forwarded to the account selector, so subscribers are attached directly to that
    /// child control's event.
    /// </summary>
    public override event EventHandler OpenShipperManagementEvent
    {
        add => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent += value;
        remove => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent -= value;
    }

    #endregion
    
    
    #region Properties

    /// <inheritdoc />
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShippingConfigurationViewModelBase?  DataSource
    {
        get => DhlDataSource;

        set
        {
            // Assigning the instance already bound returns at once, so bindings are not registered
            // again and the child controls keep their state.
            if (ReferenceEquals(value, _binder.DataSource))
            {
                return;
            }

            // Only a Gkv4ShippingConfigurationViewModel is accepted here. A null value clears the
            // bindings and the weight-and-size control; the account selector takes no null and keeps
            // its accounts.
            var dataSource = value is null ? null : value as Gkv4ShippingConfigurationViewModel ?? throw new InvalidCastException($"Der Typ '{value.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName(() => DhlDataSource)}' konvertiert werden");
            // The binder gets the model first, then the account selector, then the weight-and-size
            // control.
            DhlDataSource = dataSource;
            if (value is not null)
            {
                selectCylatroShippingUserAccountControl.DataSource = value.BaseShippingAccount;
            }
            ctrlWeightAndSize.DataSource = dataSource?.WeightAndSizeViewModel;
        }
    }

    private Gkv4ShippingConfigurationViewModel? DhlDataSource
    {
        get => _binder.DataSource;

        // Each assignment registers the eight bindings before the binder receives the new model.
        set
        {
            InitializeBindings();

            _binder.DataSource = value;
        }
    }

    /// <summary>
    /// These control-backed properties give the binder a property expression on the view side of
    /// each binding; each one only reads or writes its control.
    /// </summary>
    private string? Reference
    {
        get => tbReference.Text;

        set => tbReference.Text = value;
    }

    private string? CostCenter
    {
        get => tbCostCenter.Text;

        set => tbCostCenter.Text = value;
    }
    
    private bool ShrinkText
    {
        get => cbTexteAbschneiden.Checked;

        set => cbTexteAbschneiden.Checked = value;
    }

    private bool DropShipping
    {
        get => cbDropShipping.Checked;

        set => cbDropShipping.Checked = value;
    }

    private bool PrintErrorLabel
    {
        get => cbPrintErrorLabel.Checked;
        
        set => cbPrintErrorLabel.Checked = value;
    }
    
    private bool DoNotSendCustomerData
    {
        get => cbDoNotSendCustomerData.Checked;

        set => cbDoNotSendCustomerData.Checked = value;
    }

    private bool DoNotSendShipperData
    {
        get => cbDoNotSendShipperData.Checked;

        set => cbDoNotSendShipperData.Checked = value;
    }

    private bool PrintOnlyIfCodeable
    {
        get => cbValidateAddress.Checked;

        set => cbValidateAddress.Checked = value;
    }

    #endregion
    
    
    #region Validierung

    /// <summary>
    /// The list initializer evaluates both checks before TrueForAll runs. Both error markers are
    /// therefore set even when the first check fails, which would not happen with a
    /// short-circuiting &amp;&amp;.
    /// </summary>
    public override bool ValidateVm()
    {
        return new List<bool>
        {
            selectCylatroShippingUserAccountControl.ValidateVm(),
            SetError(tbReference, DhlDataSource.ValidateProperty(() => DhlDataSource.Reference))
        }.TrueForAll(a => a);
    }

    #endregion


    /// <summary>
    /// Each Bind call pairs a view-model property with a wrapper property above and the control
    /// that wrapper uses. For example, AddressValidation maps to PrintOnlyIfCodeable and
    /// cbValidateAddress.
    /// </summary>
    private void InitializeBindings()
    {
        _binder.Bind(() => DhlDataSource.Reference, () => Reference, tbReference);
        _binder.Bind(() => DhlDataSource.CostCenter, () => CostCenter, tbCostCenter);
        _binder.Bind(() => DhlDataSource.ShrinkAddressValues, () => ShrinkText, cbTexteAbschneiden);
        _binder.Bind(() => DhlDataSource.DropShipping, () => DropShipping, cbDropShipping);
        _binder.Bind(() => DhlDataSource.PrintErrorLabel, () => PrintErrorLabel, cbPrintErrorLabel);
        _binder.Bind(() => DhlDataSource.DoNotSendCustomerData, () => DoNotSendCustomerData, cbDoNotSendCustomerData);
        _binder.Bind(() => DhlDataSource.DoNotSendShipperData, () => DoNotSendShipperData, cbDoNotSendShipperData);
        _binder.Bind(() => DhlDataSource.AddressValidation, () => PrintOnlyIfCodeable, cbValidateAddress);
    }

    #region Buttons

    /// <summary>
    /// Opens a new template editor on the current reference text. Cancel leaves the text box and
    /// the model unchanged.
    /// </summary>
    private void btnVerwendungszweck_Click(object sender, System.EventArgs e)
    {
        var templateEditor = new TemplateEditorFormController();
        if (templateEditor.ShowDialog(tbReference.Text) == DialogResult.OK)
        {
            tbReference.Text = templateEditor.DataSource;
            // After the text box is changed in code, this call writes Reference from the text box
            // back into the view model explicitly.
            _binder.ManualSyncToObject(() => DhlDataSource.Reference);
        }
    }

    /// <summary>
    /// Works like the reference button but edits tbCostCenter and syncs CostCenter.
    /// </summary>
    private void btnCostCenter_Click(object sender, System.EventArgs e)
    {
        var templateEditor = new TemplateEditorFormController();
        if (templateEditor.ShowDialog(tbCostCenter.Text) == DialogResult.OK)
        {
            tbCostCenter.Text = templateEditor.DataSource;
            _binder.ManualSyncToObject(() => DhlDataSource.CostCenter);
        }
    }

    #endregion


    #region Localizble

    /// <summary>
    /// Overwrites the display name and the designer texts of the group boxes, labels, check boxes
    /// and buttons with resource strings.
    /// </summary>
    public void InitializeLocalizations()
    {
        DisplayName = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_DisplayName_Text;
        gbAccount.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_gbAccount_Text;
        gbGeneralSettings.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_gbGeneralSettings_Text;
        cbValidateAddress.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_cbValidateAddress_Text;
        lblAddressValidation.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_lblAddressValidation_Text;
        lblPrintErrorLabel.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_lblPrintErrorLabel_Text;
        lblReference.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_lblReference_Text;
        btnVerwendungszweck.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_btnVerwendungszweck_Text;
        // Both "..." buttons use the same resource string as their caption.
        btnCostCenter.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_btnVerwendungszweck_Text;
        cbTexteAbschneiden.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_cbTexteAbschneiden_Text;
        lblTexteAbschneiden.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_lblTexteAbschneiden_Text;
        cbDropShipping.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_cbDropShipping_Text;
        lblDropShipping.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_lblDropShipping_Text;

        gbDatenschutz.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_gbDatenschutz_Text;
        cbDoNotSendShipperData.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_cbDoNotSendShipperData_Text;
        lblCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_lblCustomerData_Text;
        lblDoNotSendShipperData.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_lblDoNotSendShipperData_Text;
        cbDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_cbDoNotSendCustomerData_Text;
    } 

    #endregion
}
