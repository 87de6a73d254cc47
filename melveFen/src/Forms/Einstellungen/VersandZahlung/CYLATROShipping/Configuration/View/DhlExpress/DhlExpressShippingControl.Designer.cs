namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlExpress {
    using melveFen.Forms.Binder;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLExpress.Enums;
    using CYLATRO.Framework.UI.Mvvm.Abstractions;
    using CYLATRO.Framework.UI.WPF.Mvvm.Abstractions;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
    using System.Windows.Forms;
    using System.ComponentModel;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
    partial class DhlExpressShippingControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ttDoNotSendCustomerData = new System.Windows.Forms.ToolTip(this.components);
            this.cbDropShipping = new System.Windows.Forms.CheckBox();
            this.imgDontSendCustomerData = new System.Windows.Forms.PictureBox();
            this.tblMainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.weightControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.WeightControl();
            this.dimensionControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.DimensionControl();
            this.bgAccouterment = new System.Windows.Forms.GroupBox();
            this.tblAccouterment = new System.Windows.Forms.TableLayoutPanel();
            this.lblPrintErrorLabel = new System.Windows.Forms.Label();
            this.tblPrintErrorLabelPanel = new System.Windows.Forms.TableLayoutPanel();
            this.imgPrintErrorLabel = new System.Windows.Forms.PictureBox();
            this.cbPrintErrorLabel = new System.Windows.Forms.CheckBox();
            this.tblCustomerDataPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbDoNotSendCustomerData = new System.Windows.Forms.CheckBox();
            this.lblDoNotSendCustomerData = new System.Windows.Forms.Label();
            this.cbTexteAbschneiden = new System.Windows.Forms.CheckBox();
            this.lblExpressType = new System.Windows.Forms.Label();
            this.cbExpressType = new System.Windows.Forms.ComboBox();
            this.lblBulkfreight = new System.Windows.Forms.Label();
            this.cbBulkfreight = new System.Windows.Forms.CheckBox();
            this.dtpExpressTime = new System.Windows.Forms.DateTimePicker();
            this.lblValidateAdress = new System.Windows.Forms.Label();
            this.cbValidateAdress = new System.Windows.Forms.CheckBox();
            this.lblTexteAbschneiden = new System.Windows.Forms.Label();
            this.lblDropShipping = new System.Windows.Forms.Label();
            this.lblCodAmountDistributionType = new System.Windows.Forms.Label();
            this.cbCodAmountDistributionType = new System.Windows.Forms.ComboBox();
            this.eMailNotificationControl1 = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.EMailNotificationControl();
            this.gbUserAccount = new System.Windows.Forms.GroupBox();
            this.selectCylatroShippingUserAccountControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.SelectCylatroShippingUserAccountControl();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.numericErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ttPrintErrorLabel = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imgDontSendCustomerData)).BeginInit();
            this.tblMainPanel.SuspendLayout();
            this.bgAccouterment.SuspendLayout();
            this.tblAccouterment.SuspendLayout();
            this.tblPrintErrorLabelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPrintErrorLabel)).BeginInit();
            this.tblCustomerDataPanel.SuspendLayout();
            this.gbUserAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // cbDropShipping
            // 
            this.cbDropShipping.AutoSize = true;
            this.cbDropShipping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDropShipping.Location = new System.Drawing.Point(162, 134);
            this.cbDropShipping.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cbDropShipping.Name = "cbDropShipping";
            this.cbDropShipping.Size = new System.Drawing.Size(224, 17);
            this.cbDropShipping.TabIndex = 6;
            this.cbDropShipping.Text = "Rechnungsadresse als Absender";
            this.cbDropShipping.UseVisualStyleBackColor = true;
            // 
            // imgDontSendCustomerData
            // 
            this.imgDontSendCustomerData.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgDontSendCustomerData.Image = global::melveFen.Properties.Resources.info;
            this.imgDontSendCustomerData.Location = new System.Drawing.Point(179, 3);
            this.imgDontSendCustomerData.Name = "imgDontSendCustomerData";
            this.imgDontSendCustomerData.Size = new System.Drawing.Size(18, 15);
            this.imgDontSendCustomerData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgDontSendCustomerData.TabIndex = 19;
            this.imgDontSendCustomerData.TabStop = false;
            // 
            // tblMainPanel
            // 
            this.tblMainPanel.ColumnCount = 2;
            this.tblMainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.75221F));
            this.tblMainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.24779F));
            this.tblMainPanel.Controls.Add(this.weightControl, 0, 1);
            this.tblMainPanel.Controls.Add(this.dimensionControl, 1, 0);
            this.tblMainPanel.Controls.Add(this.bgAccouterment, 0, 2);
            this.tblMainPanel.Controls.Add(this.eMailNotificationControl1, 1, 2);
            this.tblMainPanel.Controls.Add(this.gbUserAccount, 0, 0);
            this.tblMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMainPanel.Location = new System.Drawing.Point(0, 0);
            this.tblMainPanel.Name = "tblMainPanel";
            this.tblMainPanel.RowCount = 4;
            this.tblMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMainPanel.Size = new System.Drawing.Size(720, 394);
            this.tblMainPanel.TabIndex = 0;
            // 
            // weightControl
            // 
            this.weightControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weightControl.Location = new System.Drawing.Point(3, 58);
            this.weightControl.MinimumSize = new System.Drawing.Size(0, 74);
            this.weightControl.Name = "weightControl";
            this.weightControl.Size = new System.Drawing.Size(395, 74);
            this.weightControl.TabIndex = 1;
            // 
            // dimensionControl
            // 
            this.dimensionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dimensionControl.Location = new System.Drawing.Point(404, 3);
            this.dimensionControl.MinimumSize = new System.Drawing.Size(264, 127);
            this.dimensionControl.Name = "dimensionControl";
            this.tblMainPanel.SetRowSpan(this.dimensionControl, 2);
            this.dimensionControl.Size = new System.Drawing.Size(313, 129);
            this.dimensionControl.TabIndex = 3;
            // 
            // bgAccouterment
            // 
            this.bgAccouterment.Controls.Add(this.tblAccouterment);
            this.bgAccouterment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bgAccouterment.Location = new System.Drawing.Point(3, 138);
            this.bgAccouterment.Name = "bgAccouterment";
            this.bgAccouterment.Size = new System.Drawing.Size(395, 247);
            this.bgAccouterment.TabIndex = 2;
            this.bgAccouterment.TabStop = false;
            this.bgAccouterment.Text = "Besonderheiten";
            // 
            // tblAccouterment
            // 
            this.tblAccouterment.AutoSize = true;
            this.tblAccouterment.ColumnCount = 2;
            this.tblAccouterment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAccouterment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAccouterment.Controls.Add(this.lblPrintErrorLabel, 0, 8);
            this.tblAccouterment.Controls.Add(this.tblPrintErrorLabelPanel, 1, 8);
            this.tblAccouterment.Controls.Add(this.tblCustomerDataPanel, 1, 6);
            this.tblAccouterment.Controls.Add(this.lblDoNotSendCustomerData, 0, 6);
            this.tblAccouterment.Controls.Add(this.cbTexteAbschneiden, 1, 4);
            this.tblAccouterment.Controls.Add(this.lblExpressType, 0, 0);
            this.tblAccouterment.Controls.Add(this.cbExpressType, 1, 0);
            this.tblAccouterment.Controls.Add(this.lblBulkfreight, 0, 2);
            this.tblAccouterment.Controls.Add(this.cbBulkfreight, 1, 2);
            this.tblAccouterment.Controls.Add(this.dtpExpressTime, 1, 1);
            this.tblAccouterment.Controls.Add(this.lblValidateAdress, 0, 3);
            this.tblAccouterment.Controls.Add(this.cbValidateAdress, 1, 3);
            this.tblAccouterment.Controls.Add(this.lblTexteAbschneiden, 0, 4);
            this.tblAccouterment.Controls.Add(this.cbDropShipping, 1, 5);
            this.tblAccouterment.Controls.Add(this.lblDropShipping, 0, 5);
            this.tblAccouterment.Controls.Add(this.lblCodAmountDistributionType, 0, 7);
            this.tblAccouterment.Controls.Add(this.cbCodAmountDistributionType, 1, 7);
            this.tblAccouterment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAccouterment.Location = new System.Drawing.Point(3, 16);
            this.tblAccouterment.Name = "tblAccouterment";
            this.tblAccouterment.RowCount = 10;
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAccouterment.Size = new System.Drawing.Size(389, 228);
            this.tblAccouterment.TabIndex = 0;
            // 
            // lblPrintErrorLabel
            // 
            this.lblPrintErrorLabel.AutoSize = true;
            this.lblPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrintErrorLabel.Location = new System.Drawing.Point(3, 205);
            this.lblPrintErrorLabel.Name = "lblPrintErrorLabel";
            this.lblPrintErrorLabel.Size = new System.Drawing.Size(153, 24);
            this.lblPrintErrorLabel.TabIndex = 36;
            this.lblPrintErrorLabel.Text = "Fehleretikett drucken:";
            this.lblPrintErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblPrintErrorLabelPanel
            // 
            this.tblPrintErrorLabelPanel.ColumnCount = 2;
            this.tblPrintErrorLabelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblPrintErrorLabelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPrintErrorLabelPanel.Controls.Add(this.imgPrintErrorLabel, 0, 0);
            this.tblPrintErrorLabelPanel.Controls.Add(this.cbPrintErrorLabel, 0, 0);
            this.tblPrintErrorLabelPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPrintErrorLabelPanel.Location = new System.Drawing.Point(159, 208);
            this.tblPrintErrorLabelPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tblPrintErrorLabelPanel.Name = "tblPrintErrorLabelPanel";
            this.tblPrintErrorLabelPanel.RowCount = 1;
            this.tblPrintErrorLabelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPrintErrorLabelPanel.Size = new System.Drawing.Size(230, 21);
            this.tblPrintErrorLabelPanel.TabIndex = 9;
            // 
            // imgPrintErrorLabel
            // 
            this.imgPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgPrintErrorLabel.Image = global::melveFen.Properties.Resources.info;
            this.imgPrintErrorLabel.Location = new System.Drawing.Point(24, 3);
            this.imgPrintErrorLabel.Name = "imgPrintErrorLabel";
            this.imgPrintErrorLabel.Size = new System.Drawing.Size(18, 15);
            this.imgPrintErrorLabel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgPrintErrorLabel.TabIndex = 19;
            this.imgPrintErrorLabel.TabStop = false;
            // 
            // cbPrintErrorLabel
            // 
            this.cbPrintErrorLabel.AutoSize = true;
            this.cbPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPrintErrorLabel.Location = new System.Drawing.Point(3, 3);
            this.cbPrintErrorLabel.Name = "cbPrintErrorLabel";
            this.cbPrintErrorLabel.Size = new System.Drawing.Size(15, 15);
            this.cbPrintErrorLabel.TabIndex = 0;
            this.cbPrintErrorLabel.UseVisualStyleBackColor = true;
            // 
            // tblCustomerDataPanel
            // 
            this.tblCustomerDataPanel.ColumnCount = 2;
            this.tblCustomerDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblCustomerDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCustomerDataPanel.Controls.Add(this.imgDontSendCustomerData, 0, 0);
            this.tblCustomerDataPanel.Controls.Add(this.cbDoNotSendCustomerData, 0, 0);
            this.tblCustomerDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCustomerDataPanel.Location = new System.Drawing.Point(159, 157);
            this.tblCustomerDataPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tblCustomerDataPanel.Name = "tblCustomerDataPanel";
            this.tblCustomerDataPanel.RowCount = 1;
            this.tblCustomerDataPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCustomerDataPanel.Size = new System.Drawing.Size(230, 21);
            this.tblCustomerDataPanel.TabIndex = 7;
            // 
            // cbDoNotSendCustomerData
            // 
            this.cbDoNotSendCustomerData.AutoSize = true;
            this.cbDoNotSendCustomerData.Location = new System.Drawing.Point(3, 3);
            this.cbDoNotSendCustomerData.Name = "cbDoNotSendCustomerData";
            this.cbDoNotSendCustomerData.Size = new System.Drawing.Size(170, 15);
            this.cbDoNotSendCustomerData.TabIndex = 0;
            this.cbDoNotSendCustomerData.Text = "Kundendaten nicht übermitteln";
            this.cbDoNotSendCustomerData.UseVisualStyleBackColor = true;
            // 
            // lblDoNotSendCustomerData
            // 
            this.lblDoNotSendCustomerData.AutoSize = true;
            this.lblDoNotSendCustomerData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDoNotSendCustomerData.Location = new System.Drawing.Point(3, 154);
            this.lblDoNotSendCustomerData.Name = "lblDoNotSendCustomerData";
            this.lblDoNotSendCustomerData.Size = new System.Drawing.Size(153, 24);
            this.lblDoNotSendCustomerData.TabIndex = 34;
            this.lblDoNotSendCustomerData.Text = "Kundendaten:";
            this.lblDoNotSendCustomerData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTexteAbschneiden
            // 
            this.cbTexteAbschneiden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTexteAbschneiden.Location = new System.Drawing.Point(162, 108);
            this.cbTexteAbschneiden.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cbTexteAbschneiden.Name = "cbTexteAbschneiden";
            this.cbTexteAbschneiden.Size = new System.Drawing.Size(224, 17);
            this.cbTexteAbschneiden.TabIndex = 5;
            this.cbTexteAbschneiden.Text = "Kürzt automatisch zu lange Adressfelder";
            this.cbTexteAbschneiden.UseVisualStyleBackColor = true;
            // 
            // lblExpressType
            // 
            this.lblExpressType.AutoSize = true;
            this.lblExpressType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExpressType.Location = new System.Drawing.Point(3, 0);
            this.lblExpressType.Name = "lblExpressType";
            this.lblExpressType.Size = new System.Drawing.Size(153, 27);
            this.lblExpressType.TabIndex = 0;
            this.lblExpressType.Text = "Express:";
            this.lblExpressType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbExpressType
            // 
            this.cbExpressType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbExpressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExpressType.FormattingEnabled = true;
            this.cbExpressType.Location = new System.Drawing.Point(162, 3);
            this.cbExpressType.Name = "cbExpressType";
            this.cbExpressType.Size = new System.Drawing.Size(224, 21);
            this.cbExpressType.TabIndex = 1;
            this.cbExpressType.SelectedIndexChanged += new System.EventHandler(this.cbExpressType_SelectedIndexChanged);
            // 
            // lblBulkfreight
            // 
            this.lblBulkfreight.AutoSize = true;
            this.lblBulkfreight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBulkfreight.Location = new System.Drawing.Point(3, 53);
            this.lblBulkfreight.Name = "lblBulkfreight";
            this.lblBulkfreight.Size = new System.Drawing.Size(153, 23);
            this.lblBulkfreight.TabIndex = 5;
            this.lblBulkfreight.Text = "Sperrgut:";
            this.lblBulkfreight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbBulkfreight
            // 
            this.cbBulkfreight.AutoSize = true;
            this.cbBulkfreight.Location = new System.Drawing.Point(162, 59);
            this.cbBulkfreight.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cbBulkfreight.Name = "cbBulkfreight";
            this.cbBulkfreight.Size = new System.Drawing.Size(15, 14);
            this.cbBulkfreight.TabIndex = 3;
            this.cbBulkfreight.UseVisualStyleBackColor = true;
            // 
            // dtpExpressTime
            // 
            this.dtpExpressTime.CustomFormat = "HH:mm";
            this.dtpExpressTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtpExpressTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExpressTime.Location = new System.Drawing.Point(162, 30);
            this.dtpExpressTime.Name = "dtpExpressTime";
            this.dtpExpressTime.ShowUpDown = true;
            this.dtpExpressTime.Size = new System.Drawing.Size(145, 20);
            this.dtpExpressTime.TabIndex = 2;
            // 
            // lblValidateAdress
            // 
            this.lblValidateAdress.AutoSize = true;
            this.lblValidateAdress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValidateAdress.Location = new System.Drawing.Point(3, 76);
            this.lblValidateAdress.Name = "lblValidateAdress";
            this.lblValidateAdress.Size = new System.Drawing.Size(153, 26);
            this.lblValidateAdress.TabIndex = 14;
            this.lblValidateAdress.Text = "Adressvalidierung:";
            this.lblValidateAdress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbValidateAdress
            // 
            this.cbValidateAdress.AutoSize = true;
            this.cbValidateAdress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbValidateAdress.Location = new System.Drawing.Point(162, 82);
            this.cbValidateAdress.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cbValidateAdress.Name = "cbValidateAdress";
            this.cbValidateAdress.Size = new System.Drawing.Size(224, 17);
            this.cbValidateAdress.TabIndex = 4;
            this.cbValidateAdress.Text = "Nur leitcodierbare Sendungen zulassen";
            this.cbValidateAdress.UseVisualStyleBackColor = true;
            // 
            // lblTexteAbschneiden
            // 
            this.lblTexteAbschneiden.AutoSize = true;
            this.lblTexteAbschneiden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTexteAbschneiden.Location = new System.Drawing.Point(3, 102);
            this.lblTexteAbschneiden.Name = "lblTexteAbschneiden";
            this.lblTexteAbschneiden.Size = new System.Drawing.Size(153, 26);
            this.lblTexteAbschneiden.TabIndex = 17;
            this.lblTexteAbschneiden.Text = "Texte abschneiden:";
            this.lblTexteAbschneiden.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDropShipping
            // 
            this.lblDropShipping.AutoSize = true;
            this.lblDropShipping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDropShipping.Location = new System.Drawing.Point(3, 128);
            this.lblDropShipping.Name = "lblDropShipping";
            this.lblDropShipping.Size = new System.Drawing.Size(153, 26);
            this.lblDropShipping.TabIndex = 19;
            this.lblDropShipping.Text = "Dropshipping:";
            this.lblDropShipping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCodAmountDistributionType
            // 
            this.lblCodAmountDistributionType.AutoSize = true;
            this.lblCodAmountDistributionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCodAmountDistributionType.Location = new System.Drawing.Point(3, 178);
            this.lblCodAmountDistributionType.Name = "lblCodAmountDistributionType";
            this.lblCodAmountDistributionType.Size = new System.Drawing.Size(153, 27);
            this.lblCodAmountDistributionType.TabIndex = 33;
            this.lblCodAmountDistributionType.Text = "Nachnahme-Betragsverteilung:";
            this.lblCodAmountDistributionType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCodAmountDistributionType
            // 
            this.cbCodAmountDistributionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCodAmountDistributionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodAmountDistributionType.FormattingEnabled = true;
            this.cbCodAmountDistributionType.Location = new System.Drawing.Point(162, 181);
            this.cbCodAmountDistributionType.Name = "cbCodAmountDistributionType";
            this.cbCodAmountDistributionType.Size = new System.Drawing.Size(224, 21);
            this.cbCodAmountDistributionType.TabIndex = 8;
            // 
            // eMailNotificationControl1
            // 
            this.eMailNotificationControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eMailNotificationControl1.Location = new System.Drawing.Point(404, 138);
            this.eMailNotificationControl1.Name = "eMailNotificationControl1";
            this.eMailNotificationControl1.Size = new System.Drawing.Size(313, 247);
            this.eMailNotificationControl1.TabIndex = 4;
            // 
            // gbUserAccount
            // 
            this.gbUserAccount.Controls.Add(this.selectCylatroShippingUserAccountControl);
            this.gbUserAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUserAccount.Location = new System.Drawing.Point(3, 3);
            this.gbUserAccount.Name = "gbUserAccount";
            this.gbUserAccount.Size = new System.Drawing.Size(395, 49);
            this.gbUserAccount.TabIndex = 0;
            this.gbUserAccount.TabStop = false;
            this.gbUserAccount.Text = "Benutzerkonto";
            // 
            // selectCylatroShippingUserAccountControl
            // 
            this.selectCylatroShippingUserAccountControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectCylatroShippingUserAccountControl.Location = new System.Drawing.Point(3, 16);
            this.selectCylatroShippingUserAccountControl.Name = "selectCylatroShippingUserAccountControl";
            this.selectCylatroShippingUserAccountControl.Size = new System.Drawing.Size(389, 30);
            this.selectCylatroShippingUserAccountControl.TabIndex = 0;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // numericErrorProvider
            // 
            this.numericErrorProvider.ContainerControl = this;
            // 
            // DhlExpressShippingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMainPanel);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "DhlExpressShippingControl";
            this.Size = new System.Drawing.Size(720, 394);
            ((System.ComponentModel.ISupportInitialize)(this.imgDontSendCustomerData)).EndInit();
            this.tblMainPanel.ResumeLayout(false);
            this.bgAccouterment.ResumeLayout(false);
            this.bgAccouterment.PerformLayout();
            this.tblAccouterment.ResumeLayout(false);
            this.tblAccouterment.PerformLayout();
            this.tblPrintErrorLabelPanel.ResumeLayout(false);
            this.tblPrintErrorLabelPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPrintErrorLabel)).EndInit();
            this.tblCustomerDataPanel.ResumeLayout(false);
            this.tblCustomerDataPanel.PerformLayout();
            this.gbUserAccount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMainPanel;
        private System.Windows.Forms.GroupBox bgAccouterment;
        private System.Windows.Forms.TableLayoutPanel tblAccouterment;
        private System.Windows.Forms.Label lblExpressType;
        private System.Windows.Forms.ComboBox cbExpressType;
        private System.Windows.Forms.Label lblBulkfreight;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.CheckBox cbBulkfreight;
        private System.Windows.Forms.DateTimePicker dtpExpressTime;
        private System.Windows.Forms.ErrorProvider numericErrorProvider;
        private System.Windows.Forms.Label lblValidateAdress;
        private System.Windows.Forms.CheckBox cbValidateAdress;
        private System.Windows.Forms.ToolTip ttDoNotSendCustomerData;
        private System.Windows.Forms.CheckBox cbTexteAbschneiden;
        private System.Windows.Forms.Label lblTexteAbschneiden;
        private System.Windows.Forms.CheckBox cbDropShipping;
        private System.Windows.Forms.Label lblDropShipping;
        private melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.EMailNotificationControl eMailNotificationControl1;
        private melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.DimensionControl dimensionControl;
        private System.Windows.Forms.Label lblCodAmountDistributionType;
        private System.Windows.Forms.ComboBox cbCodAmountDistributionType;
        private melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.WeightControl weightControl;
        private System.Windows.Forms.GroupBox gbUserAccount;
        private melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.SelectCylatroShippingUserAccountControl selectCylatroShippingUserAccountControl;
        private System.Windows.Forms.Label lblDoNotSendCustomerData;
        private System.Windows.Forms.TableLayoutPanel tblCustomerDataPanel;
        private System.Windows.Forms.PictureBox imgDontSendCustomerData;
        private System.Windows.Forms.CheckBox cbDoNotSendCustomerData;
        private System.Windows.Forms.ToolTip ttPrintErrorLabel;
        private System.Windows.Forms.TableLayoutPanel tblPrintErrorLabelPanel;
        private System.Windows.Forms.PictureBox imgPrintErrorLabel;
        private System.Windows.Forms.CheckBox cbPrintErrorLabel;
        private System.Windows.Forms.Label lblPrintErrorLabel;
    }
}
