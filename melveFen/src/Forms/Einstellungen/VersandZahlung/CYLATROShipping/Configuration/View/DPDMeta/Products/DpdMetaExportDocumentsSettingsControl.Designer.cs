namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.Products
{
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;

    partial class DpdMetaExportDocumentsSettingsControl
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
            tblDhlExporttDocumentSettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            tbInvoiceNumber = new System.Windows.Forms.TextBox();
            lblInvoiceNumber = new System.Windows.Forms.Label();
            ckShrinkDescription = new System.Windows.Forms.CheckBox();
            lblExportType = new System.Windows.Forms.Label();
            cbExportType = new System.Windows.Forms.ComboBox();
            btnExportDescription = new System.Windows.Forms.Button();
            tbExportTypeDescription = new System.Windows.Forms.TextBox();
            lblExportTypeDescription = new System.Windows.Forms.Label();
            cbElectronicNotification = new System.Windows.Forms.CheckBox();
            lblTermsOfTrade = new System.Windows.Forms.Label();
            cbTermsOfTrade = new System.Windows.Forms.ComboBox();
            exportDocumentsPositionCombinedControl = new ExportDocumentsPositionCombinedControl();
            btnInvoiceNumber = new System.Windows.Forms.Button();
            cbShrinkTaricCode = new System.Windows.Forms.CheckBox();
            lblMrn = new System.Windows.Forms.Label();
            tbMrn = new System.Windows.Forms.TextBox();
            btnMrn = new System.Windows.Forms.Button();
            gbCreateExportDocuments = new talteNor.CheckGroupBox();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            tblDhlExporttDocumentSettingsPanel.SuspendLayout();
            gbCreateExportDocuments.SuspendLayout();
            SuspendLayout();
            // 
            // tblDhlExporttDocumentSettingsPanel
            // 
            tblDhlExporttDocumentSettingsPanel.ColumnCount = 6;
            tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            tblDhlExporttDocumentSettingsPanel.Controls.Add(lblExportType, 0, 1);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(cbExportType, 1, 1);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(lblExportTypeDescription, 0, 2);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(tbExportTypeDescription, 1, 2);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(btnExportDescription, 3, 2);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(lblInvoiceNumber, 0, 3);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(tbInvoiceNumber, 1, 3);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(btnInvoiceNumber, 3, 3);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(lblMrn, 0, 4);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(tbMrn, 1, 4);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(btnMrn, 5, 4);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(lblTermsOfTrade, 0, 5);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(cbTermsOfTrade, 1, 5);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(ckShrinkDescription, 1, 7);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(cbShrinkTaricCode, 2, 7);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(cbElectronicNotification, 2, 6);
            tblDhlExporttDocumentSettingsPanel.Controls.Add(exportDocumentsPositionCombinedControl, 0, 9);
            tblDhlExporttDocumentSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tblDhlExporttDocumentSettingsPanel.Location = new System.Drawing.Point(4, 19);
            tblDhlExporttDocumentSettingsPanel.Margin = new System.Windows.Forms.Padding(4);
            tblDhlExporttDocumentSettingsPanel.Name = "tblDhlExporttDocumentSettingsPanel";
            tblDhlExporttDocumentSettingsPanel.RowCount = 15;
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblDhlExporttDocumentSettingsPanel.Size = new System.Drawing.Size(1105, 592);
            tblDhlExporttDocumentSettingsPanel.TabIndex = 3;
            // 
            // tbInvoiceNumber
            // 
            tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tbInvoiceNumber, 4);
            tbInvoiceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            tbInvoiceNumber.Location = new System.Drawing.Point(202, 112);
            tbInvoiceNumber.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            tbInvoiceNumber.Name = "tbInvoiceNumber";
            tbInvoiceNumber.Size = new System.Drawing.Size(846, 22);
            tbInvoiceNumber.TabIndex = 3;
            // 
            // lblInvoiceNumber
            // 
            lblInvoiceNumber.AutoSize = true;
            lblInvoiceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            lblInvoiceNumber.Location = new System.Drawing.Point(4, 106);
            lblInvoiceNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblInvoiceNumber.Name = "lblInvoiceNumber";
            lblInvoiceNumber.Size = new System.Drawing.Size(190, 38);
            lblInvoiceNumber.TabIndex = 25;
            lblInvoiceNumber.Text = "Rechnungsnummer:";
            lblInvoiceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckShrinkDescription
            // 
            ckShrinkDescription.AutoSize = true;
            tblDhlExporttDocumentSettingsPanel.SetColumnSpan(ckShrinkDescription, 2);
            ckShrinkDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            ckShrinkDescription.Location = new System.Drawing.Point(202, 256);
            ckShrinkDescription.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            ckShrinkDescription.Name = "ckShrinkDescription";
            ckShrinkDescription.Size = new System.Drawing.Size(237, 20);
            ckShrinkDescription.TabIndex = 8;
            ckShrinkDescription.Text = "Artikelname automatisch kürzen";
            ckShrinkDescription.UseVisualStyleBackColor = true;
            // 
            // lblExportType
            // 
            lblExportType.AutoSize = true;
            lblExportType.Dock = System.Windows.Forms.DockStyle.Fill;
            lblExportType.Location = new System.Drawing.Point(4, 42);
            lblExportType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblExportType.Name = "lblExportType";
            lblExportType.Size = new System.Drawing.Size(190, 32);
            lblExportType.TabIndex = 8;
            lblExportType.Text = "Exportart:";
            lblExportType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbExportType
            // 
            tblDhlExporttDocumentSettingsPanel.SetColumnSpan(cbExportType, 4);
            cbExportType.Dock = System.Windows.Forms.DockStyle.Fill;
            cbExportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbExportType.FormattingEnabled = true;
            cbExportType.Location = new System.Drawing.Point(202, 46);
            cbExportType.Margin = new System.Windows.Forms.Padding(4);
            cbExportType.Name = "cbExportType";
            cbExportType.Size = new System.Drawing.Size(899, 24);
            cbExportType.TabIndex = 1;
            // 
            // tbExportTypeDescription
            // 
            tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tbExportTypeDescription, 4);
            tbExportTypeDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            tbExportTypeDescription.Location = new System.Drawing.Point(202, 80);
            tbExportTypeDescription.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            tbExportTypeDescription.Name = "tbExportTypeDescription";
            tbExportTypeDescription.Size = new System.Drawing.Size(899, 22);
            tbExportTypeDescription.TabIndex = 2;
            // 
            // lblExportTypeDescription
            // 
            lblExportTypeDescription.AutoSize = true;
            lblExportTypeDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            lblExportTypeDescription.Location = new System.Drawing.Point(4, 74);
            lblExportTypeDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblExportTypeDescription.Name = "lblExportTypeDescription";
            lblExportTypeDescription.Size = new System.Drawing.Size(190, 32);
            lblExportTypeDescription.TabIndex = 9;
            lblExportTypeDescription.Text = "Beschreibung:";
            lblExportTypeDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbElectronicNotification
            // 
            cbElectronicNotification.AutoSize = true;
            tblDhlExporttDocumentSettingsPanel.SetColumnSpan(cbElectronicNotification, 3);
            cbElectronicNotification.Dock = System.Windows.Forms.DockStyle.Fill;
            cbElectronicNotification.Location = new System.Drawing.Point(447, 225);
            cbElectronicNotification.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            cbElectronicNotification.Name = "cbElectronicNotification";
            cbElectronicNotification.Size = new System.Drawing.Size(654, 20);
            cbElectronicNotification.TabIndex = 6;
            cbElectronicNotification.Text = "Sendung mit elektronischer Ausfuhranmeldung";
            cbElectronicNotification.UseVisualStyleBackColor = true;
            // 
            // lblTermsOfTrade
            // 
            lblTermsOfTrade.AutoSize = true;
            lblTermsOfTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTermsOfTrade.Location = new System.Drawing.Point(4, 186);
            lblTermsOfTrade.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblTermsOfTrade.Name = "lblTermsOfTrade";
            lblTermsOfTrade.Size = new System.Drawing.Size(190, 32);
            lblTermsOfTrade.TabIndex = 10;
            lblTermsOfTrade.Text = "Frankatur:";
            lblTermsOfTrade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTermsOfTrade
            // 
            tblDhlExporttDocumentSettingsPanel.SetColumnSpan(cbTermsOfTrade, 4);
            cbTermsOfTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            cbTermsOfTrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbTermsOfTrade.FormattingEnabled = true;
            cbTermsOfTrade.Location = new System.Drawing.Point(202, 190);
            cbTermsOfTrade.Margin = new System.Windows.Forms.Padding(4);
            cbTermsOfTrade.Name = "cbTermsOfTrade";
            cbTermsOfTrade.Size = new System.Drawing.Size(899, 24);
            cbTermsOfTrade.TabIndex = 5;
            // 
            // exportDocumentsPositionCombinedControl
            // 
            tblDhlExporttDocumentSettingsPanel.SetColumnSpan(exportDocumentsPositionCombinedControl, 6);
            exportDocumentsPositionCombinedControl.Dock = System.Windows.Forms.DockStyle.Fill;
            exportDocumentsPositionCombinedControl.ExportDocumentCombinedPositionTaricCode = string.Empty;
            exportDocumentsPositionCombinedControl.ExportDocumentOrigionCountry = string.Empty;
            exportDocumentsPositionCombinedControl.ExportDocumentPositionAt = string.Empty;
            exportDocumentsPositionCombinedControl.ExportDocumentPositionCombinedText = string.Empty;
            exportDocumentsPositionCombinedControl.Location = new System.Drawing.Point(3, 282);
            exportDocumentsPositionCombinedControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            exportDocumentsPositionCombinedControl.MinimumSize = new System.Drawing.Size(588, 100);
            exportDocumentsPositionCombinedControl.Name = "exportDocumentsPositionCombinedControl";
            exportDocumentsPositionCombinedControl.Size = new System.Drawing.Size(1099, 123);
            exportDocumentsPositionCombinedControl.TabIndex = 2;
            exportDocumentsPositionCombinedControl.UseExportDocumentsPositionCombinedControl = true;
            // 
            // btnInvoiceNumber
            // 
            btnInvoiceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            btnInvoiceNumber.Location = new System.Drawing.Point(1056, 110);
            btnInvoiceNumber.Margin = new System.Windows.Forms.Padding(4);
            btnInvoiceNumber.Name = "btnInvoiceNumber";
            btnInvoiceNumber.Size = new System.Drawing.Size(45, 30);
            btnInvoiceNumber.TabIndex = 26;
            btnInvoiceNumber.Text = "...";
            btnInvoiceNumber.UseVisualStyleBackColor = true;
            btnInvoiceNumber.Click += btnInvoiceNumber_Click;
            // 
            // btnExportDescription
            // 
            btnExportDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            btnExportDescription.Location = new System.Drawing.Point(1056, 110);
            btnExportDescription.Margin = new System.Windows.Forms.Padding(4);
            btnExportDescription.Name = "btnExportDescription";
            btnExportDescription.Size = new System.Drawing.Size(45, 30);
            btnExportDescription.TabIndex = 26;
            btnExportDescription.Text = "...";
            btnExportDescription.UseVisualStyleBackColor = true;
            btnExportDescription.Click += btnExportDescription_Click;
            // 
            // cbShrinkTaricCode
            // 
            cbShrinkTaricCode.AutoSize = true;
            cbShrinkTaricCode.Dock = System.Windows.Forms.DockStyle.Fill;
            cbShrinkTaricCode.Location = new System.Drawing.Point(447, 256);
            cbShrinkTaricCode.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            cbShrinkTaricCode.Name = "cbShrinkTaricCode";
            cbShrinkTaricCode.Size = new System.Drawing.Size(237, 20);
            cbShrinkTaricCode.TabIndex = 8;
            cbShrinkTaricCode.Text = "Zolltarifnummer auf 8 Stellen kürzen";
            cbShrinkTaricCode.UseVisualStyleBackColor = true;
            // 
            // lblMrn
            // 
            lblMrn.AutoSize = true;
            lblMrn.Dock = System.Windows.Forms.DockStyle.Fill;
            lblMrn.Location = new System.Drawing.Point(7, 144);
            lblMrn.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            lblMrn.Name = "lblMrn";
            lblMrn.Size = new System.Drawing.Size(184, 42);
            lblMrn.TabIndex = 25;
            lblMrn.Text = "MR Nummer:";
            lblMrn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMrn
            // 
            tblDhlExporttDocumentSettingsPanel.SetColumnSpan(tbMrn, 4);
            tbMrn.Dock = System.Windows.Forms.DockStyle.Fill;
            tbMrn.Location = new System.Drawing.Point(205, 153);
            tbMrn.Margin = new System.Windows.Forms.Padding(7, 9, 7, 6);
            tbMrn.Name = "tbMrn";
            tbMrn.Size = new System.Drawing.Size(840, 22);
            tbMrn.TabIndex = 2;
            // 
            // btnMrn
            // 
            btnMrn.Dock = System.Windows.Forms.DockStyle.Fill;
            btnMrn.Location = new System.Drawing.Point(1057, 149);
            btnMrn.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            btnMrn.Name = "btnMrn";
            btnMrn.Size = new System.Drawing.Size(43, 32);
            btnMrn.TabIndex = 26;
            btnMrn.Text = "...";
            btnMrn.UseVisualStyleBackColor = true;
            btnMrn.Click += btnMrn_Click;
            // 
            // gbCreateExportDocuments
            // 
            gbCreateExportDocuments.AutoSize = true;
            gbCreateExportDocuments.Controls.Add(tblDhlExporttDocumentSettingsPanel);
            gbCreateExportDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            gbCreateExportDocuments.Location = new System.Drawing.Point(0, 0);
            gbCreateExportDocuments.Margin = new System.Windows.Forms.Padding(4);
            gbCreateExportDocuments.Name = "gbCreateExportDocuments";
            gbCreateExportDocuments.Padding = new System.Windows.Forms.Padding(4);
            gbCreateExportDocuments.Size = new System.Drawing.Size(1113, 500);
            gbCreateExportDocuments.TabIndex = 0;
            gbCreateExportDocuments.TabStop = false;
            gbCreateExportDocuments.Text = "International - Exportdokumente";
            // 
            // DpdMetaExportDocumentsSettingsControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gbCreateExportDocuments);
            Margin = new System.Windows.Forms.Padding(4);
            MinimumSize = new System.Drawing.Size(588, 400);
            Name = "ExportDocumentsSettingsControl";
            Size = new System.Drawing.Size(1113, 400);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            tblDhlExporttDocumentSettingsPanel.ResumeLayout(false);
            tblDhlExporttDocumentSettingsPanel.PerformLayout();
            gbCreateExportDocuments.ResumeLayout(false);
            gbCreateExportDocuments.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblDhlExporttDocumentSettingsPanel;
        private System.Windows.Forms.TextBox tbInvoiceNumber;
        private System.Windows.Forms.Label lblInvoiceNumber;
        private System.Windows.Forms.CheckBox ckShrinkDescription;
        private System.Windows.Forms.Label lblExportType;
        private System.Windows.Forms.ComboBox cbExportType;
        private System.Windows.Forms.TextBox tbExportTypeDescription;
        private System.Windows.Forms.Label lblExportTypeDescription;
        private System.Windows.Forms.CheckBox cbElectronicNotification;
        private System.Windows.Forms.Label lblTermsOfTrade;
        private System.Windows.Forms.ComboBox cbTermsOfTrade;
        private talteNor.CheckGroupBox gbCreateExportDocuments;
        private System.Windows.Forms.Button btnInvoiceNumber;
        private System.Windows.Forms.CheckBox cbShrinkTaricCode;
        private System.Windows.Forms.Button btnExportDescription;
        private ExportDocumentsPositionCombinedControl exportDocumentsPositionCombinedControl;
        private System.Windows.Forms.Label lblMrn;
        private System.Windows.Forms.TextBox tbMrn;
        private System.Windows.Forms.Button btnMrn;
    }
}
