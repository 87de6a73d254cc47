/*
 * Edits the international Warenpost part of an Internetmarke shipping configuration: label format,
 * export type, additional service, options that shorten address fields, TARIC codes and export
 * descriptions, the choice not to send customer data, and a text for grouped positions edited in a
 * template dialog. The constructor builds the designer layout, then at run time creates a binder,
 * fills the three drop-down lists from enum values, binds three check boxes and sets the
 * customer-data tooltip. The view model arrives later through DataSource, which keeps it in the
 * binder and hands the same instance to the embedded weight control. InitializeLocalizations swaps
 * the designer's German texts for resource strings and fills two fields that
 * SetGroupPositionToolTip reads, so those two must run in that order.
 */
#nullable enable

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using talteNor;
using melveFen.Forms.Binder;
using CYLATRO.Framework.Core.Attributes;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Internetmarke;

/// <summary>
/// errorProvider1 is not declared in this class, so it comes from ShippingConfigurationControlBase;
/// the constructor hands it to the binder together with this control.
/// </summary>
public class WarenpostInternationalControl
    : ShippingConfigurationControlBase, ILocalizable
{
    #region Members

    /// <summary>
    /// The only place the current view model is kept: InternetmarkeDataSource reads and writes the
    /// binder's DataSource, and the DataSource override goes through that property.
    /// </summary>
    private readonly SimpleObjectBinder<InternetmarkeShippingConfigurationViewModel> _binder;

    /// <summary>
    /// Container that owns both tooltips; Dispose releases it, and with it the tooltips.
    /// </summary>
    private IContainer components = null!;
    private TableLayoutPanel tblWarenpostInternationalLayoutPanel = null!;
    private GroupBox gbOthers = null!;
    private TableLayoutPanel tblWarenpost = null!;
    private ComboBox cbLabelSize = null!;
    private Label lblLabelSize = null!;
    private WeightControl weigthControl = null!;
    private CheckBox cbShrinkAddressValues = null!;
    private Label lblShrinkAddressValues = null!;
    private TableLayoutPanel tblCustomerDataPanel = null!;
    private PictureBox imgDontSendCustomerData = null!;
    private CheckBox cbDoNotSendCustomerData = null!;
    private Label lblCustomerData = null!;
    private ToolTip ttDoNotSendCustomerData = null!;
    private ComboBox cbAdditionalService = null!;
    private Label lblAdditionalService = null!;
    private GroupBox gbExportSettings = null!;
    private TableLayoutPanel tableLayoutPanel1 = null!;
    private ComboBox cbExportType = null!;
    private Label lblExportType = null!;
    private CheckBox cbShrinkExportDescription = null!;
    private Label lblGroupPositionText = null!;
    private Button btnGroupPositionText = null!;
    private TableLayoutPanel tableLayoutPanel2 = null!;
    private TextBox tbGroupPositionText = null!;
    private PictureBox imgGroupPositions = null!;
    private CheckBox cbShrinkTaricCode = null!;
    private ToolTip ttPositionZusammenfassen = null!;

    /// <summary>
    /// Filled by InitializeLocalizations and read by SetGroupPositionToolTip. The template is used
    /// as a string.Format pattern, so a brace in the resource text that is not a placeholder such
    /// as {0} makes string.Format throw a FormatException when the tooltip is set.
    /// </summary>
    private string _groupPositionsToolTipHeader = string.Empty;
    private string _groupPositionsToolTipTextTemplate = string.Empty;

    #endregion

    #region Constructors

    public WarenpostInternationalControl()
    {
        // Must run first, because every later step in the constructor uses controls that it
        // creates.
        InitializeComponent();
        // The binder, the lists and the customer-data tooltip are built only at run time, so the
        // designer can open the control without a view model. In design mode _binder stays null,
        // and InternetmarkeDataSource would throw there.
        if (!DesignMode)
        {
            // Created before the combo boxes are filled and before any Bind call, since
            // InitializeBindings dereferences _binder.
            _binder = new SimpleObjectBinder<InternetmarkeShippingConfigurationViewModel>(this, errorProvider1);
            InitializeComboBoxBindings();
            // The lists are filled before the bindings, so a bound value has entries to select
            // from.
            InitializeBindings();
            // The helper is not declared in this class; it receives the customer-data tooltip and
            // the info picture beside that check box.
            SetDontSendDetailedCustomerInformationsToolTip(ttDoNotSendCustomerData, imgDontSendCustomerData);
        }

        // Runs in design mode as well, so the designer shows the resource texts instead of the
        // German defaults from InitializeComponent.
        InitializeLocalizations();
        // Runs after InitializeLocalizations on purpose: the tooltip reads the header and template
        // fields, which are empty strings until line 84 fills them. Unlike the customer-data
        // tooltip, this one is also set in design mode.
        SetGroupPositionToolTip(this.ttPositionZusammenfassen, this.imgGroupPositions);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Called only from the run-time branch of the constructor, because it needs _binder. Each call
    /// pairs a view model property, the matching wrapper property of this control and the check box
    /// that shows it.
    /// </summary>
    private void InitializeBindings()
    {
        // Only the three check boxes are bound through the binder. Label size, export type,
        // additional service, shortened descriptions and the grouped-position text are plain
        // properties with no binding here.
        _binder
            .Bind(() => InternetmarkeDataSource.ShrinkAddressValues, () => ShrinkAddressValues, cbShrinkAddressValues);
        _binder.Bind(() => InternetmarkeDataSource.DoNotSendCustomerData, () => DoNotSendCustomerData,
            cbDoNotSendCustomerData);
        _binder.Bind(() => InternetmarkeDataSource.ShrinkTaricCode, () => ShrinkTaricCode, cbShrinkTaricCode);
    }

    /// <summary>
    /// Without DisplayMember or ValueMember, each combo box shows its items' ToString text and
    /// SelectedValue is the selected item itself, so the null checks in the getters below only test
    /// whether anything is selected. The getters then cast SelectedItem to EnumValue; items of any
    /// other type make them return their fallback.
    /// </summary>
    private void InitializeComboBoxBindings()
    {
        cbLabelSize.DataSource = EnumReader.GetValues<WarenpostLabelTypes>();
        cbExportType.DataSource = EnumReader.GetValues<ExportDocumentExportTypes>();
        cbAdditionalService.DataSource = EnumReader.GetValues<WarenpostAdditionalServices>();
    }

    private void SetGroupPositionToolTip(ToolTip tt, Control control)
    {
        // If InitializeLocalizations has not run, both fields are still empty strings, so the
        // tooltip gets an empty title and empty text. Example: a template "A{0}B" becomes "A", a
        // line break, then "B".
        tt.ToolTipTitle = this._groupPositionsToolTipHeader;
        // The resource template takes the line break as argument {0}, so the text can hold line
        // breaks without storing them in the resource.
        tt.SetToolTip(control, string.Format(this._groupPositionsToolTipTextTemplate, Environment.NewLine));
    }

    private void btnGroupPositionText_Click(
        object sender,
        EventArgs e)
    {
        // Opens the template editor as a modal dialog, seeded with the current text box content.
        TemplateEditorFormController ctr = new();
        // The text box is changed only when the dialog returns OK. Cancel keeps the old text.
        if (ctr.ShowDialog(this.tbGroupPositionText.Text) == DialogResult.OK)
        {
            // The controller's DataSource holds the edited text once the dialog has closed.
            this.tbGroupPositionText.Text = ctr.DataSource;
        }
    }

    #endregion

    #region Properties
    
    /// <summary>
    /// Hidden from the property grid and from designer serialization, so the designer never writes
    /// a view model assignment into InitializeComponent.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShippingConfigurationViewModelBase DataSource
    {
        get => InternetmarkeDataSource;
        set
        {
            // Only the Internetmarke view model is accepted. Any other type throws
            // InvalidCastException, and a null value throws NullReferenceException from
            // value.GetType() before the message is built.
            if (value is not InternetmarkeShippingConfigurationViewModel source)
            {
                throw new InvalidCastException(
                    $"Der Typ '{value.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName(() => InternetmarkeDataSource)}' konvertiert werden");
            }

            // The weight control gets the same instance, so both panels edit one view model.
            InternetmarkeDataSource = source;
            weigthControl.DataSource = source;
        }
    }

    /// <summary>
    /// Passes through to the binder's DataSource. Null only while nothing has been assigned.
    /// </summary>
    private InternetmarkeShippingConfigurationViewModel? InternetmarkeDataSource
    {
        get => _binder.DataSource;
        set => _binder.DataSource = value;
    }

    private WarenpostLabelTypes LabelSize
    {
        get
        {
            // With nothing selected, or an item that is not an EnumValue, the getter falls back to
            // Internetmarke rather than throwing.
            if (cbLabelSize.SelectedValue != null)
            {
                if (cbLabelSize.SelectedItem is EnumValue selectedItem)
                {
                    return (WarenpostLabelTypes)selectedItem.Value;
                }
            }

            return WarenpostLabelTypes.Internetmarke;
        }
        // Writes the enum value as a list index, so it only selects the right entry while the
        // values are numbered 0, 1, 2… in the order EnumReader.GetValues lists them. The same rule
        // holds for ExportType and WarenpostAdditionalService.
        set => cbLabelSize.SelectedIndex = (int)value;
    }

    private ExportDocumentExportTypes ExportType
    {
        get
        {
            if (cbExportType.SelectedValue != null)
            {
                if (cbExportType.SelectedItem is EnumValue selectedItem)
                {
                    return (ExportDocumentExportTypes)selectedItem.Value;
                }
            }

            // With nothing selected the export type falls back to Other.
            return ExportDocumentExportTypes.Other;
        }
        // Example: a value numbered 2 selects the third entry. An index below -1 or not below the
        // item count makes SelectedIndex throw ArgumentOutOfRangeException, while -1 clears the
        // selection, after which the getter returns Other.
        set => cbExportType.SelectedIndex = (int)value;
    }

    private WarenpostAdditionalServices WarenpostAdditionalService
    {
        get
        {
            if (cbAdditionalService.SelectedValue != null)
            {
                if (cbAdditionalService.SelectedItem is EnumValue selectedItem)
                {
                    return (WarenpostAdditionalServices)selectedItem.Value;
                }
            }

            // With nothing selected the additional service falls back to None.
            return WarenpostAdditionalServices.None;
        }
        // In design mode the list is never filled, so any value other than -1 throws
        // ArgumentOutOfRangeException here.
        set => cbAdditionalService.SelectedIndex = (int)value;
    }

    /// <summary>
    /// Reads and writes the check box directly; unlike ShrinkAddressValues, DoNotSendCustomerData
    /// and ShrinkTaricCode, it is not passed to the binder.
    /// </summary>
    private bool ShrinkExportDescription
    {
        get => cbShrinkExportDescription.Checked;
        set => cbShrinkExportDescription.Checked = value;
    }

    /// <summary>
    /// Control side of one of the three binder bindings; it reads and writes the check box state
    /// directly.
    /// </summary>
    private bool ShrinkAddressValues
    {
        get => cbShrinkAddressValues.Checked;
        set => cbShrinkAddressValues.Checked = value;
    }

    private bool DoNotSendCustomerData
    {
        get => cbDoNotSendCustomerData.Checked;
        set => cbDoNotSendCustomerData.Checked = value;
    }

    private string GroupedPositionText
    {
        get => tbGroupPositionText.Text;
        set => tbGroupPositionText.Text = value;
    }
    
    private bool ShrinkTaricCode
    {
        get => cbShrinkTaricCode.Checked;
        set => cbShrinkTaricCode.Checked = value;
    }
    
    #endregion

    #region Methods

    /// <summary>
    /// The name must stay exactly as it is, because the method is looked up by reflection.
    /// </summary>
    [SuppressMessage("Style", "IDE1006:Benennungsstile",
        Justification =
            "Die Methode muss im Code exakt so benannt sein, da sie via Reflektion geparsed wird.")]
    public void InitializeLocalizations()
    {
        // Stores the tooltip texts in fields instead of setting them on the control.
        // SetGroupPositionToolTip reads these fields, so it has to run after this method to get
        // localized text.
        this._groupPositionsToolTipHeader =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_ttPositionZusammenfassen_Title;
        this._groupPositionsToolTipTextTemplate =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_ttPositionZusammenfassen_MessageTemplate;
        
        // Runs after InitializeComponent, so these resource strings replace the German texts the
        // designer set on the same controls.
        this.lblExportType.Text =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_lblExportType_Text;
        this.lblLabelSize.Text =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_lblLabelSize_Text;
        this.lblShrinkAddressValues.Text =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_lblShrinkAddressValues_Text;
        this.cbShrinkAddressValues.Text =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_cbShrinkAddressValues_Text;
        this.cbShrinkExportDescription.Text =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_cbShrinkExportDescription_Text;
        this.lblCustomerData.Text =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_lblCustomerData_Text;
        this.cbDoNotSendCustomerData.Text =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_cbDoNotSendCustomerData_Text;
        this.lblAdditionalService.Text =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_lblAdditionalService_Text;
        this.gbOthers.Text =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_gbOthers_Text;
        this.gbExportSettings.Text =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_gbExportSettings_Text;
        this.lblGroupPositionText.Text =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_lblGroupPositionText_Text;
        this.btnGroupPositionText.Text =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_btnGroupPositionText_Text;
        this.cbShrinkTaricCode.Text =
            CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_cbShrinkTaricCode_Text;
    }

    #endregion

    #region Designer

    /// <summary>
    /// The two tooltips were created with components as their container, so disposing components
    /// disposes them too.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The null check covers a Dispose call before InitializeComponent has assigned components.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        // The base call also disposes the child controls in Controls, which includes the weight
        // control and the layout panels.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout in three stacked rows: the Sonstiges group with label format, address
    /// shortening, customer data and additional service; the export group with export type, TARIC
    /// and description shortening and the grouped-position text with its "..." button; then the
    /// weight control. A fourth row at 100 percent takes the leftover height. The BeginInit and
    /// SuspendLayout calls at the start are matched by EndInit and ResumeLayout at the end, so
    /// layout runs after all properties are set. The button's Click is the only event handler wired
    /// here.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        this.tblWarenpostInternationalLayoutPanel = new TableLayoutPanel();
        this.gbExportSettings = new GroupBox();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.lblGroupPositionText = new Label();
        this.btnGroupPositionText = new Button();
        this.cbShrinkExportDescription = new CheckBox();
        this.cbShrinkTaricCode = new CheckBox();
        this.cbExportType = new ComboBox();
        this.lblExportType = new Label();
        this.tableLayoutPanel2 = new TableLayoutPanel();
        this.imgGroupPositions = new PictureBox();
        this.tbGroupPositionText = new TextBox();
        this.weigthControl = new WeightControl();
        this.gbOthers = new GroupBox();
        this.tblWarenpost = new TableLayoutPanel();
        this.lblAdditionalService = new Label();
        this.cbAdditionalService = new ComboBox();
        this.tblCustomerDataPanel = new TableLayoutPanel();
        this.imgDontSendCustomerData = new PictureBox();
        this.cbDoNotSendCustomerData = new CheckBox();
        this.lblCustomerData = new Label();
        this.cbShrinkAddressValues = new CheckBox();
        this.lblShrinkAddressValues = new Label();
        this.cbLabelSize = new ComboBox();
        this.lblLabelSize = new Label();
        this.ttDoNotSendCustomerData = new ToolTip(this.components);
        this.ttPositionZusammenfassen = new ToolTip(this.components);
        ((ISupportInitialize)this.errorProvider1).BeginInit();
        this.tblWarenpostInternationalLayoutPanel.SuspendLayout();
        this.gbExportSettings.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        ((ISupportInitialize)this.imgGroupPositions).BeginInit();
        this.gbOthers.SuspendLayout();
        this.tblWarenpost.SuspendLayout();
        this.tblCustomerDataPanel.SuspendLayout();
        ((ISupportInitialize)this.imgDontSendCustomerData).BeginInit();
        this.SuspendLayout();
        // 
        // tblWarenpostInternationalLayoutPanel
        // 
        this.tblWarenpostInternationalLayoutPanel.ColumnCount = 1;
        this.tblWarenpostInternationalLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tblWarenpostInternationalLayoutPanel.Controls.Add(this.gbExportSettings, 0, 1);
        this.tblWarenpostInternationalLayoutPanel.Controls.Add(this.weigthControl, 0, 2);
        this.tblWarenpostInternationalLayoutPanel.Controls.Add(this.gbOthers, 0, 0);
        this.tblWarenpostInternationalLayoutPanel.Dock = DockStyle.Fill;
        this.tblWarenpostInternationalLayoutPanel.Location = new Point(0, 0);
        this.tblWarenpostInternationalLayoutPanel.Margin = new Padding(4);
        this.tblWarenpostInternationalLayoutPanel.Name = "tblWarenpostInternationalLayoutPanel";
        this.tblWarenpostInternationalLayoutPanel.RowCount = 4;
        this.tblWarenpostInternationalLayoutPanel.RowStyles.Add(new RowStyle());
        this.tblWarenpostInternationalLayoutPanel.RowStyles.Add(new RowStyle());
        this.tblWarenpostInternationalLayoutPanel.RowStyles.Add(new RowStyle());
        this.tblWarenpostInternationalLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tblWarenpostInternationalLayoutPanel.Size = new Size(791, 437);
        this.tblWarenpostInternationalLayoutPanel.TabIndex = 0;
        // 
        // gbExportSettings
        // 
        this.gbExportSettings.Controls.Add(this.tableLayoutPanel1);
        this.gbExportSettings.Dock = DockStyle.Fill;
        this.gbExportSettings.Location = new Point(4, 172);
        this.gbExportSettings.Margin = new Padding(4);
        this.gbExportSettings.Name = "gbExportSettings";
        this.gbExportSettings.Padding = new Padding(4);
        this.gbExportSettings.Size = new Size(783, 170);
        this.gbExportSettings.TabIndex = 8;
        this.gbExportSettings.TabStop = false;
        this.gbExportSettings.Text = "Export";
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 3;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.Controls.Add(this.lblGroupPositionText, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.btnGroupPositionText, 2, 3);
        this.tableLayoutPanel1.Controls.Add(this.cbShrinkExportDescription, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.cbShrinkTaricCode, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.cbExportType, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.lblExportType, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 3);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Location = new Point(4, 19);
        this.tableLayoutPanel1.Margin = new Padding(4);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 5;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
        this.tableLayoutPanel1.Size = new Size(775, 147);
        this.tableLayoutPanel1.TabIndex = 1;
        // 
        // lblGroupPositionText
        // 
        this.lblGroupPositionText.AutoSize = true;
        this.lblGroupPositionText.Dock = DockStyle.Fill;
        this.lblGroupPositionText.Location = new Point(4, 96);
        this.lblGroupPositionText.Margin = new Padding(4, 0, 4, 0);
        this.lblGroupPositionText.Name = "lblGroupPositionText";
        this.lblGroupPositionText.Size = new Size(132, 35);
        this.lblGroupPositionText.TabIndex = 13;
        this.lblGroupPositionText.Text = "Text zusammengefasst:";
        this.lblGroupPositionText.TextAlign = ContentAlignment.MiddleRight;
        // 
        // btnGroupPositionText
        // 
        this.btnGroupPositionText.Dock = DockStyle.Fill;
        this.btnGroupPositionText.Location = new Point(738, 100);
        this.btnGroupPositionText.Margin = new Padding(4);
        this.btnGroupPositionText.Name = "btnGroupPositionText";
        this.btnGroupPositionText.Size = new Size(33, 27);
        this.btnGroupPositionText.TabIndex = 15;
        this.btnGroupPositionText.Text = "...";
        this.btnGroupPositionText.UseVisualStyleBackColor = true;
        this.btnGroupPositionText.Click += new EventHandler(this.btnGroupPositionText_Click);
        // 
        // cbShrinkExportDescription
        // 
        this.cbShrinkExportDescription.AutoSize = true;
        this.cbShrinkExportDescription.Dock = DockStyle.Fill;
        this.cbShrinkExportDescription.Location = new Point(144, 71);
        this.cbShrinkExportDescription.Margin = new Padding(4, 7, 4, 4);
        this.cbShrinkExportDescription.Name = "cbShrinkExportDescription";
        this.cbShrinkExportDescription.Size = new Size(586, 21);
        this.cbShrinkExportDescription.TabIndex = 12;
        this.cbShrinkExportDescription.Text = "Kürzt automatisch zu lange Artikelbeschreibungen";
        this.cbShrinkExportDescription.UseVisualStyleBackColor = true;
        // 
        // cbShrinkTaricCode
        // 
        this.cbShrinkTaricCode.AutoSize = true;
        this.cbShrinkTaricCode.Dock = DockStyle.Fill;
        this.cbShrinkTaricCode.Location = new Point(144, 39);
        this.cbShrinkTaricCode.Margin = new Padding(4, 7, 4, 4);
        this.cbShrinkTaricCode.Name = "cbShrinkTaricCode";
        this.cbShrinkTaricCode.Size = new Size(586, 21);
        this.cbShrinkTaricCode.TabIndex = 11;
        this.cbShrinkTaricCode.Text = "Zolltarifnummer auf 8 Stellen kürzen";
        this.cbShrinkTaricCode.UseVisualStyleBackColor = true;
        // 
        // cbExportType
        // 
        this.cbExportType.Dock = DockStyle.Fill;
        this.cbExportType.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbExportType.FormattingEnabled = true;
        this.cbExportType.Location = new Point(144, 4);
        this.cbExportType.Margin = new Padding(4);
        this.cbExportType.Name = "cbExportType";
        this.cbExportType.Size = new Size(586, 24);
        this.cbExportType.TabIndex = 10;
        // 
        // lblExportType
        // 
        this.lblExportType.AutoSize = true;
        this.lblExportType.Dock = DockStyle.Fill;
        this.lblExportType.Location = new Point(4, 0);
        this.lblExportType.Margin = new Padding(4, 0, 4, 0);
        this.lblExportType.Name = "lblExportType";
        this.lblExportType.Size = new Size(132, 32);
        this.lblExportType.TabIndex = 9;
        this.lblExportType.Text = "Exportart:";
        this.lblExportType.TextAlign = ContentAlignment.MiddleRight;
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.ColumnCount = 2;
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
        this.tableLayoutPanel2.Controls.Add(this.imgGroupPositions, 0, 0);
        this.tableLayoutPanel2.Controls.Add(this.tbGroupPositionText, 0, 0);
        this.tableLayoutPanel2.Dock = DockStyle.Fill;
        this.tableLayoutPanel2.Location = new Point(144, 96);
        this.tableLayoutPanel2.Margin = new Padding(4, 0, 4, 4);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 1;
        this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
        this.tableLayoutPanel2.Size = new Size(586, 31);
        this.tableLayoutPanel2.TabIndex = 14;
        // 
        // imgGroupPositions
        // 
        this.imgGroupPositions.Dock = DockStyle.Right;
        this.imgGroupPositions.Image = global::melveFen.Properties.Resources.info;
        this.imgGroupPositions.Location = new Point(563, 4);
        this.imgGroupPositions.Margin = new Padding(4);
        this.imgGroupPositions.Name = "imgGroupPositions";
        this.imgGroupPositions.Size = new Size(19, 23);
        this.imgGroupPositions.SizeMode = PictureBoxSizeMode.CenterImage;
        this.imgGroupPositions.TabIndex = 44;
        this.imgGroupPositions.TabStop = false;
        // 
        // tbGroupPositionText
        // 
        this.tbGroupPositionText.Dock = DockStyle.Fill;
        this.tbGroupPositionText.Location = new Point(4, 6);
        this.tbGroupPositionText.Margin = new Padding(4, 6, 4, 4);
        this.tbGroupPositionText.Name = "tbGroupPositionText";
        this.tbGroupPositionText.Size = new Size(551, 22);
        this.tbGroupPositionText.TabIndex = 3;
        // 
        // weigthControl
        // 
        this.weigthControl.Dock = DockStyle.Fill;
        this.weigthControl.Location = new Point(5, 351);
        this.weigthControl.Margin = new Padding(5);
        this.weigthControl.Name = "weigthControl";
        this.weigthControl.Size = new Size(781, 90);
        this.weigthControl.TabIndex = 16;
        // 
        // gbOthers
        // 
        this.gbOthers.Controls.Add(this.tblWarenpost);
        this.gbOthers.Dock = DockStyle.Fill;
        this.gbOthers.Location = new Point(4, 4);
        this.gbOthers.Margin = new Padding(4);
        this.gbOthers.Name = "gbOthers";
        this.gbOthers.Padding = new Padding(4);
        this.gbOthers.Size = new Size(783, 160);
        this.gbOthers.TabIndex = 0;
        this.gbOthers.TabStop = false;
        this.gbOthers.Text = "Sonstiges";
        // 
        // tblWarenpost
        // 
        this.tblWarenpost.ColumnCount = 2;
        this.tblWarenpost.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
        this.tblWarenpost.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tblWarenpost.Controls.Add(this.lblAdditionalService, 0, 4);
        this.tblWarenpost.Controls.Add(this.cbAdditionalService, 1, 4);
        this.tblWarenpost.Controls.Add(this.tblCustomerDataPanel, 1, 3);
        this.tblWarenpost.Controls.Add(this.lblCustomerData, 0, 3);
        this.tblWarenpost.Controls.Add(this.cbShrinkAddressValues, 1, 2);
        this.tblWarenpost.Controls.Add(this.lblShrinkAddressValues, 0, 2);
        this.tblWarenpost.Controls.Add(this.cbLabelSize, 1, 1);
        this.tblWarenpost.Controls.Add(this.lblLabelSize, 0, 1);
        this.tblWarenpost.Dock = DockStyle.Fill;
        this.tblWarenpost.Location = new Point(4, 19);
        this.tblWarenpost.Margin = new Padding(4);
        this.tblWarenpost.Name = "tblWarenpost";
        this.tblWarenpost.RowCount = 5;
        this.tblWarenpost.RowStyles.Add(new RowStyle());
        this.tblWarenpost.RowStyles.Add(new RowStyle());
        this.tblWarenpost.RowStyles.Add(new RowStyle());
        this.tblWarenpost.RowStyles.Add(new RowStyle());
        this.tblWarenpost.RowStyles.Add(new RowStyle());
        this.tblWarenpost.Size = new Size(775, 137);
        this.tblWarenpost.TabIndex = 0;
        // 
        // lblAdditionalService
        // 
        this.lblAdditionalService.AutoSize = true;
        this.lblAdditionalService.Dock = DockStyle.Fill;
        this.lblAdditionalService.Location = new Point(4, 102);
        this.lblAdditionalService.Margin = new Padding(4, 0, 4, 0);
        this.lblAdditionalService.Name = "lblAdditionalService";
        this.lblAdditionalService.Size = new Size(132, 35);
        this.lblAdditionalService.TabIndex = 6;
        this.lblAdditionalService.Text = "Zusatzleistung:";
        this.lblAdditionalService.TextAlign = ContentAlignment.MiddleRight;
        // 
        // cbAdditionalService
        // 
        this.cbAdditionalService.Dock = DockStyle.Fill;
        this.cbAdditionalService.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbAdditionalService.FormattingEnabled = true;
        this.cbAdditionalService.Location = new Point(144, 106);
        this.cbAdditionalService.Margin = new Padding(4);
        this.cbAdditionalService.Name = "cbAdditionalService";
        this.cbAdditionalService.Size = new Size(627, 24);
        this.cbAdditionalService.TabIndex = 7;
        // 
        // tblCustomerDataPanel
        // 
        this.tblCustomerDataPanel.AutoSize = true;
        this.tblCustomerDataPanel.ColumnCount = 2;
        this.tblCustomerDataPanel.ColumnStyles.Add(new ColumnStyle());
        this.tblCustomerDataPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tblCustomerDataPanel.Controls.Add(this.imgDontSendCustomerData, 0, 0);
        this.tblCustomerDataPanel.Controls.Add(this.cbDoNotSendCustomerData, 0, 0);
        this.tblCustomerDataPanel.Dock = DockStyle.Fill;
        this.tblCustomerDataPanel.Location = new Point(140, 68);
        this.tblCustomerDataPanel.Margin = new Padding(0, 4, 0, 0);
        this.tblCustomerDataPanel.Name = "tblCustomerDataPanel";
        this.tblCustomerDataPanel.RowCount = 1;
        this.tblCustomerDataPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tblCustomerDataPanel.Size = new Size(635, 34);
        this.tblCustomerDataPanel.TabIndex = 3;
        // 
        // imgDontSendCustomerData
        // 
        this.imgDontSendCustomerData.Dock = DockStyle.Right;
        this.imgDontSendCustomerData.Image = global::melveFen.Properties.Resources.info;
        this.imgDontSendCustomerData.Location = new Point(235, 4);
        this.imgDontSendCustomerData.Margin = new Padding(4);
        this.imgDontSendCustomerData.Name = "imgDontSendCustomerData";
        this.imgDontSendCustomerData.Size = new Size(24, 26);
        this.imgDontSendCustomerData.SizeMode = PictureBoxSizeMode.CenterImage;
        this.imgDontSendCustomerData.TabIndex = 19;
        this.imgDontSendCustomerData.TabStop = false;
        // 
        // cbDoNotSendCustomerData
        // 
        this.cbDoNotSendCustomerData.AutoSize = true;
        this.cbDoNotSendCustomerData.Location = new Point(4, 4);
        this.cbDoNotSendCustomerData.Margin = new Padding(4);
        this.cbDoNotSendCustomerData.Name = "cbDoNotSendCustomerData";
        this.cbDoNotSendCustomerData.Size = new Size(223, 21);
        this.cbDoNotSendCustomerData.TabIndex = 5;
        this.cbDoNotSendCustomerData.Text = "Kundendaten nicht übermitteln";
        this.cbDoNotSendCustomerData.UseVisualStyleBackColor = true;
        // 
        // lblCustomerData
        // 
        this.lblCustomerData.AutoSize = true;
        this.lblCustomerData.Dock = DockStyle.Fill;
        this.lblCustomerData.Location = new Point(4, 64);
        this.lblCustomerData.Margin = new Padding(4, 0, 4, 0);
        this.lblCustomerData.Name = "lblCustomerData";
        this.lblCustomerData.Size = new Size(132, 38);
        this.lblCustomerData.TabIndex = 4;
        this.lblCustomerData.Text = "Kundendaten:";
        this.lblCustomerData.TextAlign = ContentAlignment.MiddleRight;
        // 
        // cbShrinkAddressValues
        // 
        this.cbShrinkAddressValues.AutoSize = true;
        this.cbShrinkAddressValues.Dock = DockStyle.Fill;
        this.cbShrinkAddressValues.Location = new Point(144, 39);
        this.cbShrinkAddressValues.Margin = new Padding(4, 7, 4, 4);
        this.cbShrinkAddressValues.Name = "cbShrinkAddressValues";
        this.cbShrinkAddressValues.Size = new Size(627, 21);
        this.cbShrinkAddressValues.TabIndex = 4;
        this.cbShrinkAddressValues.Text = "Kürzt automatisch zu lange Adressfelder";
        this.cbShrinkAddressValues.UseVisualStyleBackColor = true;
        // 
        // lblShrinkAddressValues
        // 
        this.lblShrinkAddressValues.AutoSize = true;
        this.lblShrinkAddressValues.Dock = DockStyle.Fill;
        this.lblShrinkAddressValues.Location = new Point(4, 32);
        this.lblShrinkAddressValues.Margin = new Padding(4, 0, 4, 0);
        this.lblShrinkAddressValues.Name = "lblShrinkAddressValues";
        this.lblShrinkAddressValues.Size = new Size(132, 32);
        this.lblShrinkAddressValues.TabIndex = 3;
        this.lblShrinkAddressValues.Text = "Texte abschneiden:";
        this.lblShrinkAddressValues.TextAlign = ContentAlignment.MiddleRight;
        // 
        // cbLabelSize
        // 
        this.cbLabelSize.Dock = DockStyle.Fill;
        this.cbLabelSize.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbLabelSize.FormattingEnabled = true;
        this.cbLabelSize.Location = new Point(144, 4);
        this.cbLabelSize.Margin = new Padding(4);
        this.cbLabelSize.Name = "cbLabelSize";
        this.cbLabelSize.Size = new Size(627, 24);
        this.cbLabelSize.TabIndex = 2;
        // 
        // lblLabelSize
        // 
        this.lblLabelSize.AutoSize = true;
        this.lblLabelSize.Dock = DockStyle.Fill;
        this.lblLabelSize.Enabled = false;
        this.lblLabelSize.Location = new Point(4, 0);
        this.lblLabelSize.Margin = new Padding(4, 0, 4, 0);
        this.lblLabelSize.Name = "lblLabelSize";
        this.lblLabelSize.Size = new Size(132, 32);
        this.lblLabelSize.TabIndex = 1;
        this.lblLabelSize.Text = "Format:";
        this.lblLabelSize.TextAlign = ContentAlignment.MiddleRight;
        // 
        // WarenpostInternationalControl
        // 
        this.AutoScaleDimensions = new SizeF(8F, 16F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tblWarenpostInternationalLayoutPanel);
        this.Margin = new Padding(4);
        this.Name = "WarenpostInternationalControl";
        this.Size = new Size(791, 437);
        ((ISupportInitialize)this.errorProvider1).EndInit();
        this.tblWarenpostInternationalLayoutPanel.ResumeLayout(false);
        this.gbExportSettings.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.tableLayoutPanel2.ResumeLayout(false);
        this.tableLayoutPanel2.PerformLayout();
        ((ISupportInitialize)this.imgGroupPositions).EndInit();
        this.gbOthers.ResumeLayout(false);
        this.tblWarenpost.ResumeLayout(false);
        this.tblWarenpost.PerformLayout();
        this.tblCustomerDataPanel.ResumeLayout(false);
        this.tblCustomerDataPanel.PerformLayout();
        ((ISupportInitialize)this.imgDontSendCustomerData).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
