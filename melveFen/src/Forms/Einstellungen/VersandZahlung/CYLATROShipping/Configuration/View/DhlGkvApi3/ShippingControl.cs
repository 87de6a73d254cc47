/*
 * Shows a shipping configuration as three tabs (general data, product and returns), each backed by
 * its own child control, and passes all work on to them. Setting DataSource checks the view
 * model's type, then gives that same model to the general and returns controls and its
 * ProductViewModel to the product control. A handler added for the shipper-management event is
 * attached to both the general and the returns control. ValidateVm runs all three child
 * validations and lists the failing tabs in one warning box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3;

[ToolboxItem(false)]
public partial class ShippingControl : View.SharedControls.ShippingConfigurationControlBase, ILocalizable
{
    private ShippingConfigurationViewModel _dataSource;

    /// <summary>
    /// Nothing is stored here: each handler goes straight onto both child controls, so one
    /// subscriber gets the request from either tab, and removing it must reach both as well.
    /// </summary>
    public override event EventHandler OpenShipperManagementEvent
    {
        add
        {
            this.generalDataControl.OpenShipperManagementEvent += value;
            this.retourenControl.OpenShipperManagementEvent += value;
        }
        remove
        {
            this.generalDataControl.OpenShipperManagementEvent -= value;
            this.retourenControl.OpenShipperManagementEvent -= value;
        }
    }

    public ShippingControl()
    {
        this.InitializeComponent();
        // Must run after InitializeComponent, because it writes titles onto tab pages that call
        // creates, replacing the designer's German default texts.
        this.InitializeLocalizations();
    }

    /// <inheritdoc/>
    public override bool ValidateVm()
    {
        // All three validations run before any result is checked, so every tab marks its own
        // errors instead of stopping at the first failure.
        var generalValidationResult = this.generalDataControl.ValidateVm();
        var productValidationResult = this.productControl.ValidateVm();
        var retourValidationResult = this.retourenControl.ValidateVm();

        var failedValidations = new List<string>();
        if (!generalValidationResult)
        {
            failedValidations.Add(this.generalDataControl.DisplayName);
        }

        if (!productValidationResult)
        {
            failedValidations.Add(this.productControl.DisplayName);
        }
        
        if (!retourValidationResult)
        {
            failedValidations.Add(this.retourenControl.DisplayName);
        }

        if (failedValidations.Any())
        {
            // Example: if product and returns fail, the text is the header, a blank line, then the
            // two tabs' display names on separate lines.
            var errorMessage = $"{CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ShippingControl_ValidateVm_TabErrorMessage_Text} {Environment.NewLine}{Environment.NewLine}{string.Join(Environment.NewLine, failedValidations)}";
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(errorMessage, CYLATROShippingResources.ShippingConfiguration_DhlVersendenShippingControl_ValidationError_MessageBox_Caption, MessageBoxButton.Ok, MessageBoxIcon.Warning, false);
        }
        
        // The warning has already been shown at this point, and true comes back only when no tab
        // failed.
        return !failedValidations.Any();
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShippingConfigurationViewModelBase DataSource
    {
        get => this._dataSource;
        set
        {
            // Only the concrete shipping configuration model is accepted, and any other model
            // derived from the base type raises InvalidCastException.
            if (value is not ShippingConfigurationViewModel vm)
            {
                throw new InvalidCastException($"Der Typ '{value.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName(() => this.DhlDataSource)}' konvertiert werden");
            }

            this.DhlDataSource = vm;
            // The general tab takes the base-typed value, while the product and returns tabs are
            // filled inside the DhlDataSource setter just above.
            this.generalDataControl.DataSource = value;
        }
    }
    
    private ShippingConfigurationViewModel DhlDataSource
    {
        get => this._dataSource;
        set
        {
            this._dataSource = value;
            // The product tab only sees the nested product model, whereas the returns tab gets the
            // whole configuration.
            this.productControl.DataSource = value.ProductViewModel;
            this.retourenControl.DataSource = value;
        }
    }

    public void InitializeLocalizations()
    {
        this.tpGeneral.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ShippingControl_tpGeneral_Text;
        this.tpProduct.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ShippingControl_tpProduct_Text;
        this.tpRetoure.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ShippingControl_tpRetoure_Text;
    }
}
