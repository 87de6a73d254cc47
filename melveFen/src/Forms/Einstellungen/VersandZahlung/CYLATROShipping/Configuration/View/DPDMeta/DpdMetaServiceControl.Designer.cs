namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta;

partial class DpdMetaServiceControl
{
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.ttInfo = new System.Windows.Forms.ToolTip(this.components);
        this.cbAdditionalService = new System.Windows.Forms.GroupBox();
        this.tblAdditionalServicePanel = new System.Windows.Forms.TableLayoutPanel();
        this.cbAdditionalSaturday = new System.Windows.Forms.CheckBox();
        this.cbAdditionalSwap = new System.Windows.Forms.CheckBox();
        this.cbAdditionalSmallParcel = new System.Windows.Forms.CheckBox();
        this.cbAdditionalExWorks = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.cbAdditionalService.SuspendLayout();
        this.tblAdditionalServicePanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // cbAdditionalService
        // 
        this.cbAdditionalService.Controls.Add(this.tblAdditionalServicePanel);
        this.cbAdditionalService.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbAdditionalService.Location = new System.Drawing.Point(0, 0);
        this.cbAdditionalService.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.cbAdditionalService.Name = "cbAdditionalInsurance";
        this.cbAdditionalService.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.cbAdditionalService.Size = new System.Drawing.Size(383, 53);
        this.cbAdditionalService.TabIndex = 6;
        this.cbAdditionalService.TabStop = false;
        this.cbAdditionalService.Text = @"Services";
        // 
        // tblAdditionalInsurancePanel
        // 
        this.tblAdditionalServicePanel.ColumnCount = 3;
        this.tblAdditionalServicePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tblAdditionalServicePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblAdditionalServicePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
        this.tblAdditionalServicePanel.Controls.Add(this.cbAdditionalSaturday, 0, 0);
        this.tblAdditionalServicePanel.Controls.Add(this.cbAdditionalSwap, 0, 1);
        this.tblAdditionalServicePanel.Controls.Add(this.cbAdditionalSmallParcel, 1, 0);
        this.tblAdditionalServicePanel.Controls.Add(this.cbAdditionalExWorks, 1, 1);
        this.tblAdditionalServicePanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblAdditionalServicePanel.Location = new System.Drawing.Point(3, 17);
        this.tblAdditionalServicePanel.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
        this.tblAdditionalServicePanel.Name = "tblAdditionalInsurancePanel";
        this.tblAdditionalServicePanel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
        this.tblAdditionalServicePanel.RowCount = 3;
        this.tblAdditionalServicePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblAdditionalServicePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblAdditionalServicePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblAdditionalServicePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblAdditionalServicePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblAdditionalServicePanel.Size = new System.Drawing.Size(377, 34);
        this.tblAdditionalServicePanel.TabIndex = 1;
        // 
        // cbAdditionalExWorks
        // 
        this.cbAdditionalExWorks.AutoSize = true;
        this.cbAdditionalExWorks.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbAdditionalExWorks.Location = new System.Drawing.Point(447, 256);
        this.cbAdditionalExWorks.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
        this.cbAdditionalExWorks.Name = "cbAdditionalExWorks";
        this.cbAdditionalExWorks.Size = new System.Drawing.Size(237, 20);
        this.cbAdditionalExWorks.TabIndex = 8;
        this.cbAdditionalExWorks.Text = @"EX Works";
        this.cbAdditionalExWorks.UseVisualStyleBackColor = true;
        // 
        // cbAdditionalSmallParcel
        // 
        this.cbAdditionalSmallParcel.AutoSize = true;
        this.cbAdditionalSmallParcel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbAdditionalSmallParcel.Location = new System.Drawing.Point(447, 256);
        this.cbAdditionalSmallParcel.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
        this.cbAdditionalSmallParcel.Name = "cbAdditionalSmallParcel";
        this.cbAdditionalSmallParcel.Size = new System.Drawing.Size(237, 20);
        this.cbAdditionalSmallParcel.TabIndex = 8;
        this.cbAdditionalSmallParcel.Text = @"Kleinpaket";
        this.cbAdditionalSmallParcel.UseVisualStyleBackColor = true;
        // 
        // cbAdditionalSaturday
        // 
        this.cbAdditionalSaturday.AutoSize = true;
        this.cbAdditionalSaturday.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbAdditionalSaturday.Location = new System.Drawing.Point(447, 256);
        this.cbAdditionalSaturday.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
        this.cbAdditionalSaturday.Name = "cbAdditionalSaturday";
        this.cbAdditionalSaturday.Size = new System.Drawing.Size(237, 20);
        this.cbAdditionalSaturday.TabIndex = 8;
        this.cbAdditionalSaturday.Text = @"Samstag zustellung";
        this.cbAdditionalSaturday.UseVisualStyleBackColor = true;
        // 
        // cbAdditionalSwap
        // 
        this.cbAdditionalSwap.AutoSize = true;
        this.cbAdditionalSwap.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbAdditionalSwap.Location = new System.Drawing.Point(447, 256);
        this.cbAdditionalSwap.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
        this.cbAdditionalSwap.Name = "cbAdditionalSwap";
        this.cbAdditionalSwap.Size = new System.Drawing.Size(237, 20);
        this.cbAdditionalSwap.TabIndex = 8;
        this.cbAdditionalSwap.Text = @"SWAP";
        this.cbAdditionalSwap.UseVisualStyleBackColor = true;
        // 
        // InsuranceControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.cbAdditionalService);
        this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.Name = "InsuranceControl";
        this.Size = new System.Drawing.Size(383, 40);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.cbAdditionalService.ResumeLayout(false);
        this.cbAdditionalService.PerformLayout();
        this.tblAdditionalServicePanel.ResumeLayout(false);
        this.tblAdditionalServicePanel.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion
    
    private System.Windows.Forms.GroupBox cbAdditionalService;
    private System.Windows.Forms.TableLayoutPanel tblAdditionalServicePanel;
    private System.Windows.Forms.CheckBox cbAdditionalSaturday;
    private System.Windows.Forms.CheckBox cbAdditionalSmallParcel;
    private System.Windows.Forms.CheckBox cbAdditionalExWorks;
    private System.Windows.Forms.CheckBox cbAdditionalSwap;
    private System.Windows.Forms.ToolTip ttInfo;
}
