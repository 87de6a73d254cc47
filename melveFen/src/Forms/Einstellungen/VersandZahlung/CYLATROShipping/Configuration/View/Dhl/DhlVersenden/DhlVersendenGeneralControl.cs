using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Shipping.CylatroShippingWebApi.Enums;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlVersenden;

/// <summary>
/// The general tab of the DHL Versenden settings. No file holds this panel: it is written from its caller
/// (DhlVersendenShippingControl and its designer), which names it, sets its view model, checks it and takes its request
/// for the shipper accounts' management. It shows the account (the first commit's SelectCylatroShippingUserAccountControl)
/// and the mail notice (EMailNotificationControl) of its view model, the general settings and the customer data that its
/// resource texts name and its view model holds (reference, shortened addresses, address validation, drop shipping,
/// error label, bulk freight, insurance; customer data not sent), and below them the couriers' settings (the first
/// commit's DhlVersendenKurierdiensteControl, which its view model checks for a DHL courier account); the tab's other
/// resource texts (shipper data, preferred day, priority) name settings that no file holds, and wait (README).
/// </summary>
public class DhlVersendenGeneralControl : ShippingConfigurationControlBase
{
    private readonly SelectCylatroShippingUserAccountControl selectCylatroShippingUserAccountControl = new SelectCylatroShippingUserAccountControl { Dock = DockStyle.Top };
    private readonly EMailNotificationControl eMailNotificationControl = new EMailNotificationControl { Dock = DockStyle.Top };
    private readonly DhlVersendenKurierdiensteControl dhlVersendenKurierdiensteControl = new DhlVersendenKurierdiensteControl { Dock = DockStyle.Top };
    private readonly SimpleObjectBinder<DhlVersendenShippingConfigurationViewModel> _binder;
    private readonly GroupBox gbGeneralSettings = new GroupBox { Dock = DockStyle.Top, AutoSize = true };
    private readonly TableLayoutPanel tblGeneralSettings = new TableLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, ColumnCount = 2 };
    private readonly TextBox tbReference = new TextBox { Name = "tbReference", Dock = DockStyle.Fill };
    private readonly CheckBox cbTexteAbschneiden = new CheckBox { Name = "cbTexteAbschneiden", AutoSize = true };
    private readonly CheckBox cbValidateAdress = new CheckBox { Name = "cbValidateAdress", AutoSize = true };
    private readonly CheckBox cbDropShipping = new CheckBox { Name = "cbDropShipping", AutoSize = true };
    private readonly CheckBox cbPrintErrorLabel = new CheckBox { Name = "cbPrintErrorLabel", AutoSize = true };
    private readonly CheckBox cbBulkfreight = new CheckBox { Name = "cbBulkfreight", AutoSize = true };
    private readonly ComboBox cbInsurance = new ComboBox { Name = "cbInsurance", DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly GroupBox gbDatenschutz = new GroupBox { Dock = DockStyle.Top, AutoSize = true };
    private readonly TableLayoutPanel tblDatenschutz = new TableLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, ColumnCount = 2 };
    private readonly CheckBox cbDoNotSendCustomerData = new CheckBox { Name = "cbDoNotSendCustomerData", AutoSize = true };

    public DhlVersendenGeneralControl()
    {
        AddRow(tblGeneralSettings, CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_lblbReference_Text, tbReference);
        AddRow(tblGeneralSettings, CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_lblTexteAbschneiden_Text, cbTexteAbschneiden);
        AddRow(tblGeneralSettings, CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_lblValidateAdress_Text, cbValidateAdress);
        AddRow(tblGeneralSettings, CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_lblDropShipping_Text, cbDropShipping);
        AddRow(tblGeneralSettings, CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_lblPrintErrorLabel_Text, cbPrintErrorLabel);
        AddRow(tblGeneralSettings, CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_lblBulkfreight_Text, cbBulkfreight);
        AddRow(tblGeneralSettings, CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_lblInsurance_Text, cbInsurance);
        gbGeneralSettings.Controls.Add(tblGeneralSettings);
        AddRow(tblDatenschutz, CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_lblCustomerData_Text, cbDoNotSendCustomerData);
        gbDatenschutz.Controls.Add(tblDatenschutz);

        // Docked to the top: the last added comes first.
        Controls.Add(dhlVersendenKurierdiensteControl);
        Controls.Add(gbDatenschutz);
        Controls.Add(gbGeneralSettings);
        Controls.Add(eMailNotificationControl);
        Controls.Add(selectCylatroShippingUserAccountControl);
        if (!DesignMode)
        {
            _binder = new SimpleObjectBinder<DhlVersendenShippingConfigurationViewModel>(this, errorProvider1);
        }

        DisplayName = CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_DisplayName;
        gbGeneralSettings.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_gbGeneralSettings_Text;
        gbDatenschutz.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_gbDatenschutz_Text;
        cbTexteAbschneiden.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_cbTexteAbschneiden_Text;
        cbValidateAdress.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_cbValidateAdress_Text;
        cbDropShipping.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_cbDropShipping_Text;
        cbDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_cbDoNotSendCustomerData_Text;
    }

    public override ShippingConfigurationViewModelBase DataSource
    {
        get => base.DataSource;
        set
        {
            base.DataSource = value;
            if (value != null)
            {
                selectCylatroShippingUserAccountControl.DataSource = value.BaseShippingAccount;
            }
            if (value is IEMailNotificationShippingConfig eMailNotification)
            {
                eMailNotificationControl.DataSource = eMailNotification;
            }
            if (value is DhlVersendenShippingConfigurationViewModel dhlVersenden)
            {
                dhlVersendenKurierdiensteControl.DataSource = dhlVersenden.KurierdiensteViewModel;
                // The list is filled before the bindings write the stored insurance into it.
                cbInsurance.DataSource = EnumReader.GetValues<DhlInsuranceType>().ToList();
                _binder.DataSource = dhlVersenden;
                _binder.Bind(vm => vm.Reference, tbReference);
                _binder.Bind(vm => vm.ShrinkAddressValues, cbTexteAbschneiden);
                _binder.Bind(vm => vm.AdressValidation, cbValidateAdress);
                _binder.Bind(vm => vm.DropShipping, cbDropShipping);
                _binder.Bind(vm => vm.PrintErrorLabel, cbPrintErrorLabel);
                _binder.Bind(vm => vm.Bulkfreight, cbBulkfreight);
                _binder.Bind(vm => vm.DoNotSendCustomerData, cbDoNotSendCustomerData);
                _binder.Bind(() => _binder.DataSource.InsuranceType, () => InsuranceType, cbInsurance);
            }
        }
    }

    private DhlInsuranceType InsuranceType
    {
        get => cbInsurance.SelectedItem is EnumValue item ? (DhlInsuranceType)item.Value : DhlInsuranceType.None;
        set => cbInsurance.SelectedItem = ((IEnumerable<EnumValue>)cbInsurance.DataSource).FirstOrDefault(a => a.Value == (int)value);
    }

    /// <summary>A row of a settings' table: the setting's label and its field.</summary>
    private static void AddRow(TableLayoutPanel table, string cText, Control control)
    {
        int nZeile = table.RowCount++;
        table.Controls.Add(new Label { Text = cText, AutoSize = true, Anchor = AnchorStyles.Left }, 0, nZeile);
        table.Controls.Add(control, 1, nZeile);
    }

    public override bool ValidateVm()
    {
        // All parts validate, so each shows its errors.
        bool bKonto = DataSource == null || selectCylatroShippingUserAccountControl.ValidateVm();
        bool bMail = eMailNotificationControl.DataSource == null || eMailNotificationControl.ValidateVm();
        bool bKurier = dhlVersendenKurierdiensteControl.DataSource == null || dhlVersendenKurierdiensteControl.ValidateVm();
        return bKonto && bMail && bKurier;
    }

    public override event EventHandler OpenShipperManagementEvent
    {
        add => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent += value;
        remove => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent -= value;
    }
}
