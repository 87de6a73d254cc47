/*
 * Builds a hazardous goods settings panel entirely in code and links it to a hazardous view model.
 * The constructor lays out a checkable group box holding a two-column table, and AddRow adds one
 * label and one text box per setting. It then creates the binder (only outside design mode) and
 * writes the label texts. Setting DataSource registers the bindings first and then hands the view
 * model to the binder. The group box's check state carries the view model's Enabled flag, and each
 * text box carries one hazardous value.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.Products;

/// <summary>
/// User control for DPDMeta hazardous goods settings: switched on by its group box, one text field for each value of
/// the hazardous view model, labelled with the control's resource texts.
/// </summary>
[ToolboxItem(false)]
public class DpdMetaHazardousControl : ValidatableControlBase, ILocalizable
{
    /// <summary>
    /// Connects the view model to the fields and reports errors through errorProvider1; it is
    /// created only outside design mode, and DataSource and InitializeBindings both go through it.
    /// </summary>
    private readonly SimpleViewModelBinder<DpdMetaHazardousViewModel> _binder;
    /// <summary>
    /// Its Checked state is what the binder reads and writes for the view model's Enabled flag, by
    /// way of HazardousEnable.
    /// </summary>
    private readonly talteNor.CheckGroupBox cbHazardous;
    private readonly TableLayoutPanel tblHazardous;
    private readonly Label lblHazardousIdentificationClass;
    private readonly Label lblHazardousIdentificationUnNo;
    private readonly Label lblHazardousWeight;
    private readonly Label lblHazardousDescription;
    private readonly Label lblHazardousFactor;
    private readonly Label lblHazardousClassCode;
    private readonly Label lblHazardousNotOtherwiseSpecified;
    private readonly Label lblHazardousPackingGroup;
    private readonly Label lblHazardousPackingCode;
    private readonly Label lblHazardousSubsidiaryRisk;
    private readonly Label lblHazardousTunnelRestrictionCode;
    private readonly TextBox tbHazardousIdentificationClass;
    private readonly TextBox tbHazardousIdentificationUnNo;
    private readonly TextBox tbHazardousWeight;
    private readonly TextBox tbHazardousDescription;
    private readonly TextBox tbHazardousFactor;
    private readonly TextBox tbHazardousClassCode;
    private readonly TextBox tbHazardousNotOtherwiseSpecified;
    private readonly TextBox tbHazardousPackingGroup;
    private readonly TextBox tbHazardousPackingCode;
    private readonly TextBox tbHazardousSubsidiaryRisk;
    private readonly TextBox tbHazardousTunnelRestrictionCode;

    /// <summary>
    /// Each AddRow call assigns a readonly label and text box through out parameters, which C#
    /// allows only because it runs inside the constructor; InitializeLocalizations must come after
    /// these calls because it writes the labels' Text.
    /// </summary>
    public DpdMetaHazardousControl()
    {
        cbHazardous = new talteNor.CheckGroupBox { Dock = DockStyle.Fill, Name = "cbHazardous", Text = "Hazardous goods", TabStop = false };
        tblHazardous = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Name = "tblHazardous" };
        // The first column sizes to its widest label, and the second takes 100 percent of the
        // remaining width, so the text boxes stretch with the control.
        tblHazardous.ColumnStyles.Add(new ColumnStyle());
        tblHazardous.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        // Rows appear in call order: this first call fills row 0, and the last call (tunnel
        // restriction code) fills row 10.
        AddRow("HazardousIdentificationClass", out lblHazardousIdentificationClass, out tbHazardousIdentificationClass);
        AddRow("HazardousIdentificationUnNo", out lblHazardousIdentificationUnNo, out tbHazardousIdentificationUnNo);
        AddRow("HazardousWeight", out lblHazardousWeight, out tbHazardousWeight);
        AddRow("HazardousDescription", out lblHazardousDescription, out tbHazardousDescription);
        AddRow("HazardousFactor", out lblHazardousFactor, out tbHazardousFactor);
        AddRow("HazardousClassCode", out lblHazardousClassCode, out tbHazardousClassCode);
        AddRow("HazardousNotOtherwiseSpecified", out lblHazardousNotOtherwiseSpecified, out tbHazardousNotOtherwiseSpecified);
        AddRow("HazardousPackingGroup", out lblHazardousPackingGroup, out tbHazardousPackingGroup);
        AddRow("HazardousPackingCode", out lblHazardousPackingCode, out tbHazardousPackingCode);
        AddRow("HazardousSubsidiaryRisk", out lblHazardousSubsidiaryRisk, out tbHazardousSubsidiaryRisk);
        AddRow("HazardousTunnelRestrictionCode", out lblHazardousTunnelRestrictionCode, out tbHazardousTunnelRestrictionCode);
        cbHazardous.Controls.Add(tblHazardous);
        Controls.Add(cbHazardous);
        Name = "DpdMetaHazardousControl";
        Size = new System.Drawing.Size(493, 330);

        // Outside design mode the binder exists, so DataSource and the bindings can use it.
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<DpdMetaHazardousViewModel>(this, errorProvider1);
        }

        InitializeLocalizations();
    }

    /// <summary>
    /// Gets or sets the view model data source for this control.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public DpdMetaHazardousViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // As the other DPD Meta panels: bindings first, then the view model, whose values are pushed into the fields.
            InitializeBindings();
            _binder.DataSource = value;
        }
    }

    /// <summary>
    /// Gives the binder a property pair for the check box's state, since the Enabled flag has no
    /// text field to bind by view model property.
    /// </summary>
    private bool HazardousEnable
    {
        get => cbHazardous.Checked;
        set => cbHazardous.Checked = value;
    }

    private void InitializeBindings()
    {
        // Bound through two property expressions rather than a view model lambda: the binder moves
        // the value between DataSource.Enabled and HazardousEnable and uses cbHazardous as the
        // control for that binding.
        _binder.Bind(() => DataSource.Enabled, () => HazardousEnable, cbHazardous);
        // Each of the following lines binds one view model property to the text box with the
        // matching name.
        _binder.Bind(vm => vm.HazardousIdentificationClass, tbHazardousIdentificationClass);
        _binder.Bind(vm => vm.HazardousIdentificationUnNo, tbHazardousIdentificationUnNo);
        _binder.Bind(vm => vm.HazardousWeight, tbHazardousWeight);
        _binder.Bind(vm => vm.HazardousDescription, tbHazardousDescription);
        _binder.Bind(vm => vm.HazardousFactor, tbHazardousFactor);
        _binder.Bind(vm => vm.HazardousClassCode, tbHazardousClassCode);
        _binder.Bind(vm => vm.HazardousNotOtherwiseSpecified, tbHazardousNotOtherwiseSpecified);
        _binder.Bind(vm => vm.HazardousPackingGroup, tbHazardousPackingGroup);
        _binder.Bind(vm => vm.HazardousPackingCode, tbHazardousPackingCode);
        _binder.Bind(vm => vm.HazardousSubsidiaryRisk, tbHazardousSubsidiaryRisk);
        _binder.Bind(vm => vm.HazardousTunnelRestrictionCode, tbHazardousTunnelRestrictionCode);
    }

    /// <summary>
    /// Appends one table row: the post-increment returns the old RowCount as the new row index, so
    /// on an empty table nRow is 0 and RowCount becomes 1.
    /// </summary>
    private void AddRow(string name, out Label label, out TextBox textBox)
    {
        int nRow = tblHazardous.RowCount++;
        // A default RowStyle lets the row take the height its contents need.
        tblHazardous.RowStyles.Add(new RowStyle());
        // The name "HazardousWeight" gives "lblHazardousWeight" here and "tbHazardousWeight" for
        // the text box, matching the fields' names.
        label = new Label { AutoSize = true, Dock = DockStyle.Fill, Name = "lbl" + name, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
        textBox = new TextBox { Dock = DockStyle.Fill, Name = "tb" + name };
        // The label goes in column 0 and its text box in column 1 of the same row.
        tblHazardous.Controls.Add(label, 0, nRow);
        tblHazardous.Controls.Add(textBox, 1, nRow);
    }

    /// <summary>
    /// Initializes localized text for all controls.
    /// </summary>
    public void InitializeLocalizations()
    {
        lblHazardousIdentificationClass.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousIdentificationClass_Text;
        lblHazardousIdentificationUnNo.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousIdentificationUnNo_Text;
        lblHazardousWeight.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousWeight_Text;
        lblHazardousDescription.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousDescription_Text;
        lblHazardousFactor.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousFactor_Text;
        lblHazardousClassCode.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousClassCode_Text;
        lblHazardousNotOtherwiseSpecified.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousNotOtherwiseSpecified_Text;
        lblHazardousPackingGroup.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousPackingGroup_Text;
        lblHazardousPackingCode.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousPackingCode_Text;
        lblHazardousSubsidiaryRisk.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousSubsidiaryRiskp_Text;
        lblHazardousTunnelRestrictionCode.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_HazardousControl_lblHazardousTunnelRestrictionCode_Text;
    }
}
