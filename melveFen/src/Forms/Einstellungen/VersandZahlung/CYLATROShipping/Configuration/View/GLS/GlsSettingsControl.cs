/*
 * Hosts three GLS settings sub-controls on tabs and hands all of them one shared GLS view model.
 * Setting DataSource passes the same instance to every child. ValidateVm runs each child's
 * validation and, if any fails, shows one warning that lists the failing children by display name.
 * Subscriptions to OpenShipperManagementEvent go only to the basic settings child.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.GLS;

public partial class GlsSettingsControl : ShippingConfigurationControlBase, ILocalizable
{
    private ShippingConfigurationViewModelBase _dataSource;

    /// <summary>
    /// Heading of the validation warning text; it stays empty until InitializeLocalizations runs.
    /// </summary>
    private string _validationError_Listing_Message_Caption_Text = string.Empty;

    private string _validationError_MessageBox_Caption_Text = string.Empty;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShippingConfigurationViewModelBase DataSource
    {
        get
        {
            return _dataSource;
        }
        set
        {
            // Only a GLS view model is accepted. A null value also fails this test, so
            // value.GetType() in the else branch throws NullReferenceException instead of the cast
            // exception.
            if (value is GlsShippingConfigurationViewModel)
            {
                // The same instance is stored here and given to all three children, so they share
                // one model.
                _dataSource = value;
                basicSettings.DataSource = value;
                deliveryOptions.DataSource = value;
                internationalSettings.DataSource = value;
            }
            else
            {
                throw new InvalidCastException(string.Format("Der Typ '{0}' kann nicht in den Typ '{1}' konvertiert werden", value.GetType(), PropertyAccessHelper.GetPropertyName(() => DataSource)));
            }
        }
    }

    public GlsSettingsControl()
    {
        // InitializeComponent must run first, because InitializeLocalizations writes to tab pages
        // that it creates.
        InitializeComponent();
        InitializeLocalizations();
    }

    public void InitializeLocalizations()
    {
        _validationError_Listing_Message_Caption_Text = CYLATROShippingResources.ShippingConfiguration_GlsSettingsControl_ValidationError_Listing_Caption_Text;
        _validationError_MessageBox_Caption_Text = CYLATROShippingResources.ShippingConfiguration_GlsSettingsControl_ValidationError_MessageBox_Caption;
        tabGeneralSettings.Text = CYLATROShippingResources.ShippingConfiguration_GlsSettingsControl_tabGeneralSettings_Text;
        tabDeliveryOptionsPanel.Text = CYLATROShippingResources.ShippingConfiguration_GlsSettingsControl_tabDeliveryOptionsPanel_Text;
        tabOthersPanel.Text = CYLATROShippingResources.ShippingConfiguration_GlsSettingsControl_tabOthersPanel_Text;
    }

    public override bool ValidateVm()
    {
        // Building the dictionary calls all three ValidateVm methods, so every child validates
        // even when an earlier one fails. Each entry is added with Add, so two children with the
        // same DisplayName would throw ArgumentException.
        Dictionary<string, bool> controlValidationDict = new()
        {
            { basicSettings.DisplayName, basicSettings.ValidateVm() },
            { deliveryOptions.DisplayName, deliveryOptions.ValidateVm() },
            { internationalSettings.DisplayName, internationalSettings.ValidateVm() },
        };

        if (controlValidationDict.Values.Any(a => !a))
        {
            var validationMessage = new StringBuilder();
            // The message is the heading, a blank line, then one line per failing child. Two
            // failures give four lines.
            validationMessage.AppendLine(_validationError_Listing_Message_Caption_Text).AppendLine();

            foreach (var invalidControlValidation in controlValidationDict.Where(a => !a.Value))
            {
                validationMessage.AppendLine(invalidControlValidation.Key);
            }

            // The dialog offers only OK, so its result is discarded.
            _ = DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                validationMessage.ToString(),
                _validationError_MessageBox_Caption_Text,
                MessageBoxButton.Ok,
                MessageBoxIcon.Warning,
                false);
        }

        // This is always the negation of the Any check above, so the method returns false exactly
        // when the warning was shown.
        return controlValidationDict.Values.All(a => a);
    }

    public override event EventHandler OpenShipperManagementEvent
    {
        // Handlers attach only to the basic settings child, so only that child can raise this
        // event.
        add
        {
            basicSettings.OpenShipperManagementEvent += value;
        }
        remove
        {
            basicSettings.OpenShipperManagementEvent -= value;
        }
    }
}
