namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    using System.ComponentModel;

    partial class ParcelOnePlusControl
    {
        private IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpEco;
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
            this.tlpEco = new System.Windows.Forms.TableLayoutPanel();
            this.cbxPackageElimination = new System.Windows.Forms.CheckBox();
            this.cbxBulkyGoods = new System.Windows.Forms.CheckBox();
            this.cbxTransportInsurance = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tlpEco.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpEco
            // 
            this.tlpEco.ColumnCount = 1;
            this.tlpEco.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEco.Controls.Add(this.cbxPackageElimination, 0, 0);
            this.tlpEco.Controls.Add(this.cbxBulkyGoods, 0, 1);
            this.tlpEco.Controls.Add(this.cbxTransportInsurance, 0, 2);
            this.tlpEco.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEco.Location = new System.Drawing.Point(0, 0);
            this.tlpEco.Name = "tlpEco";
            this.tlpEco.RowCount = 4;
            this.tlpEco.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEco.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEco.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEco.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEco.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpEco.Size = new System.Drawing.Size(150, 73);
            this.tlpEco.TabIndex = 1;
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
            // ParcelOnePlusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpEco);
            this.Name = "ParcelOnePlusControl";
            this.Size = new System.Drawing.Size(150, 73);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tlpEco.ResumeLayout(false);
            this.tlpEco.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
