namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    using System.ComponentModel;

    partial class ParcelOnePlusZControl
    {
        private IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpPlusZ;
        private System.Windows.Forms.CheckBox cbxPackageElimination;
        private System.Windows.Forms.CheckBox cbxBulkyGoods;
        private System.Windows.Forms.CheckBox cbxTransportInsurance;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlpPlusZ = new System.Windows.Forms.TableLayoutPanel();
            this.cbxPackageElimination = new System.Windows.Forms.CheckBox();
            this.cbxBulkyGoods = new System.Windows.Forms.CheckBox();
            this.cbxTransportInsurance = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tlpPlusZ.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpPlusZ
            // 
            this.tlpPlusZ.ColumnCount = 1;
            this.tlpPlusZ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPlusZ.Controls.Add(this.cbxPackageElimination, 0, 0);
            this.tlpPlusZ.Controls.Add(this.cbxBulkyGoods, 0, 1);
            this.tlpPlusZ.Controls.Add(this.cbxTransportInsurance, 0, 2);
            this.tlpPlusZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPlusZ.Location = new System.Drawing.Point(0, 0);
            this.tlpPlusZ.Name = "tlpPlusZ";
            this.tlpPlusZ.RowCount = 4;
            this.tlpPlusZ.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPlusZ.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPlusZ.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPlusZ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPlusZ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPlusZ.Size = new System.Drawing.Size(150, 150);
            this.tlpPlusZ.TabIndex = 2;
            // 
            // cbxPackageElimination
            // 
            this.cbxPackageElimination.AutoSize = true;
            this.cbxPackageElimination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxPackageElimination.Location = new System.Drawing.Point(3, 3);
            this.cbxPackageElimination.Name = "cbxPackageElimination";
            this.cbxPackageElimination.Size = new System.Drawing.Size(144, 17);
            this.cbxPackageElimination.TabIndex = 2;
            this.cbxPackageElimination.Text = "Sendungsvernichtung";
            this.cbxPackageElimination.UseVisualStyleBackColor = true;
            // 
            // cbxBulkyGoods
            // 
            this.cbxBulkyGoods.AutoSize = true;
            this.cbxBulkyGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxBulkyGoods.Location = new System.Drawing.Point(3, 26);
            this.cbxBulkyGoods.Name = "cbxBulkyGoods";
            this.cbxBulkyGoods.Size = new System.Drawing.Size(144, 17);
            this.cbxBulkyGoods.TabIndex = 3;
            this.cbxBulkyGoods.Text = "Sperrgut";
            this.cbxBulkyGoods.UseVisualStyleBackColor = true;
            // 
            // cbxTransportInsurance
            // 
            this.cbxTransportInsurance.AutoSize = true;
            this.cbxTransportInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxTransportInsurance.Location = new System.Drawing.Point(3, 49);
            this.cbxTransportInsurance.Name = "cbxTransportInsurance";
            this.cbxTransportInsurance.Size = new System.Drawing.Size(144, 17);
            this.cbxTransportInsurance.TabIndex = 4;
            this.cbxTransportInsurance.Text = "Transportversicherung";
            this.cbxTransportInsurance.UseVisualStyleBackColor = true;
            // 
            // ParcelOnePlusZControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpPlusZ);
            this.Name = "ParcelOnePlusZControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tlpPlusZ.ResumeLayout(false);
            this.tlpPlusZ.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
