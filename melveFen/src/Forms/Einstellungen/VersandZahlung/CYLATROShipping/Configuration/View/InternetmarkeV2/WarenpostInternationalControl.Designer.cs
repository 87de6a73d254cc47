namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.InternetmarkeV2
{
    partial class WarenpostInternationalControl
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
            tblWarenpostInternationalLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            gbExportSettings = new System.Windows.Forms.GroupBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            lblGroupPositionText = new System.Windows.Forms.Label();
            btnGroupPositionText = new System.Windows.Forms.Button();
            cbShrinkExportDescription = new System.Windows.Forms.CheckBox();
            cbShrinkTaricCode = new System.Windows.Forms.CheckBox();
            cbExportType = new System.Windows.Forms.ComboBox();
            lblExportType = new System.Windows.Forms.Label();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            imgGroupPositions = new System.Windows.Forms.PictureBox();
            tbGroupPositionText = new System.Windows.Forms.TextBox();
            weigthControl = new SharedControls.WeightControl();
            gbOthers = new System.Windows.Forms.GroupBox();
            tblWarenpost = new System.Windows.Forms.TableLayoutPanel();
            lblAdditionalService = new System.Windows.Forms.Label();
            cbAdditionalService = new System.Windows.Forms.ComboBox();
            tblCustomerDataPanel = new System.Windows.Forms.TableLayoutPanel();
            imgDontSendCustomerData = new System.Windows.Forms.PictureBox();
            cbDoNotSendCustomerData = new System.Windows.Forms.CheckBox();
            lblCustomerData = new System.Windows.Forms.Label();
            cbShrinkAddressValues = new System.Windows.Forms.CheckBox();
            lblShrinkAddressValues = new System.Windows.Forms.Label();
            cbLabelSize = new System.Windows.Forms.ComboBox();
            lblLabelSize = new System.Windows.Forms.Label();
            ttDoNotSendCustomerData = new System.Windows.Forms.ToolTip(components);
            ttPositionZusammenfassen = new System.Windows.Forms.ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            tblWarenpostInternationalLayoutPanel.SuspendLayout();
            gbExportSettings.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)imgGroupPositions).BeginInit();
            gbOthers.SuspendLayout();
            tblWarenpost.SuspendLayout();
            tblCustomerDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)imgDontSendCustomerData).BeginInit();
            SuspendLayout();
            // 
            // tblWarenpostInternationalLayoutPanel
            // 
            tblWarenpostInternationalLayoutPanel.ColumnCount = 1;
            tblWarenpostInternationalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblWarenpostInternationalLayoutPanel.Controls.Add(gbExportSettings, 0, 1);
            tblWarenpostInternationalLayoutPanel.Controls.Add(weigthControl, 0, 2);
            tblWarenpostInternationalLayoutPanel.Controls.Add(gbOthers, 0, 0);
            tblWarenpostInternationalLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tblWarenpostInternationalLayoutPanel.Location = new System.Drawing.Point(0, 0);
            tblWarenpostInternationalLayoutPanel.Margin = new System.Windows.Forms.Padding(4);
            tblWarenpostInternationalLayoutPanel.Name = "tblWarenpostInternationalLayoutPanel";
            tblWarenpostInternationalLayoutPanel.RowCount = 4;
            tblWarenpostInternationalLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblWarenpostInternationalLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblWarenpostInternationalLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblWarenpostInternationalLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblWarenpostInternationalLayoutPanel.Size = new System.Drawing.Size(791, 437);
            tblWarenpostInternationalLayoutPanel.TabIndex = 0;
            // 
            // gbExportSettings
            // 
            gbExportSettings.Controls.Add(tableLayoutPanel1);
            gbExportSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            gbExportSettings.Location = new System.Drawing.Point(4, 172);
            gbExportSettings.Margin = new System.Windows.Forms.Padding(4);
            gbExportSettings.Name = "gbExportSettings";
            gbExportSettings.Padding = new System.Windows.Forms.Padding(4);
            gbExportSettings.Size = new System.Drawing.Size(783, 170);
            gbExportSettings.TabIndex = 8;
            gbExportSettings.TabStop = false;
            gbExportSettings.Text = "Export";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(lblGroupPositionText, 0, 3);
            tableLayoutPanel1.Controls.Add(btnGroupPositionText, 2, 3);
            tableLayoutPanel1.Controls.Add(cbShrinkExportDescription, 1, 2);
            tableLayoutPanel1.Controls.Add(cbShrinkTaricCode, 1, 1);
            tableLayoutPanel1.Controls.Add(cbExportType, 1, 0);
            tableLayoutPanel1.Controls.Add(lblExportType, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 3);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(4, 19);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tableLayoutPanel1.Size = new System.Drawing.Size(775, 147);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // lblGroupPositionText
            // 
            lblGroupPositionText.AutoSize = true;
            lblGroupPositionText.Dock = System.Windows.Forms.DockStyle.Fill;
            lblGroupPositionText.Location = new System.Drawing.Point(4, 96);
            lblGroupPositionText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblGroupPositionText.Name = "lblGroupPositionText";
            lblGroupPositionText.Size = new System.Drawing.Size(132, 35);
            lblGroupPositionText.TabIndex = 13;
            lblGroupPositionText.Text = "Text zusammengefasst:";
            lblGroupPositionText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnGroupPositionText
            // 
            btnGroupPositionText.Dock = System.Windows.Forms.DockStyle.Fill;
            btnGroupPositionText.Location = new System.Drawing.Point(738, 100);
            btnGroupPositionText.Margin = new System.Windows.Forms.Padding(4);
            btnGroupPositionText.Name = "btnGroupPositionText";
            btnGroupPositionText.Size = new System.Drawing.Size(33, 27);
            btnGroupPositionText.TabIndex = 15;
            btnGroupPositionText.Text = "...";
            btnGroupPositionText.UseVisualStyleBackColor = true;
            btnGroupPositionText.Click += btnGroupPositionText_Click;
            // 
            // cbShrinkExportDescription
            // 
            cbShrinkExportDescription.AutoSize = true;
            cbShrinkExportDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            cbShrinkExportDescription.Location = new System.Drawing.Point(144, 71);
            cbShrinkExportDescription.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            cbShrinkExportDescription.Name = "cbShrinkExportDescription";
            cbShrinkExportDescription.Size = new System.Drawing.Size(586, 21);
            cbShrinkExportDescription.TabIndex = 12;
            cbShrinkExportDescription.Text = "Kürzt automatisch zu lange Artikelbeschreibungen";
            cbShrinkExportDescription.UseVisualStyleBackColor = true;
            // 
            // cbShrinkTaricCode
            // 
            cbShrinkTaricCode.AutoSize = true;
            cbShrinkTaricCode.Dock = System.Windows.Forms.DockStyle.Fill;
            cbShrinkTaricCode.Location = new System.Drawing.Point(144, 39);
            cbShrinkTaricCode.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            cbShrinkTaricCode.Name = "cbShrinkTaricCode";
            cbShrinkTaricCode.Size = new System.Drawing.Size(586, 21);
            cbShrinkTaricCode.TabIndex = 11;
            cbShrinkTaricCode.Text = "Zolltarifnummer auf 8 Stellen kürzen";
            cbShrinkTaricCode.UseVisualStyleBackColor = true;
            // 
            // cbExportType
            // 
            cbExportType.Dock = System.Windows.Forms.DockStyle.Fill;
            cbExportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbExportType.FormattingEnabled = true;
            cbExportType.Location = new System.Drawing.Point(144, 4);
            cbExportType.Margin = new System.Windows.Forms.Padding(4);
            cbExportType.Name = "cbExportType";
            cbExportType.Size = new System.Drawing.Size(586, 24);
            cbExportType.TabIndex = 10;
            // 
            // lblExportType
            // 
            lblExportType.AutoSize = true;
            lblExportType.Dock = System.Windows.Forms.DockStyle.Fill;
            lblExportType.Location = new System.Drawing.Point(4, 0);
            lblExportType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblExportType.Name = "lblExportType";
            lblExportType.Size = new System.Drawing.Size(132, 32);
            lblExportType.TabIndex = 9;
            lblExportType.Text = "Exportart:";
            lblExportType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel2.Controls.Add(imgGroupPositions, 0, 0);
            tableLayoutPanel2.Controls.Add(tbGroupPositionText, 0, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(144, 96);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            tableLayoutPanel2.Size = new System.Drawing.Size(586, 31);
            tableLayoutPanel2.TabIndex = 14;
            // 
            // imgGroupPositions
            // 
            imgGroupPositions.Dock = System.Windows.Forms.DockStyle.Left;
            imgGroupPositions.Image = Properties.Resources.info;
            imgGroupPositions.Location = new System.Drawing.Point(563, 4);
            imgGroupPositions.Margin = new System.Windows.Forms.Padding(4);
            imgGroupPositions.Name = "imgGroupPositions";
            imgGroupPositions.Size = new System.Drawing.Size(19, 23);
            imgGroupPositions.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            imgGroupPositions.TabIndex = 44;
            imgGroupPositions.TabStop = false;
            // 
            // tbGroupPositionText
            // 
            tbGroupPositionText.Dock = System.Windows.Forms.DockStyle.Fill;
            tbGroupPositionText.Location = new System.Drawing.Point(4, 6);
            tbGroupPositionText.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            tbGroupPositionText.Name = "tbGroupPositionText";
            tbGroupPositionText.Size = new System.Drawing.Size(551, 22);
            tbGroupPositionText.TabIndex = 3;
            // 
            // weigthControl
            // 
            weigthControl.Dock = System.Windows.Forms.DockStyle.Fill;
            weigthControl.Location = new System.Drawing.Point(5, 351);
            weigthControl.Margin = new System.Windows.Forms.Padding(5);
            weigthControl.Name = "weigthControl";
            weigthControl.Size = new System.Drawing.Size(781, 90);
            weigthControl.TabIndex = 16;
            // 
            // gbOthers
            // 
            gbOthers.Controls.Add(tblWarenpost);
            gbOthers.Dock = System.Windows.Forms.DockStyle.Fill;
            gbOthers.Location = new System.Drawing.Point(4, 4);
            gbOthers.Margin = new System.Windows.Forms.Padding(4);
            gbOthers.Name = "gbOthers";
            gbOthers.Padding = new System.Windows.Forms.Padding(4);
            gbOthers.Size = new System.Drawing.Size(783, 160);
            gbOthers.TabIndex = 0;
            gbOthers.TabStop = false;
            gbOthers.Text = "Sonstiges";
            // 
            // tblWarenpost
            // 
            tblWarenpost.ColumnCount = 2;
            tblWarenpost.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            tblWarenpost.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblWarenpost.Controls.Add(lblAdditionalService, 0, 4);
            tblWarenpost.Controls.Add(cbAdditionalService, 1, 4);
            tblWarenpost.Controls.Add(tblCustomerDataPanel, 1, 3);
            tblWarenpost.Controls.Add(lblCustomerData, 0, 3);
            tblWarenpost.Controls.Add(cbShrinkAddressValues, 1, 2);
            tblWarenpost.Controls.Add(lblShrinkAddressValues, 0, 2);
            tblWarenpost.Controls.Add(cbLabelSize, 1, 1);
            tblWarenpost.Controls.Add(lblLabelSize, 0, 1);
            tblWarenpost.Dock = System.Windows.Forms.DockStyle.Fill;
            tblWarenpost.Location = new System.Drawing.Point(4, 19);
            tblWarenpost.Margin = new System.Windows.Forms.Padding(4);
            tblWarenpost.Name = "tblWarenpost";
            tblWarenpost.RowCount = 5;
            tblWarenpost.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblWarenpost.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblWarenpost.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblWarenpost.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblWarenpost.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblWarenpost.Size = new System.Drawing.Size(775, 137);
            tblWarenpost.TabIndex = 0;
            // 
            // lblAdditionalService
            // 
            lblAdditionalService.AutoSize = true;
            lblAdditionalService.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAdditionalService.Location = new System.Drawing.Point(4, 102);
            lblAdditionalService.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblAdditionalService.Name = "lblAdditionalService";
            lblAdditionalService.Size = new System.Drawing.Size(132, 35);
            lblAdditionalService.TabIndex = 6;
            lblAdditionalService.Text = "Zusatzleistung:";
            lblAdditionalService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAdditionalService
            // 
            cbAdditionalService.Dock = System.Windows.Forms.DockStyle.Fill;
            cbAdditionalService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbAdditionalService.FormattingEnabled = true;
            cbAdditionalService.Location = new System.Drawing.Point(144, 106);
            cbAdditionalService.Margin = new System.Windows.Forms.Padding(4);
            cbAdditionalService.Name = "cbAdditionalService";
            cbAdditionalService.Size = new System.Drawing.Size(627, 24);
            cbAdditionalService.TabIndex = 7;
            // 
            // tblCustomerDataPanel
            // 
            tblCustomerDataPanel.AutoSize = true;
            tblCustomerDataPanel.ColumnCount = 2;
            tblCustomerDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tblCustomerDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblCustomerDataPanel.Controls.Add(imgDontSendCustomerData, 0, 0);
            tblCustomerDataPanel.Controls.Add(cbDoNotSendCustomerData, 0, 0);
            tblCustomerDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tblCustomerDataPanel.Location = new System.Drawing.Point(140, 68);
            tblCustomerDataPanel.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            tblCustomerDataPanel.Name = "tblCustomerDataPanel";
            tblCustomerDataPanel.RowCount = 1;
            tblCustomerDataPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblCustomerDataPanel.Size = new System.Drawing.Size(635, 34);
            tblCustomerDataPanel.TabIndex = 3;
            // 
            // imgDontSendCustomerData
            // 
            imgDontSendCustomerData.Dock = System.Windows.Forms.DockStyle.Left;
            imgDontSendCustomerData.Image = Properties.Resources.info;
            imgDontSendCustomerData.Location = new System.Drawing.Point(235, 4);
            imgDontSendCustomerData.Margin = new System.Windows.Forms.Padding(4);
            imgDontSendCustomerData.Name = "imgDontSendCustomerData";
            imgDontSendCustomerData.Size = new System.Drawing.Size(24, 26);
            imgDontSendCustomerData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            imgDontSendCustomerData.TabIndex = 19;
            imgDontSendCustomerData.TabStop = false;
            // 
            // cbDoNotSendCustomerData
            // 
            cbDoNotSendCustomerData.AutoSize = true;
            cbDoNotSendCustomerData.Location = new System.Drawing.Point(4, 4);
            cbDoNotSendCustomerData.Margin = new System.Windows.Forms.Padding(4);
            cbDoNotSendCustomerData.Name = "cbDoNotSendCustomerData";
            cbDoNotSendCustomerData.Size = new System.Drawing.Size(223, 21);
            cbDoNotSendCustomerData.TabIndex = 5;
            cbDoNotSendCustomerData.Text = "Kundendaten nicht übermitteln";
            cbDoNotSendCustomerData.UseVisualStyleBackColor = true;
            // 
            // lblCustomerData
            // 
            lblCustomerData.AutoSize = true;
            lblCustomerData.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCustomerData.Location = new System.Drawing.Point(4, 64);
            lblCustomerData.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCustomerData.Name = "lblCustomerData";
            lblCustomerData.Size = new System.Drawing.Size(132, 38);
            lblCustomerData.TabIndex = 4;
            lblCustomerData.Text = "Kundendaten:";
            lblCustomerData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbShrinkAddressValues
            // 
            cbShrinkAddressValues.AutoSize = true;
            cbShrinkAddressValues.Dock = System.Windows.Forms.DockStyle.Fill;
            cbShrinkAddressValues.Location = new System.Drawing.Point(144, 39);
            cbShrinkAddressValues.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            cbShrinkAddressValues.Name = "cbShrinkAddressValues";
            cbShrinkAddressValues.Size = new System.Drawing.Size(627, 21);
            cbShrinkAddressValues.TabIndex = 4;
            cbShrinkAddressValues.Text = "Kürzt automatisch zu lange Adressfelder";
            cbShrinkAddressValues.UseVisualStyleBackColor = true;
            // 
            // lblShrinkAddressValues
            // 
            lblShrinkAddressValues.AutoSize = true;
            lblShrinkAddressValues.Dock = System.Windows.Forms.DockStyle.Fill;
            lblShrinkAddressValues.Location = new System.Drawing.Point(4, 32);
            lblShrinkAddressValues.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblShrinkAddressValues.Name = "lblShrinkAddressValues";
            lblShrinkAddressValues.Size = new System.Drawing.Size(132, 32);
            lblShrinkAddressValues.TabIndex = 3;
            lblShrinkAddressValues.Text = "Texte abschneiden:";
            lblShrinkAddressValues.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbLabelSize
            // 
            cbLabelSize.Dock = System.Windows.Forms.DockStyle.Fill;
            cbLabelSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbLabelSize.FormattingEnabled = true;
            cbLabelSize.Location = new System.Drawing.Point(144, 4);
            cbLabelSize.Margin = new System.Windows.Forms.Padding(4);
            cbLabelSize.Name = "cbLabelSize";
            cbLabelSize.Size = new System.Drawing.Size(627, 24);
            cbLabelSize.TabIndex = 2;
            // 
            // lblLabelSize
            // 
            lblLabelSize.AutoSize = true;
            lblLabelSize.Dock = System.Windows.Forms.DockStyle.Fill;
            lblLabelSize.Enabled = false;
            lblLabelSize.Location = new System.Drawing.Point(4, 0);
            lblLabelSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblLabelSize.Name = "lblLabelSize";
            lblLabelSize.Size = new System.Drawing.Size(132, 32);
            lblLabelSize.TabIndex = 1;
            lblLabelSize.Text = "Format:";
            lblLabelSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WarenpostInternationalControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tblWarenpostInternationalLayoutPanel);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "WarenpostInternationalControl";
            Size = new System.Drawing.Size(791, 437);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            tblWarenpostInternationalLayoutPanel.ResumeLayout(false);
            gbExportSettings.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)imgGroupPositions).EndInit();
            gbOthers.ResumeLayout(false);
            tblWarenpost.ResumeLayout(false);
            tblWarenpost.PerformLayout();
            tblCustomerDataPanel.ResumeLayout(false);
            tblCustomerDataPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)imgDontSendCustomerData).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblWarenpostInternationalLayoutPanel;
        private System.Windows.Forms.GroupBox gbOthers;
        private System.Windows.Forms.TableLayoutPanel tblWarenpost;
        private System.Windows.Forms.ComboBox cbLabelSize;
        private System.Windows.Forms.Label lblLabelSize;
        private SharedControls.WeightControl weigthControl;
        private System.Windows.Forms.CheckBox cbShrinkAddressValues;
        private System.Windows.Forms.Label lblShrinkAddressValues;
        private System.Windows.Forms.TableLayoutPanel tblCustomerDataPanel;
        private System.Windows.Forms.PictureBox imgDontSendCustomerData;
        private System.Windows.Forms.CheckBox cbDoNotSendCustomerData;
        private System.Windows.Forms.Label lblCustomerData;
        private System.Windows.Forms.ToolTip ttDoNotSendCustomerData;
        private System.Windows.Forms.ComboBox cbAdditionalService;
        private System.Windows.Forms.Label lblAdditionalService;
        private System.Windows.Forms.GroupBox gbExportSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cbExportType;
        private System.Windows.Forms.Label lblExportType;
        private System.Windows.Forms.CheckBox cbShrinkExportDescription;
        private System.Windows.Forms.Label lblGroupPositionText;
        private System.Windows.Forms.Button btnGroupPositionText;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox tbGroupPositionText;
        private System.Windows.Forms.PictureBox imgGroupPositions;
        private System.Windows.Forms.CheckBox cbShrinkTaricCode;
        private System.Windows.Forms.ToolTip ttPositionZusammenfassen;
    }
}
