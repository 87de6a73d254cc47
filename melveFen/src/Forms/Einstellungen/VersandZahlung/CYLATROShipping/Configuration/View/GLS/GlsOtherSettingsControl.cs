/*
 * Shows and edits the GLS "other" settings of one shipping configuration view model through a
 * SimpleViewModelBinder. Assigning DataSource fills the incoterms list, hands the view model to
 * the binder, and then makes the bindings, in that order. Private properties translate between the
 * view model's values and the combo box selection and the frame's check box. The frame's check box
 * and the template button push their values to the view model themselves through
 * ManualSyncToObject.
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
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.GLS;

/// <summary>
/// The GLS settings' "other" tab: the reference of a cash on delivery (a template), the incoterms of shipments abroad,
/// and whether the method may register returns, with their service (pick and return or shop return).
/// </summary>
[ToolboxItem(false)]
public class GlsOtherSettingsControl : ShippingConfigurationControlBase, ILocalizable
{
    /// <summary>
    /// Holds the view model and writes validation errors to errorProvider1; it is only created
    /// outside design mode.
    /// </summary>
    private readonly SimpleViewModelBinder<GlsShippingConfigurationViewModel> _binder;

    /// <summary>
    /// One column: three fixed 50-pixel rows for the three group boxes and a last row that takes
    /// the rest.
    /// </summary>
    private TableLayoutPanel tblOtherSettings;
    private GroupBox gbCodPanel;
    private TableLayoutPanel tblCod;
    private Label lblCodReference;
    private TextBox tbCodReference;
    private Button btnCodReference;
    private GroupBox gbInternational;
    private TableLayoutPanel tblInternational;
    private Label lblIncoterms;
    private ComboBox cbIncoterms;
    /// <summary>
    /// A group box with its own check box; its Checked value is the returns flag, and the two radio
    /// buttons inside it are bound to PickAndReturn and ShopReturn.
    /// </summary>
    private talteNor.CheckGroupBox gbEnableForReturn;
    private FlowLayoutPanel flpReturnService;
    private Label lblReturnService;
    private RadioButton rbPickAndReturn;
    private RadioButton rbShopReturn;

    public GlsOtherSettingsControl()
    {
        InitializeComponent();

        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<GlsShippingConfigurationViewModel>(this, errorProvider1);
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
            // Null ends up here as well, because `is not` is true for null; the message then names
            // an empty type.
            if (value is not GlsShippingConfigurationViewModel vm)
            {
                throw new InvalidCastException($"Der Typ '{value?.GetType()}' kann nicht in den Typ '{nameof(GlsShippingConfigurationViewModel)}' konvertiert werden");
            }

            // The list is filled before the bindings write the stored incoterms into it.
            cbIncoterms.DataSource = EnumReader.GetValues<GlsIncoterms>().ToList();
            // The binder must hold the view model before InitializeBindings, whose lambdas read
            // GlsDataSource.
            _binder.DataSource = vm;
            InitializeBindings();
        }
    }

    private GlsShippingConfigurationViewModel GlsDataSource => _binder.DataSource;

    private GlsIncoterms Incoterms
    {
        // No selection reads as GlsIncoterms.None.
        get => cbIncoterms.SelectedItem is EnumValue item ? (GlsIncoterms)item.Value : GlsIncoterms.None;
        // Selects the list entry whose Value equals the enum's integer. If none matches,
        // FirstOrDefault gives null and the selection is cleared, which the getter reads back as
        // None. The cast needs the list that the DataSource setter fills.
        set => cbIncoterms.SelectedItem = ((IEnumerable<EnumValue>)cbIncoterms.DataSource).FirstOrDefault(a => a.Value == (int)value);
    }

    private bool IsEnabledForReturn
    {
        get => gbEnableForReturn.Checked;
        set => gbEnableForReturn.Checked = value;
    }

    public void InitializeLocalizations()
    {
        DisplayName = CYLATROShippingResources.ShippingConfiguration_GlsOtherSettingsControl_DisplayName;
        gbCodPanel.Text = CYLATROShippingResources.ShippingConfiguration_GlsOtherSettingsControl_gbCodPanel_Text;
        lblCodReference.Text = CYLATROShippingResources.ShippingConfiguration_GlsOtherSettingsControl_lblCodReference_Text;
        btnCodReference.Text = CYLATROShippingResources.ShippingConfiguration_GlsOtherSettingsControl_btnCodReference_Text;
        gbInternational.Text = CYLATROShippingResources.ShippingConfiguration_GlsOtherSettingsControl_gbInternational_Text;
        lblIncoterms.Text = CYLATROShippingResources.ShippingConfiguration_GlsOtherSettingsControl_lblIncoterms_Text;
        gbEnableForReturn.Text = CYLATROShippingResources.ShippingConfiguration_GlsOtherSettingsControl_gbEnableForReturn_Text;
        lblReturnService.Text = CYLATROShippingResources.ShippingConfiguration_GlsOtherSettingsControl_lblReturnService_Text;
        rbPickAndReturn.Text = CYLATROShippingResources.ShippingConfiguration_GlsOtherSettingsControl_rbPickAndReturn_Text;
        rbShopReturn.Text = CYLATROShippingResources.ShippingConfiguration_GlsOtherSettingsControl_rbShopReturn_Text;
    }

    private void InitializeBindings()
    {
        _binder.Bind(vm => vm.CodReference, tbCodReference);
        // The incoterms and the returns flag go through the private properties above; the other
        // three bind a view model property straight to its control.
        _binder.Bind(() => GlsDataSource.Incoterms, () => Incoterms, cbIncoterms);
        _binder.Bind(() => GlsDataSource.IsEnabledForReturn, () => IsEnabledForReturn, gbEnableForReturn);
        _binder.Bind(vm => vm.PickAndReturn, rbPickAndReturn);
        _binder.Bind(vm => vm.ShopReturn, rbShopReturn);
    }

    /// <summary>The frame's check box raises no change that the binder follows, so its value is written here.</summary>
    private void gbEnableForReturn_CheckedChanged(object sender, EventArgs e)
    {
        // GlsDataSource is null until DataSource is set, so a change made before then is written
        // nowhere.
        if (GlsDataSource != null)
        {
            _binder.ManualSyncToObject(() => GlsDataSource.IsEnabledForReturn);
        }
    }

    /// <summary>Edits the reference in the template editor; the text box (and through it the view model) changes only on OK.</summary>
    private void btnCodReference_Click(object sender, EventArgs e)
    {
        var templateEditor = new TemplateEditorFormController();
        if (templateEditor.ShowDialog(tbCodReference.Text) == DialogResult.OK)
        {
            tbCodReference.Text = templateEditor.DataSource;
            // The text set in code is pushed to CodReference here explicitly.
            _binder.ManualSyncToObject(() => GlsDataSource.CodReference);
        }
    }

    /// <summary>
    /// The reference row splits 40/60 between label and text box and puts the 26-pixel editor
    /// button in an auto-sized third column. Tab order runs reference, button, incoterms, then the
    /// two return services. The control is never smaller than 640 by 140 pixels.
    /// </summary>
    private void InitializeComponent()
    {
        tblOtherSettings = new TableLayoutPanel();
        gbCodPanel = new GroupBox();
        tblCod = new TableLayoutPanel();
        lblCodReference = new Label();
        tbCodReference = new TextBox();
        btnCodReference = new Button();
        gbInternational = new GroupBox();
        tblInternational = new TableLayoutPanel();
        lblIncoterms = new Label();
        cbIncoterms = new ComboBox();
        gbEnableForReturn = new talteNor.CheckGroupBox();
        flpReturnService = new FlowLayoutPanel();
        lblReturnService = new Label();
        rbPickAndReturn = new RadioButton();
        rbShopReturn = new RadioButton();
        tblOtherSettings.SuspendLayout();
        gbCodPanel.SuspendLayout();
        tblCod.SuspendLayout();
        gbInternational.SuspendLayout();
        tblInternational.SuspendLayout();
        gbEnableForReturn.SuspendLayout();
        flpReturnService.SuspendLayout();
        SuspendLayout();
        tblOtherSettings.ColumnCount = 1;
        tblOtherSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblOtherSettings.Controls.Add(gbCodPanel, 0, 0);
        tblOtherSettings.Controls.Add(gbInternational, 0, 1);
        tblOtherSettings.Controls.Add(gbEnableForReturn, 0, 2);
        tblOtherSettings.Dock = DockStyle.Fill;
        tblOtherSettings.Name = "tblOtherSettings";
        tblOtherSettings.RowCount = 4;
        tblOtherSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
        tblOtherSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
        tblOtherSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
        tblOtherSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblCod.ColumnCount = 3;
        tblCod.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        tblCod.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        tblCod.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tblCod.Controls.Add(lblCodReference, 0, 0);
        tblCod.Controls.Add(tbCodReference, 1, 0);
        tblCod.Controls.Add(btnCodReference, 2, 0);
        tblCod.Dock = DockStyle.Fill;
        tblCod.Name = "tblCod";
        tblCod.RowCount = 1;
        lblCodReference.Anchor = AnchorStyles.Left;
        lblCodReference.AutoSize = true;
        lblCodReference.Name = "lblCodReference";
        tbCodReference.Dock = DockStyle.Fill;
        tbCodReference.Name = "tbCodReference";
        tbCodReference.TabIndex = 0;
        btnCodReference.Name = "btnCodReference";
        btnCodReference.Size = new System.Drawing.Size(26, 20);
        btnCodReference.TabIndex = 1;
        btnCodReference.Click += btnCodReference_Click;
        gbCodPanel.Controls.Add(tblCod);
        gbCodPanel.Dock = DockStyle.Fill;
        gbCodPanel.Name = "gbCodPanel";
        gbCodPanel.TabStop = false;
        tblInternational.ColumnCount = 2;
        tblInternational.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        tblInternational.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        tblInternational.Controls.Add(lblIncoterms, 0, 0);
        tblInternational.Controls.Add(cbIncoterms, 1, 0);
        tblInternational.Dock = DockStyle.Fill;
        tblInternational.Name = "tblInternational";
        tblInternational.RowCount = 1;
        lblIncoterms.Anchor = AnchorStyles.Left;
        lblIncoterms.AutoSize = true;
        lblIncoterms.Name = "lblIncoterms";
        cbIncoterms.Dock = DockStyle.Fill;
        cbIncoterms.DropDownStyle = ComboBoxStyle.DropDownList;
        cbIncoterms.Name = "cbIncoterms";
        cbIncoterms.TabIndex = 2;
        gbInternational.Controls.Add(tblInternational);
        gbInternational.Dock = DockStyle.Fill;
        gbInternational.Name = "gbInternational";
        gbInternational.TabStop = false;
        flpReturnService.Controls.Add(lblReturnService);
        flpReturnService.Controls.Add(rbPickAndReturn);
        flpReturnService.Controls.Add(rbShopReturn);
        flpReturnService.Dock = DockStyle.Fill;
        flpReturnService.Name = "flpReturnService";
        lblReturnService.AutoSize = true;
        lblReturnService.Name = "lblReturnService";
        rbPickAndReturn.AutoSize = true;
        rbPickAndReturn.Name = "rbPickAndReturn";
        rbPickAndReturn.TabIndex = 3;
        rbShopReturn.AutoSize = true;
        rbShopReturn.Name = "rbShopReturn";
        rbShopReturn.TabIndex = 4;
        gbEnableForReturn.Controls.Add(flpReturnService);
        gbEnableForReturn.Dock = DockStyle.Fill;
        gbEnableForReturn.Name = "gbEnableForReturn";
        gbEnableForReturn.TabStop = false;
        gbEnableForReturn.CheckedChanged += gbEnableForReturn_CheckedChanged;
        Controls.Add(tblOtherSettings);
        MinimumSize = new System.Drawing.Size(640, 140);
        Name = "GlsOtherSettingsControl";
        Size = new System.Drawing.Size(640, 559);
        flpReturnService.ResumeLayout(false);
        flpReturnService.PerformLayout();
        gbEnableForReturn.ResumeLayout(false);
        tblInternational.ResumeLayout(false);
        tblInternational.PerformLayout();
        gbInternational.ResumeLayout(false);
        tblCod.ResumeLayout(false);
        tblCod.PerformLayout();
        gbCodPanel.ResumeLayout(false);
        tblOtherSettings.ResumeLayout(false);
        ResumeLayout(false);
    }
}
