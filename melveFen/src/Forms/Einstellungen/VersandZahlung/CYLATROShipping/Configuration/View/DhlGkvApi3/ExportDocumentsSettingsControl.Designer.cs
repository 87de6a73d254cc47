namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3
{
    partial class ExportDocumentsSettingsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblDhlExporttDocumentSettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tbInvoiceNumber = new System.Windows.Forms.TextBox();
            this.lblInvoiceNumber = new System.Windows.Forms.Label();
            this.ckShrinkDescription = new System.Windows.Forms.CheckBox();
            this.lblExportType = new System.Windows.Forms.Label();
            this.cbExportType = new System.Windows.Forms.ComboBox();
            this.tbExportTypeDescription = new System.Windows.Forms.TextBox();
            this.lblExportTypeDescription = new System.Windows.Forms.Label();
            this.cbElectronicNotification = new System.Windows.Forms.CheckBox();
            this.lblTermsOfTrade = new System.Windows.Forms.Label();
            this.cbTermsOfTrade = new System.Windows.Forms.ComboBox();
            this.exportDocumentsPositionCombinedControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.ExportDocumentsPositionCombinedControl();
            this.btnInvoiceNumber = new System.Windows.Forms.Button();
            this.cbShrinkTaricCode = new System.Windows.Forms.CheckBox();
            this.tbExportCustomsReferenceNumberAddressee = new System.Windows.Forms.TextBox();
            this.lblExportCustomsReferenceNumberAddressee = new System.Windows.Forms.Label();
            this.btnExportCustomsReferenceNumberAddressee = new System.Windows.Forms.Button();
            this.tbExportCustomsReferenceNumberSender = new System.Windows.Forms.TextBox();
            this.lblExportCustomsReferenceNumberSender = new System.Windows.Forms.Label();
            this.btnExportCustomsReferenceNumberSender = new System.Windows.Forms.Button();
            this.tblDppdInfoBoxPanel = new System.Windows.Forms.TableLayoutPanel();
            this.imgAdditionalPddpInfo = new System.Windows.Forms.PictureBox();
            this.cbPostalDeliveredDutyPaidType = new System.Windows.Forms.CheckBox();
            this.lblMrn = new System.Windows.Forms.Label();
            this.tbMrn = new System.Windows.Forms.TextBox();
            this.btnMrn = new System.Windows.Forms.Button();
            this.ttInfo = new System.Windows.Forms.ToolTip(this.components);
            this.gbCreateExportDocuments = new talteNor.CheckGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tblDhlExporttDocumentSettingsPanel.SuspendLayout();
            this.tblDppdInfoBoxPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAdditionalPddpInfo)).BeginInit();
            this.gbCreateExportDocuments.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblDhlExporttDocumentSettingsPanel
            // 
            this.tblDhlExporttDocumentSettingsPanel.ColumnCount = 5;
            this.tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDhlExporttDocumentSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.tbInvoiceNumber, 1, 3);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.lblInvoiceNumber, 0, 3);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.ckShrinkDescription, 1, 7);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.cbElectronicNotification, 2, 6);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.lblExportType, 0, 1);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.cbExportType, 1, 1);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.tbExportTypeDescription, 1, 2);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.lblExportTypeDescription, 0, 2);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.lblTermsOfTrade, 0, 5);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.cbTermsOfTrade, 1, 5);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.exportDocumentsPositionCombinedControl, 0, 11);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.btnInvoiceNumber, 4, 3);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.cbShrinkTaricCode, 2, 7);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.tbExportCustomsReferenceNumberAddressee, 1, 12);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.lblExportCustomsReferenceNumberAddressee, 0, 12);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.btnExportCustomsReferenceNumberAddressee, 4, 12);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.tbExportCustomsReferenceNumberSender, 1, 13);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.lblExportCustomsReferenceNumberSender, 0, 13);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.btnExportCustomsReferenceNumberSender, 4, 13);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.tblDppdInfoBoxPanel, 1, 0);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.lblMrn, 0, 4);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.tbMrn, 1, 4);
            this.tblDhlExporttDocumentSettingsPanel.Controls.Add(this.btnMrn, 4, 4);
            this.tblDhlExporttDocumentSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDhlExporttDocumentSettingsPanel.Location = new System.Drawing.Point(4, 19);
            this.tblDhlExporttDocumentSettingsPanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tblDhlExporttDocumentSettingsPanel.Name = "tblDhlExporttDocumentSettingsPanel";
            this.tblDhlExporttDocumentSettingsPanel.RowCount = 15;
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDhlExporttDocumentSettingsPanel.Size = new System.Drawing.Size(1105, 592);
            this.tblDhlExporttDocumentSettingsPanel.TabIndex = 3;
            // 
            // tbInvoiceNumber
            // 
            this.tblDhlExporttDocumentSettingsPanel.SetColumnSpan(this.tbInvoiceNumber, 3);
            this.tbInvoiceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbInvoiceNumber.Location = new System.Drawing.Point(202, 112);
            this.tbInvoiceNumber.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.tbInvoiceNumber.Name = "tbInvoiceNumber";
            this.tbInvoiceNumber.Size = new System.Drawing.Size(846, 22);
            this.tbInvoiceNumber.TabIndex = 3;
            // 
            // lblInvoiceNumber
            // 
            this.lblInvoiceNumber.AutoSize = true;
            this.lblInvoiceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInvoiceNumber.Location = new System.Drawing.Point(4, 106);
            this.lblInvoiceNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInvoiceNumber.Name = "lblInvoiceNumber";
            this.lblInvoiceNumber.Size = new System.Drawing.Size(190, 38);
            this.lblInvoiceNumber.TabIndex = 25;
            this.lblInvoiceNumber.Text = "Rechnungsnummer:";
            this.lblInvoiceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckShrinkDescription
            // 
            this.ckShrinkDescription.AutoSize = true;
            this.ckShrinkDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckShrinkDescription.Location = new System.Drawing.Point(202, 256);
            this.ckShrinkDescription.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            this.ckShrinkDescription.Name = "ckShrinkDescription";
            this.ckShrinkDescription.Size = new System.Drawing.Size(237, 20);
            this.ckShrinkDescription.TabIndex = 8;
            this.ckShrinkDescription.Text = "Artikelname automatisch kürzen";
            this.ckShrinkDescription.UseVisualStyleBackColor = true;
            // 
            // lblExportType
            // 
            this.lblExportType.AutoSize = true;
            this.lblExportType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExportType.Location = new System.Drawing.Point(4, 42);
            this.lblExportType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExportType.Name = "lblExportType";
            this.lblExportType.Size = new System.Drawing.Size(190, 32);
            this.lblExportType.TabIndex = 8;
            this.lblExportType.Text = "Exportart:";
            this.lblExportType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbExportType
            // 
            this.tblDhlExporttDocumentSettingsPanel.SetColumnSpan(this.cbExportType, 4);
            this.cbExportType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbExportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportType.FormattingEnabled = true;
            this.cbExportType.Location = new System.Drawing.Point(202, 46);
            this.cbExportType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbExportType.Name = "cbExportType";
            this.cbExportType.Size = new System.Drawing.Size(899, 24);
            this.cbExportType.TabIndex = 1;
            // 
            // tbExportTypeDescription
            // 
            this.tblDhlExporttDocumentSettingsPanel.SetColumnSpan(this.tbExportTypeDescription, 4);
            this.tbExportTypeDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbExportTypeDescription.Location = new System.Drawing.Point(202, 80);
            this.tbExportTypeDescription.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.tbExportTypeDescription.Name = "tbExportTypeDescription";
            this.tbExportTypeDescription.Size = new System.Drawing.Size(899, 22);
            this.tbExportTypeDescription.TabIndex = 2;
            // 
            // lblExportTypeDescription
            // 
            this.lblExportTypeDescription.AutoSize = true;
            this.lblExportTypeDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExportTypeDescription.Location = new System.Drawing.Point(4, 74);
            this.lblExportTypeDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExportTypeDescription.Name = "lblExportTypeDescription";
            this.lblExportTypeDescription.Size = new System.Drawing.Size(190, 32);
            this.lblExportTypeDescription.TabIndex = 9;
            this.lblExportTypeDescription.Text = "Beschreibung:";
            this.lblExportTypeDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbElectronicNotification
            // 
            this.cbElectronicNotification.AutoSize = true;
            this.tblDhlExporttDocumentSettingsPanel.SetColumnSpan(this.cbElectronicNotification, 3);
            this.cbElectronicNotification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbElectronicNotification.Location = new System.Drawing.Point(447, 225);
            this.cbElectronicNotification.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            this.cbElectronicNotification.Name = "cbElectronicNotification";
            this.cbElectronicNotification.Size = new System.Drawing.Size(654, 20);
            this.cbElectronicNotification.TabIndex = 6;
            this.cbElectronicNotification.Text = "Sendung mit elektronischer Ausfuhranmeldung";
            this.cbElectronicNotification.UseVisualStyleBackColor = true;
            // 
            // lblTermsOfTrade
            // 
            this.lblTermsOfTrade.AutoSize = true;
            this.lblTermsOfTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTermsOfTrade.Location = new System.Drawing.Point(4, 186);
            this.lblTermsOfTrade.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTermsOfTrade.Name = "lblTermsOfTrade";
            this.lblTermsOfTrade.Size = new System.Drawing.Size(190, 32);
            this.lblTermsOfTrade.TabIndex = 10;
            this.lblTermsOfTrade.Text = "Frankatur:";
            this.lblTermsOfTrade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTermsOfTrade
            // 
            this.tblDhlExporttDocumentSettingsPanel.SetColumnSpan(this.cbTermsOfTrade, 4);
            this.cbTermsOfTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTermsOfTrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTermsOfTrade.FormattingEnabled = true;
            this.cbTermsOfTrade.Location = new System.Drawing.Point(202, 190);
            this.cbTermsOfTrade.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbTermsOfTrade.Name = "cbTermsOfTrade";
            this.cbTermsOfTrade.Size = new System.Drawing.Size(899, 24);
            this.cbTermsOfTrade.TabIndex = 5;
            // 
            // exportDocumentsPositionCombinedControl
            // 
            this.tblDhlExporttDocumentSettingsPanel.SetColumnSpan(this.exportDocumentsPositionCombinedControl, 6);
            this.exportDocumentsPositionCombinedControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exportDocumentsPositionCombinedControl.ExportDocumentCombinedPositionTaricCode = string.Empty;
            this.exportDocumentsPositionCombinedControl.ExportDocumentOrigionCountry = string.Empty;
            this.exportDocumentsPositionCombinedControl.ExportDocumentPositionAt = string.Empty;
            this.exportDocumentsPositionCombinedControl.ExportDocumentPositionCombinedText = string.Empty;
            this.exportDocumentsPositionCombinedControl.Location = new System.Drawing.Point(3, 282);
            this.exportDocumentsPositionCombinedControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.exportDocumentsPositionCombinedControl.MinimumSize = new System.Drawing.Size(588, 100);
            this.exportDocumentsPositionCombinedControl.Name = "exportDocumentsPositionCombinedControl";
            this.exportDocumentsPositionCombinedControl.Size = new System.Drawing.Size(1099, 123);
            this.exportDocumentsPositionCombinedControl.TabIndex = 2;
            this.exportDocumentsPositionCombinedControl.UseExportDocumentsPositionCombinedControl = true;
            // 
            // btnInvoiceNumber
            // 
            this.btnInvoiceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnInvoiceNumber.Location = new System.Drawing.Point(1056, 110);
            this.btnInvoiceNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnInvoiceNumber.Name = "btnInvoiceNumber";
            this.btnInvoiceNumber.Size = new System.Drawing.Size(45, 30);
            this.btnInvoiceNumber.TabIndex = 26;
            this.btnInvoiceNumber.Text = "...";
            this.btnInvoiceNumber.UseVisualStyleBackColor = true;
            this.btnInvoiceNumber.Click += new System.EventHandler(this.btnInvoiceNumber_Click);
            // 
            // cbShrinkTaricCode
            // 
            this.cbShrinkTaricCode.AutoSize = true;
            this.cbShrinkTaricCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbShrinkTaricCode.Location = new System.Drawing.Point(447, 256);
            this.cbShrinkTaricCode.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            this.cbShrinkTaricCode.Name = "cbShrinkTaricCode";
            this.cbShrinkTaricCode.Size = new System.Drawing.Size(237, 20);
            this.cbShrinkTaricCode.TabIndex = 8;
            this.cbShrinkTaricCode.Text = "Zolltarifnummer auf 8 Stellen kürzen";
            this.cbShrinkTaricCode.UseVisualStyleBackColor = true;
            // 
            // tbExportCustomsReferenceNumberAddressee
            // 
            this.tblDhlExporttDocumentSettingsPanel.SetColumnSpan(this.tbExportCustomsReferenceNumberAddressee, 3);
            this.tbExportCustomsReferenceNumberAddressee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbExportCustomsReferenceNumberAddressee.Location = new System.Drawing.Point(202, 413);
            this.tbExportCustomsReferenceNumberAddressee.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.tbExportCustomsReferenceNumberAddressee.Name = "tbExportCustomsReferenceNumberAddressee";
            this.tbExportCustomsReferenceNumberAddressee.Size = new System.Drawing.Size(846, 22);
            this.tbExportCustomsReferenceNumberAddressee.TabIndex = 10;
            // 
            // lblExportCustomsReferenceNumberAddressee
            // 
            this.lblExportCustomsReferenceNumberAddressee.AutoSize = true;
            this.lblExportCustomsReferenceNumberAddressee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExportCustomsReferenceNumberAddressee.Location = new System.Drawing.Point(4, 407);
            this.lblExportCustomsReferenceNumberAddressee.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExportCustomsReferenceNumberAddressee.Name = "lblExportCustomsReferenceNumberAddressee";
            this.lblExportCustomsReferenceNumberAddressee.Size = new System.Drawing.Size(190, 38);
            this.lblExportCustomsReferenceNumberAddressee.TabIndex = 9;
            this.lblExportCustomsReferenceNumberAddressee.Text = "Kennnummer des Empfängers:";
            this.lblExportCustomsReferenceNumberAddressee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnExportCustomsReferenceNumberAddressee
            // 
            this.btnExportCustomsReferenceNumberAddressee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExportCustomsReferenceNumberAddressee.Location = new System.Drawing.Point(1056, 411);
            this.btnExportCustomsReferenceNumberAddressee.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnExportCustomsReferenceNumberAddressee.Name = "btnExportCustomsReferenceNumberAddressee";
            this.btnExportCustomsReferenceNumberAddressee.Size = new System.Drawing.Size(45, 30);
            this.btnExportCustomsReferenceNumberAddressee.TabIndex = 11;
            this.btnExportCustomsReferenceNumberAddressee.Text = "...";
            this.btnExportCustomsReferenceNumberAddressee.UseVisualStyleBackColor = true;
            this.btnExportCustomsReferenceNumberAddressee.Click += new System.EventHandler(this.btnExportCustomsReferenceNumberAddressee_Click);
            // 
            // tbExportCustomsReferenceNumberSender
            // 
            this.tblDhlExporttDocumentSettingsPanel.SetColumnSpan(this.tbExportCustomsReferenceNumberSender, 3);
            this.tbExportCustomsReferenceNumberSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbExportCustomsReferenceNumberSender.Location = new System.Drawing.Point(202, 451);
            this.tbExportCustomsReferenceNumberSender.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.tbExportCustomsReferenceNumberSender.Name = "tbExportCustomsReferenceNumberSender";
            this.tbExportCustomsReferenceNumberSender.Size = new System.Drawing.Size(846, 22);
            this.tbExportCustomsReferenceNumberSender.TabIndex = 10;
            // 
            // lblExportCustomsReferenceNumberSender
            // 
            this.lblExportCustomsReferenceNumberSender.AutoSize = true;
            this.lblExportCustomsReferenceNumberSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExportCustomsReferenceNumberSender.Location = new System.Drawing.Point(4, 445);
            this.lblExportCustomsReferenceNumberSender.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExportCustomsReferenceNumberSender.Name = "lblExportCustomsReferenceNumberSender";
            this.lblExportCustomsReferenceNumberSender.Size = new System.Drawing.Size(190, 38);
            this.lblExportCustomsReferenceNumberSender.TabIndex = 9;
            this.lblExportCustomsReferenceNumberSender.Text = "Kennnummer des Absenders:";
            this.lblExportCustomsReferenceNumberSender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnExportCustomsReferenceNumberSender
            // 
            this.btnExportCustomsReferenceNumberSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExportCustomsReferenceNumberSender.Location = new System.Drawing.Point(1056, 449);
            this.btnExportCustomsReferenceNumberSender.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnExportCustomsReferenceNumberSender.Name = "btnExportCustomsReferenceNumberSender";
            this.btnExportCustomsReferenceNumberSender.Size = new System.Drawing.Size(45, 30);
            this.btnExportCustomsReferenceNumberSender.TabIndex = 11;
            this.btnExportCustomsReferenceNumberSender.Text = "...";
            this.btnExportCustomsReferenceNumberSender.UseVisualStyleBackColor = true;
            this.btnExportCustomsReferenceNumberSender.Click += new System.EventHandler(this.btnExportCustomsReferenceNumberSender_Click);
            // 
            // tblDppdInfoBoxPanel
            // 
            this.tblDppdInfoBoxPanel.ColumnCount = 4;
            this.tblDhlExporttDocumentSettingsPanel.SetColumnSpan(this.tblDppdInfoBoxPanel, 3);
            this.tblDppdInfoBoxPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDppdInfoBoxPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDppdInfoBoxPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDppdInfoBoxPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDppdInfoBoxPanel.Controls.Add(this.imgAdditionalPddpInfo, 3, 0);
            this.tblDppdInfoBoxPanel.Controls.Add(this.cbPostalDeliveredDutyPaidType, 1, 0);
            this.tblDppdInfoBoxPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDppdInfoBoxPanel.Location = new System.Drawing.Point(202, 4);
            this.tblDppdInfoBoxPanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tblDppdInfoBoxPanel.Name = "tblDppdInfoBoxPanel";
            this.tblDppdInfoBoxPanel.RowCount = 1;
            this.tblDppdInfoBoxPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tblDppdInfoBoxPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblDppdInfoBoxPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblDppdInfoBoxPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblDppdInfoBoxPanel.Size = new System.Drawing.Size(846, 34);
            this.tblDppdInfoBoxPanel.TabIndex = 27;
            // 
            // imgAdditionalPddpInfo
            // 
            this.imgAdditionalPddpInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgAdditionalPddpInfo.Image = melveFen.Properties.Resources.info;
            this.imgAdditionalPddpInfo.Location = new System.Drawing.Point(253, 6);
            this.imgAdditionalPddpInfo.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.imgAdditionalPddpInfo.Name = "imgAdditionalPddpInfo";
            this.imgAdditionalPddpInfo.Size = new System.Drawing.Size(19, 22);
            this.imgAdditionalPddpInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgAdditionalPddpInfo.TabIndex = 3;
            this.imgAdditionalPddpInfo.TabStop = false;
            // 
            // cbPostalDeliveredDutyPaidType
            // 
            this.cbPostalDeliveredDutyPaidType.AutoSize = true;
            this.tblDppdInfoBoxPanel.SetColumnSpan(this.cbPostalDeliveredDutyPaidType, 2);
            this.cbPostalDeliveredDutyPaidType.Location = new System.Drawing.Point(4, 7);
            this.cbPostalDeliveredDutyPaidType.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            this.cbPostalDeliveredDutyPaidType.Name = "cbPostalDeliveredDutyPaidType";
            this.cbPostalDeliveredDutyPaidType.Size = new System.Drawing.Size(238, 20);
            this.cbPostalDeliveredDutyPaidType.TabIndex = 8;
            this.cbPostalDeliveredDutyPaidType.Text = "Postal Delivered Duty Paid (pDDP)";
            this.cbPostalDeliveredDutyPaidType.UseVisualStyleBackColor = true;
            // 
            // lblMrn
            // 
            this.lblMrn.AutoSize = true;
            this.lblMrn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMrn.Location = new System.Drawing.Point(7, 144);
            this.lblMrn.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(184, 42);
            this.lblMrn.TabIndex = 25;
            this.lblMrn.Text = "MRN Nummer:";
            this.lblMrn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMrn
            // 
            this.tblDhlExporttDocumentSettingsPanel.SetColumnSpan(this.tbMrn, 3);
            this.tbMrn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMrn.Location = new System.Drawing.Point(205, 153);
            this.tbMrn.Margin = new System.Windows.Forms.Padding(7, 9, 7, 6);
            this.tbMrn.Name = "tbMrn";
            this.tbMrn.Size = new System.Drawing.Size(840, 22);
            this.tbMrn.TabIndex = 2;
            // 
            // btnMrn
            // 
            this.btnMrn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMrn.Location = new System.Drawing.Point(1057, 149);
            this.btnMrn.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.btnMrn.Name = "btnMrn";
            this.btnMrn.Size = new System.Drawing.Size(43, 32);
            this.btnMrn.TabIndex = 26;
            this.btnMrn.Text = "...";
            this.btnMrn.UseVisualStyleBackColor = true;
            this.btnMrn.Click += new System.EventHandler(this.btnMrn_Click);
            // 
            // gbCreateExportDocuments
            // 
            this.gbCreateExportDocuments.AutoSize = true;
            this.gbCreateExportDocuments.Controls.Add(this.tblDhlExporttDocumentSettingsPanel);
            this.gbCreateExportDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCreateExportDocuments.Location = new System.Drawing.Point(0, 0);
            this.gbCreateExportDocuments.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbCreateExportDocuments.Name = "gbCreateExportDocuments";
            this.gbCreateExportDocuments.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbCreateExportDocuments.Size = new System.Drawing.Size(1113, 615);
            this.gbCreateExportDocuments.TabIndex = 0;
            this.gbCreateExportDocuments.TabStop = false;
            this.gbCreateExportDocuments.Text = "Exportdokumente";
            // 
            // ExportDocumentsSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbCreateExportDocuments);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MinimumSize = new System.Drawing.Size(588, 287);
            this.Name = "ExportDocumentsSettingsControl";
            this.Size = new System.Drawing.Size(1113, 615);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tblDhlExporttDocumentSettingsPanel.ResumeLayout(false);
            this.tblDhlExporttDocumentSettingsPanel.PerformLayout();
            this.tblDppdInfoBoxPanel.ResumeLayout(false);
            this.tblDppdInfoBoxPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAdditionalPddpInfo)).EndInit();
            this.gbCreateExportDocuments.ResumeLayout(false);
            this.gbCreateExportDocuments.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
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
        private System.Windows.Forms.TextBox tbExportCustomsReferenceNumberSender;
        private System.Windows.Forms.Label lblExportCustomsReferenceNumberSender;
        private System.Windows.Forms.Button btnExportCustomsReferenceNumberSender;
        private System.Windows.Forms.TextBox tbExportCustomsReferenceNumberAddressee;
        private System.Windows.Forms.Label lblExportCustomsReferenceNumberAddressee;
        private System.Windows.Forms.Button btnExportCustomsReferenceNumberAddressee;
        private System.Windows.Forms.ToolTip ttInfo;
        private System.Windows.Forms.TableLayoutPanel tblDppdInfoBoxPanel;
        private System.Windows.Forms.CheckBox cbPostalDeliveredDutyPaidType;
        private System.Windows.Forms.PictureBox imgAdditionalPddpInfo;
        private melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.ExportDocumentsPositionCombinedControl exportDocumentsPositionCombinedControl;
        private System.Windows.Forms.Label lblMrn;
        private System.Windows.Forms.TextBox tbMrn;
        private System.Windows.Forms.Button btnMrn;
    }
}
