/*
 * Binds an IWeightViewModel to two radio buttons, which choose between a calculated and a fixed
 * weight, and to NumericUpDown fields for the fixed and the minimum weight. The fixed-weight field
 * starts disabled, and the CheckedChanged handler on the fixed-value button keeps its Enabled
 * state in step. Assigning DataSource gives the binder the view model and then registers the four
 * bindings. ValidateVm asks the view model about Weight and MinWeight and marks each field.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;

/// <summary>
/// The weight of a carrier's settings: calculated from the articles or a fixed value, and the minimum weight.
/// The fixed value can be entered only while it is chosen.
/// </summary>
[ToolboxItem(false)]
public class WeightControl : ValidatableControlBase, ILocalizable
{
    /// <summary>
    /// Exists only outside design mode, and reports errors through errorProvider1.
    /// </summary>
    private readonly SimpleViewModelBinder<IWeightViewModel> _binder;

    private GroupBox gbWeight;
    private TableLayoutPanel tblWeight;
    private RadioButton rbWeightAutoCalc;
    private RadioButton rbWeightFixValue;
    private Label lblFixedWeight;
    private NumericUpDown tbWeight;
    private Label lblMinWeight;
    private NumericUpDown tbMinWeight;
    private ToolTip ttFixWeightHint;

    public WeightControl()
    {
        InitializeComponent();

        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<IWeightViewModel>(this, errorProvider1);
        }

        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IWeightViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // Bindings are registered only after the binder holds the view model. This setter is
            // the only caller of InitializeBindings.
            _binder.DataSource = value;
            InitializeBindings();
        }
    }

    public void InitializeLocalizations()
    {
        // "kg" is the format argument and fills the unit into the group title.
        gbWeight.Text = string.Format(CYLATROShippingResources.ShippingConfiguration_WeightControl_gbWeight_TextTemplate, "kg");
        rbWeightAutoCalc.Text = CYLATROShippingResources.ShippingConfiguration_WeightControl_rbWeightAutoCalc_Text;
        rbWeightFixValue.Text = CYLATROShippingResources.ShippingConfiguration_WeightControl_rbWeightFixValue_Text;
        lblFixedWeight.Text = CYLATROShippingResources.ShippingConfiguration_WeightControl_lblFixedWeight_Text;
        lblMinWeight.Text = CYLATROShippingResources.ShippingConfiguration_WeightControl_lblMinWeight_Text;
        ttFixWeightHint.ToolTipTitle = CYLATROShippingResources.ShippingConfiguration_WeightControl_ttFixWeightHint_Title;
        // Environment.NewLine is the format argument, so the template can break the tooltip into
        // lines.
        ttFixWeightHint.SetToolTip(rbWeightFixValue, string.Format(CYLATROShippingResources.ShippingConfiguration_WeightControl_ttFixWeightHint_TextTemplate, Environment.NewLine));
    }

    /// <summary>Checks the fixed and the minimum weight and marks the fields in error; both are checked.</summary>
    public override bool ValidateVm()
    {
        // Both checks run into an array before All, so the second field gets marked even when the
        // first fails; a chain of && would skip it. For example, {false, true} marks both fields
        // and returns false.
        bool[] checks =
        {
            SetNumericError(tbWeight, DataSource.ValidateProperty(() => DataSource.Weight)),
            SetNumericError(tbMinWeight, DataSource.ValidateProperty(() => DataSource.MinWeight))
        };
        return checks.All(a => a);
    }

    private void InitializeBindings()
    {
        _binder.Bind(vm => vm.AutoCalcWeight, rbWeightAutoCalc);
        _binder.Bind(vm => vm.FixWeight, rbWeightFixValue);
        _binder.Bind(vm => vm.Weight, tbWeight);
        _binder.Bind(vm => vm.MinWeight, tbMinWeight);
    }

    /// <summary>
    /// Both directions are covered: checking the auto-calc button unchecks this one, raises this
    /// handler and disables tbWeight.
    /// </summary>
    private void rbWeightFixValue_CheckedChanged(object sender, EventArgs e)
    {
        tbWeight.Enabled = rbWeightFixValue.Checked;
    }

    /// <summary>
    /// Four equal columns in two rows. The radio buttons sit in row 0, then the fixed-weight label
    /// and field, with the minimum-weight label and field below them. Both fields accept 0 to
    /// 100000 with two decimals.
    /// </summary>
    private void InitializeComponent()
    {
        gbWeight = new GroupBox();
        tblWeight = new TableLayoutPanel();
        rbWeightAutoCalc = new RadioButton();
        rbWeightFixValue = new RadioButton();
        lblFixedWeight = new Label();
        tbWeight = new NumericUpDown();
        lblMinWeight = new Label();
        tbMinWeight = new NumericUpDown();
        ttFixWeightHint = new ToolTip();
        ((ISupportInitialize)tbWeight).BeginInit();
        ((ISupportInitialize)tbMinWeight).BeginInit();
        gbWeight.SuspendLayout();
        tblWeight.SuspendLayout();
        SuspendLayout();
        tblWeight.ColumnCount = 4;
        tblWeight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        tblWeight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        tblWeight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        tblWeight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        tblWeight.Controls.Add(rbWeightAutoCalc, 0, 0);
        tblWeight.Controls.Add(rbWeightFixValue, 1, 0);
        tblWeight.Controls.Add(lblFixedWeight, 2, 0);
        tblWeight.Controls.Add(tbWeight, 3, 0);
        tblWeight.Controls.Add(lblMinWeight, 2, 1);
        tblWeight.Controls.Add(tbMinWeight, 3, 1);
        tblWeight.Dock = DockStyle.Fill;
        tblWeight.Name = "tblWeight";
        tblWeight.RowCount = 2;
        rbWeightAutoCalc.AutoSize = true;
        rbWeightAutoCalc.Name = "rbWeightAutoCalc";
        rbWeightAutoCalc.TabIndex = 0;
        rbWeightFixValue.AutoSize = true;
        rbWeightFixValue.Name = "rbWeightFixValue";
        rbWeightFixValue.TabIndex = 1;
        rbWeightFixValue.CheckedChanged += rbWeightFixValue_CheckedChanged;
        lblFixedWeight.AutoSize = true;
        lblFixedWeight.Anchor = AnchorStyles.Left;
        lblFixedWeight.Name = "lblFixedWeight";
        tbWeight.DecimalPlaces = 2;
        tbWeight.Maximum = 100000;
        tbWeight.Enabled = false;
        tbWeight.Name = "tbWeight";
        tbWeight.TextAlign = HorizontalAlignment.Right;
        tbWeight.TabIndex = 2;
        lblMinWeight.AutoSize = true;
        lblMinWeight.Anchor = AnchorStyles.Left;
        lblMinWeight.Name = "lblMinWeight";
        tbMinWeight.DecimalPlaces = 2;
        tbMinWeight.Maximum = 100000;
        tbMinWeight.Name = "tbMinWeight";
        tbMinWeight.TextAlign = HorizontalAlignment.Right;
        tbMinWeight.TabIndex = 3;
        gbWeight.Controls.Add(tblWeight);
        gbWeight.Dock = DockStyle.Fill;
        gbWeight.Name = "gbWeight";
        gbWeight.TabStop = false;
        Controls.Add(gbWeight);
        MinimumSize = new System.Drawing.Size(0, 74);
        Name = "WeightControl";
        Size = new System.Drawing.Size(488, 74);
        ((ISupportInitialize)tbWeight).EndInit();
        ((ISupportInitialize)tbMinWeight).EndInit();
        tblWeight.ResumeLayout(false);
        tblWeight.PerformLayout();
        gbWeight.ResumeLayout(false);
        ResumeLayout(false);
    }
}
