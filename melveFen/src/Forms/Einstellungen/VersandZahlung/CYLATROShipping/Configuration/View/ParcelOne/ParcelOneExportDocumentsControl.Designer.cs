namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    partial class ParcelOneExportDocumentsControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private talteNor.CheckGroupBox cgbExportDocuments;
        private System.Windows.Forms.TableLayoutPanel tlpExportDocuments;
        private System.Windows.Forms.Label lblExporttyp;
        private System.Windows.Forms.Label lblExplanation;
        private System.Windows.Forms.Label lblCustomsReference;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.Label lblInvoiceNumber;
        private System.Windows.Forms.CheckBox cbUseDefaultExportLanguage;
        private System.Windows.Forms.CheckBox cbShrinkTaricCode;
        private System.Windows.Forms.ComboBox cmbxExportType;
        private System.Windows.Forms.TextBox tbxDescription;
        private System.Windows.Forms.TextBox tbxCustomsReference;
        private System.Windows.Forms.Button btnReference;
        private System.Windows.Forms.TextBox tbxComments;
        private System.Windows.Forms.Label lblLicenseNumber;
        private System.Windows.Forms.Label lblCertificateNumber;
        private System.Windows.Forms.TextBox tbxLicenceNumber;
        private System.Windows.Forms.TextBox tbxCertificateNumber;
        private System.Windows.Forms.Button btnLicenceNumber;
        private System.Windows.Forms.Button btnCertificateNumber;
        private System.Windows.Forms.TextBox tbxInvoiceNumber;
        private System.Windows.Forms.Button btnInvoiceNumber;
        private System.Windows.Forms.Button btnDescription;
        private System.Windows.Forms.Button btnComment;
        private SharedControls.ExportDocumentsPositionCombinedControl exportDocumentsPositionCombinedControl;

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
            cgbExportDocuments = new talteNor.CheckGroupBox();
            tlpExportDocuments = new System.Windows.Forms.TableLayoutPanel();
            cbShrinkTaricCode = new System.Windows.Forms.CheckBox();
            lblExporttyp = new System.Windows.Forms.Label();
            cmbxExportType = new System.Windows.Forms.ComboBox();
            lblExplanation = new System.Windows.Forms.Label();
            tbxDescription = new System.Windows.Forms.TextBox();
            lblCustomsReference = new System.Windows.Forms.Label();
            tbxCustomsReference = new System.Windows.Forms.TextBox();
            btnReference = new System.Windows.Forms.Button();
            lblComments = new System.Windows.Forms.Label();
            tbxComments = new System.Windows.Forms.TextBox();
            lblLicenseNumber = new System.Windows.Forms.Label();
            lblCertificateNumber = new System.Windows.Forms.Label();
            tbxLicenceNumber = new System.Windows.Forms.TextBox();
            tbxCertificateNumber = new System.Windows.Forms.TextBox();
            btnLicenceNumber = new System.Windows.Forms.Button();
            btnCertificateNumber = new System.Windows.Forms.Button();
            lblInvoiceNumber = new System.Windows.Forms.Label();
            tbxInvoiceNumber = new System.Windows.Forms.TextBox();
            btnInvoiceNumber = new System.Windows.Forms.Button();
            btnDescription = new System.Windows.Forms.Button();
            btnComment = new System.Windows.Forms.Button();
            exportDocumentsPositionCombinedControl = new SharedControls.ExportDocumentsPositionCombinedControl();
            cbUseDefaultExportLanguage = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            cgbExportDocuments.SuspendLayout();
            tlpExportDocuments.SuspendLayout();
            SuspendLayout();
            // 
            // cgbExportDocuments
            // 
            cgbExportDocuments.Controls.Add(tlpExportDocuments);
            cgbExportDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            cgbExportDocuments.Location = new System.Drawing.Point(0, 0);
            cgbExportDocuments.Name = "cgbExportDocuments";
            cgbExportDocuments.Size = new System.Drawing.Size(1074, 750);
            cgbExportDocuments.TabIndex = 0;
            cgbExportDocuments.TabStop = false;
            cgbExportDocuments.Text = "Exportdokumente";
            // 
            // tlpExportDocuments
            // 
            tlpExportDocuments.ColumnCount = 3;
            tlpExportDocuments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpExportDocuments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpExportDocuments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpExportDocuments.Controls.Add(cbShrinkTaricCode, 1, 8);
            tlpExportDocuments.Controls.Add(lblExporttyp, 0, 0);
            tlpExportDocuments.Controls.Add(cmbxExportType, 1, 0);
            tlpExportDocuments.Controls.Add(lblExplanation, 0, 1);
            tlpExportDocuments.Controls.Add(tbxDescription, 1, 1);
            tlpExportDocuments.Controls.Add(lblCustomsReference, 0, 4);
            tlpExportDocuments.Controls.Add(tbxCustomsReference, 1, 4);
            tlpExportDocuments.Controls.Add(btnReference, 2, 4);
            tlpExportDocuments.Controls.Add(lblComments, 0, 3);
            tlpExportDocuments.Controls.Add(tbxComments, 1, 3);
            tlpExportDocuments.Controls.Add(lblLicenseNumber, 0, 6);
            tlpExportDocuments.Controls.Add(lblCertificateNumber, 0, 7);
            tlpExportDocuments.Controls.Add(tbxLicenceNumber, 1, 6);
            tlpExportDocuments.Controls.Add(tbxCertificateNumber, 1, 7);
            tlpExportDocuments.Controls.Add(btnLicenceNumber, 2, 6);
            tlpExportDocuments.Controls.Add(btnCertificateNumber, 2, 7);
            tlpExportDocuments.Controls.Add(lblInvoiceNumber, 0, 5);
            tlpExportDocuments.Controls.Add(tbxInvoiceNumber, 1, 5);
            tlpExportDocuments.Controls.Add(btnInvoiceNumber, 2, 5);
            tlpExportDocuments.Controls.Add(btnDescription, 2, 1);
            tlpExportDocuments.Controls.Add(btnComment, 2, 3);
            tlpExportDocuments.Controls.Add(exportDocumentsPositionCombinedControl, 0, 9);
            tlpExportDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpExportDocuments.Location = new System.Drawing.Point(3, 16);
            tlpExportDocuments.Name = "tlpExportDocuments";
            tlpExportDocuments.RowCount = 10;
            tlpExportDocuments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpExportDocuments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpExportDocuments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpExportDocuments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpExportDocuments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpExportDocuments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpExportDocuments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpExportDocuments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpExportDocuments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpExportDocuments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 350F));
            tlpExportDocuments.Size = new System.Drawing.Size(1068, 731);
            tlpExportDocuments.TabIndex = 0;
            // 
            // cbShrinkTaricCode
            // 
            cbShrinkTaricCode.AutoSize = true;
            cbShrinkTaricCode.Dock = System.Windows.Forms.DockStyle.Fill;
            cbShrinkTaricCode.Location = new System.Drawing.Point(128, 197);
            cbShrinkTaricCode.Margin = new System.Windows.Forms.Padding(2);
            cbShrinkTaricCode.Name = "cbShrinkTaricCode";
            cbShrinkTaricCode.Size = new System.Drawing.Size(227, 19);
            cbShrinkTaricCode.TabIndex = 3;
            cbShrinkTaricCode.Text = "Zolltarifnummer auf 8 Stellen kürzen";
            cbShrinkTaricCode.UseVisualStyleBackColor = true;
            // 
            // lblExporttyp
            // 
            lblExporttyp.AutoSize = true;
            lblExporttyp.Dock = System.Windows.Forms.DockStyle.Fill;
            lblExporttyp.Location = new System.Drawing.Point(3, 0);
            lblExporttyp.Name = "lblExporttyp";
            lblExporttyp.Size = new System.Drawing.Size(120, 27);
            lblExporttyp.TabIndex = 0;
            lblExporttyp.Text = "Exportart:";
            lblExporttyp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbxExportType
            // 
            cmbxExportType.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbxExportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbxExportType.FormattingEnabled = true;
            cmbxExportType.Location = new System.Drawing.Point(129, 3);
            cmbxExportType.Name = "cmbxExportType";
            cmbxExportType.Size = new System.Drawing.Size(225, 21);
            cmbxExportType.TabIndex = 0;
            // 
            // lblExplanation
            // 
            lblExplanation.AutoSize = true;
            lblExplanation.Dock = System.Windows.Forms.DockStyle.Fill;
            lblExplanation.Location = new System.Drawing.Point(3, 27);
            lblExplanation.Name = "lblExplanation";
            lblExplanation.Size = new System.Drawing.Size(120, 28);
            lblExplanation.TabIndex = 2;
            lblExplanation.Text = "Beschreibung:";
            lblExplanation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxDescription
            // 
            tbxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            tbxDescription.Location = new System.Drawing.Point(129, 30);
            tbxDescription.Name = "tbxDescription";
            tbxDescription.Size = new System.Drawing.Size(225, 20);
            tbxDescription.TabIndex = 1;
            // 
            // lblCustomsReference
            // 
            lblCustomsReference.AutoSize = true;
            lblCustomsReference.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCustomsReference.Location = new System.Drawing.Point(3, 83);
            lblCustomsReference.Name = "lblCustomsReference";
            lblCustomsReference.Size = new System.Drawing.Size(120, 28);
            lblCustomsReference.TabIndex = 5;
            lblCustomsReference.Text = "Referenz:";
            lblCustomsReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxCustomsReference
            // 
            tbxCustomsReference.Dock = System.Windows.Forms.DockStyle.Fill;
            tbxCustomsReference.Location = new System.Drawing.Point(129, 86);
            tbxCustomsReference.Name = "tbxCustomsReference";
            tbxCustomsReference.Size = new System.Drawing.Size(225, 20);
            tbxCustomsReference.TabIndex = 7;
            // 
            // btnReference
            // 
            btnReference.Location = new System.Drawing.Point(360, 86);
            btnReference.Name = "btnReference";
            btnReference.Size = new System.Drawing.Size(29, 22);
            btnReference.TabIndex = 8;
            btnReference.Text = "...";
            btnReference.UseVisualStyleBackColor = true;
            btnReference.Click += btnReference_Click;
            // 
            // lblComments
            // 
            lblComments.AutoSize = true;
            lblComments.Dock = System.Windows.Forms.DockStyle.Fill;
            lblComments.Location = new System.Drawing.Point(3, 55);
            lblComments.Name = "lblComments";
            lblComments.Size = new System.Drawing.Size(120, 28);
            lblComments.TabIndex = 7;
            lblComments.Text = "Kommentar:";
            lblComments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxComments
            // 
            tbxComments.Dock = System.Windows.Forms.DockStyle.Fill;
            tbxComments.Location = new System.Drawing.Point(129, 58);
            tbxComments.Name = "tbxComments";
            tbxComments.Size = new System.Drawing.Size(225, 20);
            tbxComments.TabIndex = 5;
            // 
            // lblLicenseNumber
            // 
            lblLicenseNumber.AutoSize = true;
            lblLicenseNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            lblLicenseNumber.Location = new System.Drawing.Point(3, 139);
            lblLicenseNumber.Name = "lblLicenseNumber";
            lblLicenseNumber.Size = new System.Drawing.Size(120, 28);
            lblLicenseNumber.TabIndex = 9;
            lblLicenseNumber.Text = "Lizenznummer:";
            lblLicenseNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCertificateNumber
            // 
            lblCertificateNumber.AutoSize = true;
            lblCertificateNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCertificateNumber.Location = new System.Drawing.Point(3, 167);
            lblCertificateNumber.Name = "lblCertificateNumber";
            lblCertificateNumber.Size = new System.Drawing.Size(120, 28);
            lblCertificateNumber.TabIndex = 10;
            lblCertificateNumber.Text = "Zertifikatsnummer:";
            lblCertificateNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxLicenceNumber
            // 
            tbxLicenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            tbxLicenceNumber.Location = new System.Drawing.Point(129, 142);
            tbxLicenceNumber.Name = "tbxLicenceNumber";
            tbxLicenceNumber.Size = new System.Drawing.Size(225, 20);
            tbxLicenceNumber.TabIndex = 11;
            // 
            // tbxCertificateNumber
            // 
            tbxCertificateNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            tbxCertificateNumber.Location = new System.Drawing.Point(129, 170);
            tbxCertificateNumber.Name = "tbxCertificateNumber";
            tbxCertificateNumber.Size = new System.Drawing.Size(225, 20);
            tbxCertificateNumber.TabIndex = 13;
            // 
            // btnLicenceNumber
            // 
            btnLicenceNumber.Location = new System.Drawing.Point(360, 142);
            btnLicenceNumber.Name = "btnLicenceNumber";
            btnLicenceNumber.Size = new System.Drawing.Size(29, 22);
            btnLicenceNumber.TabIndex = 12;
            btnLicenceNumber.Text = "...";
            btnLicenceNumber.UseVisualStyleBackColor = true;
            btnLicenceNumber.Click += btnLicenceNumber_Click;
            // 
            // btnCertificateNumber
            // 
            btnCertificateNumber.Location = new System.Drawing.Point(360, 170);
            btnCertificateNumber.Name = "btnCertificateNumber";
            btnCertificateNumber.Size = new System.Drawing.Size(29, 22);
            btnCertificateNumber.TabIndex = 14;
            btnCertificateNumber.Text = "...";
            btnCertificateNumber.UseVisualStyleBackColor = true;
            btnCertificateNumber.Click += btnCertificateNumber_Click;
            // 
            // lblInvoiceNumber
            // 
            lblInvoiceNumber.AutoSize = true;
            lblInvoiceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            lblInvoiceNumber.Location = new System.Drawing.Point(3, 111);
            lblInvoiceNumber.Name = "lblInvoiceNumber";
            lblInvoiceNumber.Size = new System.Drawing.Size(120, 28);
            lblInvoiceNumber.TabIndex = 15;
            lblInvoiceNumber.Text = "Rechnungsnummer:";
            lblInvoiceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxInvoiceNumber
            // 
            tbxInvoiceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            tbxInvoiceNumber.Location = new System.Drawing.Point(129, 114);
            tbxInvoiceNumber.Name = "tbxInvoiceNumber";
            tbxInvoiceNumber.Size = new System.Drawing.Size(225, 20);
            tbxInvoiceNumber.TabIndex = 9;
            // 
            // btnInvoiceNumber
            // 
            btnInvoiceNumber.Location = new System.Drawing.Point(360, 114);
            btnInvoiceNumber.Name = "btnInvoiceNumber";
            btnInvoiceNumber.Size = new System.Drawing.Size(29, 22);
            btnInvoiceNumber.TabIndex = 10;
            btnInvoiceNumber.Text = "...";
            btnInvoiceNumber.UseVisualStyleBackColor = true;
            btnInvoiceNumber.Click += btnInvoiceNumber_Click;
            // 
            // btnDescription
            // 
            btnDescription.Location = new System.Drawing.Point(360, 30);
            btnDescription.Name = "btnDescription";
            btnDescription.Size = new System.Drawing.Size(29, 22);
            btnDescription.TabIndex = 2;
            btnDescription.Text = "...";
            btnDescription.UseVisualStyleBackColor = true;
            btnDescription.Click += btnDescription_Click;
            // 
            // btnComment
            // 
            btnComment.Location = new System.Drawing.Point(360, 58);
            btnComment.Name = "btnComment";
            btnComment.Size = new System.Drawing.Size(29, 22);
            btnComment.TabIndex = 6;
            btnComment.Text = "...";
            btnComment.UseVisualStyleBackColor = true;
            btnComment.Click += btnComment_Click;
            // 
            // exportDocumentsPositionCombinedControl
            // 
            tlpExportDocuments.SetColumnSpan(exportDocumentsPositionCombinedControl, 3);
            exportDocumentsPositionCombinedControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            exportDocumentsPositionCombinedControl.ExportDocumentCombinedPositionTaricCode = string.Empty;
            exportDocumentsPositionCombinedControl.ExportDocumentOrigionCountry = string.Empty;
            exportDocumentsPositionCombinedControl.ExportDocumentPositionAt = string.Empty;
            exportDocumentsPositionCombinedControl.ExportDocumentPositionCombinedText = string.Empty;
            exportDocumentsPositionCombinedControl.Location = new System.Drawing.Point(3, 221);
            exportDocumentsPositionCombinedControl.MinimumSize = new System.Drawing.Size(441, 450);
            exportDocumentsPositionCombinedControl.Name = "exportDocumentsPositionCombinedControl";
            exportDocumentsPositionCombinedControl.Size = new System.Drawing.Size(1066, 507);
            exportDocumentsPositionCombinedControl.TabIndex = 16;
            exportDocumentsPositionCombinedControl.UseExportDocumentsPositionCombinedControl = false;
            // 
            // cbUseDefaultExportLanguage
            // 
            cbUseDefaultExportLanguage.AutoSize = true;
            cbUseDefaultExportLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            cbUseDefaultExportLanguage.Location = new System.Drawing.Point(145, 57);
            cbUseDefaultExportLanguage.Margin = new System.Windows.Forms.Padding(2);
            cbUseDefaultExportLanguage.Name = "cbUseDefaultExportLanguage";
            cbUseDefaultExportLanguage.Size = new System.Drawing.Size(259, 19);
            cbUseDefaultExportLanguage.TabIndex = 3;
            cbUseDefaultExportLanguage.Text = "Artikelname bevorzugt auf Englisch";
            cbUseDefaultExportLanguage.UseVisualStyleBackColor = true;
            // 
            // ParcelOneExportDocumentsControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(cgbExportDocuments);
            Name = "ParcelOneExportDocumentsControl";
            Size = new System.Drawing.Size(1074, 750);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            cgbExportDocuments.ResumeLayout(false);
            cgbExportDocuments.PerformLayout();
            tlpExportDocuments.ResumeLayout(false);
            tlpExportDocuments.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
