namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4
{
    partial class ProductControl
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
            if (disposing && ( components != null ))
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
            this.tblMainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tblProductSettingsContainerPanel = new System.Windows.Forms.TableLayoutPanel();
            this.gbProductSelection = new System.Windows.Forms.GroupBox();
            this.tblProductSelectionPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnInvoiceNumber = new System.Windows.Forms.Button();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblEkp = new System.Windows.Forms.Label();
            this.cbEkp = new System.Windows.Forms.ComboBox();
            this.cbProduct = new System.Windows.Forms.ComboBox();
            ( (System.ComponentModel.ISupportInitialize)( this.errorProvider1 ) ).BeginInit();
            this.tblMainPanel.SuspendLayout();
            this.gbProductSelection.SuspendLayout();
            this.tblProductSelectionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMainPanel
            // 
            this.tblMainPanel.ColumnCount = 1;
            this.tblMainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainPanel.Controls.Add(this.tblProductSettingsContainerPanel, 0, 1);
            this.tblMainPanel.Controls.Add(this.gbProductSelection, 0, 0);
            this.tblMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMainPanel.Location = new System.Drawing.Point(0, 0);
            this.tblMainPanel.Margin = new System.Windows.Forms.Padding(2);
            this.tblMainPanel.Name = "tblMainPanel";
            this.tblMainPanel.RowCount = 2;
            this.tblMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainPanel.Size = new System.Drawing.Size(736, 423);
            this.tblMainPanel.TabIndex = 0;
            // 
            // tblProductSettingsContainerPanel
            // 
            this.tblProductSettingsContainerPanel.ColumnCount = 1;
            this.tblProductSettingsContainerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblProductSettingsContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblProductSettingsContainerPanel.Location = new System.Drawing.Point(2, 79);
            this.tblProductSettingsContainerPanel.Margin = new System.Windows.Forms.Padding(2);
            this.tblProductSettingsContainerPanel.Name = "tblProductSettingsContainerPanel";
            this.tblProductSettingsContainerPanel.RowCount = 1;
            this.tblProductSettingsContainerPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblProductSettingsContainerPanel.Size = new System.Drawing.Size(732, 342);
            this.tblProductSettingsContainerPanel.TabIndex = 1;
            // 
            // gbProductSelection
            // 
            this.gbProductSelection.Controls.Add(this.tblProductSelectionPanel);
            this.gbProductSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProductSelection.Location = new System.Drawing.Point(2, 2);
            this.gbProductSelection.Margin = new System.Windows.Forms.Padding(2);
            this.gbProductSelection.Name = "gbProductSelection";
            this.gbProductSelection.Padding = new System.Windows.Forms.Padding(2);
            this.gbProductSelection.Size = new System.Drawing.Size(732, 73);
            this.gbProductSelection.TabIndex = 0;
            this.gbProductSelection.TabStop = false;
            this.gbProductSelection.Text = "Produkt";
            // 
            // tblProductSelectionPanel
            // 
            this.tblProductSelectionPanel.ColumnCount = 3;
            this.tblProductSelectionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblProductSelectionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProductSelectionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblProductSelectionPanel.Controls.Add(this.btnInvoiceNumber, 2, 1);
            this.tblProductSelectionPanel.Controls.Add(this.lblProduct, 0, 0);
            this.tblProductSelectionPanel.Controls.Add(this.lblEkp, 0, 1);
            this.tblProductSelectionPanel.Controls.Add(this.cbEkp, 1, 1);
            this.tblProductSelectionPanel.Controls.Add(this.cbProduct, 1, 0);
            this.tblProductSelectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblProductSelectionPanel.Location = new System.Drawing.Point(2, 15);
            this.tblProductSelectionPanel.Margin = new System.Windows.Forms.Padding(2);
            this.tblProductSelectionPanel.Name = "tblProductSelectionPanel";
            this.tblProductSelectionPanel.RowCount = 3;
            this.tblProductSelectionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductSelectionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductSelectionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProductSelectionPanel.Size = new System.Drawing.Size(728, 56);
            this.tblProductSelectionPanel.TabIndex = 0;
            // 
            // btnInvoiceNumber
            // 
            this.btnInvoiceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnInvoiceNumber.Location = new System.Drawing.Point(691, 28);
            this.btnInvoiceNumber.Name = "btnInvoiceNumber";
            this.btnInvoiceNumber.Size = new System.Drawing.Size(34, 23);
            this.btnInvoiceNumber.TabIndex = 27;
            this.btnInvoiceNumber.Text = "...";
            this.btnInvoiceNumber.UseVisualStyleBackColor = true;
            this.btnInvoiceNumber.Click += new System.EventHandler(this.btnInvoiceNumber_Click);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProduct.Location = new System.Drawing.Point(2, 0);
            this.lblProduct.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(110, 25);
            this.lblProduct.TabIndex = 1;
            this.lblProduct.Text = "Produkt:";
            this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEkp
            // 
            this.lblEkp.AutoSize = true;
            this.lblEkp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEkp.Location = new System.Drawing.Point(2, 25);
            this.lblEkp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEkp.Name = "lblEkp";
            this.lblEkp.Size = new System.Drawing.Size(110, 29);
            this.lblEkp.TabIndex = 0;
            this.lblEkp.Text = "Abrechnungsnummer:";
            this.lblEkp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbEkp
            // 
            this.cbEkp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEkp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEkp.FormattingEnabled = true;
            this.cbEkp.Location = new System.Drawing.Point(116, 30);
            this.cbEkp.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.cbEkp.Name = "cbEkp";
            this.cbEkp.Size = new System.Drawing.Size(570, 21);
            this.cbEkp.TabIndex = 2;
            // 
            // cbProduct
            // 
            this.tblProductSelectionPanel.SetColumnSpan(this.cbProduct, 2);
            this.cbProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProduct.FormattingEnabled = true;
            this.cbProduct.Location = new System.Drawing.Point(116, 2);
            this.cbProduct.Margin = new System.Windows.Forms.Padding(2);
            this.cbProduct.Name = "cbProduct";
            this.cbProduct.Size = new System.Drawing.Size(610, 21);
            this.cbProduct.TabIndex = 1;
            // 
            // ProductControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMainPanel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ProductControl";
            this.Size = new System.Drawing.Size(736, 423);
            ( (System.ComponentModel.ISupportInitialize)( this.errorProvider1 ) ).EndInit();
            this.tblMainPanel.ResumeLayout(false);
            this.gbProductSelection.ResumeLayout(false);
            this.tblProductSelectionPanel.ResumeLayout(false);
            this.tblProductSelectionPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMainPanel;
        private System.Windows.Forms.GroupBox gbProductSelection;
        private System.Windows.Forms.TableLayoutPanel tblProductSelectionPanel;
        private System.Windows.Forms.Label lblEkp;
        private System.Windows.Forms.ComboBox cbEkp;
        private System.Windows.Forms.ComboBox cbProduct;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.TableLayoutPanel tblProductSettingsContainerPanel;
        private System.Windows.Forms.Button btnInvoiceNumber;
    }
}
