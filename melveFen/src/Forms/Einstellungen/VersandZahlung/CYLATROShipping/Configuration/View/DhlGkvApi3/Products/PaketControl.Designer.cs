namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3.Products
{
    partial class PaketControl
    {
        /// <summary>
        /// Benötigte Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            components = new System.ComponentModel.Container();
            gbDeliveryOptions = new System.Windows.Forms.GroupBox();
            tblDeliveryOptionsPanel = new System.Windows.Forms.TableLayoutPanel();
            tblParcelOutletRouting = new System.Windows.Forms.TableLayoutPanel();
            cbShipmentNotification = new System.Windows.Forms.CheckBox();
            cbParcelOutletRouting = new System.Windows.Forms.CheckBox();
            cbNoNeighbourDelivery = new System.Windows.Forms.CheckBox();
            cbBulkyGoods = new System.Windows.Forms.CheckBox();
            cbPackagingReturn = new System.Windows.Forms.CheckBox();
            tblProductPanel = new System.Windows.Forms.TableLayoutPanel();
            ctrlInsurance = new InsuranceControl();
            ctrlIdentCheck = new PersonenbezogeneZustellvorgabenControl();
            ctrlCod = new CodControl();
            ctrlSenderRequirements = new SenderRequirementsControl();
            imgParcelOutletRouting = new System.Windows.Forms.PictureBox();
            ttParcelOutletRouting = new System.Windows.Forms.ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            gbDeliveryOptions.SuspendLayout();
            tblDeliveryOptionsPanel.SuspendLayout();
            tblParcelOutletRouting.SuspendLayout();
            tblProductPanel.SuspendLayout();
            SuspendLayout();
            // 
            // gbDeliveryOptions
            // 
            gbDeliveryOptions.Controls.Add(tblDeliveryOptionsPanel);
            gbDeliveryOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            gbDeliveryOptions.Location = new System.Drawing.Point(4, 4);
            gbDeliveryOptions.Margin = new System.Windows.Forms.Padding(4);
            gbDeliveryOptions.Name = "gbDeliveryOptions";
            gbDeliveryOptions.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gbDeliveryOptions.Size = new System.Drawing.Size(795, 75);
            gbDeliveryOptions.TabIndex = 0;
            gbDeliveryOptions.TabStop = false;
            gbDeliveryOptions.Text = "Zustelloptionen";
            // 
            // tblDeliveryOptionsPanel
            // 
            tblDeliveryOptionsPanel.ColumnCount = 4;
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblDeliveryOptionsPanel.Controls.Add(tblParcelOutletRouting, 0, 0);
            tblDeliveryOptionsPanel.Controls.Add(cbBulkyGoods, 0, 1);
            tblDeliveryOptionsPanel.Controls.Add(cbPackagingReturn, 1, 0);
            tblDeliveryOptionsPanel.Controls.Add(cbShipmentNotification, 1, 1);
            tblDeliveryOptionsPanel.Controls.Add(cbNoNeighbourDelivery, 2, 1);
            tblDeliveryOptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tblDeliveryOptionsPanel.Margin = new System.Windows.Forms.Padding(4);
            tblDeliveryOptionsPanel.Name = "tblDeliveryOptionsPanel";
            tblDeliveryOptionsPanel.RowCount = 3;
            tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblDeliveryOptionsPanel.TabIndex = 0;
            // 
            // tblParcelOutletRouting
            // 
            tblParcelOutletRouting.ColumnCount = 2;
            tblParcelOutletRouting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblParcelOutletRouting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblParcelOutletRouting.Controls.Add(cbParcelOutletRouting, 0, 0);
            tblParcelOutletRouting.Controls.Add(imgParcelOutletRouting, 1, 0);
            tblParcelOutletRouting.Name = "tblParcelOutletRouting";
            tblParcelOutletRouting.RowCount = 1;
            tblParcelOutletRouting.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblParcelOutletRouting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblParcelOutletRouting.Size = new System.Drawing.Size(157, 21);
            tblParcelOutletRouting.TabIndex = 0;
            // 
            // cbParcelOutletRouting
            // 
            cbParcelOutletRouting.Dock = System.Windows.Forms.DockStyle.Left;
            cbParcelOutletRouting.AutoSize = true;
            cbParcelOutletRouting.Name = "cbParcelOutletRouting";
            cbParcelOutletRouting.TabIndex = 0;
            cbParcelOutletRouting.Text = "Filial-Routing";
            cbParcelOutletRouting.Size = new System.Drawing.Size(120, 21);
            cbParcelOutletRouting.UseVisualStyleBackColor = true;
            // 
            // imgParcelOutletRouting
            // 
            imgParcelOutletRouting.Dock = System.Windows.Forms.DockStyle.Left;
            imgParcelOutletRouting.Image = melveFen.Properties.Resources.info;
            imgParcelOutletRouting.Name = "imgParcelOutletRouting";
            imgParcelOutletRouting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            imgParcelOutletRouting.TabIndex = 1;
            imgParcelOutletRouting.Size = new System.Drawing.Size(17, 17);
            imgParcelOutletRouting.TabStop = false;
            // 
            // cbNoNeighbourDelivery
            // 
            cbNoNeighbourDelivery.AutoSize = true;
            cbNoNeighbourDelivery.Location = new System.Drawing.Point(519, 4);
            cbNoNeighbourDelivery.Margin = new System.Windows.Forms.Padding(4);
            cbNoNeighbourDelivery.Name = "cbNoNeighbourDelivery";
            cbNoNeighbourDelivery.Size = new System.Drawing.Size(233, 21);
            cbNoNeighbourDelivery.TabIndex = 7;
            cbNoNeighbourDelivery.Text = "Keine Nachbarschaftszustellung";
            cbNoNeighbourDelivery.UseVisualStyleBackColor = true;
            // 
            // cbBulkyGoods
            // 
            cbBulkyGoods.AutoSize = true;
            cbBulkyGoods.Location = new System.Drawing.Point(124, 4);
            cbBulkyGoods.Margin = new System.Windows.Forms.Padding(4);
            cbBulkyGoods.Name = "cbBulkyGoods";
            cbBulkyGoods.Size = new System.Drawing.Size(85, 21);
            cbBulkyGoods.TabIndex = 3;
            cbBulkyGoods.Text = "Sperrgut";
            cbBulkyGoods.UseVisualStyleBackColor = true;
            // 
            // cbShipmentNotification
            // 
            cbShipmentNotification.AutoSize = true;
            cbShipmentNotification.Location = new System.Drawing.Point(315, 4);
            cbShipmentNotification.Margin = new System.Windows.Forms.Padding(4);
            cbShipmentNotification.Name = "cbShipmentNotification";
            cbShipmentNotification.Size = new System.Drawing.Size(157, 21);
            cbShipmentNotification.TabIndex = 5;
            cbShipmentNotification.Text = "Versandbestätigung";
            cbShipmentNotification.UseVisualStyleBackColor = true;
            // 
            // cbPackagingReturn
            // 
            cbPackagingReturn.AutoSize = true;
            cbPackagingReturn.Location = new System.Drawing.Point(124, 33);
            cbPackagingReturn.Margin = new System.Windows.Forms.Padding(4);
            cbPackagingReturn.Name = "cbPackagingReturn";
            cbPackagingReturn.Size = new System.Drawing.Size(183, 21);
            cbPackagingReturn.TabIndex = 4;
            cbPackagingReturn.Text = "Verpackungsrücknahme";
            cbPackagingReturn.UseVisualStyleBackColor = true;
            // 
            // tblProductPanel
            // 
            tblProductPanel.ColumnCount = 1;
            tblProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblProductPanel.Controls.Add(ctrlInsurance, 0, 3);
            tblProductPanel.Controls.Add(ctrlIdentCheck, 0, 5);
            tblProductPanel.Controls.Add(ctrlCod, 0, 1);
            tblProductPanel.Controls.Add(gbDeliveryOptions, 0, 0);
            tblProductPanel.Controls.Add(ctrlSenderRequirements, 0, 2);
            tblProductPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tblProductPanel.Location = new System.Drawing.Point(0, 0);
            tblProductPanel.Margin = new System.Windows.Forms.Padding(4);
            tblProductPanel.Name = "tblProductPanel";
            tblProductPanel.RowCount = 7;
            tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblProductPanel.Size = new System.Drawing.Size(803, 500);
            tblProductPanel.TabIndex = 0;
            // 
            // ctrlInsurance
            // 
            ctrlInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlInsurance.Location = new System.Drawing.Point(4, 271);
            ctrlInsurance.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            ctrlInsurance.Name = "ctrlInsurance";
            ctrlInsurance.Size = new System.Drawing.Size(795, 120);
            ctrlInsurance.TabIndex = 3;
            // 
            // ctrlIdentCheck
            // 
            ctrlIdentCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlIdentCheck.Location = new System.Drawing.Point(4, 392);
            ctrlIdentCheck.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            ctrlIdentCheck.MaximumSize = new System.Drawing.Size(0, 89);
            ctrlIdentCheck.MinimumSize = new System.Drawing.Size(0, 89);
            ctrlIdentCheck.Name = "ctrlIdentCheck";
            ctrlIdentCheck.Size = new System.Drawing.Size(795, 89);
            ctrlIdentCheck.TabIndex = 5;
            // 
            // ctrlCod
            // 
            ctrlCod.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlCod.Location = new System.Drawing.Point(3, 85);
            ctrlCod.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            ctrlCod.Name = "ctrlCod";
            ctrlCod.Size = new System.Drawing.Size(797, 123);
            ctrlCod.TabIndex = 1;
            // 
            // ctrlSenderRequirements
            // 
            ctrlSenderRequirements.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlSenderRequirements.Location = new System.Drawing.Point(3, 212);
            ctrlSenderRequirements.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            ctrlSenderRequirements.Name = "ctrlSenderRequirements";
            ctrlSenderRequirements.Size = new System.Drawing.Size(797, 55);
            ctrlSenderRequirements.TabIndex = 2;
            //
            // PaketControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tblProductPanel);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "PaketControl";
            Size = new System.Drawing.Size(803, 500);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            gbDeliveryOptions.ResumeLayout(false);
            tblDeliveryOptionsPanel.ResumeLayout(false);
            tblDeliveryOptionsPanel.PerformLayout();
            tblParcelOutletRouting.ResumeLayout(false);
            tblParcelOutletRouting.PerformLayout();
            tblProductPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
        private System.Windows.Forms.GroupBox gbDeliveryOptions;
        private System.Windows.Forms.TableLayoutPanel tblDeliveryOptionsPanel;
        private System.Windows.Forms.CheckBox cbBulkyGoods;
        private System.Windows.Forms.CheckBox cbShipmentNotification;
        private System.Windows.Forms.CheckBox cbPackagingReturn;
        private System.Windows.Forms.TableLayoutPanel tblParcelOutletRouting;
        private System.Windows.Forms.CheckBox cbParcelOutletRouting;
        private System.Windows.Forms.PictureBox imgParcelOutletRouting;
        private System.Windows.Forms.ToolTip ttParcelOutletRouting;
        private CodControl ctrlCod;
        private System.Windows.Forms.TableLayoutPanel tblProductPanel;
        private System.Windows.Forms.CheckBox cbNoNeighbourDelivery;
        private PersonenbezogeneZustellvorgabenControl ctrlIdentCheck;
        private InsuranceControl ctrlInsurance;
        private SenderRequirementsControl ctrlSenderRequirements;
    }
}
