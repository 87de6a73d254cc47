/*
 * Shows the DPD Meta shipping configuration on three tabs: general, product and return. Each tab
 * holds its own sub-control, and one view model is split across them. Setting DataSource checks
 * the view model's type and stores it. It then gives the product and return parts to their
 * controls and the whole view model to the general control. Validation covers the general and
 * product controls, and the shipper-management event is passed straight through to the general
 * control.
 */
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.Products;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.Retoure;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.ErrorProvider;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta;

/// <summary>
/// User control for DPDMeta shipping configuration.
/// </summary>
[ToolboxItem(false)]
public partial class DpdMetaShippingControl : SharedControls.ShippingConfigurationControlBase, ILocalizable
{
    private DpdMetaShippingConfigurationViewModel? _dataSource;

    /// <summary>
    /// Gets or sets the view model data source for this control.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShippingConfigurationViewModelBase? DataSource
    {
        get => _dataSource;
        set
        {
            // Only a DpdMetaShippingConfigurationViewModel is accepted. Any other type raises an
            // InvalidCastException whose message names the DpdMetaDataSource property.
            if (value is not DpdMetaShippingConfigurationViewModel viewModel)
            {
                throw new InvalidCastException(
                    $"Der Typ '{value!.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName(() => DpdMetaDataSource)}' konvertiert werden");
            }

            // Assigning through the private property also hands the product and return
            // sub-view-models to their controls. The general control then gets the full view
            // model.
            DpdMetaDataSource = viewModel;
            generalDataControl.DataSource = value;
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DpdMetaShippingControl"/> class.
    /// </summary>
    public DpdMetaShippingControl()
    {
        InitializeComponent();
        InitializeLocalizations();
    }

    /// <summary>
    /// Validates the view model using all validatable sub-controls.
    /// </summary>
    /// <returns>True if all validations pass; otherwise, false.</returns>
    public override bool ValidateVm()
    {
        // Both sub-controls are validated before either result is checked, so each one shows its
        // own errors. The return control is not part of this check.
        var validGeneralControl = generalDataControl.ValidateVm();
        var validProductControl = productControl.ValidateVm();

        // The display names of failing controls are collected here, but the result depends only on
        // whether any name was added.
        var invalidControls = new System.Collections.Generic.List<string>();

        if (!validGeneralControl)
        {
            invalidControls.Add(generalDataControl.DisplayName);
        }

        if (!validProductControl)
        {
            invalidControls.Add(productControl.DisplayName);
        }

        return !invalidControls.Any();
    }

    /// <summary>
    /// Gets or sets the DPDMeta-specific data source.
    /// </summary>
    private DpdMetaShippingConfigurationViewModel? DpdMetaDataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            // ProductViewModel is read without a null check, so this setter needs a non-null view
            // model.
            productControl.DataSource = value!.ProductViewModel;
            retoureControl.DataSource = value.RetoureViewModel;
        }
    }

    public override event EventHandler OpenShipperManagementEvent
    {
        // Handlers are added directly to the general control's event, so they run when that
        // control raises it. This control keeps no handler list of its own.
        add => generalDataControl.OpenShipperManagementEvent += value;
        remove => generalDataControl.OpenShipperManagementEvent -= value;
    }

    /// <summary>
    /// Initializes localized text for all controls.
    /// </summary>
    public void InitializeLocalizations()
    {
        // These lines replace the captions set in the designer. The constructor calls this method
        // after InitializeComponent, so the tab pages already exist.
        tpGeneral.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ShippingControl_tpGeneral_Text;
        tpProduct.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ShippingControl_tpProduct_Text;
        tpRetoure.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ShippingControl_tpRetoure_Text;
    }
}
