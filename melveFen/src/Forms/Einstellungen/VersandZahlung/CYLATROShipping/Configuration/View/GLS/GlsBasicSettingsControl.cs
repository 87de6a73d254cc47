/*
 * Shows and edits the basic GLS shipping settings: the account, the label size, the comment and
 * reference templates, the option checkboxes and the weight. A GLS view model given through
 * DataSource is handed to a SimpleObjectBinder, which links each view-model property to a private
 * wrapper property over one control. The weight control and the account selector receive their own
 * sources. The three '...' buttons open a template editor and, on OK, write the result into the
 * text box and push only that value to the view model. Validation and the shipper-management event
 * are handed on to the account selector.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using talteNor.Binding;
using melveFen.Forms.Binder;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.GLS;

/// <summary>
/// Basic GLS shipping settings page. It binds the account, label size, templates and option
/// checkboxes to a GlsShippingConfigurationViewModel given through DataSource.
/// </summary>
public class GlsBasicSettingsControl : ShippingConfigurationControlBase, ILocalizable
{
    /// <summary>
    /// Links view-model properties to the wrapper properties below. Besides GlsDataSource,
    /// InitializeBindings and the three template click handlers also reach the view model only
    /// through it.
    /// </summary>
    private readonly SimpleObjectBinder<GlsShippingConfigurationViewModel> _binder;

    private IContainer components;
    private TableLayoutPanel tblMainPanel;
    private GroupBox gbUserAccount;
    private SelectCylatroShippingUserAccountControl selectSyriVikUserAccountControl;
    private GroupBox gbGeneral;
    private TableLayoutPanel tblGeneralPanel;
    private Label lblReference;
    private Label lblLabelSize;
    private Label lblComment;
    private ComboBox cbLabelSize;
    private Button btnReference;
    private TextBox tbReference;
    private Button btnComment;
    private TextBox tbComment;
    private GroupBox gbAdditionalSettingsPanel;
    private TableLayoutPanel tableLayoutPanel2;
    private Label lblCustomerData;
    private TableLayoutPanel tblCustomerDataPanel;
    private PictureBox imgDontSendCustomerData;
    private CheckBox cbDoNotSendCustomerData;
    private Label lblGroupPackages;
    private CheckBox cbGroupByReceiver;
    private Label lblPrintErrorLabel;
    private TableLayoutPanel tblPrintErrorLabelPanel;
    private PictureBox imgPrintErrorLabel;
    private CheckBox cbPrintErrorLabel;
    /// <summary>
    /// Both tooltips belong to components and are filled in the constructor. Each one is passed
    /// together with the info picture box that sits next to its checkbox.
    /// </summary>
    private ToolTip ttDoNotSendCustomerData;
    private ToolTip ttPrintErrorLabel;
    private Label lblShrinkText;
    private CheckBox cbShrinkText;
    private WeightControl weightControl;
    private Button btnPackageReference;
    private TextBox tbPackageReference;
    private Label lblPackageReference;
    private Label lblDropshipping;
    private CheckBox cbDropshipping;

    public GlsBasicSettingsControl()
    {
        InitializeComponent();

        // The binder is only created at run time. In the designer _binder stays null, so
        // GlsDataSource must not be read there.
        if (!DesignMode)
        {
            // Created after InitializeComponent, which runs BeginInit and EndInit on the
            // errorProvider1 that is handed to the binder here.
            _binder = new SimpleObjectBinder<GlsShippingConfigurationViewModel>(this, errorProvider1);
        }

        // Runs after InitializeComponent, which has just created the controls these texts and
        // tooltips are written to.
        InitializeLocalizations();
        SetDontSendDetailedCustomerInformationsToolTip(ttDoNotSendCustomerData, imgDontSendCustomerData);
        SetPrintErrorLabelToolTip(ttPrintErrorLabel, imgPrintErrorLabel);
    }

    /// <summary>
    /// Hidden serialization keeps the designer from writing an assignment for this property into
    /// InitializeComponent. Browsable(false) removes it from the property grid, so the designer
    /// never calls the setter, which needs the binder.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShippingConfigurationViewModelBase DataSource
    {
        get => GlsDataSource;
        set
        {
            // Any view model that is not the GLS type is rejected. A null value fails too, at
            // value.GetType(), with a NullReferenceException instead of the cast exception.
            if (value is not GlsShippingConfigurationViewModel viewModel)
            {
                throw new InvalidCastException($"Der Typ '{value.GetType()}' kann nicht in den Typ '" +
                                               $"{PropertyAccessHelper.GetPropertyName<GlsShippingConfigurationViewModel>(() => GlsDataSource)}' konvertiert werden");
            }

            // Assigning the wrapper fills the combo box, registers the bindings and hands the
            // object to the binder, all before the child controls get their sources.
            GlsDataSource = viewModel;

            // The weight control works on the whole view model. The account selector gets only the
            // base shipping account.
            weightControl.DataSource = viewModel;
            // value and viewModel are the same object here, and BaseShippingAccount is read
            // through the base type.
            selectSyriVikUserAccountControl.DataSource = value.BaseShippingAccount;
        }
    }

    /// <summary>
    /// Serialization is hidden so the designer stores no text for it. InitializeBindings binds the
    /// view model's PackageReference through this property, and the package reference click handler
    /// syncs the same value.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string PackageReference
    {
        get => tbPackageReference.Text;
        set => tbPackageReference.Text = value;
    }

    private GlsShippingConfigurationViewModel GlsDataSource
    {
        get => _binder.DataSource;
        set
        {
            // This order matters. The combo box is given its items first, then the bindings are
            // registered, and only then is the object assigned, so the binder can select the
            // stored label size from a filled list. Every assignment runs these steps again.
            InitializeComboBoxBindings();
            InitializeBindings();
            _binder.DataSource = value;
        }
    }

    /// <summary>
    /// Maps between the combo box and the GlsLabelSizes enum. The items come from
    /// EnumReader.GetValues, so the getter casts SelectedItem to EnumValue and converts its Value
    /// back, while the setter works by list position.
    /// </summary>
    private GlsLabelSizes SelectedGlsLabelSize
    {
        get
        {
            // With no selection, or with the list not yet filled, the getter returns A4. An empty
            // combo box therefore never yields an invalid value.
            if (cbLabelSize.SelectedValue != null && (EnumValue)cbLabelSize.SelectedItem is { } enumValue)
            {
                // For example, an item whose Value is 1 gives the label size whose numeric value
                // is 1.
                return (GlsLabelSizes)enumValue.Value;
            }

            return GlsLabelSizes.A4;
        }
        // The enum value is used directly as the list index. This works only while EnumReader
        // lists the GlsLabelSizes values in numeric order starting at 0, for example the value 2
        // selecting the third entry.
        set => cbLabelSize.SelectedIndex = (int)value;
    }

    /// <summary>
    /// This and the wrappers below give the binder one property per control. Each one reads or
    /// writes the control directly with no conversion, so a checkbox maps to its Checked state and
    /// a text box to its Text.
    /// </summary>
    private string Comment
    {
        get => tbComment.Text;
        set => tbComment.Text = value;
    }

    private bool ShrinkAddressValues
    {
        get => cbShrinkText.Checked;
        set => cbShrinkText.Checked = value;
    }

    private bool Dropshipping
    {
        get => cbDropshipping.Checked;
        set => cbDropshipping.Checked = value;
    }

    private string Reference
    {
        get => tbReference.Text;
        set => tbReference.Text = value;
    }

    private bool DoNotSendCustomerData
    {
        get => cbDoNotSendCustomerData.Checked;
        set => cbDoNotSendCustomerData.Checked = value;
    }

    private bool GroupByReceiver
    {
        get => cbGroupByReceiver.Checked;
        set => cbGroupByReceiver.Checked = value;
    }

    private bool PrintErrorLabel
    {
        get => cbPrintErrorLabel.Checked;
        set => cbPrintErrorLabel.Checked = value;
    }

    /// <summary>
    /// Writes resource texts over the German defaults from InitializeComponent. Controls not set
    /// here, such as lblDropshipping, keep those defaults.
    /// </summary>
    public void InitializeLocalizations()
    {
        #region Texts

        DisplayName = CYLATROShippingResources.ShippingConfiguration_GlsBasicSettingsControl_DisplayName;

        gbUserAccount.Text = CYLATROShippingResources.ShippingConfiguration_GlsBasicSettingsControl_gbUserAccount_Text;
        gbGeneral.Text = CYLATROShippingResources.ShippingConfiguration_GlsBasicSettingsControl_gbGeneral_Text;
        btnPackageReference.Text = CYLATROShippingResources.ShippingConfiguration_GlsBasicSettingsControl_btnPackageReferencel_Text;
        lblPackageReference.Text = CYLATROShippingResources.ShippingConfiguration_GlsBasicSettingsControl_lblPackageReference_Text;
        btnReference.Text = CYLATROShippingResources.ShippingConfiguration_GlsBasicSettingsControl_btnReference_Text;
        btnComment.Text = CYLATROShippingResources.ShippingConfiguration_GlsBasicSettingsControl_btnComment_Text;
        lblReference.Text = CYLATROShippingResources.ShippingConfiguration_GlsBasicSettingsControl_lblReference_Text;
        lblLabelSize.Text = CYLATROShippingResources.ShippingConfiguration_GlsBasicSettingsControl_lblLabelSize_Text;
        lblComment.Text = CYLATROShippingResources.ShippingConfiguration_GlsBasicSettingsControl_lblComment_Text;

        gbAdditionalSettingsPanel.Text = CYLATROShippingResources
            .ShippingConfiguration_GlsBasicSettingsControl_gbAdditionalSettingsPanel_Text;
        lblShrinkText.Text = CYLATROShippingResources
            .ShippingConfiguration_GlsBasicSettingsControl_lblShrinkText_Text;
        cbShrinkText.Text = CYLATROShippingResources
            .ShippingConfiguration_GlsBasicSettingsControl_cbShrinkText_Text;
        lblPrintErrorLabel.Text = CYLATROShippingResources
            .ShippingConfiguration_GlsBasicSettingsControl_lblPrintErrorLabel_Text;
        cbGroupByReceiver.Text = CYLATROShippingResources
            .ShippingConfiguration_GlsBasicSettingsControl_cbGroupByReceiver_Text;
        lblGroupPackages.Text = CYLATROShippingResources
            .ShippingConfiguration_GlsBasicSettingsControl_lblGroupPackages_Text;
        cbDoNotSendCustomerData.Text = CYLATROShippingResources
            .ShippingConfiguration_GlsBasicSettingsControl_cbDoNotSendCustomerData_Text;
        lblCustomerData.Text = CYLATROShippingResources
            .ShippingConfiguration_GlsBasicSettingsControl_lblCustomerData_Text;

        #endregion
    }

    /// <summary>
    /// The panel is valid only when every check in the list passes. At present the only check is
    /// the account selection.
    /// </summary>
    public override bool ValidateVm()
    {
        // The initializer calls each check before All runs, so every check executes and can show
        // its own error even when an earlier one fails. All over a one-item list returns that
        // item.
        List<bool> validationResults =
        [
            selectSyriVikUserAccountControl.ValidateVm()
        ];

        return validationResults.All(a => a);
    }

    /// <summary>
    /// Each view-model property is paired with its wrapper property and the control whose changes
    /// trigger the sync.
    /// </summary>
    private void InitializeBindings()
    {
        // The label size goes through SelectedGlsLabelSize, which converts between the enum and
        // the list position. The other eight pairs copy text or checked state unchanged.
        _binder.Bind(() => GlsDataSource.LabelSize, () => SelectedGlsLabelSize, cbLabelSize);
        _binder.Bind(() => GlsDataSource.Comment, () => Comment, tbComment);
        _binder.Bind(() => GlsDataSource.Reference, () => Reference, tbReference);
        _binder.Bind(() => GlsDataSource.DoNotSendCustomerData, () => DoNotSendCustomerData, cbDoNotSendCustomerData);
        _binder.Bind(() => GlsDataSource.DropShipping, () => Dropshipping, cbDropshipping);
        _binder.Bind(() => GlsDataSource.GroupByReceiver, () => GroupByReceiver, cbGroupByReceiver);
        _binder.Bind(() => GlsDataSource.PrintErrorLabel, () => PrintErrorLabel, cbPrintErrorLabel);
        _binder.Bind(() => GlsDataSource.ShrinkAddressValues, () => ShrinkAddressValues, cbShrinkText);
        _binder.Bind(() => GlsDataSource.PackageReference, () => PackageReference, tbPackageReference);
    }

    /// <summary>
    /// The comment is edited as a template, starting from the current text. The box and the view
    /// model change only when the dialog returns OK.
    /// </summary>
    private void btnComment_Click(object sender, EventArgs e)
    {
        var templateEditorForm = new TemplateEditorFormController();
        if (templateEditorForm.ShowDialog(tbComment.Text) == DialogResult.OK)
        {
            // After OK, DataSource holds the edited text.
            tbComment.Text = templateEditorForm.DataSource;
            // The text is set by code, so the value is pushed to the view model explicitly for
            // this one property.
            _binder.ManualSyncToObject(() => GlsDataSource.Comment);
        }
    }

    private void btnReference_Click(object sender, EventArgs e)
    {
        // Works like btnComment_Click: the editor starts from the current reference text, and on
        // cancel both the box and the view model keep their values.
        var templateEditorForm = new TemplateEditorFormController();
        if (templateEditorForm.ShowDialog(tbReference.Text) == DialogResult.OK)
        {
            tbReference.Text = templateEditorForm.DataSource;
            // Same as for the comment: the view model is updated only after OK, and only for the
            // reference.
            _binder.ManualSyncToObject(() => GlsDataSource.Reference);
        }
    }

    private void InitializeComboBoxBindings()
    {
        // Must run before the binder receives the object. Otherwise SelectedGlsLabelSize has no
        // items to select from.
        cbLabelSize.DataSource = EnumReader.GetValues<GlsLabelSizes>();
    }

    private void btnPackageReference_Click(object sender, EventArgs e)
    {
        // A new editor is created for each click, so no state carries over from one edit to the
        // next.
        var templateEditorForm = new TemplateEditorFormController();
        if (templateEditorForm.ShowDialog(tbPackageReference.Text) == DialogResult.OK)
        {
            tbPackageReference.Text = templateEditorForm.DataSource;
            // Same as for the comment: the view model is updated only after OK, and only for the
            // package reference.
            _binder.ManualSyncToObject(() => GlsDataSource.PackageReference);
        }
    }

    /// <summary>
    /// Handlers are attached to the account selector itself, so the event is raised by that child
    /// control, not by this panel.
    /// </summary>
    public override event EventHandler OpenShipperManagementEvent
    {
        // Adding and removing go straight to the child's event, so this panel keeps no list of
        // handlers. Removing a handler that was never added changes nothing.
        add => selectSyriVikUserAccountControl.OpenShipperManagementEvent += value;
        remove => selectSyriVikUserAccountControl.OpenShipperManagementEvent -= value;
    }

    /// <summary>
    /// components owns the two tooltips. They are disposed here together with the panel.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        // base.Dispose runs whether or not components exists, and as a Control it also disposes
        // the child controls added to it.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: a one-column table whose first four rows hold the account, general,
    /// additional-settings and weight sections, followed by a filler row. Layout is suspended on
    /// every panel while controls are added and configured, then resumed, so each table lays out
    /// once at the end. The Click handlers of the three '...' buttons are attached here. The texts
    /// set here are design-time defaults, and InitializeLocalizations overwrites most of them.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        tblMainPanel = new TableLayoutPanel();
        weightControl = new WeightControl();
        gbUserAccount = new GroupBox();
        selectSyriVikUserAccountControl = new SelectCylatroShippingUserAccountControl();
        gbGeneral = new GroupBox();
        tblGeneralPanel = new TableLayoutPanel();
        btnPackageReference = new Button();
        tbPackageReference = new TextBox();
        lblPackageReference = new Label();
        btnReference = new Button();
        tbReference = new TextBox();
        btnComment = new Button();
        tbComment = new TextBox();
        lblReference = new Label();
        lblLabelSize = new Label();
        lblComment = new Label();
        cbLabelSize = new ComboBox();
        gbAdditionalSettingsPanel = new GroupBox();
        tableLayoutPanel2 = new TableLayoutPanel();
        lblShrinkText = new Label();
        cbShrinkText = new CheckBox();
        tblPrintErrorLabelPanel = new TableLayoutPanel();
        imgPrintErrorLabel = new PictureBox();
        cbPrintErrorLabel = new CheckBox();
        lblPrintErrorLabel = new Label();
        cbGroupByReceiver = new CheckBox();
        lblGroupPackages = new Label();
        tblCustomerDataPanel = new TableLayoutPanel();
        imgDontSendCustomerData = new PictureBox();
        cbDoNotSendCustomerData = new CheckBox();
        lblCustomerData = new Label();
        ttDoNotSendCustomerData = new ToolTip(components);
        ttPrintErrorLabel = new ToolTip(components);
        lblDropshipping = new Label();
        cbDropshipping = new CheckBox();
        ((ISupportInitialize)errorProvider1).BeginInit();
        tblMainPanel.SuspendLayout();
        gbUserAccount.SuspendLayout();
        gbGeneral.SuspendLayout();
        tblGeneralPanel.SuspendLayout();
        gbAdditionalSettingsPanel.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        tblPrintErrorLabelPanel.SuspendLayout();
        ((ISupportInitialize)imgPrintErrorLabel).BeginInit();
        tblCustomerDataPanel.SuspendLayout();
        ((ISupportInitialize)imgDontSendCustomerData).BeginInit();
        SuspendLayout();
        // 
        // tblMainPanel
        // 
        tblMainPanel.ColumnCount = 1;
        tblMainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblMainPanel.Controls.Add(weightControl, 0, 3);
        tblMainPanel.Controls.Add(gbUserAccount, 0, 0);
        tblMainPanel.Controls.Add(gbGeneral, 0, 1);
        tblMainPanel.Controls.Add(gbAdditionalSettingsPanel, 0, 2);
        tblMainPanel.Dock = DockStyle.Fill;
        tblMainPanel.Location = new Point(0, 0);
        tblMainPanel.Name = "tblMainPanel";
        tblMainPanel.RowCount = 5;
        tblMainPanel.RowStyles.Add(new RowStyle());
        tblMainPanel.RowStyles.Add(new RowStyle());
        tblMainPanel.RowStyles.Add(new RowStyle());
        tblMainPanel.RowStyles.Add(new RowStyle());
        tblMainPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblMainPanel.Size = new Size(640, 506);
        tblMainPanel.TabIndex = 0;
        // 
        // weightControl
        // 
        weightControl.Dock = DockStyle.Fill;
        weightControl.Location = new Point(3, 339);
        weightControl.Name = "weightControl";
        weightControl.Size = new Size(634, 72);
        weightControl.TabIndex = 4;
        // 
        // gbUserAccount
        // 
        gbUserAccount.Controls.Add(selectSyriVikUserAccountControl);
        gbUserAccount.Dock = DockStyle.Fill;
        gbUserAccount.Location = new Point(3, 3);
        gbUserAccount.Name = "gbUserAccount";
        gbUserAccount.Size = new Size(634, 49);
        gbUserAccount.TabIndex = 1;
        gbUserAccount.TabStop = false;
        gbUserAccount.Text = "Benutzerkonto";
        // 
        // selectSyriVikUserAccountControl
        // 
        selectSyriVikUserAccountControl.Dock = DockStyle.Fill;
        selectSyriVikUserAccountControl.Location = new Point(3, 16);
        selectSyriVikUserAccountControl.Name = "selectSyriVikUserAccountControl";
        selectSyriVikUserAccountControl.Size = new Size(628, 30);
        selectSyriVikUserAccountControl.TabIndex = 0;
        // 
        // gbGeneral
        // 
        gbGeneral.Controls.Add(tblGeneralPanel);
        gbGeneral.Dock = DockStyle.Fill;
        gbGeneral.Location = new Point(3, 58);
        gbGeneral.Name = "gbGeneral";
        gbGeneral.Size = new Size(634, 137);
        gbGeneral.TabIndex = 2;
        gbGeneral.TabStop = false;
        gbGeneral.Text = "Allgemein";
        // 
        // tblGeneralPanel
        // 
        tblGeneralPanel.AutoSize = true;
        tblGeneralPanel.ColumnCount = 3;
        tblGeneralPanel.ColumnStyles.Add(new ColumnStyle());
        tblGeneralPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblGeneralPanel.ColumnStyles.Add(new ColumnStyle());
        tblGeneralPanel.Controls.Add(btnPackageReference, 2, 3);
        tblGeneralPanel.Controls.Add(tbPackageReference, 1, 3);
        tblGeneralPanel.Controls.Add(lblPackageReference, 0, 3);
        tblGeneralPanel.Controls.Add(btnReference, 2, 2);
        tblGeneralPanel.Controls.Add(tbReference, 1, 2);
        tblGeneralPanel.Controls.Add(btnComment, 2, 1);
        tblGeneralPanel.Controls.Add(tbComment, 1, 1);
        tblGeneralPanel.Controls.Add(lblReference, 0, 2);
        tblGeneralPanel.Controls.Add(lblLabelSize, 0, 0);
        tblGeneralPanel.Controls.Add(lblComment, 0, 1);
        tblGeneralPanel.Controls.Add(cbLabelSize, 1, 0);
        tblGeneralPanel.Dock = DockStyle.Fill;
        tblGeneralPanel.Location = new Point(3, 16);
        tblGeneralPanel.Name = "tblGeneralPanel";
        tblGeneralPanel.RowCount = 5;
        tblGeneralPanel.RowStyles.Add(new RowStyle());
        tblGeneralPanel.RowStyles.Add(new RowStyle());
        tblGeneralPanel.RowStyles.Add(new RowStyle());
        tblGeneralPanel.RowStyles.Add(new RowStyle());
        tblGeneralPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblGeneralPanel.Size = new Size(628, 118);
        tblGeneralPanel.TabIndex = 0;
        // 
        // btnPackageReference
        // 
        btnPackageReference.AutoSize = true;
        btnPackageReference.Location = new Point(596, 88);
        btnPackageReference.Name = "btnPackageReference";
        btnPackageReference.Size = new Size(29, 23);
        btnPackageReference.TabIndex = 7;
        btnPackageReference.Text = "...";
        btnPackageReference.UseVisualStyleBackColor = true;
        btnPackageReference.Click += btnPackageReference_Click;
        // 
        // tbPackageReference
        // 
        tbPackageReference.Dock = DockStyle.Fill;
        tbPackageReference.Location = new Point(119, 90);
        tbPackageReference.Margin = new Padding(3, 5, 3, 3);
        tbPackageReference.Name = "tbPackageReference";
        tbPackageReference.Size = new Size(471, 20);
        tbPackageReference.TabIndex = 6;
        // 
        // lblPackageReference
        // 
        lblPackageReference.AutoSize = true;
        lblPackageReference.Dock = DockStyle.Fill;
        lblPackageReference.Location = new Point(3, 85);
        lblPackageReference.Name = "lblPackageReference";
        lblPackageReference.Size = new Size(110, 29);
        lblPackageReference.TabIndex = 5;
        lblPackageReference.Text = "Paketreferenz:";
        lblPackageReference.TextAlign = ContentAlignment.MiddleRight;
        // 
        // btnReference
        // 
        btnReference.AutoSize = true;
        btnReference.Location = new Point(596, 59);
        btnReference.Name = "btnReference";
        btnReference.Size = new Size(29, 23);
        btnReference.TabIndex = 4;
        btnReference.Text = "...";
        btnReference.UseVisualStyleBackColor = true;
        btnReference.Click += btnReference_Click;
        // 
        // tbReference
        // 
        tbReference.Dock = DockStyle.Fill;
        tbReference.Location = new Point(119, 61);
        tbReference.Margin = new Padding(3, 5, 3, 3);
        tbReference.Name = "tbReference";
        tbReference.Size = new Size(471, 20);
        tbReference.TabIndex = 3;
        // 
        // btnComment
        // 
        btnComment.AutoSize = true;
        btnComment.Location = new Point(596, 30);
        btnComment.Name = "btnComment";
        btnComment.Size = new Size(29, 23);
        btnComment.TabIndex = 2;
        btnComment.Text = "...";
        btnComment.UseVisualStyleBackColor = true;
        btnComment.Click += btnComment_Click;
        // 
        // tbComment
        // 
        tbComment.Dock = DockStyle.Fill;
        tbComment.Location = new Point(119, 32);
        tbComment.Margin = new Padding(3, 5, 3, 3);
        tbComment.Name = "tbComment";
        tbComment.Size = new Size(471, 20);
        tbComment.TabIndex = 1;
        // 
        // lblReference
        // 
        lblReference.AutoSize = true;
        lblReference.Dock = DockStyle.Fill;
        lblReference.Location = new Point(3, 56);
        lblReference.Name = "lblReference";
        lblReference.Size = new Size(110, 29);
        lblReference.TabIndex = 2;
        lblReference.Text = "Allgemeine Referenz:";
        lblReference.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblLabelSize
        // 
        lblLabelSize.AutoSize = true;
        lblLabelSize.Dock = DockStyle.Fill;
        lblLabelSize.Location = new Point(3, 0);
        lblLabelSize.Name = "lblLabelSize";
        lblLabelSize.Size = new Size(110, 27);
        lblLabelSize.TabIndex = 0;
        lblLabelSize.Text = "Größe Versandetikett:";
        lblLabelSize.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblComment
        // 
        lblComment.AutoSize = true;
        lblComment.Dock = DockStyle.Fill;
        lblComment.Location = new Point(3, 27);
        lblComment.Name = "lblComment";
        lblComment.Size = new Size(110, 29);
        lblComment.TabIndex = 1;
        lblComment.Text = "Kommentar:";
        lblComment.TextAlign = ContentAlignment.MiddleRight;
        // 
        // cbLabelSize
        // 
        cbLabelSize.Dock = DockStyle.Fill;
        cbLabelSize.DropDownStyle = ComboBoxStyle.DropDownList;
        cbLabelSize.FormattingEnabled = true;
        cbLabelSize.Location = new Point(119, 3);
        cbLabelSize.Name = "cbLabelSize";
        cbLabelSize.Size = new Size(471, 21);
        cbLabelSize.TabIndex = 0;
        // 
        // gbAdditionalSettingsPanel
        // 
        gbAdditionalSettingsPanel.Controls.Add(tableLayoutPanel2);
        gbAdditionalSettingsPanel.Dock = DockStyle.Fill;
        gbAdditionalSettingsPanel.Location = new Point(3, 201);
        gbAdditionalSettingsPanel.MinimumSize = new Size(640, 111);
        gbAdditionalSettingsPanel.Name = "gbAdditionalSettingsPanel";
        gbAdditionalSettingsPanel.Size = new Size(640, 132);
        gbAdditionalSettingsPanel.TabIndex = 3;
        gbAdditionalSettingsPanel.TabStop = false;
        gbAdditionalSettingsPanel.Text = "Besonderheiten";
        // 
        // tableLayoutPanel2
        // 
        tableLayoutPanel2.ColumnCount = 2;
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel2.Controls.Add(lblShrinkText, 0, 1);
        tableLayoutPanel2.Controls.Add(cbShrinkText, 0, 1);
        tableLayoutPanel2.Controls.Add(tblPrintErrorLabelPanel, 1, 3);
        tableLayoutPanel2.Controls.Add(lblPrintErrorLabel, 0, 3);
        tableLayoutPanel2.Controls.Add(cbGroupByReceiver, 1, 2);
        tableLayoutPanel2.Controls.Add(lblGroupPackages, 0, 2);
        tableLayoutPanel2.Controls.Add(tblCustomerDataPanel, 1, 0);
        tableLayoutPanel2.Controls.Add(lblCustomerData, 0, 0);
        tableLayoutPanel2.Controls.Add(lblDropshipping, 0, 4);
        tableLayoutPanel2.Controls.Add(cbDropshipping, 1, 4);
        tableLayoutPanel2.Dock = DockStyle.Fill;
        tableLayoutPanel2.Location = new Point(3, 16);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 6;
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel2.Size = new Size(634, 113);
        tableLayoutPanel2.TabIndex = 6;
        // 
        // lblShrinkText
        // 
        lblShrinkText.AutoSize = true;
        lblShrinkText.Dock = DockStyle.Fill;
        lblShrinkText.Location = new Point(3, 24);
        lblShrinkText.Name = "lblShrinkText";
        lblShrinkText.Size = new Size(110, 23);
        lblShrinkText.TabIndex = 50;
        lblShrinkText.Text = "Texte abschneiden:";
        lblShrinkText.TextAlign = ContentAlignment.MiddleRight;
        // 
        // cbShrinkText
        // 
        cbShrinkText.AutoSize = true;
        cbShrinkText.Dock = DockStyle.Fill;
        cbShrinkText.Location = new Point(119, 27);
        cbShrinkText.Name = "cbShrinkText";
        cbShrinkText.Size = new Size(512, 17);
        cbShrinkText.TabIndex = 1;
        cbShrinkText.Text = "Kürzt automatisch zu lange Adressfelder";
        cbShrinkText.UseVisualStyleBackColor = true;
        // 
        // tblPrintErrorLabelPanel
        // 
        tblPrintErrorLabelPanel.ColumnCount = 2;
        tblPrintErrorLabelPanel.ColumnStyles.Add(new ColumnStyle());
        tblPrintErrorLabelPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblPrintErrorLabelPanel.Controls.Add(imgPrintErrorLabel, 1, 0);
        tblPrintErrorLabelPanel.Controls.Add(cbPrintErrorLabel, 0, 0);
        tblPrintErrorLabelPanel.Dock = DockStyle.Fill;
        tblPrintErrorLabelPanel.Location = new Point(116, 70);
        tblPrintErrorLabelPanel.Margin = new Padding(0);
        tblPrintErrorLabelPanel.Name = "tblPrintErrorLabelPanel";
        tblPrintErrorLabelPanel.RowCount = 1;
        tblPrintErrorLabelPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblPrintErrorLabelPanel.Size = new Size(518, 23);
        tblPrintErrorLabelPanel.TabIndex = 3;
        // 
        // imgPrintErrorLabel
        // 
        imgPrintErrorLabel.Dock = DockStyle.Left;
        imgPrintErrorLabel.Image = global::melveFen.Properties.Resources.info;
        imgPrintErrorLabel.Location = new Point(24, 3);
        imgPrintErrorLabel.Name = "imgPrintErrorLabel";
        imgPrintErrorLabel.Size = new Size(18, 17);
        imgPrintErrorLabel.SizeMode = PictureBoxSizeMode.CenterImage;
        imgPrintErrorLabel.TabIndex = 19;
        imgPrintErrorLabel.TabStop = false;
        // 
        // cbPrintErrorLabel
        // 
        cbPrintErrorLabel.AutoSize = true;
        cbPrintErrorLabel.Dock = DockStyle.Fill;
        cbPrintErrorLabel.Location = new Point(3, 3);
        cbPrintErrorLabel.Name = "cbPrintErrorLabel";
        cbPrintErrorLabel.Size = new Size(15, 17);
        cbPrintErrorLabel.TabIndex = 0;
        cbPrintErrorLabel.UseVisualStyleBackColor = true;
        // 
        // lblPrintErrorLabel
        // 
        lblPrintErrorLabel.AutoSize = true;
        lblPrintErrorLabel.Dock = DockStyle.Fill;
        lblPrintErrorLabel.Location = new Point(3, 70);
        lblPrintErrorLabel.Name = "lblPrintErrorLabel";
        lblPrintErrorLabel.Size = new Size(110, 23);
        lblPrintErrorLabel.TabIndex = 47;
        lblPrintErrorLabel.Text = "Fehleretikett drucken:";
        lblPrintErrorLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // cbGroupByReceiver
        // 
        cbGroupByReceiver.AutoSize = true;
        cbGroupByReceiver.Dock = DockStyle.Fill;
        cbGroupByReceiver.Location = new Point(119, 50);
        cbGroupByReceiver.Name = "cbGroupByReceiver";
        cbGroupByReceiver.Size = new Size(512, 17);
        cbGroupByReceiver.TabIndex = 2;
        cbGroupByReceiver.Text = "Sendungen pro Empfänger zusammenfassen";
        cbGroupByReceiver.UseVisualStyleBackColor = true;
        // 
        // lblGroupPackages
        // 
        lblGroupPackages.AutoSize = true;
        lblGroupPackages.Dock = DockStyle.Fill;
        lblGroupPackages.Location = new Point(3, 47);
        lblGroupPackages.Name = "lblGroupPackages";
        lblGroupPackages.Size = new Size(110, 23);
        lblGroupPackages.TabIndex = 44;
        lblGroupPackages.Text = "Zusammenfassen:";
        lblGroupPackages.TextAlign = ContentAlignment.MiddleRight;
        // 
        // tblCustomerDataPanel
        // 
        tblCustomerDataPanel.ColumnCount = 2;
        tblCustomerDataPanel.ColumnStyles.Add(new ColumnStyle());
        tblCustomerDataPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblCustomerDataPanel.Controls.Add(imgDontSendCustomerData, 0, 0);
        tblCustomerDataPanel.Controls.Add(cbDoNotSendCustomerData, 0, 0);
        tblCustomerDataPanel.Dock = DockStyle.Fill;
        tblCustomerDataPanel.Location = new Point(116, 3);
        tblCustomerDataPanel.Margin = new Padding(0, 3, 0, 0);
        tblCustomerDataPanel.Name = "tblCustomerDataPanel";
        tblCustomerDataPanel.RowCount = 1;
        tblCustomerDataPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblCustomerDataPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
        tblCustomerDataPanel.Size = new Size(518, 21);
        tblCustomerDataPanel.TabIndex = 0;
        // 
        // imgDontSendCustomerData
        // 
        imgDontSendCustomerData.Dock = DockStyle.Left;
        imgDontSendCustomerData.Image = global::melveFen.Properties.Resources.info;
        imgDontSendCustomerData.Location = new Point(179, 3);
        imgDontSendCustomerData.Name = "imgDontSendCustomerData";
        imgDontSendCustomerData.Size = new Size(18, 15);
        imgDontSendCustomerData.SizeMode = PictureBoxSizeMode.CenterImage;
        imgDontSendCustomerData.TabIndex = 20;
        imgDontSendCustomerData.TabStop = false;
        // 
        // cbDoNotSendCustomerData
        // 
        cbDoNotSendCustomerData.AutoSize = true;
        cbDoNotSendCustomerData.Location = new Point(3, 3);
        cbDoNotSendCustomerData.Name = "cbDoNotSendCustomerData";
        cbDoNotSendCustomerData.Size = new Size(170, 15);
        cbDoNotSendCustomerData.TabIndex = 0;
        cbDoNotSendCustomerData.Text = "Kundendaten nicht übermitteln";
        cbDoNotSendCustomerData.UseVisualStyleBackColor = true;
        // 
        // lblCustomerData
        // 
        lblCustomerData.AutoSize = true;
        lblCustomerData.Dock = DockStyle.Fill;
        lblCustomerData.Location = new Point(3, 0);
        lblCustomerData.Name = "lblCustomerData";
        lblCustomerData.Size = new Size(110, 24);
        lblCustomerData.TabIndex = 42;
        lblCustomerData.Text = "Kundendaten:";
        lblCustomerData.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblDropshipping
        // 
        lblDropshipping.AutoSize = true;
        lblDropshipping.Dock = DockStyle.Fill;
        lblDropshipping.Location = new Point(3, 93);
        lblDropshipping.Name = "lblDropshipping";
        lblDropshipping.Size = new Size(110, 20);
        lblDropshipping.TabIndex = 51;
        lblDropshipping.Text = "Dropshipping:";
        lblDropshipping.TextAlign = ContentAlignment.MiddleRight;
        // 
        // cbDropshipping
        // 
        cbDropshipping.AutoSize = true;
        cbDropshipping.Location = new Point(119, 96);
        cbDropshipping.Name = "cbDropshipping";
        cbDropshipping.Size = new Size(15, 14);
        cbDropshipping.TabIndex = 52;
        cbDropshipping.UseVisualStyleBackColor = true;
        // 
        // GlsBasicSettingsControl
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        Controls.Add(tblMainPanel);
        MinimumSize = new Size(640, 400);
        Name = "GlsBasicSettingsControl";
        Size = new Size(640, 506);
        ((ISupportInitialize)errorProvider1).EndInit();
        tblMainPanel.ResumeLayout(false);
        gbUserAccount.ResumeLayout(false);
        gbGeneral.ResumeLayout(false);
        gbGeneral.PerformLayout();
        tblGeneralPanel.ResumeLayout(false);
        tblGeneralPanel.PerformLayout();
        gbAdditionalSettingsPanel.ResumeLayout(false);
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        tblPrintErrorLabelPanel.ResumeLayout(false);
        tblPrintErrorLabelPanel.PerformLayout();
        ((ISupportInitialize)imgPrintErrorLabel).EndInit();
        tblCustomerDataPanel.ResumeLayout(false);
        tblCustomerDataPanel.PerformLayout();
        ((ISupportInitialize)imgDontSendCustomerData).EndInit();
        ResumeLayout(false);
    }
}
