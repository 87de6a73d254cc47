namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta;

partial class DpdMetaShopControl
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
            components.Dispose();
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify the contents of this method.
    /// </summary>
    private void InitializeComponent()
    {
        this.cbShop = new talteNor.CheckGroupBox();
        this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
        this.lblPudoId = new System.Windows.Forms.Label();
        this.tbPudoId = new System.Windows.Forms.TextBox();
        this.btnPudoId = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.cbShop.SuspendLayout();
        this.tableLayoutPanel4.SuspendLayout();
        this.SuspendLayout();
        // 
        // cbShop
        // 
        this.cbShop.Controls.Add(this.tableLayoutPanel4);
        this.cbShop.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbShop.Location = new System.Drawing.Point(0, 0);
        this.cbShop.Name = "cbShop";
        this.cbShop.Size = new System.Drawing.Size(493, 115);
        this.cbShop.TabIndex = 20;
        this.cbShop.TabStop = false;
        this.cbShop.Text = "Shop Delivery";
        // 
        // tableLayoutPanel4
        // 
        this.tableLayoutPanel4.ColumnCount = 3;
        this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
        this.tableLayoutPanel4.Controls.Add(this.lblPudoId, 0, 0);
        this.tableLayoutPanel4.Controls.Add(this.tbPudoId, 1, 0);
        this.tableLayoutPanel4.Controls.Add(this.btnPudoId, 2, 0);
        this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
        this.tableLayoutPanel4.Name = "tableLayoutPanel4";
        this.tableLayoutPanel4.RowCount = 4;
        this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel4.Size = new System.Drawing.Size(487, 50);
        this.tableLayoutPanel4.TabIndex = 0;
        // 
        // lblPudoId
        // 
        this.lblPudoId.AutoSize = true;
        this.lblPudoId.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblPudoId.Location = new System.Drawing.Point(3, 0);
        this.lblPudoId.Name = "lblPudoId";
        this.lblPudoId.Size = new System.Drawing.Size(92, 26);
        this.lblPudoId.TabIndex = 0;
        this.lblPudoId.Text = "Shop ID :";
        this.lblPudoId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // btnPudoId
        // 
        this.btnPudoId.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnPudoId.Location = new System.Drawing.Point(450, 3);
        this.btnPudoId.Name = "btnPudoId";
        this.btnPudoId.Size = new System.Drawing.Size(34, 20);
        this.btnPudoId.TabIndex = 2;
        this.btnPudoId.Text = "...";
        this.btnPudoId.UseVisualStyleBackColor = true;
        this.btnPudoId.Click += new System.EventHandler(this.btnPudoId_Click_1);
        // 
        // tbPudoId
        // 
        this.tbPudoId.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbPudoId.Location = new System.Drawing.Point(101, 3);
        this.tbPudoId.Name = "tbPudoId";
        this.tbPudoId.Size = new System.Drawing.Size(343, 20);
        this.tbPudoId.TabIndex = 1;
        // 
        // lblPudoId
        // 
        this.lblPudoId.AutoSize = true;
        this.lblPudoId.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblPudoId.Location = new System.Drawing.Point(3, 52);
        this.lblPudoId.Name = "lblNachnahme";
        this.lblPudoId.Size = new System.Drawing.Size(92, 27);
        this.lblPudoId.TabIndex = 32;
        this.lblPudoId.Text = "Shop ID";
        this.lblPudoId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // DpdMetaShopControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.Controls.Add(this.cbShop);
        this.Name = "CodControl";
        this.Size = new System.Drawing.Size(493, 60);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.cbShop.ResumeLayout(false);
        this.tableLayoutPanel4.ResumeLayout(false);
        this.tableLayoutPanel4.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion

    private talteNor.CheckGroupBox cbShop;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private System.Windows.Forms.Label lblPudoId;
    private System.Windows.Forms.Button btnPudoId;
    private System.Windows.Forms.TextBox tbPudoId;

}
