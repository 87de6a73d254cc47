/*
 * Shows and edits the Hermes settings of one shipping configuration view model through a
 * SimpleViewModelBinder, which also follows the returns check box. Assigning DataSource fills both
 * combo box lists and hands each account selector its account from the view model. It then gives
 * the binder the view model and makes the bindings. The reference comes back from the template
 * editor and is pushed by hand. ValidateVm asks both account selectors, and subscriptions to
 * OpenShipperManagementEvent are passed on to both of them.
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
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Hermes;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Hermes.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Hermes;

/// <summary>
/// The Hermes settings of a shipping method (written from its resources, ShippingConfiguration_HermesShippingControl_*, and
/// its view model): the account, the reference (a template), shortened addresses, no customer data, the error label,
/// bulk freight, the split of a cash on delivery, the size class, and the returns service with its account.
/// </summary>
[ToolboxItem(false)]
public class HermesShippingControl : ShippingConfigurationControlBase, ILocalizable
{
    /// <summary>
    /// Created only outside design mode; holds the view model and reports errors to errorProvider1.
    /// </summary>
    private readonly SimpleViewModelBinder<HermesShippingConfigurationViewModel> _binder;

    private TableLayoutPanel tblMain;
    private GroupBox gbUserAccount;
    private SelectCylatroShippingUserAccountControl selectCylatroShippingUserAccountControl;
    private GroupBox gbAccouterment;
    private TableLayoutPanel tblAccouterment;
    private Label lblCustomersReference;
    private TextBox tbCustomersReference;
    private Button btnCustomersReference;
    private Label lblShrinkText;
    private CheckBox cbTexteAbschneiden;
    private Label lblCustomerData;
    private CheckBox cbDoNotSendCustomerData;
    private Label lblPrintErrorLabel;
    private CheckBox cbPrintErrorLabel;
    private Label lblBulkfreight;
    private CheckBox cbBulkfreight;
    private Label lblCodAmountDistribution;
    private ComboBox cbCodAmountDistributionType;
    private GroupBox gbSize;
    private ComboBox cbHermesSizeType;
    private GroupBox gbReturnService;
    private TableLayoutPanel tblReturnService;
    private CheckBox cbReturnServiceEnabled;
    private SelectCylatroShippingUserAccountControl selectCylatroShippingReturnUserAccountControl;
    private ToolTip ttPrintErrorLabel;

    public HermesShippingControl()
    {
        InitializeComponent();

        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<HermesShippingConfigurationViewModel>(this, errorProvider1);
            // Gives the binder the returns check box and the returns account selector, which the
            // designer starts disabled. This is done once here, not each time a data source is
            // assigned.
            _binder.BindEnabled(cbReturnServiceEnabled, selectCylatroShippingReturnUserAccountControl);
        }

        // Runs in design mode too, because it sits outside the binder check.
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
            if (value is not HermesShippingConfigurationViewModel vm)
            {
                // Null ends up here as well, because `is not` is true for null.
                throw new InvalidCastException($"Der Typ '{value?.GetType()}' kann nicht in den Typ '{nameof(HermesShippingConfigurationViewModel)}' konvertiert werden");
            }

            // The lists are filled before the bindings write the stored values into them.
            cbCodAmountDistributionType.DataSource = EnumReader.GetValues<CodAmountDistributionTypes>().ToList();
            cbHermesSizeType.DataSource = EnumReader.GetValues<HermesSizeTypes>().ToList();
            // Each selector gets its own account object from the view model before the binder and
            // the bindings are set up.
            selectCylatroShippingUserAccountControl.DataSource = vm.BaseShippingAccount;
            selectCylatroShippingReturnUserAccountControl.DataSource = vm.ReturnServiceShipperAccount;
            _binder.DataSource = vm;
            InitializeBindings();
        }
    }

    private HermesShippingConfigurationViewModel HermesDataSource => _binder.DataSource;

    private CodAmountDistributionTypes CodAmountDistributionType
    {
        // No selection reads as WholeAmountAtFirstPackage.
        get => cbCodAmountDistributionType.SelectedItem is EnumValue item ? (CodAmountDistributionTypes)item.Value : CodAmountDistributionTypes.WholeAmountAtFirstPackage;
        // Selects the entry whose Value equals the enum's integer, or clears the selection when
        // none does. It needs the list that the DataSource setter fills.
        set => cbCodAmountDistributionType.SelectedItem = ((IEnumerable<EnumValue>)cbCodAmountDistributionType.DataSource).FirstOrDefault(a => a.Value == (int)value);
    }

    private HermesSizeTypes HermesSizeType
    {
        // No selection reads as XS.
        get => cbHermesSizeType.SelectedItem is EnumValue item ? (HermesSizeTypes)item.Value : HermesSizeTypes.XS;
        set => cbHermesSizeType.SelectedItem = ((IEnumerable<EnumValue>)cbHermesSizeType.DataSource).FirstOrDefault(a => a.Value == (int)value);
    }

    public void InitializeLocalizations()
    {
        gbUserAccount.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_gbUserAccount_Text;
        gbAccouterment.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_gbAccouterment_Text;
        lblCustomersReference.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_lblCustomersReference_Text;
        btnCustomersReference.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_btnCustomersReference_Text;
        lblShrinkText.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_lblShrinkText_Text;
        cbTexteAbschneiden.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_cbTexteAbschneiden_Text;
        lblCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_lblCustomerData_Text;
        cbDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_cbDoNotSendCustomerData_Text;
        lblPrintErrorLabel.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_lblPrintErrorLabel_Text;
        lblBulkfreight.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_lblBulkfreight_Text;
        cbBulkfreight.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_cbBulkfreight_Text;
        lblCodAmountDistribution.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_lblCodAmountDistribution_Text;
        gbSize.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_gbSize_Text;
        gbReturnService.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_gbReturnService_Text;
        cbReturnServiceEnabled.Text = CYLATROShippingResources.ShippingConfiguration_HermesShippingControl_cbReturnServiceEnabled_Text;
    }

    /// <summary>
    /// The account is needed; the returns account too while the returns service is on outside the test system (the view
    /// model writes it back then).
    /// </summary>
    public override bool ValidateVm()
    {
        // Both checks run while the array is built, before All, so the main account selector
        // always validates and shows its errors. The second check short-circuits: with returns
        // off, or with a test-system returns account, the returns selector's ValidateVm is not
        // called. Example: returns on, Testsystem false and an invalid returns selector give {
        // true, false }, so the result is false.
        bool[] checks =
        {
            selectCylatroShippingUserAccountControl.ValidateVm(),
            !HermesDataSource.IsEnabledForReturnService || HermesDataSource.ReturnServiceShipperAccount.Testsystem || selectCylatroShippingReturnUserAccountControl.ValidateVm()
        };
        return checks.All(a => a);
    }

    private void InitializeBindings()
    {
        _binder.Bind(vm => vm.Reference, tbCustomersReference);
        _binder.Bind(vm => vm.ShrinkAddressValues, cbTexteAbschneiden);
        _binder.Bind(vm => vm.DoNotSendCustomerData, cbDoNotSendCustomerData);
        _binder.Bind(vm => vm.PrintErrorLabel, cbPrintErrorLabel);
        _binder.Bind(vm => vm.Bulkfreight, cbBulkfreight);
        // The two enum values go through the private properties, which map the view model's enum
        // to the combo box's EnumValue entry and back.
        _binder.Bind(() => HermesDataSource.CodAmountDistributionType, () => CodAmountDistributionType, cbCodAmountDistributionType);
        _binder.Bind(() => HermesDataSource.HermesSizeType, () => HermesSizeType, cbHermesSizeType);
        _binder.Bind(vm => vm.IsEnabledForReturnService, cbReturnServiceEnabled);
    }

    /// <summary>Edits the reference in the template editor; the text box (and through it the view model) changes only on OK.</summary>
    private void btnCustomersReference_Click(object sender, EventArgs e)
    {
        var templateEditor = new TemplateEditorFormController();
        if (templateEditor.ShowDialog(tbCustomersReference.Text) == DialogResult.OK)
        {
            tbCustomersReference.Text = templateEditor.DataSource;
            // The text set in code is pushed to Reference here explicitly.
            _binder.ManualSyncToObject(() => HermesDataSource.Reference);
        }
    }

    /// <summary>
    /// One subscription reaches both account selectors, so the handler runs whichever selector
    /// raises the event; remove detaches it from both.
    /// </summary>
    public override event EventHandler OpenShipperManagementEvent
    {
        add
        {
            selectCylatroShippingUserAccountControl.OpenShipperManagementEvent += value;
            selectCylatroShippingReturnUserAccountControl.OpenShipperManagementEvent += value;
        }
        remove
        {
            selectCylatroShippingUserAccountControl.OpenShipperManagementEvent -= value;
            selectCylatroShippingReturnUserAccountControl.OpenShipperManagementEvent -= value;
        }
    }

    /// <summary>
    /// Fixed rows of 56, 200 and 52 pixels hold the account, option and size groups, and the
    /// returns group takes the rest. The options table is filled from the rows array, where each
    /// control's column is its place in its row. Only the reference row reaches the auto-sized
    /// third column, which holds its button. The first control of every row is cast to Label to
    /// anchor and size it, so each row must start with a Label.
    /// </summary>
    private void InitializeComponent()
    {
        tblMain = new TableLayoutPanel();
        gbUserAccount = new GroupBox();
        selectCylatroShippingUserAccountControl = new SelectCylatroShippingUserAccountControl();
        gbAccouterment = new GroupBox();
        tblAccouterment = new TableLayoutPanel();
        lblCustomersReference = new Label();
        tbCustomersReference = new TextBox();
        btnCustomersReference = new Button();
        lblShrinkText = new Label();
        cbTexteAbschneiden = new CheckBox();
        lblCustomerData = new Label();
        cbDoNotSendCustomerData = new CheckBox();
        lblPrintErrorLabel = new Label();
        cbPrintErrorLabel = new CheckBox();
        lblBulkfreight = new Label();
        cbBulkfreight = new CheckBox();
        lblCodAmountDistribution = new Label();
        cbCodAmountDistributionType = new ComboBox();
        gbSize = new GroupBox();
        cbHermesSizeType = new ComboBox();
        gbReturnService = new GroupBox();
        tblReturnService = new TableLayoutPanel();
        cbReturnServiceEnabled = new CheckBox();
        selectCylatroShippingReturnUserAccountControl = new SelectCylatroShippingUserAccountControl();
        ttPrintErrorLabel = new ToolTip();
        SuspendLayout();
        tblMain.ColumnCount = 1;
        tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblMain.Controls.Add(gbUserAccount, 0, 0);
        tblMain.Controls.Add(gbAccouterment, 0, 1);
        tblMain.Controls.Add(gbSize, 0, 2);
        tblMain.Controls.Add(gbReturnService, 0, 3);
        tblMain.Dock = DockStyle.Fill;
        tblMain.Name = "tblMain";
        tblMain.RowCount = 4;
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        selectCylatroShippingUserAccountControl.Dock = DockStyle.Fill;
        selectCylatroShippingUserAccountControl.Name = "selectCylatroShippingUserAccountControl";
        gbUserAccount.Controls.Add(selectCylatroShippingUserAccountControl);
        gbUserAccount.Dock = DockStyle.Fill;
        gbUserAccount.Name = "gbUserAccount";
        tblAccouterment.ColumnCount = 3;
        tblAccouterment.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        tblAccouterment.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        tblAccouterment.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tblAccouterment.RowCount = 6;
        Control[][] rows =
        {
            new Control[] { lblCustomersReference, tbCustomersReference, btnCustomersReference },
            new Control[] { lblShrinkText, cbTexteAbschneiden },
            new Control[] { lblCustomerData, cbDoNotSendCustomerData },
            new Control[] { lblPrintErrorLabel, cbPrintErrorLabel },
            new Control[] { lblBulkfreight, cbBulkfreight },
            new Control[] { lblCodAmountDistribution, cbCodAmountDistributionType }
        };
        for (int row = 0; row < rows.Length; row++)
        {
            for (int column = 0; column < rows[row].Length; column++)
            {
                tblAccouterment.Controls.Add(rows[row][column], column, row);
            }
            rows[row][0].Anchor = AnchorStyles.Left;
            ((Label)rows[row][0]).AutoSize = true;
        }
        tblAccouterment.Dock = DockStyle.Fill;
        tblAccouterment.Name = "tblAccouterment";
        lblCustomersReference.Name = "lblCustomersReference";
        tbCustomersReference.Dock = DockStyle.Fill;
        tbCustomersReference.Name = "tbCustomersReference";
        btnCustomersReference.Name = "btnCustomersReference";
        btnCustomersReference.Size = new System.Drawing.Size(26, 20);
        btnCustomersReference.Click += btnCustomersReference_Click;
        lblShrinkText.Name = "lblShrinkText";
        cbTexteAbschneiden.AutoSize = true;
        cbTexteAbschneiden.Name = "cbTexteAbschneiden";
        lblCustomerData.Name = "lblCustomerData";
        cbDoNotSendCustomerData.AutoSize = true;
        cbDoNotSendCustomerData.Name = "cbDoNotSendCustomerData";
        lblPrintErrorLabel.Name = "lblPrintErrorLabel";
        cbPrintErrorLabel.AutoSize = true;
        cbPrintErrorLabel.Name = "cbPrintErrorLabel";
        lblBulkfreight.Name = "lblBulkfreight";
        cbBulkfreight.AutoSize = true;
        cbBulkfreight.Name = "cbBulkfreight";
        lblCodAmountDistribution.Name = "lblCodAmountDistribution";
        cbCodAmountDistributionType.Dock = DockStyle.Fill;
        cbCodAmountDistributionType.DropDownStyle = ComboBoxStyle.DropDownList;
        cbCodAmountDistributionType.Name = "cbCodAmountDistributionType";
        gbAccouterment.Controls.Add(tblAccouterment);
        gbAccouterment.Dock = DockStyle.Fill;
        gbAccouterment.Name = "gbAccouterment";
        cbHermesSizeType.Dock = DockStyle.Top;
        cbHermesSizeType.DropDownStyle = ComboBoxStyle.DropDownList;
        cbHermesSizeType.Name = "cbHermesSizeType";
        gbSize.Controls.Add(cbHermesSizeType);
        gbSize.Dock = DockStyle.Fill;
        gbSize.Name = "gbSize";
        tblReturnService.ColumnCount = 1;
        tblReturnService.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblReturnService.Controls.Add(cbReturnServiceEnabled, 0, 0);
        tblReturnService.Controls.Add(selectCylatroShippingReturnUserAccountControl, 0, 1);
        tblReturnService.Dock = DockStyle.Fill;
        tblReturnService.Name = "tblReturnService";
        tblReturnService.RowCount = 2;
        cbReturnServiceEnabled.AutoSize = true;
        cbReturnServiceEnabled.Name = "cbReturnServiceEnabled";
        selectCylatroShippingReturnUserAccountControl.Dock = DockStyle.Fill;
        selectCylatroShippingReturnUserAccountControl.Enabled = false;
        selectCylatroShippingReturnUserAccountControl.Name = "selectCylatroShippingReturnUserAccountControl";
        gbReturnService.Controls.Add(tblReturnService);
        gbReturnService.Dock = DockStyle.Fill;
        gbReturnService.Name = "gbReturnService";
        Controls.Add(tblMain);
        Name = "HermesShippingControl";
        Size = new System.Drawing.Size(647, 420);
        ResumeLayout(false);
    }
}
