/*
 * Shows and edits the Hermes HSI "other" settings of one shipping configuration view model through
 * a SimpleViewModelBinder. Assigning DataSource fills the split list, gives the binder the view
 * model and makes the bindings. Only after that does it hand the returns selector its account and
 * enable it from the view model's returns flag. One shared helper edits both enclosed-return
 * references in the template editor, and each button then pushes its own view model property.
 * ValidateVm and OpenShipperManagementEvent involve only the returns selector, the single account
 * control on this tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.HermesHsi;

/// <summary>
/// The Hermes HSI settings' "other" tab: the split of a cash on delivery, the recipient's mail and SMS notices, and the
/// returns: the returns account (chosen while the method may register returns), the enclosed return with its two
/// references (templates) and the digital sales customer.
/// </summary>
[ToolboxItem(false)]
public class HermesHsiOtherSettingsControl : ShippingConfigurationControlBase, ILocalizable
{
    /// <summary>
    /// Created only outside design mode; holds the view model and reports errors to errorProvider1.
    /// </summary>
    private readonly SimpleViewModelBinder<HermesHsiShippingConfigurationViewModel> _binder;

    private TableLayoutPanel tblOtherSettings;
    private GroupBox gbCod;
    private TableLayoutPanel tblCod;
    private Label lblCodAmountDistribution;
    private ComboBox cbCodAmountDistributionType;
    private GroupBox gbNotifications;
    private FlowLayoutPanel flpNotifications;
    private CheckBox cbMailNotifiaction;
    private CheckBox cbSmsNotification;
    private GroupBox gbReturnSettings;
    private TableLayoutPanel tblReturnSettings;
    private SelectCylatroShippingUserAccountControl selectCylatroShippingReturnUserAccountControl;
    private CheckBox cbUseEnclosedReturn;
    private TextBox tbCustomerReference1;
    private Button btnCustomerReference1;
    private TextBox tbCustomerReference2;
    private Button btnCustomerReference2;
    private CheckBox cbIsDigitalSalesCustomer;
    /// <summary>
    /// Carries the digital sales customer's hint, which is set along with the other texts.
    /// </summary>
    private ToolTip ttIsDigitalSalesCustomer;

    public HermesHsiOtherSettingsControl()
    {
        InitializeComponent();

        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<HermesHsiShippingConfigurationViewModel>(this, errorProvider1);
        }

        // InitializeComponent gives the controls no text, so every caption comes from the
        // resources here.
        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShippingConfigurationViewModelBase DataSource
    {
        get => _binder.DataSource;
        set
        {
            if (value is not HermesHsiShippingConfigurationViewModel vm)
            {
                // Null ends up here as well, because `is not` is true for null.
                throw new InvalidCastException($"Der Typ '{value?.GetType()}' kann nicht in den Typ '{nameof(HermesHsiShippingConfigurationViewModel)}' konvertiert werden");
            }

            // The list is filled before the bindings write the stored split into it.
            cbCodAmountDistributionType.DataSource = EnumReader.GetValues<CodAmountDistributionTypes>().ToList();
            _binder.DataSource = vm;
            InitializeBindings();
            // The selector's Enabled state is taken once from IsEnabledForReturnService at this
            // point. Nothing in this control sets it again.
            selectCylatroShippingReturnUserAccountControl.DataSource = vm.ReturnServiceShipperAccount;
            selectCylatroShippingReturnUserAccountControl.Enabled = vm.IsEnabledForReturnService;
        }
    }

    private HermesHsiShippingConfigurationViewModel HermesHsiDataSource => _binder.DataSource;

    private CodAmountDistributionTypes CodAmountDistributionType
    {
        // No selection reads as WholeAmountAtFirstPackage.
        get => cbCodAmountDistributionType.SelectedItem is EnumValue item ? (CodAmountDistributionTypes)item.Value : CodAmountDistributionTypes.WholeAmountAtFirstPackage;
        // Selects the entry whose Value equals the enum's integer, or clears the selection when
        // none does. It needs the list that the DataSource setter fills.
        set => cbCodAmountDistributionType.SelectedItem = ((IEnumerable<EnumValue>)cbCodAmountDistributionType.DataSource).FirstOrDefault(a => a.Value == (int)value);
    }

    public void InitializeLocalizations()
    {
        gbCod.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiOtherSettingsControl_gbCod_Text;
        lblCodAmountDistribution.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiOtherSettingsControl_lblCodAmountDistribution_Text;
        gbNotifications.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiOtherSettingsControl_gbNotifications_Text;
        cbMailNotifiaction.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiOtherSettingsControl_cbMailNotifiaction_Text;
        cbSmsNotification.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiOtherSettingsControl_cbSmsNotification_Text;
        gbReturnSettings.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiOtherSettingsControl_gbReturnSettings_Text;
        cbUseEnclosedReturn.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiOtherSettingsControl_cbUseEnclosedReturn_Text;
        btnCustomerReference1.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiOtherSettingsControl_btnCustomerReference1_Text;
        btnCustomerReference2.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiOtherSettingsControl_btnCustomerReference2_Text;
        cbIsDigitalSalesCustomer.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiOtherSettingsControl_cbIsDigitalSalesCustomer_Text;
        ttIsDigitalSalesCustomer.SetToolTip(cbIsDigitalSalesCustomer, CYLATROShippingResources.ShippingConfiguration_HermesHsiOtherSettingsControl_cbIsDigitalSalesCustomer_ToolTip_Text);
    }

    /// <summary>The returns account is needed only while the method may register returns.</summary>
    public override bool ValidateVm()
    {
        // With the flag false, the selector's ValidateVm is not run at all. This method checks
        // nothing else on the tab.
        return !HermesHsiDataSource.IsEnabledForReturnService || selectCylatroShippingReturnUserAccountControl.ValidateVm();
    }

    private void InitializeBindings()
    {
        _binder.Bind(() => HermesHsiDataSource.CodAmountDistributionType, () => CodAmountDistributionType, cbCodAmountDistributionType);
        _binder.Bind(vm => vm.UseEMailNotification, cbMailNotifiaction);
        _binder.Bind(vm => vm.UseSmsNotification, cbSmsNotification);
        _binder.Bind(vm => vm.UseEnclosedReturn, cbUseEnclosedReturn);
        _binder.Bind(vm => vm.BeilegeReturnReference1, tbCustomerReference1);
        _binder.Bind(vm => vm.BeilegeReturnReference2, tbCustomerReference2);
        _binder.Bind(vm => vm.IsDigitalSalesCustomer, cbIsDigitalSalesCustomer);
        // Runs each time a data source is assigned. It gives the binder the enclosed-return check
        // box together with both reference text boxes and buttons, which the designer starts
        // disabled.
        _binder.BindEnabled(cbUseEnclosedReturn, tbCustomerReference1, btnCustomerReference1, tbCustomerReference2, btnCustomerReference2);
    }

    private void btnCustomerReference1_Click(object sender, EventArgs e)
    {
        if (EditTemplate(tbCustomerReference1))
        {
            // EditTemplate only changes the text box, so the view model property is synced here,
            // and only when the helper returned true.
            _binder.ManualSyncToObject(() => HermesHsiDataSource.BeilegeReturnReference1);
        }
    }

    private void btnCustomerReference2_Click(object sender, EventArgs e)
    {
        if (EditTemplate(tbCustomerReference2))
        {
            _binder.ManualSyncToObject(() => HermesHsiDataSource.BeilegeReturnReference2);
        }
    }

    /// <summary>Edits the reference in the template editor; the text box changes only on OK.</summary>
    private static bool EditTemplate(TextBox textBox)
    {
        // A new editor for each call, opened on the box's current text; on cancel the box keeps
        // its text.
        var templateEditor = new TemplateEditorFormController();
        if (templateEditor.ShowDialog(textBox.Text) != DialogResult.OK)
        {
            return false;
        }

        textBox.Text = templateEditor.DataSource;
        return true;
    }

    public override event EventHandler OpenShipperManagementEvent
    {
        // This tab has only the returns selector, so subscriptions go to it alone.
        add { selectCylatroShippingReturnUserAccountControl.OpenShipperManagementEvent += value; }
        remove { selectCylatroShippingReturnUserAccountControl.OpenShipperManagementEvent -= value; }
    }

    /// <summary>
    /// The split and notice groups get auto-sized rows, and the returns group takes the rest. The
    /// returns table spans the account selector across both columns. Below it come the check box,
    /// the two references each with a 26-pixel button in the auto-sized second column, and the
    /// digital-sales check box. The references and their buttons start disabled, and tab order runs
    /// from 0 to 9 down the tab.
    /// </summary>
    private void InitializeComponent()
    {
        tblOtherSettings = new TableLayoutPanel();
        gbCod = new GroupBox();
        tblCod = new TableLayoutPanel();
        lblCodAmountDistribution = new Label();
        cbCodAmountDistributionType = new ComboBox();
        gbNotifications = new GroupBox();
        flpNotifications = new FlowLayoutPanel();
        cbMailNotifiaction = new CheckBox();
        cbSmsNotification = new CheckBox();
        gbReturnSettings = new GroupBox();
        tblReturnSettings = new TableLayoutPanel();
        selectCylatroShippingReturnUserAccountControl = new SelectCylatroShippingUserAccountControl();
        cbUseEnclosedReturn = new CheckBox();
        tbCustomerReference1 = new TextBox();
        btnCustomerReference1 = new Button();
        tbCustomerReference2 = new TextBox();
        btnCustomerReference2 = new Button();
        cbIsDigitalSalesCustomer = new CheckBox();
        ttIsDigitalSalesCustomer = new ToolTip();
        tblOtherSettings.SuspendLayout();
        gbCod.SuspendLayout();
        tblCod.SuspendLayout();
        gbNotifications.SuspendLayout();
        flpNotifications.SuspendLayout();
        gbReturnSettings.SuspendLayout();
        tblReturnSettings.SuspendLayout();
        SuspendLayout();
        tblOtherSettings.ColumnCount = 1;
        tblOtherSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblOtherSettings.Controls.Add(gbCod, 0, 0);
        tblOtherSettings.Controls.Add(gbNotifications, 0, 1);
        tblOtherSettings.Controls.Add(gbReturnSettings, 0, 2);
        tblOtherSettings.Dock = DockStyle.Fill;
        tblOtherSettings.Name = "tblOtherSettings";
        tblOtherSettings.RowCount = 3;
        tblOtherSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        tblOtherSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        tblOtherSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblCod.ColumnCount = 2;
        tblCod.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        tblCod.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        tblCod.Controls.Add(lblCodAmountDistribution, 0, 0);
        tblCod.Controls.Add(cbCodAmountDistributionType, 1, 0);
        tblCod.Dock = DockStyle.Fill;
        tblCod.Name = "tblCod";
        tblCod.RowCount = 1;
        lblCodAmountDistribution.Anchor = AnchorStyles.Left;
        lblCodAmountDistribution.AutoSize = true;
        lblCodAmountDistribution.Name = "lblCodAmountDistribution";
        cbCodAmountDistributionType.Dock = DockStyle.Fill;
        cbCodAmountDistributionType.DropDownStyle = ComboBoxStyle.DropDownList;
        cbCodAmountDistributionType.Name = "cbCodAmountDistributionType";
        cbCodAmountDistributionType.TabIndex = 0;
        gbCod.AutoSize = true;
        gbCod.Controls.Add(tblCod);
        gbCod.Dock = DockStyle.Fill;
        gbCod.Name = "gbCod";
        gbCod.Size = new System.Drawing.Size(607, 50);
        gbCod.TabStop = false;
        flpNotifications.AutoSize = true;
        flpNotifications.Controls.Add(cbMailNotifiaction);
        flpNotifications.Controls.Add(cbSmsNotification);
        flpNotifications.Dock = DockStyle.Fill;
        flpNotifications.Name = "flpNotifications";
        cbMailNotifiaction.AutoSize = true;
        cbMailNotifiaction.Name = "cbMailNotifiaction";
        cbMailNotifiaction.TabIndex = 1;
        cbSmsNotification.AutoSize = true;
        cbSmsNotification.Name = "cbSmsNotification";
        cbSmsNotification.TabIndex = 2;
        gbNotifications.AutoSize = true;
        gbNotifications.Controls.Add(flpNotifications);
        gbNotifications.Dock = DockStyle.Fill;
        gbNotifications.Name = "gbNotifications";
        gbNotifications.TabStop = false;
        tblReturnSettings.ColumnCount = 2;
        tblReturnSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblReturnSettings.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tblReturnSettings.Controls.Add(selectCylatroShippingReturnUserAccountControl, 0, 0);
        tblReturnSettings.SetColumnSpan(selectCylatroShippingReturnUserAccountControl, 2);
        tblReturnSettings.Controls.Add(cbUseEnclosedReturn, 0, 1);
        tblReturnSettings.Controls.Add(tbCustomerReference1, 0, 2);
        tblReturnSettings.Controls.Add(btnCustomerReference1, 1, 2);
        tblReturnSettings.Controls.Add(tbCustomerReference2, 0, 3);
        tblReturnSettings.Controls.Add(btnCustomerReference2, 1, 3);
        tblReturnSettings.Controls.Add(cbIsDigitalSalesCustomer, 0, 4);
        tblReturnSettings.Dock = DockStyle.Fill;
        tblReturnSettings.Name = "tblReturnSettings";
        tblReturnSettings.RowCount = 5;
        selectCylatroShippingReturnUserAccountControl.Dock = DockStyle.Fill;
        selectCylatroShippingReturnUserAccountControl.Name = "selectCylatroShippingReturnUserAccountControl";
        selectCylatroShippingReturnUserAccountControl.TabIndex = 3;
        cbUseEnclosedReturn.AutoSize = true;
        cbUseEnclosedReturn.Name = "cbUseEnclosedReturn";
        cbUseEnclosedReturn.TabIndex = 4;
        tbCustomerReference1.Dock = DockStyle.Fill;
        tbCustomerReference1.Enabled = false;
        tbCustomerReference1.Name = "tbCustomerReference1";
        tbCustomerReference1.TabIndex = 5;
        btnCustomerReference1.Enabled = false;
        btnCustomerReference1.Name = "btnCustomerReference1";
        btnCustomerReference1.Size = new System.Drawing.Size(26, 20);
        btnCustomerReference1.TabIndex = 6;
        btnCustomerReference1.Click += btnCustomerReference1_Click;
        tbCustomerReference2.Dock = DockStyle.Fill;
        tbCustomerReference2.Enabled = false;
        tbCustomerReference2.Name = "tbCustomerReference2";
        tbCustomerReference2.TabIndex = 7;
        btnCustomerReference2.Enabled = false;
        btnCustomerReference2.Name = "btnCustomerReference2";
        btnCustomerReference2.Size = new System.Drawing.Size(26, 20);
        btnCustomerReference2.TabIndex = 8;
        btnCustomerReference2.Click += btnCustomerReference2_Click;
        cbIsDigitalSalesCustomer.AutoSize = true;
        cbIsDigitalSalesCustomer.Name = "cbIsDigitalSalesCustomer";
        cbIsDigitalSalesCustomer.TabIndex = 9;
        gbReturnSettings.Controls.Add(tblReturnSettings);
        gbReturnSettings.Dock = DockStyle.Fill;
        gbReturnSettings.Name = "gbReturnSettings";
        gbReturnSettings.TabStop = false;
        Controls.Add(tblOtherSettings);
        Name = "HermesHsiOtherSettingsControl";
        Size = new System.Drawing.Size(613, 302);
        tblReturnSettings.ResumeLayout(false);
        tblReturnSettings.PerformLayout();
        gbReturnSettings.ResumeLayout(false);
        flpNotifications.ResumeLayout(false);
        flpNotifications.PerformLayout();
        gbNotifications.ResumeLayout(false);
        gbNotifications.PerformLayout();
        tblCod.ResumeLayout(false);
        tblCod.PerformLayout();
        gbCod.ResumeLayout(false);
        gbCod.PerformLayout();
        tblOtherSettings.ResumeLayout(false);
        tblOtherSettings.PerformLayout();
        ResumeLayout(false);
    }
}
