/*
 * Shows one view-model number in a WinForms user control: a caption label and a result label
 * placed side by side in a two-column table. Outside the designer, a binder connects the view
 * model's CalcPackageSize to a private property. That property's setter writes the number into the
 * result label and marks it with the view model's validation result.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;

public class CalcPackageSizeControl : ValidatableControlBase, ILocalizable
{
    private readonly Binder.SimpleViewModelBinder<ICalcPackageSizeViewModel> _binder;
    private decimal _calcPackageSizeValue;

    private IContainer components = null;

    private TableLayoutPanel tblCalcPackageSize;
    private Label lblCalcPackageSize;
    private Label lblCalcPackageSizeResult;

    public CalcPackageSizeControl()
    {
        InitializeComponent();

        if (!DesignMode)
        {
            // The binder is only created outside design mode and shares the base class's
            // errorProvider1 for showing errors.
            _binder = new Binder.SimpleViewModelBinder<ICalcPackageSizeViewModel>(this, errorProvider1);
        }

        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ICalcPackageSizeViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // Bindings are registered on every assignment, before the new view model is handed to
            // the binder.
            InitializeBindings();
            _binder.DataSource = value;
        }
    }

    private decimal CalcPackageSizeValue
    {
        get => _calcPackageSizeValue;
        set
        {
            // The value comes from the view model's CalcPackageSize rather than from the setter's
            // argument, and is shown as plain decimal text.
            _calcPackageSizeValue = _binder.DataSource.CalcPackageSize;
            lblCalcPackageSizeResult.Text = $"{_calcPackageSizeValue}";
            // The view model's validation of CalcPackageSize decides whether the result label
            // shows a numeric error.
            SetNumericError(lblCalcPackageSizeResult, DataSource.ValidateProperty(() => DataSource.CalcPackageSize));
        }
    }

    private void InitializeBindings()
    {
        _binder
            .Bind(() => DataSource.CalcPackageSize, () => CalcPackageSizeValue, new Control[] { lblCalcPackageSizeResult });
    }

    public void InitializeLocalizations()
    {
        // This runs after InitializeComponent in the constructor, so the resource text replaces
        // the designer's default caption.
        lblCalcPackageSize.Text = CYLATROShippingResources.ShippingConfiguration_CalcPackageSizeControl_lblCalcPagaeSize_Text;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The designer code never creates components, so it can still be null here.
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.tblCalcPackageSize = new System.Windows.Forms.TableLayoutPanel();
        this.lblCalcPackageSizeResult = new System.Windows.Forms.Label();
        this.lblCalcPackageSize = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.tblCalcPackageSize.SuspendLayout();
        this.SuspendLayout();
        this.tblCalcPackageSize.ColumnCount = 2;
        this.tblCalcPackageSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 71.76471F));
        this.tblCalcPackageSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.23529F));
        this.tblCalcPackageSize.Controls.Add(this.lblCalcPackageSizeResult, 1, 0);
        this.tblCalcPackageSize.Controls.Add(this.lblCalcPackageSize, 0, 0);
        this.tblCalcPackageSize.Dock = System.Windows.Forms.DockStyle.Top;
        this.tblCalcPackageSize.Location = new System.Drawing.Point(0, 0);
        this.tblCalcPackageSize.Margin = new System.Windows.Forms.Padding(2);
        this.tblCalcPackageSize.Name = "tblCalcPackageSize";
        this.tblCalcPackageSize.RowCount = 1;
        this.tblCalcPackageSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblCalcPackageSize.Size = new System.Drawing.Size(260, 15);
        this.tblCalcPackageSize.TabIndex = 0;
        this.lblCalcPackageSizeResult.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.lblCalcPackageSizeResult.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.lblCalcPackageSizeResult.Location = new System.Drawing.Point(188, 0);
        this.lblCalcPackageSizeResult.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.lblCalcPackageSizeResult.Name = "lblCalcPackageSizeResult";
        this.lblCalcPackageSizeResult.Size = new System.Drawing.Size(70, 14);
        this.lblCalcPackageSizeResult.TabIndex = 5;
        this.lblCalcPackageSizeResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lblCalcPackageSize.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.lblCalcPackageSize.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.lblCalcPackageSize.Location = new System.Drawing.Point(2, 0);
        this.lblCalcPackageSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.lblCalcPackageSize.MinimumSize = new System.Drawing.Size(50, 15);
        this.lblCalcPackageSize.Name = "lblCalcPackageSize";
        this.lblCalcPackageSize.Size = new System.Drawing.Size(182, 15);
        this.lblCalcPackageSize.TabIndex = 4;
        this.lblCalcPackageSize.Text = "Autom. Gurtmaß berechnung (in cm):";
        this.lblCalcPackageSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tblCalcPackageSize);
        this.Margin = new System.Windows.Forms.Padding(2);
        this.Name = "CalcPackageSizeControl";
        this.Size = new System.Drawing.Size(350, 15);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.tblCalcPackageSize.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
