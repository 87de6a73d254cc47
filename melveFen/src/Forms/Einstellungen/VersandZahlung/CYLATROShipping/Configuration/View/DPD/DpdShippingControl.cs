/*
 * Builds a carrier's settings panel in code and ties it to a DpdShippingConfigurationViewModel
 * through a SimpleViewModelBinder. The constructor lays out the controls, groups the Predict and
 * returns checkboxes with the controls that follow them, and sets the texts from resources;
 * nothing is bound to a view model until DataSource is set. Setting DataSource fills the three
 * enum combo boxes, gives the account and weight sub-controls their data, hands the view model to
 * the binder and only then creates the bindings. The template buttons edit a text in a dialog and
 * push it into the view model, and ValidateVm combines the sub-controls' checks with the view
 * model's reference check.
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
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPD;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPD.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPD;

/// <summary>
/// The DPD settings of a shipping method (written from its resources, ShippingConfiguration_DpdShippingControl_*, and its
/// view model): the account, two references and the cash on delivery reference (templates), customer data, shortened
/// addresses, the error label, express, label size, pick-up today, Predict and its notice, the cash on delivery split,
/// the weight, and the returns with their description and the enclosed return.
/// </summary>
[ToolboxItem(false)]
public class DpdShippingControl : ShippingConfigurationControlBase, ILocalizable
{
    /// <summary>
    /// Null in the designer, because it is created only outside DesignMode; every member that reads
    /// DpdDataSource depends on it.
    /// </summary>
    private readonly SimpleViewModelBinder<DpdShippingConfigurationViewModel> _binder;

    private TableLayoutPanel tblMain;
    private GroupBox gbUserAccount;
    private SelectCylatroShippingUserAccountControl selectCylatroShippingUserAccountControl;
    private GroupBox bgAccouterment;
    private TableLayoutPanel tblAccouterment;
    private Label lblReference1;
    private TextBox tbReference1;
    private Button btnReference1;
    private Label lblReference2;
    private TextBox tbReference2;
    private Button btnReference2;
    private Label lblCustomerData;
    private CheckBox cbDoNotSendCustomerData;
    private CheckBox cbTexteAbschneiden;
    private Label lblPrintErrorLabel;
    private CheckBox cbPrintErrorLabel;
    private Label lblExpress;
    private ComboBox cbExpress;
    private Label lblLabelSize;
    private ComboBox cbLabelSize;
    private Label lblPickUpToday;
    private CheckBox cbPickUpToday;
    private CheckBox cbPredict;
    private Label lblPredictNotification;
    private ComboBox cbPredictNotification;
    private CheckBox ckUseCompanyMailForPredict;
    private Label lblCodAmountDistributionType;
    private ComboBox cbCodAmountDistributionType;
    private Label lblCodReference;
    private TextBox tbCodReference;
    private Button btnCodReference;
    private WeightControl weightControl;
    private GroupBox gbRetoure;
    private TableLayoutPanel tblRetoure;
    private CheckBox cbEnableForReturn;
    private Label lblReturnDescription;
    private TextBox tbReturnDescription;
    private Button btnReturnDescription;
    private CheckBox cbxEnclosedReturn;
    /// <summary>
    /// Attached to lblPrintErrorLabel in the constructor through SetPrintErrorLabelToolTip.
    /// </summary>
    private ToolTip ttPrintErrorLabel;

    public DpdShippingControl()
    {
        InitializeComponent();

        // Keeps the binder, and with it every binding, out of the designer; the tooltip and texts
        // below are set in either case.
        if (!DesignMode)
        {
            // errorProvider1 comes from the base class and is where the binder shows its marks.
            _binder = new SimpleViewModelBinder<DpdShippingConfigurationViewModel>(this, errorProvider1);
            // Each call passes a checkbox followed by the controls it is grouped with; those
            // controls are created disabled in InitializeComponent.
            _binder.BindEnabled(cbPredict, cbPredictNotification, ckUseCompanyMailForPredict);
            _binder.BindEnabled(cbEnableForReturn, tbReturnDescription, btnReturnDescription, cbxEnclosedReturn);
        }

        SetPrintErrorLabelToolTip(ttPrintErrorLabel, lblPrintErrorLabel);
        // Runs after InitializeComponent because it writes into controls that only exist from then
        // on.
        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShippingConfigurationViewModelBase DataSource
    {
        get => _binder.DataSource;
        set
        {
            // A null value also fails the pattern, so null throws as well, with an empty type name
            // in the message.
            if (value is not DpdShippingConfigurationViewModel vm)
            {
                throw new InvalidCastException($"Der Typ '{value?.GetType()}' kann nicht in den Typ '{nameof(DpdShippingConfigurationViewModel)}' konvertiert werden");
            }

            // The lists are filled before the bindings write the stored values into them.
            cbExpress.DataSource = EnumReader.GetValues<DpdExpressTypes>().ToList();
            cbPredictNotification.DataSource = EnumReader.GetValues<DPDPredictNotificationTypes>().ToList();
            cbCodAmountDistributionType.DataSource = EnumReader.GetValues<CodAmountDistributionTypes>().ToList();
            // The account control gets only the base account, while the weight control receives
            // the whole view model.
            selectCylatroShippingUserAccountControl.DataSource = vm.BaseShippingAccount;
            weightControl.DataSource = vm;
            _binder.DataSource = vm;
            // Comes after the binder has the view model, because the bindings read their starting
            // values from it.
            InitializeBindings();
        }
    }

    /// <summary>
    /// Typed shortcut used by validation, the property bindings and the template buttons.
    /// </summary>
    private DpdShippingConfigurationViewModel DpdDataSource => _binder.DataSource;

    private DpdExpressTypes DpdExpressType
    {
        // With nothing selected the getter falls back to None rather than failing.
        get => cbExpress.SelectedItem is EnumValue item ? (DpdExpressTypes)item.Value : DpdExpressTypes.None;
        // Casts the list set in DataSource, so it needs that list first. It picks the item whose
        // Value equals the member's integer; if no item matches, FirstOrDefault yields null and
        // the selection is cleared.
        set => cbExpress.SelectedItem = ((IEnumerable<EnumValue>)cbExpress.DataSource).FirstOrDefault(a => a.Value == (int)value);
    }

    private DPDPredictNotificationTypes PredictNotificationType
    {
        // Same lookup as DpdExpressType, with EMail as the fallback when nothing is selected.
        get => cbPredictNotification.SelectedItem is EnumValue item ? (DPDPredictNotificationTypes)item.Value : DPDPredictNotificationTypes.EMail;
        set => cbPredictNotification.SelectedItem = ((IEnumerable<EnumValue>)cbPredictNotification.DataSource).FirstOrDefault(a => a.Value == (int)value);
    }

    private CodAmountDistributionTypes CodAmountDistributionType
    {
        // Same lookup again, with WholeAmountAtFirstPackage as the fallback.
        get => cbCodAmountDistributionType.SelectedItem is EnumValue item ? (CodAmountDistributionTypes)item.Value : CodAmountDistributionTypes.WholeAmountAtFirstPackage;
        set => cbCodAmountDistributionType.SelectedItem = ((IEnumerable<EnumValue>)cbCodAmountDistributionType.DataSource).FirstOrDefault(a => a.Value == (int)value);
    }

    /// <summary>The customer data may be withheld only without Predict, which needs them.</summary>
    private bool CanUseDoNotSendCustomerData
    {
        // Reflects the checkbox's Enabled state, which the binding to the view model's
        // CanUseDoNotSendCustomerData drives.
        get => cbDoNotSendCustomerData.Enabled;
        set => cbDoNotSendCustomerData.Enabled = value;
    }

    /// <summary>
    /// The unnamed spacer label in the options table and the combo boxes get no text here.
    /// </summary>
    public void InitializeLocalizations()
    {
        gbUserAccount.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_gbUserAccount_Text;
        bgAccouterment.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_bgAccouterment_Text;
        lblReference1.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_lblReference1_Text;
        btnReference1.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_btnReference1_Text;
        lblReference2.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_lblReference2_Text;
        btnReference2.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_btnReference2_Text;
        lblCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_lblCustomerData_Text;
        cbDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_cbDoNotSendCustomerData_Text;
        cbTexteAbschneiden.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_cbTexteAbschneiden_Text;
        lblPrintErrorLabel.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_lblPrintErrorLabel_Text;
        lblExpress.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_lblExpress_Text;
        lblLabelSize.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_lblLabelSize_Text;
        lblPickUpToday.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_lblPickUpToday_Text;
        cbPickUpToday.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_cbPickUpToday_Text;
        cbPredict.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_cbPredict_Text;
        lblPredictNotification.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_lblPredictNotification_Text;
        ckUseCompanyMailForPredict.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_ckUseCompanyMailForPredict_Text;
        lblCodAmountDistributionType.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_lblCodAmountDistributionType_Text;
        lblCodReference.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_lblCodReference_Text;
        btnCodReference.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_btnCodReference_Text;
        gbRetoure.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_gbRetoure_Text;
        cbEnableForReturn.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_cbEnableForReturn_Text;
        lblReturnDescription.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_lblReturnDescription_Text;
        btnReturnDescription.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_btnReturnDescription_Text;
        cbxEnclosedReturn.Text = CYLATROShippingResources.ShippingConfiguration_DpdShippingControl_cbxEnclosedReturn_Text;
    }

    /// <summary>The account, the weight and the first reference (the view model's own check) are checked, each marked.</summary>
    public override bool ValidateVm()
    {
        // All three checks run while the array is built, so every control shows its mark even when
        // an earlier check fails; a chain of && would stop at the first failure and leave the
        // later errors unshown.
        bool[] checks =
        {
            selectCylatroShippingUserAccountControl.ValidateVm(),
            weightControl.ValidateVm(),
            SetError(tbReference1, DpdDataSource.ValidateReference())
        };
        // True only when all three checks passed.
        return checks.All(a => a);
    }

    private void InitializeBindings()
    {
        _binder.Bind(vm => vm.Reference, tbReference1);
        _binder.Bind(vm => vm.Reference2, tbReference2);
        _binder.Bind(vm => vm.DoNotSendCustomerData, cbDoNotSendCustomerData);
        // Binds the view model's property to this panel's property rather than to a control, so
        // the checkbox's enabled state follows the view model.
        _binder.Bind(() => DpdDataSource.CanUseDoNotSendCustomerData, () => CanUseDoNotSendCustomerData);
        _binder.Bind(vm => vm.ShrinkAddressValues, cbTexteAbschneiden);
        _binder.Bind(vm => vm.PrintErrorLabel, cbPrintErrorLabel);
        // The getter and setter above convert between EnumValue items and the enum, and cbExpress
        // is passed so the binder can react to its changes.
        _binder.Bind(() => DpdDataSource.DpdExpressType, () => DpdExpressType, cbExpress);
        // Unlike the other combo boxes, this list holds the DpdLabelSizes members themselves,
        // built from every value of the enum.
        _binder.Bind(vm => vm.LabelSize, cbLabelSize, vm => Enum.GetValues(typeof(DpdLabelSizes)).Cast<DpdLabelSizes>().ToList(), string.Empty);
        _binder.Bind(vm => vm.PickUpToday, cbPickUpToday);
        _binder.Bind(vm => vm.Predict, cbPredict);
        _binder.Bind(() => DpdDataSource.PredictNotificationType, () => PredictNotificationType, cbPredictNotification);
        _binder.Bind(vm => vm.UseCompanyMailForPredict, ckUseCompanyMailForPredict);
        _binder.Bind(() => DpdDataSource.CodAmountDistributionType, () => CodAmountDistributionType, cbCodAmountDistributionType);
        _binder.Bind(vm => vm.CodReference, tbCodReference);
        _binder.Bind(vm => vm.IsEnabledForReturn, cbEnableForReturn);
        _binder.Bind(vm => vm.ReturnDescription, tbReturnDescription);
        _binder.Bind(vm => vm.EnclosedReturn, cbxEnclosedReturn);
    }

    /// <summary>Edits a text in the template editor; the text box (and through it the view model) changes only on OK.</summary>
    private static bool EditTemplate(TextBox textBox)
    {
        var templateEditor = new TemplateEditorFormController();
        // Opens the editor with the current text; Cancel or any other result leaves the box
        // unchanged and returns false.
        if (templateEditor.ShowDialog(textBox.Text) != DialogResult.OK)
        {
            return false;
        }

        // The editor's DataSource holds the edited text after OK.
        textBox.Text = templateEditor.DataSource;
        return true;
    }

    private void btnReference1_Click(object sender, EventArgs e)
    {
        if (EditTemplate(tbReference1))
        {
            // Pushes the new text into the view model at once, instead of relying on the text
            // box's own binding to notice the change.
            _binder.ManualSyncToObject(() => DpdDataSource.Reference);
        }
    }

    private void btnReference2_Click(object sender, EventArgs e)
    {
        if (EditTemplate(tbReference2))
        {
            _binder.ManualSyncToObject(() => DpdDataSource.Reference2);
        }
    }

    private void btnCodReference_Click(object sender, EventArgs e)
    {
        if (EditTemplate(tbCodReference))
        {
            _binder.ManualSyncToObject(() => DpdDataSource.CodReference);
        }
    }

    private void btnReturnDescription_Click(object sender, EventArgs e)
    {
        if (EditTemplate(tbReturnDescription))
        {
            _binder.ManualSyncToObject(() => DpdDataSource.ReturnDescription);
        }
    }

    /// <summary>
    /// Forwards subscriptions to the account control, so a handler added here, such as the
    /// configuration form's, runs when that control raises the event.
    /// </summary>
    public override event EventHandler OpenShipperManagementEvent
    {
        add => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent += value;
        remove => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent -= value;
    }

    /// <summary>
    /// Builds the layout in code. The main table has four rows: 56 px for the account, 330 px for
    /// the options, 80 px for the weight and the rest for returns. The options table is filled from
    /// the rows array in columns of 40%, 60% and auto width. Text and combo boxes fill their cell,
    /// each row's first control is anchored left, and an empty Label keeps cbTexteAbschneiden in
    /// the second column. The combo boxes accept list values only, the Predict and returns
    /// follow-up controls start disabled, and the four template buttons are sized 26 by 20.
    /// </summary>
    private void InitializeComponent()
    {
        tblMain = new TableLayoutPanel();
        gbUserAccount = new GroupBox();
        selectCylatroShippingUserAccountControl = new SelectCylatroShippingUserAccountControl();
        bgAccouterment = new GroupBox();
        tblAccouterment = new TableLayoutPanel();
        lblReference1 = new Label();
        tbReference1 = new TextBox();
        btnReference1 = new Button();
        lblReference2 = new Label();
        tbReference2 = new TextBox();
        btnReference2 = new Button();
        lblCustomerData = new Label();
        cbDoNotSendCustomerData = new CheckBox();
        cbTexteAbschneiden = new CheckBox();
        lblPrintErrorLabel = new Label();
        cbPrintErrorLabel = new CheckBox();
        lblExpress = new Label();
        cbExpress = new ComboBox();
        lblLabelSize = new Label();
        cbLabelSize = new ComboBox();
        lblPickUpToday = new Label();
        cbPickUpToday = new CheckBox();
        cbPredict = new CheckBox();
        lblPredictNotification = new Label();
        cbPredictNotification = new ComboBox();
        ckUseCompanyMailForPredict = new CheckBox();
        lblCodAmountDistributionType = new Label();
        cbCodAmountDistributionType = new ComboBox();
        lblCodReference = new Label();
        tbCodReference = new TextBox();
        btnCodReference = new Button();
        weightControl = new WeightControl();
        gbRetoure = new GroupBox();
        tblRetoure = new TableLayoutPanel();
        cbEnableForReturn = new CheckBox();
        lblReturnDescription = new Label();
        tbReturnDescription = new TextBox();
        btnReturnDescription = new Button();
        cbxEnclosedReturn = new CheckBox();
        ttPrintErrorLabel = new ToolTip();
        SuspendLayout();
        tblMain.ColumnCount = 1;
        tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblMain.Controls.Add(gbUserAccount, 0, 0);
        tblMain.Controls.Add(bgAccouterment, 0, 1);
        tblMain.Controls.Add(weightControl, 0, 2);
        tblMain.Controls.Add(gbRetoure, 0, 3);
        tblMain.Dock = DockStyle.Fill;
        tblMain.Name = "tblMain";
        tblMain.RowCount = 4;
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 330F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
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
        Control[][] rows =
        {
            new Control[] { lblReference1, tbReference1, btnReference1 },
            new Control[] { lblReference2, tbReference2, btnReference2 },
            new Control[] { lblCustomerData, cbDoNotSendCustomerData },
            new Control[] { new Label(), cbTexteAbschneiden },
            new Control[] { lblPrintErrorLabel, cbPrintErrorLabel },
            new Control[] { lblExpress, cbExpress },
            new Control[] { lblLabelSize, cbLabelSize },
            new Control[] { lblPickUpToday, cbPickUpToday },
            new Control[] { cbPredict, ckUseCompanyMailForPredict },
            new Control[] { lblPredictNotification, cbPredictNotification },
            new Control[] { lblCodAmountDistributionType, cbCodAmountDistributionType },
            new Control[] { lblCodReference, tbCodReference, btnCodReference }
        };
        tblAccouterment.RowCount = rows.Length;
        for (int row = 0; row < rows.Length; row++)
        {
            for (int column = 0; column < rows[row].Length; column++)
            {
                tblAccouterment.Controls.Add(rows[row][column], column, row);
                if (rows[row][column] is TextBox or ComboBox)
                {
                    rows[row][column].Dock = DockStyle.Fill;
                }
            }
            rows[row][0].Anchor = AnchorStyles.Left;
        }
        foreach (Control control in new Control[] { lblReference1, lblReference2, lblCustomerData, lblPrintErrorLabel, lblExpress, lblLabelSize, lblPickUpToday, lblPredictNotification, lblCodAmountDistributionType, lblCodReference, cbDoNotSendCustomerData, cbTexteAbschneiden, cbPrintErrorLabel, cbPickUpToday, cbPredict, ckUseCompanyMailForPredict })
        {
            control.AutoSize = true;
        }
        foreach (ComboBox comboBox in new[] { cbExpress, cbLabelSize, cbPredictNotification, cbCodAmountDistributionType })
        {
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        foreach (Button button in new[] { btnReference1, btnReference2, btnCodReference, btnReturnDescription })
        {
            button.Size = new System.Drawing.Size(26, 20);
        }
        tblAccouterment.Dock = DockStyle.Fill;
        tblAccouterment.Name = "tblAccouterment";
        tbReference1.Name = "tbReference1";
        btnReference1.Name = "btnReference1";
        btnReference1.Click += btnReference1_Click;
        tbReference2.Name = "tbReference2";
        btnReference2.Name = "btnReference2";
        btnReference2.Click += btnReference2_Click;
        cbDoNotSendCustomerData.Name = "cbDoNotSendCustomerData";
        cbTexteAbschneiden.Name = "cbTexteAbschneiden";
        lblPrintErrorLabel.Name = "lblPrintErrorLabel";
        cbPrintErrorLabel.Name = "cbPrintErrorLabel";
        cbExpress.Name = "cbExpress";
        cbLabelSize.Name = "cbLabelSize";
        cbPickUpToday.Name = "cbPickUpToday";
        cbPredict.Name = "cbPredict";
        cbPredictNotification.Enabled = false;
        cbPredictNotification.Name = "cbPredictNotification";
        ckUseCompanyMailForPredict.Enabled = false;
        ckUseCompanyMailForPredict.Name = "ckUseCompanyMailForPredict";
        cbCodAmountDistributionType.Name = "cbCodAmountDistributionType";
        tbCodReference.Name = "tbCodReference";
        btnCodReference.Name = "btnCodReference";
        btnCodReference.Click += btnCodReference_Click;
        bgAccouterment.Controls.Add(tblAccouterment);
        bgAccouterment.Dock = DockStyle.Fill;
        bgAccouterment.Name = "bgAccouterment";
        weightControl.Dock = DockStyle.Fill;
        weightControl.Name = "weightControl";
        tblRetoure.ColumnCount = 3;
        tblRetoure.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        tblRetoure.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        tblRetoure.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tblRetoure.Controls.Add(cbEnableForReturn, 0, 0);
        tblRetoure.Controls.Add(lblReturnDescription, 0, 1);
        tblRetoure.Controls.Add(tbReturnDescription, 1, 1);
        tblRetoure.Controls.Add(btnReturnDescription, 2, 1);
        tblRetoure.Controls.Add(cbxEnclosedReturn, 0, 2);
        tblRetoure.Dock = DockStyle.Fill;
        tblRetoure.Name = "tblRetoure";
        tblRetoure.RowCount = 3;
        cbEnableForReturn.AutoSize = true;
        cbEnableForReturn.Name = "cbEnableForReturn";
        lblReturnDescription.Anchor = AnchorStyles.Left;
        lblReturnDescription.AutoSize = true;
        lblReturnDescription.Name = "lblReturnDescription";
        tbReturnDescription.Dock = DockStyle.Fill;
        tbReturnDescription.Enabled = false;
        tbReturnDescription.Name = "tbReturnDescription";
        btnReturnDescription.Enabled = false;
        btnReturnDescription.Name = "btnReturnDescription";
        btnReturnDescription.Click += btnReturnDescription_Click;
        cbxEnclosedReturn.AutoSize = true;
        cbxEnclosedReturn.Enabled = false;
        cbxEnclosedReturn.Name = "cbxEnclosedReturn";
        gbRetoure.Controls.Add(tblRetoure);
        gbRetoure.Dock = DockStyle.Fill;
        gbRetoure.Name = "gbRetoure";
        Controls.Add(tblMain);
        Name = "DpdShippingControl";
        Size = new System.Drawing.Size(647, 600);
        ResumeLayout(false);
    }
}
