/*
 * Edits a package's length, width and height in cm through three number fields bound to an
 * IDimensionViewModel, and can fill them with fixed sizes from two buttons. The binder is created
 * only outside the designer, and setting DataSource then binds each size to its field. ValidateVm
 * asks the view model to check each size and marks every refused field with the base class's
 * SetNumericError. A size button writes the view model first, then the fields, and then clears the
 * fields' marks.
 */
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
/// The package size of a carrier's settings (length, width, height in cm), with two buttons that set a small
/// (15x30x60) or a large (60x60x120) package, as the DHL panel's own size fields do.
/// </summary>
[ToolboxItem(false)]
public class DimensionControl : ValidatableControlBase, ILocalizable
{
    /// <summary>
    /// Holds the view model and ties the fields to it; it is null in the designer, so DataSource
    /// and the bindings work only at run time.
    /// </summary>
    private readonly SimpleViewModelBinder<IDimensionViewModel> _binder;

    private GroupBox gbDimensions;
    private TableLayoutPanel tblDimensions;
    private Label lblLength;
    private NumericUpDown tbLength;
    private Label lblWidth;
    private NumericUpDown tbWidth;
    private Label lblHeight;
    private NumericUpDown tbHeight;
    private Label lblAutoSet;
    private FlowLayoutPanel flpPackages;
    private Button btnSmallPackage;
    private Button btnLargePackage;

    public DimensionControl()
    {
        InitializeComponent();

        if (!DesignMode)
        {
            // The binder gets this control and errorProvider1, which the binder is given to mark
            // the fields.
            _binder = new SimpleViewModelBinder<IDimensionViewModel>(this, errorProvider1);
        }

        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IDimensionViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            _binder.DataSource = value;
            // The bindings are made after the view model is in the binder, because the binder's
            // lambdas read it, and they are made again on each set.
            InitializeBindings();
        }
    }

    public void InitializeLocalizations()
    {
        gbDimensions.Text = CYLATROShippingResources.ShippingConfiguration_DimensionControl_gbDimensions_Text;
        // Each size label gets the unit cm through its resource template.
        lblLength.Text = string.Format(CYLATROShippingResources.ShippingConfiguration_DimensionControl_lblLength_TextTemplate, "cm");
        lblWidth.Text = string.Format(CYLATROShippingResources.ShippingConfiguration_DimensionControl_lblWidth_TextTemplate, "cm");
        lblHeight.Text = string.Format(CYLATROShippingResources.ShippingConfiguration_DimensionControl_lblHeight_TextTemplate, "cm");
        lblAutoSet.Text = CYLATROShippingResources.ShippingConfiguration_DimensionControl_lblAutoSet_Text;
        btnSmallPackage.Text = CYLATROShippingResources.ShippingConfiguration_DimensionControl_btnSmallPackage_Text;
        btnLargePackage.Text = CYLATROShippingResources.ShippingConfiguration_DimensionControl_btnLargePackage_Text;
    }

    /// <summary>Checks the three sizes and marks the fields in error; all three are checked.</summary>
    public override bool ValidateVm()
    {
        // Building the array runs every SetNumericError before All looks at the results, so a
        // refused height still marks length and width; a chain of && would stop at the first
        // failure.
        bool[] checks =
        {
            SetNumericError(tbHeight, DataSource.ValidateProperty(() => DataSource.Height)),
            SetNumericError(tbLength, DataSource.ValidateProperty(() => DataSource.Length)),
            SetNumericError(tbWidth, DataSource.ValidateProperty(() => DataSource.Width))
        };
        return checks.All(a => a);
    }

    private void InitializeBindings()
    {
        _binder.Bind(vm => vm.Length, tbLength);
        _binder.Bind(vm => vm.Width, tbWidth);
        _binder.Bind(vm => vm.Height, tbHeight);
    }

    private void btnSmallPackage_Click(object sender, System.EventArgs e)
    {
        // Parameters are (height, length, width), so this gives height 15, length 30 and width 60.
        SetPackage(15, 30, 60);
    }

    private void btnLargePackage_Click(object sender, System.EventArgs e)
    {
        // With the same order this gives height 60, length 60 and width 120.
        SetPackage(60, 60, 120);
    }

    /// <summary>Writes the sizes into the view model (the fields follow it) and clears the marks of the fields.</summary>
    private void SetPackage(decimal height, decimal length, decimal width)
    {
        DataSource.Height = height;
        DataSource.Length = length;
        DataSource.Width = width;
        // Without a change notice of the view model the fields are refreshed here.
        tbHeight.Value = height;
        // Each value must lie in the field's range, 0 (the default Minimum) to 100000, or setting
        // Value throws; all preset sizes, 15 to 120, fit.
        tbLength.Value = length;
        tbWidth.Value = width;
        // An empty text removes a mark left by an earlier ValidateVm; the preset sizes are not
        // checked again here.
        SetError(tbHeight, string.Empty);
        SetError(tbLength, string.Empty);
        SetError(tbWidth, string.Empty);
    }

    /// <summary>
    /// BeginInit defers the number fields' value checks until EndInit, and layout stays suspended
    /// until every control is placed; each field allows two decimal places and a maximum of 100000.
    /// </summary>
    private void InitializeComponent()
    {
        gbDimensions = new GroupBox();
        tblDimensions = new TableLayoutPanel();
        lblLength = new Label();
        tbLength = new NumericUpDown();
        lblWidth = new Label();
        tbWidth = new NumericUpDown();
        lblHeight = new Label();
        tbHeight = new NumericUpDown();
        lblAutoSet = new Label();
        flpPackages = new FlowLayoutPanel();
        btnSmallPackage = new Button();
        btnLargePackage = new Button();
        ((ISupportInitialize)tbLength).BeginInit();
        ((ISupportInitialize)tbWidth).BeginInit();
        ((ISupportInitialize)tbHeight).BeginInit();
        gbDimensions.SuspendLayout();
        tblDimensions.SuspendLayout();
        flpPackages.SuspendLayout();
        SuspendLayout();
        tblDimensions.ColumnCount = 2;
        tblDimensions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tblDimensions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tblDimensions.Controls.Add(lblLength, 0, 0);
        tblDimensions.Controls.Add(tbLength, 1, 0);
        tblDimensions.Controls.Add(lblWidth, 0, 1);
        tblDimensions.Controls.Add(tbWidth, 1, 1);
        tblDimensions.Controls.Add(lblHeight, 0, 2);
        tblDimensions.Controls.Add(tbHeight, 1, 2);
        tblDimensions.Controls.Add(lblAutoSet, 0, 3);
        tblDimensions.Controls.Add(flpPackages, 1, 3);
        tblDimensions.Dock = DockStyle.Fill;
        tblDimensions.Name = "tblDimensions";
        tblDimensions.RowCount = 4;
        foreach (Label label in new[] { lblLength, lblWidth, lblHeight, lblAutoSet })
        {
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
        }
        lblLength.Name = "lblLength";
        lblWidth.Name = "lblWidth";
        lblHeight.Name = "lblHeight";
        lblAutoSet.Name = "lblAutoSet";
        foreach (NumericUpDown field in new[] { tbLength, tbWidth, tbHeight })
        {
            field.DecimalPlaces = 2;
            field.Maximum = 100000;
            field.TextAlign = HorizontalAlignment.Right;
        }
        tbLength.Name = "tbLength";
        tbLength.TabIndex = 0;
        tbWidth.Name = "tbWidth";
        tbWidth.TabIndex = 1;
        tbHeight.Name = "tbHeight";
        tbHeight.TabIndex = 2;
        flpPackages.Controls.Add(btnSmallPackage);
        flpPackages.Controls.Add(btnLargePackage);
        flpPackages.Dock = DockStyle.Fill;
        flpPackages.Name = "flpPackages";
        btnSmallPackage.Name = "btnSmallPackage";
        btnSmallPackage.Size = new System.Drawing.Size(75, 20);
        btnSmallPackage.TabIndex = 3;
        btnSmallPackage.Click += btnSmallPackage_Click;
        btnLargePackage.Name = "btnLargePackage";
        btnLargePackage.Size = new System.Drawing.Size(75, 20);
        btnLargePackage.TabIndex = 4;
        btnLargePackage.Click += btnLargePackage_Click;
        gbDimensions.Controls.Add(tblDimensions);
        gbDimensions.Dock = DockStyle.Fill;
        gbDimensions.Name = "gbDimensions";
        gbDimensions.TabStop = false;
        Controls.Add(gbDimensions);
        MinimumSize = new System.Drawing.Size(264, 127);
        Name = "DimensionControl";
        Size = new System.Drawing.Size(313, 129);
        ((ISupportInitialize)tbLength).EndInit();
        ((ISupportInitialize)tbWidth).EndInit();
        ((ISupportInitialize)tbHeight).EndInit();
        flpPackages.ResumeLayout(false);
        tblDimensions.ResumeLayout(false);
        tblDimensions.PerformLayout();
        gbDimensions.ResumeLayout(false);
        ResumeLayout(false);
    }
}
