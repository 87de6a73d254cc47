namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products
{
    partial class KleinpaketControl
    {
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblProductPanel = new System.Windows.Forms.TableLayoutPanel();
            this.gbDeliveryOptions = new System.Windows.Forms.GroupBox();
            this.tblDeliveryOptionsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbParcelOutletRouting = new System.Windows.Forms.CheckBox();
            this.cbGoGreen = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tblProductPanel.SuspendLayout();
            this.gbDeliveryOptions.SuspendLayout();
            this.tblDeliveryOptionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblProductPanel
            // 
            this.tblProductPanel.ColumnCount = 1;
            this.tblProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProductPanel.Controls.Add(this.gbDeliveryOptions, 0, 0);
            this.tblProductPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblProductPanel.Location = new System.Drawing.Point(0, 0);
            this.tblProductPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tblProductPanel.Name = "tblProductPanel";
            this.tblProductPanel.RowCount = 3;
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProductPanel.Size = new System.Drawing.Size(440, 132);
            this.tblProductPanel.TabIndex = 4;
            // 
            // gbDeliveryOptions
            // 
            this.gbDeliveryOptions.Controls.Add(this.tblDeliveryOptionsPanel);
            this.gbDeliveryOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDeliveryOptions.Location = new System.Drawing.Point(3, 2);
            this.gbDeliveryOptions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbDeliveryOptions.Name = "gbDeliveryOptions";
            this.gbDeliveryOptions.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbDeliveryOptions.Size = new System.Drawing.Size(434, 48);
            this.gbDeliveryOptions.TabIndex = 0;
            this.gbDeliveryOptions.TabStop = false;
            this.gbDeliveryOptions.Text = "Zustelloptionen";
            // 
            // tblDeliveryOptionsPanel
            // 
            this.tblDeliveryOptionsPanel.ColumnCount = 3;
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblDeliveryOptionsPanel.Controls.Add(this.cbParcelOutletRouting, 0, 0);
            this.tblDeliveryOptionsPanel.Controls.Add(this.cbGoGreen, 1, 0);
            this.tblDeliveryOptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDeliveryOptionsPanel.Location = new System.Drawing.Point(3, 17);
            this.tblDeliveryOptionsPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tblDeliveryOptionsPanel.Name = "tblDeliveryOptionsPanel";
            this.tblDeliveryOptionsPanel.RowCount = 3;
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryOptionsPanel.Size = new System.Drawing.Size(428, 29);
            this.tblDeliveryOptionsPanel.TabIndex = 0;
            // 
            // cbParcelOutletRouting
            // 
            this.cbParcelOutletRouting.AutoSize = true;
            this.cbParcelOutletRouting.Location = new System.Drawing.Point(4, 4);
            this.cbParcelOutletRouting.Margin = new System.Windows.Forms.Padding(4);
            this.cbParcelOutletRouting.Name = "cbParcelOutletRouting";
            this.cbParcelOutletRouting.Size = new System.Drawing.Size(112, 21);
            this.cbParcelOutletRouting.TabIndex = 2;
            this.cbParcelOutletRouting.Text = "Filial-Routing";
            this.cbParcelOutletRouting.UseVisualStyleBackColor = true;
            // 
            // cbGoGreen
            // 
            this.cbGoGreen.AutoSize = true;
            this.cbGoGreen.Location = new System.Drawing.Point(4, 4);
            this.cbGoGreen.Margin = new System.Windows.Forms.Padding(4);
            this.cbGoGreen.Name = "cbGoGreen";
            this.cbGoGreen.Size = new System.Drawing.Size(112, 21);
            this.cbGoGreen.TabIndex = 2;
            this.cbGoGreen.Text = "GoGreen Plus";
            this.cbGoGreen.UseVisualStyleBackColor = true;
            // 
            // KleinpaketControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblProductPanel);
            this.Name = "KleinpaketControl";
            this.Size = new System.Drawing.Size(440, 132);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tblProductPanel.ResumeLayout(false);
            this.gbDeliveryOptions.ResumeLayout(false);
            this.tblDeliveryOptionsPanel.ResumeLayout(false);
            this.tblDeliveryOptionsPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox gbDeliveryOptions;
        private System.Windows.Forms.TableLayoutPanel tblProductPanel;
        private System.Windows.Forms.TableLayoutPanel tblDeliveryOptionsPanel;
        private System.Windows.Forms.CheckBox cbParcelOutletRouting;
        private System.Windows.Forms.CheckBox cbGoGreen;
    }
}
