/*
 * Edits an IMinimumAgeShippingConfig: a check box bound to UseMinimumAge and a number field bound
 * to MinimumAge. Outside the designer, the constructor creates the binder and passes it the check
 * box and the field through BindEnabled. Setting DataSource binds both values. ValidateVm leaves
 * the check itself to the view model's ValidateMinimumAge and only shows its result on the field.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;

/// <summary>
/// The recipient's minimum age that the carrier checks at the door: whether it is checked, and the age, which can be
/// entered only while it is.
/// </summary>
[ToolboxItem(false)]
public class MinimumAgeControl : ValidatableControlBase, ILocalizable
{
    private readonly SimpleViewModelBinder<IMinimumAgeShippingConfig> _binder;

    private TableLayoutPanel tblMinimumAge;
    private CheckBox cbMinimumAge;
    private Label lblMinimumAge;
    private NumericUpDown tbMinimumAge;
    private Label lblMinimumAgeHint;

    public MinimumAgeControl()
    {
        InitializeComponent();

        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<IMinimumAgeShippingConfig>(this, errorProvider1);
            // Made once, before a view model is set, and only at run time.
            _binder.BindEnabled(cbMinimumAge, tbMinimumAge);
        }

        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IMinimumAgeShippingConfig DataSource
    {
        get => _binder.DataSource;
        set
        {
            _binder.DataSource = value;
            InitializeBindings();
        }
    }

    public void InitializeLocalizations()
    {
        cbMinimumAge.Text = CYLATROShippingResources.ShippingConfiguration_MinimumAgeControl_cbMinimumAge_Text;
        lblMinimumAge.Text = CYLATROShippingResources.ShippingConfiguration_MinimumAgeControl_lblMinimumAge_Text;
        lblMinimumAgeHint.Text = CYLATROShippingResources.ShippingConfiguration_MinimumAgeControl_lblMinimumAgeHint_Text;
    }

    /// <summary>Marks the age when the view model refuses it (its own check, while the age is checked).</summary>
    public override bool ValidateVm()
    {
        // SetNumericError returns true when the view model's text is null or empty, which also
        // clears the mark.
        return SetNumericError(tbMinimumAge, DataSource.ValidateMinimumAge());
    }

    private void InitializeBindings()
    {
        _binder.Bind(vm => vm.UseMinimumAge, cbMinimumAge);
        _binder.Bind(vm => vm.MinimumAge, tbMinimumAge);
    }

    /// <summary>
    /// The age field starts disabled and takes whole numbers from 0 to 999 (no decimal places are
    /// set). The check box and the hint span both columns.
    /// </summary>
    private void InitializeComponent()
    {
        tblMinimumAge = new TableLayoutPanel();
        cbMinimumAge = new CheckBox();
        lblMinimumAge = new Label();
        tbMinimumAge = new NumericUpDown();
        lblMinimumAgeHint = new Label();
        ((ISupportInitialize)tbMinimumAge).BeginInit();
        tblMinimumAge.SuspendLayout();
        SuspendLayout();
        tblMinimumAge.ColumnCount = 2;
        tblMinimumAge.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tblMinimumAge.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tblMinimumAge.Controls.Add(cbMinimumAge, 0, 0);
        tblMinimumAge.SetColumnSpan(cbMinimumAge, 2);
        tblMinimumAge.Controls.Add(lblMinimumAge, 0, 1);
        tblMinimumAge.Controls.Add(tbMinimumAge, 1, 1);
        tblMinimumAge.Controls.Add(lblMinimumAgeHint, 0, 2);
        tblMinimumAge.SetColumnSpan(lblMinimumAgeHint, 2);
        tblMinimumAge.Dock = DockStyle.Fill;
        tblMinimumAge.Name = "tblMinimumAge";
        tblMinimumAge.RowCount = 3;
        cbMinimumAge.AutoSize = true;
        cbMinimumAge.Name = "cbMinimumAge";
        cbMinimumAge.TabIndex = 0;
        lblMinimumAge.Anchor = AnchorStyles.Left;
        lblMinimumAge.AutoSize = true;
        lblMinimumAge.Name = "lblMinimumAge";
        tbMinimumAge.Enabled = false;
        tbMinimumAge.Maximum = 999;
        tbMinimumAge.Name = "tbMinimumAge";
        tbMinimumAge.TextAlign = HorizontalAlignment.Right;
        tbMinimumAge.TabIndex = 1;
        lblMinimumAgeHint.AutoSize = true;
        lblMinimumAgeHint.Name = "lblMinimumAgeHint";
        Controls.Add(tblMinimumAge);
        Name = "MinimumAgeControl";
        Size = new System.Drawing.Size(352, 96);
        ((ISupportInitialize)tbMinimumAge).EndInit();
        tblMinimumAge.ResumeLayout(false);
        tblMinimumAge.PerformLayout();
        ResumeLayout(false);
    }
}
