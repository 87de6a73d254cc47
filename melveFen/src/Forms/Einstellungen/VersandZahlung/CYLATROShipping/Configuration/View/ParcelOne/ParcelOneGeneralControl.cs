/*
 * Edits the ParcelOne shipping settings on a single tab. The host assigns a
 * ParcelOneShippingConfigurationViewModel to DataSource. That setter passes the account part to
 * the account picker and the whole model to the weight panel, stores the model in the binder, and
 * then binds the two reference fields, three check boxes and the three package sizes. Either
 * reference can also be filled from a template editor dialog, whose result goes into the text box
 * and is pushed to the model explicitly. ValidateVm combines the checks of the account picker and
 * the weight panel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne;

/// <summary>
/// The ParcelOne settings' general tab (written from its resources, ShippingConfiguration_ParcelOneGeneralControl_*, and
/// the members its host's designer sets): the account, the two references, shortened addresses, the error label, no
/// customer data, the weight and the package size (Dimension*, labelled with the delivery options' size texts).
/// </summary>
[ToolboxItem(false)]
public class ParcelOneGeneralControl : ShippingConfigurationControlBase, ILocalizable
{
    /// <summary>
    /// Typed binder that reports through errorProvider1. It is only created when the constructor
    /// sees DesignMode as false, so in the designer it stays null.
    /// </summary>
    private readonly SimpleViewModelBinder<ParcelOneShippingConfigurationViewModel> _binder;

    private TableLayoutPanel tblMain;
    private GroupBox gbUserAccount;
    private SelectCylatroShippingUserAccountControl selectCylatroShippingUserAccountControl;
    private GroupBox gbGeneralSettings;
    private TableLayoutPanel tblGeneralSettings;
    private Label lblReference;
    private TextBox tbReference1;
    private Button btnReference1;
    private Label lblReferenceNumber2;
    private TextBox tbReference2;
    private Button btnReference2;
    private Label lblShrinkValues;
    private CheckBox cbShrinkAddressValues;
    private Label lblPrintErrorLabel;
    private CheckBox cbPrintErrorLabel;
    private GroupBox gbPrivacy;
    private TableLayoutPanel tblPrivacy;
    private Label lblDoNotSendCustomerData;
    private CheckBox cbDoNotSendCustomerData;
    private WeightControl ctrlWeight;
    private GroupBox gbxDimensions;
    private TableLayoutPanel tblDimensions;
    private Label lblLength;
    private NumericUpDown nudLength;
    private Label lblWidth;
    private NumericUpDown nudWidth;
    private Label lblHeight;
    private NumericUpDown nudHeight;
    /// <summary>
    /// Passed to SetPrintErrorLabelToolTip together with lblPrintErrorLabel in the constructor.
    /// </summary>
    private ToolTip ttPrintErrorLabel;

    public ParcelOneGeneralControl()
    {
        // This has to run first, because the binder, the tooltip helper and
        // InitializeLocalizations all work on controls that exist only after this call.
        InitializeComponent();

        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<ParcelOneShippingConfigurationViewModel>(this, errorProvider1);
        }

        SetPrintErrorLabelToolTip(ttPrintErrorLabel, lblPrintErrorLabel);
        InitializeLocalizations();
    }

    /// <summary>Raised when the account picker's button asks for the shipper accounts' management.</summary>
    public event EventHandler OpenShipperManagementView
    {
        // Subscriptions are forwarded to the account picker's OpenShipperManagementEvent, so the
        // handlers are held by the picker. Removing one needs the same delegate instance that was
        // added.
        add => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent += value;
        remove => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent -= value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShippingConfigurationViewModelBase DataSource
    {
        get => _binder.DataSource;
        set
        {
            // The type pattern also rejects null. In that case value?.GetType() is null, and the
            // message shows an empty type name.
            if (value is not ParcelOneShippingConfigurationViewModel vm)
            {
                throw new InvalidCastException($"Der Typ '{value?.GetType()}' kann nicht in den Typ '{nameof(ParcelOneShippingConfigurationViewModel)}' konvertiert werden");
            }

            // The account picker receives only the BaseShippingAccount part, while the weight
            // panel receives the whole model.
            selectCylatroShippingUserAccountControl.DataSource = vm.BaseShippingAccount;
            ctrlWeight.DataSource = vm;
            // The binder must hold the model before InitializeBindings runs, because the binding
            // expressions read it back through ParcelOneDataSource, which returns
            // _binder.DataSource. These bindings are set up again on every assignment.
            _binder.DataSource = vm;
            InitializeBindings();
        }
    }

    /// <summary>
    /// This is the control-side end of the first reference binding and touches only
    /// tbReference1.Text.
    /// </summary>
    public string Reference
    {
        get => tbReference1.Text;
        set => tbReference1.Text = value;
    }

    public string Reference2
    {
        get => tbReference2.Text;
        set => tbReference2.Text = value;
    }

    /// <summary>
    /// InitializeComponent gives nudHeight a Maximum of 100000 and leaves its Minimum at 0.
    /// NumericUpDown throws ArgumentOutOfRangeException for values outside that range, so a stored
    /// height of 100000.01 fails here; the same applies to length and width.
    /// </summary>
    public decimal DimensionHeight
    {
        get => nudHeight.Value;
        set => nudHeight.Value = value;
    }

    public decimal DimensionLength
    {
        get => nudLength.Value;
        set => nudLength.Value = value;
    }

    public decimal DimensionWidth
    {
        get => nudWidth.Value;
        set => nudWidth.Value = value;
    }

    /// <summary>
    /// Typed shortcut to the binder's model, used inside the binding expressions and the reference
    /// buttons' handlers.
    /// </summary>
    private ParcelOneShippingConfigurationViewModel ParcelOneDataSource => _binder.DataSource;

    /// <summary>An account is needed, and a weight the weight panel accepts.</summary>
    public override bool ValidateVm()
    {
        // Both results are stored before the && is evaluated, so the weight check still runs when
        // the account check fails.
        bool validAccount = selectCylatroShippingUserAccountControl.ValidateVm();
        bool validWeight = ctrlWeight.ValidateVm();
        return validAccount && validWeight;
    }

    public void InitializeLocalizations()
    {
        gbUserAccount.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneGeneralControl_gbUserAccount_Text;
        gbGeneralSettings.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneGeneralControl_gbGeneralSettings_Text;
        lblReference.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneGeneralControl_lblReference_Text;
        btnReference1.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneGeneralControl_btnReference1_Text;
        lblReferenceNumber2.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneGeneralControl_lblReferenceNumber2_Text;
        btnReference2.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneGeneralControl_btnReference2_Text;
        lblShrinkValues.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneGeneralControl_lblShrinkValues_Text;
        cbShrinkAddressValues.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneGeneralControl_cbShrinkAddressValues_Text;
        lblPrintErrorLabel.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneGeneralControl_lblPrintErrorLabel_Text;
        gbPrivacy.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneGeneralControl_gbPrivacy_Text;
        lblDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneGeneralControl_lblDoNotSendCustomerData_Text;
        cbDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneGeneralControl_cbDoNotSendCustomerData_Text;
        // The title reuses the delivery options' size template and puts "cm" into its placeholder.
        gbxDimensions.Text = string.Format(CYLATROShippingResources.ShippingConfiguration_ParcelOneDeliveryOptionsControl_gbxDimensions_TextTemplate, "cm");
        lblLength.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneDeliveryOptionsControl_lblLength_Text;
        lblWidth.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneDeliveryOptionsControl_lblWidth_Text;
        lblHeight.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneDeliveryOptionsControl_lblHeight_Text;
    }

    /// <summary>
    /// The three-argument calls pair a view-model expression with a property of this class that
    /// wraps the control. The lambda calls name only the view-model member and the check box.
    /// </summary>
    private void InitializeBindings()
    {
        _binder.Bind(() => ParcelOneDataSource.Reference, () => Reference, tbReference1);
        _binder.Bind(() => ParcelOneDataSource.Reference2, () => Reference2, tbReference2);
        _binder.Bind(vm => vm.ShrinkAddressValues, cbShrinkAddressValues);
        _binder.Bind(vm => vm.PrintErrorLabel, cbPrintErrorLabel);
        _binder.Bind(vm => vm.DoNotSendCustomerData, cbDoNotSendCustomerData);
        _binder.Bind(() => ParcelOneDataSource.Height, () => DimensionHeight, nudHeight);
        _binder.Bind(() => ParcelOneDataSource.Length, () => DimensionLength, nudLength);
        _binder.Bind(() => ParcelOneDataSource.Width, () => DimensionWidth, nudWidth);
    }

    /// <summary>
    /// Opens the template editor with the field's current text. On OK, the returned text is written
    /// into the text box, and ManualSyncToObject copies it into the view-model property that the
    /// expression names. On any other result, neither the field nor the model changes.
    /// </summary>
    private void EditReference(TextBox textBox, System.Linq.Expressions.Expression<Func<string>> property)
    {
        var templateEditor = new TemplateEditorFormController();
        if (templateEditor.ShowDialog(textBox.Text) == DialogResult.OK)
        {
            textBox.Text = templateEditor.DataSource;
            _binder.ManualSyncToObject(property);
        }
    }

    /// <summary>
    /// Builds a single-column, scrolling table. It has five fixed rows (56, 130, 50, 90 and 80
    /// pixels) for the account, general settings, privacy, weight and size groups, plus an empty
    /// row that takes up the remaining space. The general settings use columns of 40% and 60% plus
    /// a 40-pixel column for the two template buttons, whose click handlers call EditReference. The
    /// size fields show two decimals and allow at most 100000.
    /// </summary>
    private void InitializeComponent()
    {
        tblMain = new TableLayoutPanel();
        gbUserAccount = new GroupBox();
        selectCylatroShippingUserAccountControl = new SelectCylatroShippingUserAccountControl();
        gbGeneralSettings = new GroupBox();
        tblGeneralSettings = new TableLayoutPanel();
        lblReference = new Label();
        tbReference1 = new TextBox();
        btnReference1 = new Button();
        lblReferenceNumber2 = new Label();
        tbReference2 = new TextBox();
        btnReference2 = new Button();
        lblShrinkValues = new Label();
        cbShrinkAddressValues = new CheckBox();
        lblPrintErrorLabel = new Label();
        cbPrintErrorLabel = new CheckBox();
        gbPrivacy = new GroupBox();
        tblPrivacy = new TableLayoutPanel();
        lblDoNotSendCustomerData = new Label();
        cbDoNotSendCustomerData = new CheckBox();
        ctrlWeight = new WeightControl();
        gbxDimensions = new GroupBox();
        tblDimensions = new TableLayoutPanel();
        lblLength = new Label();
        nudLength = new NumericUpDown();
        lblWidth = new Label();
        nudWidth = new NumericUpDown();
        lblHeight = new Label();
        nudHeight = new NumericUpDown();
        ttPrintErrorLabel = new ToolTip();
        SuspendLayout();
        tblMain.ColumnCount = 1;
        tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblMain.Controls.Add(gbUserAccount, 0, 0);
        tblMain.Controls.Add(gbGeneralSettings, 0, 1);
        tblMain.Controls.Add(gbPrivacy, 0, 2);
        tblMain.Controls.Add(ctrlWeight, 0, 3);
        tblMain.Controls.Add(gbxDimensions, 0, 4);
        tblMain.Dock = DockStyle.Fill;
        tblMain.AutoScroll = true;
        tblMain.Name = "tblMain";
        tblMain.RowCount = 6;
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 130F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        selectCylatroShippingUserAccountControl.Dock = DockStyle.Fill;
        selectCylatroShippingUserAccountControl.Name = "selectCylatroShippingUserAccountControl";
        gbUserAccount.Controls.Add(selectCylatroShippingUserAccountControl);
        gbUserAccount.Dock = DockStyle.Fill;
        gbUserAccount.Name = "gbUserAccount";
        tblGeneralSettings.ColumnCount = 3;
        tblGeneralSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        tblGeneralSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        tblGeneralSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
        tblGeneralSettings.Controls.Add(lblReference, 0, 0);
        tblGeneralSettings.Controls.Add(tbReference1, 1, 0);
        tblGeneralSettings.Controls.Add(btnReference1, 2, 0);
        tblGeneralSettings.Controls.Add(lblReferenceNumber2, 0, 1);
        tblGeneralSettings.Controls.Add(tbReference2, 1, 1);
        tblGeneralSettings.Controls.Add(btnReference2, 2, 1);
        tblGeneralSettings.Controls.Add(lblShrinkValues, 0, 2);
        tblGeneralSettings.Controls.Add(cbShrinkAddressValues, 1, 2);
        tblGeneralSettings.Controls.Add(lblPrintErrorLabel, 0, 3);
        tblGeneralSettings.Controls.Add(cbPrintErrorLabel, 1, 3);
        tblGeneralSettings.Dock = DockStyle.Fill;
        tblGeneralSettings.Name = "tblGeneralSettings";
        tblGeneralSettings.RowCount = 4;
        foreach (Control control in new Control[] { lblReference, lblReferenceNumber2, lblShrinkValues, cbShrinkAddressValues, lblPrintErrorLabel, cbPrintErrorLabel, lblDoNotSendCustomerData, cbDoNotSendCustomerData, lblLength, lblWidth, lblHeight })
        {
            control.AutoSize = true;
            control.Anchor = AnchorStyles.Left;
        }
        lblReference.Name = "lblReference";
        tbReference1.Dock = DockStyle.Fill;
        tbReference1.Name = "tbReference1";
        btnReference1.Name = "btnReference1";
        btnReference1.Click += (sender, e) => EditReference(tbReference1, () => ParcelOneDataSource.Reference);
        lblReferenceNumber2.Name = "lblReferenceNumber2";
        tbReference2.Dock = DockStyle.Fill;
        tbReference2.Name = "tbReference2";
        btnReference2.Name = "btnReference2";
        btnReference2.Click += (sender, e) => EditReference(tbReference2, () => ParcelOneDataSource.Reference2);
        lblShrinkValues.Name = "lblShrinkValues";
        cbShrinkAddressValues.Name = "cbShrinkAddressValues";
        lblPrintErrorLabel.Name = "lblPrintErrorLabel";
        cbPrintErrorLabel.Name = "cbPrintErrorLabel";
        gbGeneralSettings.Controls.Add(tblGeneralSettings);
        gbGeneralSettings.Dock = DockStyle.Fill;
        gbGeneralSettings.Name = "gbGeneralSettings";
        tblPrivacy.ColumnCount = 2;
        tblPrivacy.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        tblPrivacy.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        tblPrivacy.Controls.Add(lblDoNotSendCustomerData, 0, 0);
        tblPrivacy.Controls.Add(cbDoNotSendCustomerData, 1, 0);
        tblPrivacy.Dock = DockStyle.Fill;
        tblPrivacy.Name = "tblPrivacy";
        tblPrivacy.RowCount = 1;
        lblDoNotSendCustomerData.Name = "lblDoNotSendCustomerData";
        cbDoNotSendCustomerData.Name = "cbDoNotSendCustomerData";
        gbPrivacy.Controls.Add(tblPrivacy);
        gbPrivacy.Dock = DockStyle.Fill;
        gbPrivacy.Name = "gbPrivacy";
        ctrlWeight.Dock = DockStyle.Fill;
        ctrlWeight.Name = "ctrlWeight";
        tblDimensions.ColumnCount = 6;
        tblDimensions.Controls.Add(lblLength, 0, 0);
        tblDimensions.Controls.Add(nudLength, 1, 0);
        tblDimensions.Controls.Add(lblWidth, 2, 0);
        tblDimensions.Controls.Add(nudWidth, 3, 0);
        tblDimensions.Controls.Add(lblHeight, 4, 0);
        tblDimensions.Controls.Add(nudHeight, 5, 0);
        tblDimensions.Dock = DockStyle.Fill;
        tblDimensions.Name = "tblDimensions";
        tblDimensions.RowCount = 1;
        foreach (NumericUpDown numeric in new[] { nudLength, nudWidth, nudHeight })
        {
            numeric.DecimalPlaces = 2;
            numeric.Maximum = 100000m;
        }
        lblLength.Name = "lblLength";
        nudLength.Name = "nudLength";
        lblWidth.Name = "lblWidth";
        nudWidth.Name = "nudWidth";
        lblHeight.Name = "lblHeight";
        nudHeight.Name = "nudHeight";
        gbxDimensions.Controls.Add(tblDimensions);
        gbxDimensions.Dock = DockStyle.Fill;
        gbxDimensions.Name = "gbxDimensions";
        Controls.Add(tblMain);
        Name = "ParcelOneGeneralControl";
        Size = new System.Drawing.Size(647, 420);
        ResumeLayout(false);
    }
}
