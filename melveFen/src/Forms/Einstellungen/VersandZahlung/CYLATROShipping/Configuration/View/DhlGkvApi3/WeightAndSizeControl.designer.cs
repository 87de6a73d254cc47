#nullable disable
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3;

partial class WeightAndSizeControl
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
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
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.weightControl = new SharedControls.WeightControl();
        this.dimensionControl = new SharedControls.DimensionControl();
        ((System.ComponentModel.ISupportInitialize) (this.errorProvider1)).BeginInit();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.weightControl, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.dimensionControl, 0, 1);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 3;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(496, 265);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // weightControl
        // 
        this.weightControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.weightControl.Location = new System.Drawing.Point(4, 4);
        this.weightControl.Margin = new System.Windows.Forms.Padding(4);
        this.weightControl.Name = "weightControl";
        this.weightControl.Size = new System.Drawing.Size(488, 74);
        this.weightControl.TabIndex = 0;
        // 
        // dimensionControl
        // 
        this.dimensionControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dimensionControl.Location = new System.Drawing.Point(4, 86);
        this.dimensionControl.Margin = new System.Windows.Forms.Padding(4);
        this.dimensionControl.Name = "dimensionControl";
        this.dimensionControl.Size = new System.Drawing.Size(488, 125);
        this.dimensionControl.TabIndex = 1;
        // 
        // WeightAndSizeControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "WeightAndSizeControl";
        this.Size = new System.Drawing.Size(496, 265);
        ((System.ComponentModel.ISupportInitialize) (this.errorProvider1)).EndInit();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private SharedControls.WeightControl weightControl;
    private SharedControls.DimensionControl dimensionControl;
}
