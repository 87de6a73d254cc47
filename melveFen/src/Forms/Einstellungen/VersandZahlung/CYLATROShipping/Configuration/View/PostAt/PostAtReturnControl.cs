/*
 * A WinForms user control that shows one labeled checkbox for the enclosed-return setting of a
 * PostAt shipping configuration and keeps it in step with a view model through a binder. Assigning
 * DataSource first registers the binding and then hands the view model to the binder. The
 * EnclosedReturns property is the control-side end of that binding. After layout is built, the
 * label text is replaced from resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.PostAt;

/// <summary>
/// Beilegeretoure
/// </summary>
public class PostAtReturnControl : ValidatableControlBase, ILocalizable
{
    private readonly SimpleViewModelBinder<PostAtShippingConfigurationViewModel> _binder;
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private Label lblEnclosedReturns;
    private CheckBox cbxEnclosedReturns;

    public PostAtReturnControl()
    {
        InitializeComponent();

        if (!DesignMode)
        {
            // The binder exists only at runtime, so in design mode _binder stays null and
            // DataSource must not be used.
            _binder = new SimpleViewModelBinder<PostAtShippingConfigurationViewModel>(this, errorProvider1);
        }

        InitializeLocalizations();
    }


    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public PostAtShippingConfigurationViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // The binding is registered again on every assignment, and always before the binder
            // receives the new view model.
            InitializeBindings();
            _binder.DataSource = value;
        }
    }

    private void InitializeBindings()
    {
        _binder.Bind(() => DataSource.EnclosedReturns, () => EnclosedReturns, cbxEnclosedReturns);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool EnclosedReturns
    {
        get => cbxEnclosedReturns.Checked;
        set => cbxEnclosedReturns.Checked = value;
    }

    public void InitializeLocalizations()
    {
        // This replaces the designer's default German label text with the localized resource
        // string.
        lblEnclosedReturns.Text =
            CYLATROShippingResources.ShippingConfiguration_PostAtReturnControl_lblEnclosedReturns_Text;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        tableLayoutPanel1 = new TableLayoutPanel();
        lblEnclosedReturns = new Label();
        cbxEnclosedReturns = new CheckBox();
        ((ISupportInitialize)errorProvider1).BeginInit();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        //
        // tableLayoutPanel1
        //
        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(lblEnclosedReturns, 0, 0);
        tableLayoutPanel1.Controls.Add(cbxEnclosedReturns, 1, 0);
        tableLayoutPanel1.Dock = DockStyle.Left;
        tableLayoutPanel1.Location = new Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 2;
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Size = new Size(443, 26);
        tableLayoutPanel1.TabIndex = 0;
        //
        // lblEnclosedReturns
        //
        lblEnclosedReturns.AutoSize = true;
        lblEnclosedReturns.Dock = DockStyle.Fill;
        lblEnclosedReturns.Location = new Point(3, 0);
        lblEnclosedReturns.Name = "lblEnclosedReturns";
        lblEnclosedReturns.Size = new Size(122, 20);
        lblEnclosedReturns.TabIndex = 0;
        lblEnclosedReturns.Text = "Beilegeretoure erzeugen";
        lblEnclosedReturns.TextAlign = ContentAlignment.MiddleRight;
        //
        // cbxEnclosedReturns
        //
        cbxEnclosedReturns.AutoSize = true;
        cbxEnclosedReturns.Dock = DockStyle.Fill;
        cbxEnclosedReturns.Location = new Point(131, 3);
        cbxEnclosedReturns.Name = "cbxEnclosedReturns";
        cbxEnclosedReturns.Size = new Size(309, 14);
        cbxEnclosedReturns.TabIndex = 1;
        cbxEnclosedReturns.UseVisualStyleBackColor = true;
        //
        // PostAtReturnControl
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tableLayoutPanel1);
        Name = "PostAtReturnControl";
        Size = new Size(443, 26);
        ((ISupportInitialize)errorProvider1).EndInit();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ResumeLayout(false);
    }
}
