/*
 * Edits the general Post AT settings on a single tab: the account, three check boxes and how a
 * cash on delivery amount is split. Each assignment to DataSource checks the model type, refills
 * the split list, gives the account part to the account picker, stores the model in the binder and
 * then binds the four settings. Validation only asks the account picker. The constructor builds
 * the layout, then the binder (outside design mode), the error-label tooltip and the resource
 * texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.PostAt;

/// <summary>
/// The Post AT settings' general tab (written from its resources, ShippingConfiguration_PostAtGeneralDataControl_*): the
/// account, shortened addresses, no customer data, the error label and the split of a cash on delivery.
/// </summary>
[ToolboxItem(false)]
public class PostAtGeneralDataControl : ShippingConfigurationControlBase, ILocalizable
{
    /// <summary>
    /// Only created outside design mode; in the designer it stays null.
    /// </summary>
    private readonly SimpleViewModelBinder<PostAtShippingConfigurationViewModel> _binder;

    private TableLayoutPanel tblMain;
    private GroupBox gbUserAccount;
    private SelectCylatroShippingUserAccountControl selectCylatroShippingUserAccountControl;
    private GroupBox gbGeneralSettings;
    private TableLayoutPanel tblGeneralSettings;
    private Label lblShrinkValues;
    private CheckBox cbTexteAbschneiden;
    private Label lblDoNotSendCustomerData;
    private CheckBox cbDoNotSendCustomerData;
    private Label lblPrintErrorLabel;
    private CheckBox cbPrintErrorLabel;
    private GroupBox gbCod;
    private TableLayoutPanel tblCod;
    private Label lblCodAmountDistributionType;
    private ComboBox cbCodAmountDistributionType;
    private ToolTip ttPrintErrorLabel;

    public PostAtGeneralDataControl()
    {
        // This must run first, because the tooltip helper and InitializeLocalizations need the
        // controls it creates.
        InitializeComponent();

        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<PostAtShippingConfigurationViewModel>(this, errorProvider1);
        }

        SetPrintErrorLabelToolTip(ttPrintErrorLabel, lblPrintErrorLabel);
        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShippingConfigurationViewModelBase DataSource
    {
        get => _binder.DataSource;
        set
        {
            // This also rejects null, in which case the message shows an empty type name.
            if (value is not PostAtShippingConfigurationViewModel vm)
            {
                throw new InvalidCastException($"Der Typ '{value?.GetType()}' kann nicht in den Typ '{nameof(PostAtShippingConfigurationViewModel)}' konvertiert werden");
            }

            // The list is filled before the bindings write the stored split into it.
            cbCodAmountDistributionType.DataSource = EnumReader.GetValues<CodAmountDistributionTypes>().ToList();
            // The account picker receives only the model's BaseShippingAccount part.
            selectCylatroShippingUserAccountControl.DataSource = vm.BaseShippingAccount;
            _binder.DataSource = vm;
            // The binder has to hold the model first, because the binding expressions read it
            // through PostAtDataSource. Each assignment runs these bindings again on a freshly
            // filled list.
            InitializeBindings();
        }
    }

    private PostAtShippingConfigurationViewModel PostAtDataSource => _binder.DataSource;

    private CodAmountDistributionTypes CodAmountDistributionType
    {
        // With nothing selected, the getter returns WholeAmountAtFirstPackage. If the setter finds
        // no entry with the matching Value, the selection is cleared, so the getter then returns
        // that same default.
        get => cbCodAmountDistributionType.SelectedItem is EnumValue item ? (CodAmountDistributionTypes)item.Value : CodAmountDistributionTypes.WholeAmountAtFirstPackage;
        set => cbCodAmountDistributionType.SelectedItem = ((IEnumerable<EnumValue>)cbCodAmountDistributionType.DataSource).FirstOrDefault(a => a.Value == (int)value);
    }

    public void InitializeLocalizations()
    {
        gbUserAccount.Text = CYLATROShippingResources.ShippingConfiguration_PostAtGeneralDataControl_gbUserAccount_Text;
        gbGeneralSettings.Text = CYLATROShippingResources.ShippingConfiguration_PostAtGeneralDataControl_gbGeneralSettings_Text;
        lblShrinkValues.Text = CYLATROShippingResources.ShippingConfiguration_PostAtGeneralDataControl_lblShrinkValues_Text;
        cbTexteAbschneiden.Text = CYLATROShippingResources.ShippingConfiguration_PostAtGeneralDataControl_cbTexteAbschneiden_Text;
        lblDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_PostAtGeneralDataControl_lblDoNotSendCustomerData_Text;
        cbDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_PostAtGeneralDataControl_cbDoNotSendCustomerData_Text;
        lblPrintErrorLabel.Text = CYLATROShippingResources.ShippingConfiguration_PostAtGeneralDataControl_lblPrintErrorLabel_Text;
        gbCod.Text = CYLATROShippingResources.ShippingConfiguration_PostAtGeneralDataControl_gbCod_Text;
        lblCodAmountDistributionType.Text = CYLATROShippingResources.ShippingConfiguration_PostAtGeneralDataControl_lblCodAmountDistributionType_Text;
    }

    /// <summary>An account is needed.</summary>
    public override bool ValidateVm()
    {
        // Unlike ParcelOne, there is no weight panel here, so the account is the only check.
        return selectCylatroShippingUserAccountControl.ValidateVm();
    }

    private void InitializeBindings()
    {
        _binder.Bind(vm => vm.ShrinkAddressValues, cbTexteAbschneiden);
        _binder.Bind(vm => vm.DoNotSendCustomerData, cbDoNotSendCustomerData);
        _binder.Bind(vm => vm.PrintErrorLabel, cbPrintErrorLabel);
        // The split uses the two-expression form because the combo box holds EnumValue entries,
        // which the CodAmountDistributionType property turns into the enum and back.
        _binder.Bind(() => PostAtDataSource.CodAmountDistributionType, () => CodAmountDistributionType, cbCodAmountDistributionType);
    }

    /// <summary>
    /// Subscriptions are forwarded to the account picker's event, so they must be removed with the
    /// same delegate instance.
    /// </summary>
    public override event EventHandler OpenShipperManagementEvent
    {
        add => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent += value;
        remove => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent -= value;
    }

    /// <summary>
    /// Builds three stacked groups in fixed rows of 56, 110 and 56 pixels, with a last row that
    /// takes the remaining height. Both inner tables use columns of 40% and 60%, with labels and
    /// check boxes left-anchored and auto-sized. The split drop-down allows only listed values.
    /// </summary>
    private void InitializeComponent()
    {
        tblMain = new TableLayoutPanel();
        gbUserAccount = new GroupBox();
        selectCylatroShippingUserAccountControl = new SelectCylatroShippingUserAccountControl();
        gbGeneralSettings = new GroupBox();
        tblGeneralSettings = new TableLayoutPanel();
        lblShrinkValues = new Label();
        cbTexteAbschneiden = new CheckBox();
        lblDoNotSendCustomerData = new Label();
        cbDoNotSendCustomerData = new CheckBox();
        lblPrintErrorLabel = new Label();
        cbPrintErrorLabel = new CheckBox();
        gbCod = new GroupBox();
        tblCod = new TableLayoutPanel();
        lblCodAmountDistributionType = new Label();
        cbCodAmountDistributionType = new ComboBox();
        ttPrintErrorLabel = new ToolTip();
        SuspendLayout();
        tblMain.ColumnCount = 1;
        tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblMain.Controls.Add(gbUserAccount, 0, 0);
        tblMain.Controls.Add(gbGeneralSettings, 0, 1);
        tblMain.Controls.Add(gbCod, 0, 2);
        tblMain.Dock = DockStyle.Fill;
        tblMain.Name = "tblMain";
        tblMain.RowCount = 4;
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        selectCylatroShippingUserAccountControl.Dock = DockStyle.Fill;
        selectCylatroShippingUserAccountControl.Name = "selectCylatroShippingUserAccountControl";
        gbUserAccount.Controls.Add(selectCylatroShippingUserAccountControl);
        gbUserAccount.Dock = DockStyle.Fill;
        gbUserAccount.Name = "gbUserAccount";
        tblGeneralSettings.ColumnCount = 2;
        tblGeneralSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        tblGeneralSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        tblGeneralSettings.Controls.Add(lblShrinkValues, 0, 0);
        tblGeneralSettings.Controls.Add(cbTexteAbschneiden, 1, 0);
        tblGeneralSettings.Controls.Add(lblDoNotSendCustomerData, 0, 1);
        tblGeneralSettings.Controls.Add(cbDoNotSendCustomerData, 1, 1);
        tblGeneralSettings.Controls.Add(lblPrintErrorLabel, 0, 2);
        tblGeneralSettings.Controls.Add(cbPrintErrorLabel, 1, 2);
        tblGeneralSettings.Dock = DockStyle.Fill;
        tblGeneralSettings.Name = "tblGeneralSettings";
        tblGeneralSettings.RowCount = 3;
        foreach (Control control in new Control[] { lblShrinkValues, cbTexteAbschneiden, lblDoNotSendCustomerData, cbDoNotSendCustomerData, lblPrintErrorLabel, cbPrintErrorLabel, lblCodAmountDistributionType })
        {
            control.AutoSize = true;
            control.Anchor = AnchorStyles.Left;
        }
        lblShrinkValues.Name = "lblShrinkValues";
        cbTexteAbschneiden.Name = "cbTexteAbschneiden";
        lblDoNotSendCustomerData.Name = "lblDoNotSendCustomerData";
        cbDoNotSendCustomerData.Name = "cbDoNotSendCustomerData";
        lblPrintErrorLabel.Name = "lblPrintErrorLabel";
        cbPrintErrorLabel.Name = "cbPrintErrorLabel";
        gbGeneralSettings.Controls.Add(tblGeneralSettings);
        gbGeneralSettings.Dock = DockStyle.Fill;
        gbGeneralSettings.Name = "gbGeneralSettings";
        tblCod.ColumnCount = 2;
        tblCod.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        tblCod.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        tblCod.Controls.Add(lblCodAmountDistributionType, 0, 0);
        tblCod.Controls.Add(cbCodAmountDistributionType, 1, 0);
        tblCod.Dock = DockStyle.Fill;
        tblCod.Name = "tblCod";
        tblCod.RowCount = 1;
        lblCodAmountDistributionType.Name = "lblCodAmountDistributionType";
        cbCodAmountDistributionType.Dock = DockStyle.Fill;
        cbCodAmountDistributionType.DropDownStyle = ComboBoxStyle.DropDownList;
        cbCodAmountDistributionType.Name = "cbCodAmountDistributionType";
        gbCod.Controls.Add(tblCod);
        gbCod.Dock = DockStyle.Fill;
        gbCod.Name = "gbCod";
        Controls.Add(tblMain);
        Name = "PostAtGeneralDataControl";
        Size = new System.Drawing.Size(647, 302);
        ResumeLayout(false);
    }
}
