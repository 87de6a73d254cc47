using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products;

partial class ParcelBasicZControl
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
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
        this.tblProductSettingsPanel = new TableLayoutPanel();
        this.gbDeliveryOptions = new GroupBox();
        this.tblDeliveryOptionsPanel = new TableLayoutPanel();
        this.cbxPackageElimination = new CheckBox();
        this.cbxTransportInsurance = new CheckBox();
        ((ISupportInitialize)this.errorProvider1).BeginInit();
        this.tblProductSettingsPanel.SuspendLayout();
        this.gbDeliveryOptions.SuspendLayout();
        this.tblDeliveryOptionsPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // tblProductSettingsPanel
        // 
        this.tblProductSettingsPanel.ColumnCount = 1;
        this.tblProductSettingsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tblProductSettingsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.tblProductSettingsPanel.Controls.Add(this.gbDeliveryOptions, 0, 0);
        this.tblProductSettingsPanel.Dock = DockStyle.Fill;
        this.tblProductSettingsPanel.Location = new Point(0, 0);
        this.tblProductSettingsPanel.Name = "tblProductSettingsPanel";
        this.tblProductSettingsPanel.RowCount = 4;
        this.tblProductSettingsPanel.RowStyles.Add(new RowStyle());
        this.tblProductSettingsPanel.RowStyles.Add(new RowStyle());
        this.tblProductSettingsPanel.RowStyles.Add(new RowStyle());
        this.tblProductSettingsPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tblProductSettingsPanel.Size = new Size(831, 94);
        this.tblProductSettingsPanel.TabIndex = 0;
        // 
        // gbDeliveryOptions
        // 
        this.gbDeliveryOptions.Controls.Add(this.tblDeliveryOptionsPanel);
        this.gbDeliveryOptions.Dock = DockStyle.Fill;
        this.gbDeliveryOptions.Location = new Point(4, 4);
        this.gbDeliveryOptions.Margin = new Padding(4);
        this.gbDeliveryOptions.Name = "gbDeliveryOptions";
        this.gbDeliveryOptions.Padding = new Padding(3, 2, 3, 2);
        this.gbDeliveryOptions.Size = new Size(823, 51);
        this.gbDeliveryOptions.TabIndex = 1;
        this.gbDeliveryOptions.TabStop = false;
        this.gbDeliveryOptions.Text = "Zustelloptionen";
        // 
        // tblDeliveryOptionsPanel
        // 
        this.tblDeliveryOptionsPanel.ColumnCount = 2;
        this.tblDeliveryOptionsPanel.ColumnStyles.Add(new ColumnStyle());
        this.tblDeliveryOptionsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tblDeliveryOptionsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.tblDeliveryOptionsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.tblDeliveryOptionsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.tblDeliveryOptionsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.tblDeliveryOptionsPanel.Controls.Add(this.cbxTransportInsurance, 1, 0);
        this.tblDeliveryOptionsPanel.Controls.Add(this.cbxPackageElimination, 0, 0);
        this.tblDeliveryOptionsPanel.Dock = DockStyle.Fill;
        this.tblDeliveryOptionsPanel.Location = new Point(3, 17);
        this.tblDeliveryOptionsPanel.Margin = new Padding(4);
        this.tblDeliveryOptionsPanel.Name = "tblDeliveryOptionsPanel";
        this.tblDeliveryOptionsPanel.RowCount = 3;
        this.tblDeliveryOptionsPanel.RowStyles.Add(new RowStyle());
        this.tblDeliveryOptionsPanel.RowStyles.Add(new RowStyle());
        this.tblDeliveryOptionsPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tblDeliveryOptionsPanel.Size = new Size(817, 32);
        this.tblDeliveryOptionsPanel.TabIndex = 0;
        // 
        // cbxPackageElimination
        // 
        this.cbxPackageElimination.AutoSize = true;
        this.cbxPackageElimination.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbxPackageElimination.Location = new Point(4, 4);
        this.cbxPackageElimination.Margin = new Padding(4);
        this.cbxPackageElimination.Name = "cbxPackageElimination";
        this.cbxPackageElimination.Size = new Size(168, 21);
        this.cbxPackageElimination.TabIndex = 1;
        this.cbxPackageElimination.Text = "Sendungsvernichtung";
        this.cbxPackageElimination.UseVisualStyleBackColor = true;
        // 
        // cbxTransportInsurance
        // 
        this.cbxTransportInsurance.AutoSize = true;
        this.cbxTransportInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbxTransportInsurance.Location = new Point(180, 4);
        this.cbxTransportInsurance.Margin = new Padding(4);
        this.cbxTransportInsurance.Name = "cbxTransportInsurance";
        this.cbxTransportInsurance.Size = new Size(633, 21);
        this.cbxTransportInsurance.TabIndex = 3;
        this.cbxTransportInsurance.Text = "Transportversicherung";
        this.cbxTransportInsurance.UseVisualStyleBackColor = true;
        // 
        //  ParcelBasicZControl
        // 
        this.AutoScaleDimensions = new SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tblProductSettingsPanel);
        this.Name = "ParcelBasicZControl";
        this.Size = new Size(831, 94);
        ((ISupportInitialize)this.errorProvider1).EndInit();
        this.tblProductSettingsPanel.ResumeLayout(false);
        this.gbDeliveryOptions.ResumeLayout(false);
        this.tblDeliveryOptionsPanel.ResumeLayout(false);
        this.tblDeliveryOptionsPanel.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    private TableLayoutPanel tblProductSettingsPanel;
    private GroupBox gbDeliveryOptions;
    private TableLayoutPanel tblDeliveryOptionsPanel;
    private CheckBox cbxPackageElimination;
    private CheckBox cbxTransportInsurance;
}
