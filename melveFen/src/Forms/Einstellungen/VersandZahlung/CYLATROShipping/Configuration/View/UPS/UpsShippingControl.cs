/*
 * Edits a UpsShippingConfigurationViewModel. The DataSource setter accepts only that type, fills
 * both enum combo boxes, and hands BaseShippingAccount to the embedded account selector and the
 * whole view model to the embedded WeightControl. It then binds the remaining fields through its
 * own binder. The enum combo boxes go through private properties that convert between the selected
 * EnumValue and the enum. Two text fields are edited in the template editor; a confirmed edit is
 * written to the text box and then pushed to the view model. ValidateVm and the shipper-management
 * event are handed to the embedded controls.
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
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.UPS;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.UPS.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.UPS;

/// <summary>
/// The UPS settings of a shipping method (written from its resources, ShippingConfiguration_UpsShippingControl_*; no file
/// holds it): the account, two references, shortened addresses, customer data, the error label, grouped packages,
/// Saturday delivery, the description of goods (a template), carbon neutral shipping, the service, the weight and the cash
/// on delivery (split, reference, document copies).
/// </summary>
[ToolboxItem(false)]
public class UpsShippingControl : ShippingConfigurationControlBase, ILocalizable
{
    /// <summary>
    /// Exists only outside design mode. It is typed to the concrete view model so the binding
    /// lambdas can reach its properties.
    /// </summary>
    private readonly SimpleViewModelBinder<UpsShippingConfigurationViewModel> _binder;

    private TableLayoutPanel tblMain;
    private GroupBox gbUserAccount;
    private SelectCylatroShippingUserAccountControl selectCylatroShippingUserAccountControl;
    private GroupBox gbAccouterrment;
    private TableLayoutPanel tblAccouterrment;
    private Label lblReference;
    private TextBox tbReference;
    private Label lblReference2;
    private TextBox tbReference2;
    private Label lblShrinkText;
    private CheckBox cbShrinkText;
    private Label lblCustomerData;
    private CheckBox cbDoNotSendCustomerData;
    private Label lblPrintErrorLabel;
    private CheckBox cbPrintErrorLabel;
    private Label lblGroupPackages;
    private CheckBox cbGroupByReceiver;
    private CheckBox cbIsSaturdayDelivery;
    private Label lblDescriptionOfGoods;
    private TextBox tbDescriptionOfGoods;
    private Button btnDescriptionOfGoods;
    private Label lblCarbonNeutral;
    private CheckBox cbCarbonNeutral;
    private CheckBox cbSkipCarbonNeutral;
    private GroupBox gbDeliveryType;
    private TableLayoutPanel tblDeliveryType;
    private Label lblDeliveryType;
    private ComboBox cbDeliveryType;
    private WeightControl weightControl;
    private GroupBox gbCodSettings;
    private TableLayoutPanel tblCodSettings;
    private Label lblCodAmountDistributionType;
    private ComboBox cbCodAmountDistributionType;
    private Label lblCodReference;
    private TextBox tbCodReference;
    private Button btnCodReference;
    private Label lblCodDocumentCopies;
    private NumericUpDown nudCodDocumentCopies;
    private ToolTip ttPrintErrorLabel;
    private ToolTip ttSkipCarbonNeutral;

    public UpsShippingControl()
    {
        InitializeComponent();

        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<UpsShippingConfigurationViewModel>(this, errorProvider1);
            // This link is set up once, independent of any view model. cbSkipCarbonNeutral is
            // created disabled.
            _binder.BindEnabled(cbCarbonNeutral, cbSkipCarbonNeutral);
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
            // Null fails the pattern too. For null, value?.GetType() interpolates as empty text in
            // the message.
            if (value is not UpsShippingConfigurationViewModel vm)
            {
                throw new InvalidCastException($"Der Typ '{value?.GetType()}' kann nicht in den Typ '{nameof(UpsShippingConfigurationViewModel)}' konvertiert werden");
            }

            // The lists are filled before the bindings write the stored values into them.
            cbDeliveryType.DataSource = EnumReader.GetValues<UpsShipmentTypes>().ToList();
            // Each assignment builds a new list of EnumValue items. The enum property setters
            // search these lists, so they must be filled before any value is selected.
            cbCodAmountDistributionType.DataSource = EnumReader.GetValues<CodAmountDistributionTypes>().ToList();
            // The whole view model goes to weightControl, so UpsShippingConfigurationViewModel has
            // to be usable as an IWeightViewModel.
            selectCylatroShippingUserAccountControl.DataSource = vm.BaseShippingAccount;
            weightControl.DataSource = vm;
            // The binder gets the view model only after the child controls have theirs, and the
            // bindings on it are registered last.
            _binder.DataSource = vm;
            InitializeBindings();
        }
    }

    /// <summary>
    /// Typed access to the binder's view model, used by the enum bindings and the manual syncs.
    /// </summary>
    private UpsShippingConfigurationViewModel UpsDataSource => _binder.DataSource;

    private UpsShipmentTypes UpsShipmentType
    {
        // With no selection, the getter reads UPSStandard instead of failing.
        get => cbDeliveryType.SelectedItem is EnumValue item ? (UpsShipmentTypes)item.Value : UpsShipmentTypes.UPSStandard;
        // Selects the item whose Value equals the enum's int value. If nothing matches,
        // FirstOrDefault yields null, the selection clears, and the getter then reads UPSStandard.
        // This needs the list from the DataSource setter, because a null DataSource makes
        // FirstOrDefault throw.
        set => cbDeliveryType.SelectedItem = ((IEnumerable<EnumValue>)cbDeliveryType.DataSource).FirstOrDefault(a => a.Value == (int)value);
    }

    private CodAmountDistributionTypes CodAmountDistributionType
    {
        get => cbCodAmountDistributionType.SelectedItem is EnumValue item ? (CodAmountDistributionTypes)item.Value : CodAmountDistributionTypes.WholeAmountAtFirstPackage;
        // A value missing from the list clears the selection, which the getter above reads as
        // WholeAmountAtFirstPackage.
        set => cbCodAmountDistributionType.SelectedItem = ((IEnumerable<EnumValue>)cbCodAmountDistributionType.DataSource).FirstOrDefault(a => a.Value == (int)value);
    }

    /// <summary>
    /// Only texts are set here. cbPrintErrorLabel gets no text, and the two placeholder labels stay
    /// empty.
    /// </summary>
    public void InitializeLocalizations()
    {
        gbUserAccount.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_gbUserAccount_Text;
        gbAccouterrment.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_gbAccouterrment_Text;
        lblReference.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_lblReference_Text;
        lblReference2.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_lblReference2_Text;
        lblShrinkText.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_lblShrinkText_Text;
        cbShrinkText.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_cbShrinkText_Text;
        lblCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_lblCustomerData_Text;
        cbDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_cbDoNotSendCustomerData_Text;
        lblPrintErrorLabel.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_lblPrintErrorLabel_Text;
        lblGroupPackages.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_lblGroupPackages_Text;
        cbGroupByReceiver.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_cbGroupByReceiver_Text;
        cbIsSaturdayDelivery.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_cbIsSaturdayDelivery_Text;
        lblDescriptionOfGoods.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_lblDescriptionOfGoods_Text;
        btnDescriptionOfGoods.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_btnDescriptionOfGoods_Text;
        lblCarbonNeutral.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_lblCarbonNeutral_Text;
        cbCarbonNeutral.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_cbCarbonNeutral_Text;
        cbSkipCarbonNeutral.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_cbSkipCarbonNeutral_Text;
        ttSkipCarbonNeutral.ToolTipTitle = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_ttSkipCarbonNeutral_ToolTipTitle;
        // NewLine is the format argument so the template can split the tooltip into lines.
        ttSkipCarbonNeutral.SetToolTip(cbSkipCarbonNeutral, string.Format(CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_ttSkipCarbonNeutral_TextTemplate, Environment.NewLine));
        gbDeliveryType.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_gbDeliveryType_Text;
        lblDeliveryType.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_lblDeliveryType_Text;
        gbCodSettings.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_gbCodSettings_Text;
        lblCodAmountDistributionType.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_lblCodAmountDistributionType_Text;
        lblCodReference.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_lblCodReference_Text;
        btnCodReference.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_btnCodReference_Text;
        lblCodDocumentCopies.Text = CYLATROShippingResources.ShippingConfiguration_UpsShippingControl_lblCodDocumentCopies_Text;
    }

    /// <summary>The account and the weight are checked, each marked.</summary>
    public override bool ValidateVm()
    {
        // Only the embedded controls are validated. Both run before All, so each marks its own
        // fields even when the other fails; for example, {true, false} returns false.
        bool[] checks =
        {
            selectCylatroShippingUserAccountControl.ValidateVm(),
            weightControl.ValidateVm()
        };
        return checks.All(a => a);
    }

    private void InitializeBindings()
    {
        _binder.Bind(vm => vm.Reference, tbReference);
        _binder.Bind(vm => vm.Reference2, tbReference2);
        _binder.Bind(vm => vm.ShrinkAddressValues, cbShrinkText);
        _binder.Bind(vm => vm.DoNotSendCustomerData, cbDoNotSendCustomerData);
        _binder.Bind(vm => vm.PrintErrorLabel, cbPrintErrorLabel);
        _binder.Bind(vm => vm.GroupByReceiver, cbGroupByReceiver);
        _binder.Bind(vm => vm.IsSaturdayDelivery, cbIsSaturdayDelivery);
        _binder.Bind(vm => vm.DescriptionOfGoods, tbDescriptionOfGoods);
        _binder.Bind(vm => vm.CarbonNeutral, cbCarbonNeutral);
        _binder.Bind(vm => vm.SkipCarbonNeutral, cbSkipCarbonNeutral);
        // The enum values bind through the private properties UpsShipmentType and
        // CodAmountDistributionType, which map EnumValue items to the enum, rather than through
        // the combo box's items directly.
        _binder.Bind(() => UpsDataSource.UpsShipmentType, () => UpsShipmentType, cbDeliveryType);
        _binder.Bind(() => UpsDataSource.CodAmountDistributionType, () => CodAmountDistributionType, cbCodAmountDistributionType);
        _binder.Bind(vm => vm.CodReference, tbCodReference);
        _binder.Bind(vm => vm.CodDocumentCopies, nudCodDocumentCopies);
    }

    /// <summary>Edits a text in the template editor; the text box (and through it the view model) changes only on OK.</summary>
    private static bool EditTemplate(TextBox textBox)
    {
        var templateEditor = new TemplateEditorFormController();
        // Any result other than OK leaves the text box untouched and returns false, and the caller
        // then skips the sync.
        if (templateEditor.ShowDialog(textBox.Text) != DialogResult.OK)
        {
            return false;
        }

        // After OK, the edited text is read from the controller's DataSource.
        textBox.Text = templateEditor.DataSource;
        return true;
    }

    private void btnDescriptionOfGoods_Click(object sender, EventArgs e)
    {
        if (EditTemplate(tbDescriptionOfGoods))
        {
            // The text box was changed in code, so DescriptionOfGoods is pushed to the view model
            // explicitly right after the edit.
            _binder.ManualSyncToObject(() => UpsDataSource.DescriptionOfGoods);
        }
    }

    private void btnCodReference_Click(object sender, EventArgs e)
    {
        if (EditTemplate(tbCodReference))
        {
            // The same explicit push, here for CodReference.
            _binder.ManualSyncToObject(() => UpsDataSource.CodReference);
        }
    }

    /// <summary>
    /// Handlers are attached to the account selector's own event, so that control raises them and
    /// this one keeps no list.
    /// </summary>
    public override event EventHandler OpenShipperManagementEvent
    {
        add => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent += value;
        remove => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent -= value;
    }

    /// <summary>
    /// Lays out rows in three columns: 40 % for the label, 60 % for the editor, and an auto-sized
    /// third column for the template buttons. A two-control row leaves the third cell empty. Text
    /// boxes and combo boxes fill their cell, labels and check boxes size to content on the left,
    /// and other controls such as buttons and NumericUpDown keep their own size. Example: the
    /// description row puts the label in column 0, the text box in 1 and the 26×20 button in 2.
    /// </summary>
    private static void AddRows(TableLayoutPanel table, Control[][] rows)
    {
        table.ColumnCount = 3;
        table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        table.RowCount = rows.Length;
        table.Dock = DockStyle.Fill;
        for (int row = 0; row < rows.Length; row++)
        {
            for (int column = 0; column < rows[row].Length; column++)
            {
                Control control = rows[row][column];
                table.Controls.Add(control, column, row);
                if (control is TextBox or ComboBox)
                {
                    control.Dock = DockStyle.Fill;
                }
                else if (control is Label or CheckBox)
                {
                    control.AutoSize = true;
                    control.Anchor = AnchorStyles.Left;
                }
            }
        }
    }

    /// <summary>
    /// Stacks five groups with heights of 56, 280, 56 and 80 pixels, and gbCodSettings takes the
    /// rest. Each new Label() is an empty placeholder that puts cbIsSaturdayDelivery and
    /// cbSkipCarbonNeutral in column 1 under the check boxes above them. Only the two template
    /// buttons get Click handlers here, and nudCodDocumentCopies accepts 0 to 99.
    /// </summary>
    private void InitializeComponent()
    {
        tblMain = new TableLayoutPanel();
        gbUserAccount = new GroupBox();
        selectCylatroShippingUserAccountControl = new SelectCylatroShippingUserAccountControl();
        gbAccouterrment = new GroupBox();
        tblAccouterrment = new TableLayoutPanel();
        lblReference = new Label { Name = "lblReference" };
        tbReference = new TextBox { Name = "tbReference" };
        lblReference2 = new Label { Name = "lblReference2" };
        tbReference2 = new TextBox { Name = "tbReference2" };
        lblShrinkText = new Label { Name = "lblShrinkText" };
        cbShrinkText = new CheckBox { Name = "cbShrinkText" };
        lblCustomerData = new Label { Name = "lblCustomerData" };
        cbDoNotSendCustomerData = new CheckBox { Name = "cbDoNotSendCustomerData" };
        lblPrintErrorLabel = new Label { Name = "lblPrintErrorLabel" };
        cbPrintErrorLabel = new CheckBox { Name = "cbPrintErrorLabel" };
        lblGroupPackages = new Label { Name = "lblGroupPackages" };
        cbGroupByReceiver = new CheckBox { Name = "cbGroupByReceiver" };
        cbIsSaturdayDelivery = new CheckBox { Name = "cbIsSaturdayDelivery" };
        lblDescriptionOfGoods = new Label { Name = "lblDescriptionOfGoods" };
        tbDescriptionOfGoods = new TextBox { Name = "tbDescriptionOfGoods" };
        btnDescriptionOfGoods = new Button { Name = "btnDescriptionOfGoods", Size = new System.Drawing.Size(26, 20) };
        lblCarbonNeutral = new Label { Name = "lblCarbonNeutral" };
        cbCarbonNeutral = new CheckBox { Name = "cbCarbonNeutral" };
        cbSkipCarbonNeutral = new CheckBox { Name = "cbSkipCarbonNeutral", Enabled = false };
        gbDeliveryType = new GroupBox();
        tblDeliveryType = new TableLayoutPanel();
        lblDeliveryType = new Label { Name = "lblDeliveryType" };
        cbDeliveryType = new ComboBox { Name = "cbDeliveryType", DropDownStyle = ComboBoxStyle.DropDownList };
        weightControl = new WeightControl();
        gbCodSettings = new GroupBox();
        tblCodSettings = new TableLayoutPanel();
        lblCodAmountDistributionType = new Label { Name = "lblCodAmountDistributionType" };
        cbCodAmountDistributionType = new ComboBox { Name = "cbCodAmountDistributionType", DropDownStyle = ComboBoxStyle.DropDownList };
        lblCodReference = new Label { Name = "lblCodReference" };
        tbCodReference = new TextBox { Name = "tbCodReference" };
        btnCodReference = new Button { Name = "btnCodReference", Size = new System.Drawing.Size(26, 20) };
        lblCodDocumentCopies = new Label { Name = "lblCodDocumentCopies" };
        nudCodDocumentCopies = new NumericUpDown { Name = "nudCodDocumentCopies", Maximum = 99, TextAlign = HorizontalAlignment.Right };
        ttPrintErrorLabel = new ToolTip();
        ttSkipCarbonNeutral = new ToolTip();
        SuspendLayout();
        tblMain.ColumnCount = 1;
        tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblMain.Controls.Add(gbUserAccount, 0, 0);
        tblMain.Controls.Add(gbAccouterrment, 0, 1);
        tblMain.Controls.Add(gbDeliveryType, 0, 2);
        tblMain.Controls.Add(weightControl, 0, 3);
        tblMain.Controls.Add(gbCodSettings, 0, 4);
        tblMain.Dock = DockStyle.Fill;
        tblMain.Name = "tblMain";
        tblMain.RowCount = 5;
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 280F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        selectCylatroShippingUserAccountControl.Dock = DockStyle.Fill;
        selectCylatroShippingUserAccountControl.Name = "selectCylatroShippingUserAccountControl";
        gbUserAccount.Controls.Add(selectCylatroShippingUserAccountControl);
        gbUserAccount.Dock = DockStyle.Fill;
        gbUserAccount.Name = "gbUserAccount";
        AddRows(tblAccouterrment, new[]
        {
            new Control[] { lblReference, tbReference },
            new Control[] { lblReference2, tbReference2 },
            new Control[] { lblShrinkText, cbShrinkText },
            new Control[] { lblCustomerData, cbDoNotSendCustomerData },
            new Control[] { lblPrintErrorLabel, cbPrintErrorLabel },
            new Control[] { lblGroupPackages, cbGroupByReceiver },
            new Control[] { new Label(), cbIsSaturdayDelivery },
            new Control[] { lblDescriptionOfGoods, tbDescriptionOfGoods, btnDescriptionOfGoods },
            new Control[] { lblCarbonNeutral, cbCarbonNeutral },
            new Control[] { new Label(), cbSkipCarbonNeutral }
        });
        tblAccouterrment.Name = "tblAccouterrment";
        btnDescriptionOfGoods.Click += btnDescriptionOfGoods_Click;
        gbAccouterrment.Controls.Add(tblAccouterrment);
        gbAccouterrment.Dock = DockStyle.Fill;
        gbAccouterrment.Name = "gbAccouterrment";
        AddRows(tblDeliveryType, new[] { new Control[] { lblDeliveryType, cbDeliveryType } });
        tblDeliveryType.Name = "tblDeliveryType";
        gbDeliveryType.Controls.Add(tblDeliveryType);
        gbDeliveryType.Dock = DockStyle.Fill;
        gbDeliveryType.Name = "gbDeliveryType";
        weightControl.Dock = DockStyle.Fill;
        weightControl.Name = "weightControl";
        AddRows(tblCodSettings, new[]
        {
            new Control[] { lblCodAmountDistributionType, cbCodAmountDistributionType },
            new Control[] { lblCodReference, tbCodReference, btnCodReference },
            new Control[] { lblCodDocumentCopies, nudCodDocumentCopies }
        });
        tblCodSettings.Name = "tblCodSettings";
        btnCodReference.Click += btnCodReference_Click;
        gbCodSettings.Controls.Add(tblCodSettings);
        gbCodSettings.Dock = DockStyle.Fill;
        gbCodSettings.Name = "gbCodSettings";
        Controls.Add(tblMain);
        Name = "UpsShippingControl";
        Size = new System.Drawing.Size(647, 640);
        ResumeLayout(false);
    }
}
