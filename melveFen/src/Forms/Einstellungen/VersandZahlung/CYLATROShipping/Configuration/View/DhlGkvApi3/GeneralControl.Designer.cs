using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Wawi.Contracts;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3
{
    partial class GeneralControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tblMainLayout;
        private GroupBox gbAccount;
        private SelectCylatroShippingUserAccountControl selectSyriVikUserAccountControl;
        private GroupBox gbGeneralSettings;
        private System.Windows.Forms.TableLayoutPanel tblGeneral;
        private System.Windows.Forms.Label lblReference;
        private System.Windows.Forms.TextBox tbReference;
        private System.Windows.Forms.Button btnVerwendungszweck;
        private GroupBox gbDatenschutz;
        private System.Windows.Forms.PictureBox imgHideShipperCommunication;
        private ToolTip ttDoNotSentCustomerData;
        private System.Windows.Forms.Label lblCustomerData;
        private System.Windows.Forms.CheckBox cbDoNotSendShipperData;
        private System.Windows.Forms.Label lblTexteAbschneiden;
        private System.Windows.Forms.Label lblDoNotSendShipperData;
        private System.Windows.Forms.CheckBox cbDropShipping;
        private System.Windows.Forms.Label lblDropShipping;
        private System.Windows.Forms.TableLayoutPanel tblPrivacy;
        private System.Windows.Forms.TableLayoutPanel tblCustomerDataPanel;
        private System.Windows.Forms.CheckBox cbDoNotSendCustomerData;
        private System.Windows.Forms.PictureBox imgDontSendCustomerData;
        private System.Windows.Forms.CheckBox cbTexteAbschneiden;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private CheckBox cbPrintErrorLabel;
        private Label lblPrintErrorLabel;
        private TableLayoutPanel tblPrintErrorLabelPanel;
        private PictureBox imgPrintErrorLabel;
        private ToolTip ttPrintErrorLabel;
        private ToolTip toolTipp;
        private CheckBox cbValidateAddress;
        private Label lblAddressValidation;
        private WeightAndSizeControl ctrlWeightAndSize;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.tblMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlWeightAndSize = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3.WeightAndSizeControl();
            this.gbAccount = new System.Windows.Forms.GroupBox();
            this.selectSyriVikUserAccountControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.SelectCylatroShippingUserAccountControl();
            this.gbGeneralSettings = new System.Windows.Forms.GroupBox();
            this.tblGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.cbValidateAddress = new System.Windows.Forms.CheckBox();
            this.lblAddressValidation = new System.Windows.Forms.Label();
            this.lblPrintErrorLabel = new System.Windows.Forms.Label();
            this.tblPrintErrorLabelPanel = new System.Windows.Forms.TableLayoutPanel();
            this.imgPrintErrorLabel = new System.Windows.Forms.PictureBox();
            this.cbPrintErrorLabel = new System.Windows.Forms.CheckBox();
            this.lblReference = new System.Windows.Forms.Label();
            this.tbReference = new System.Windows.Forms.TextBox();
            this.btnVerwendungszweck = new System.Windows.Forms.Button();
            this.cbTexteAbschneiden = new System.Windows.Forms.CheckBox();
            this.lblTexteAbschneiden = new System.Windows.Forms.Label();
            this.cbDropShipping = new System.Windows.Forms.CheckBox();
            this.lblDropShipping = new System.Windows.Forms.Label();
            this.gbDatenschutz = new System.Windows.Forms.GroupBox();
            this.tblPrivacy = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.imgHideShipperCommunication = new System.Windows.Forms.PictureBox();
            this.cbDoNotSendShipperData = new System.Windows.Forms.CheckBox();
            this.lblCustomerData = new System.Windows.Forms.Label();
            this.lblDoNotSendShipperData = new System.Windows.Forms.Label();
            this.tblCustomerDataPanel = new System.Windows.Forms.TableLayoutPanel();
            this.imgDontSendCustomerData = new System.Windows.Forms.PictureBox();
            this.cbDoNotSendCustomerData = new System.Windows.Forms.CheckBox();
            this.ttDoNotSentCustomerData = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipp = new System.Windows.Forms.ToolTip(this.components);
            this.ttPrintErrorLabel = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tblMainLayout.SuspendLayout();
            this.gbAccount.SuspendLayout();
            this.gbGeneralSettings.SuspendLayout();
            this.tblGeneral.SuspendLayout();
            this.tblPrintErrorLabelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPrintErrorLabel)).BeginInit();
            this.gbDatenschutz.SuspendLayout();
            this.tblPrivacy.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHideShipperCommunication)).BeginInit();
            this.tblCustomerDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDontSendCustomerData)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMainLayout
            // 
            this.tblMainLayout.ColumnCount = 1;
            this.tblMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainLayout.Controls.Add(this.ctrlWeightAndSize, 0, 3);
            this.tblMainLayout.Controls.Add(this.gbAccount, 0, 0);
            this.tblMainLayout.Controls.Add(this.gbGeneralSettings, 0, 1);
            this.tblMainLayout.Controls.Add(this.gbDatenschutz, 0, 2);
            this.tblMainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMainLayout.Location = new System.Drawing.Point(0, 0);
            this.tblMainLayout.Name = "tblMainLayout";
            this.tblMainLayout.RowCount = 5;
            this.tblMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tblMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tblMainLayout.Size = new System.Drawing.Size(786, 522);
            this.tblMainLayout.TabIndex = 2;
            // 
            // ctrlWeightAndSize
            // 
            this.ctrlWeightAndSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlWeightAndSize.Location = new System.Drawing.Point(4, 293);
            this.ctrlWeightAndSize.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlWeightAndSize.Name = "ctrlWeightAndSize";
            this.ctrlWeightAndSize.Size = new System.Drawing.Size(778, 211);
            this.ctrlWeightAndSize.TabIndex = 3;
            // 
            // gbAccount
            // 
            this.gbAccount.Controls.Add(this.selectSyriVikUserAccountControl);
            this.gbAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAccount.Location = new System.Drawing.Point(3, 3);
            this.gbAccount.Name = "gbAccount";
            this.gbAccount.Size = new System.Drawing.Size(780, 50);
            this.gbAccount.TabIndex = 0;
            this.gbAccount.TabStop = false;
            this.gbAccount.Text = "Anmeldung";
            // 
            // selectSyriVikUserAccountControl
            // 
            this.selectSyriVikUserAccountControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectSyriVikUserAccountControl.Location = new System.Drawing.Point(3, 16);
            this.selectSyriVikUserAccountControl.Margin = new System.Windows.Forms.Padding(4);
            this.selectSyriVikUserAccountControl.Name = "selectSyriVikUserAccountControl";
            this.selectSyriVikUserAccountControl.Size = new System.Drawing.Size(774, 31);
            this.selectSyriVikUserAccountControl.TabIndex = 0;
            // 
            // gbGeneralSettings
            // 
            this.gbGeneralSettings.Controls.Add(this.tblGeneral);
            this.gbGeneralSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGeneralSettings.Location = new System.Drawing.Point(3, 59);
            this.gbGeneralSettings.Name = "gbGeneralSettings";
            this.gbGeneralSettings.Size = new System.Drawing.Size(780, 150);
            this.gbGeneralSettings.TabIndex = 1;
            this.gbGeneralSettings.TabStop = false;
            this.gbGeneralSettings.Text = "Allgemeine Einstellungen";
            // 
            // tblGeneral
            // 
            this.tblGeneral.ColumnCount = 3;
            this.tblGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tblGeneral.Controls.Add(this.cbValidateAddress, 1, 4);
            this.tblGeneral.Controls.Add(this.lblAddressValidation, 0, 4);
            this.tblGeneral.Controls.Add(this.lblPrintErrorLabel, 0, 3);
            this.tblGeneral.Controls.Add(this.tblPrintErrorLabelPanel, 1, 3);
            this.tblGeneral.Controls.Add(this.lblReference, 0, 0);
            this.tblGeneral.Controls.Add(this.tbReference, 1, 0);
            this.tblGeneral.Controls.Add(this.btnVerwendungszweck, 2, 0);
            this.tblGeneral.Controls.Add(this.cbTexteAbschneiden, 1, 1);
            this.tblGeneral.Controls.Add(this.lblTexteAbschneiden, 0, 1);
            this.tblGeneral.Controls.Add(this.cbDropShipping, 1, 2);
            this.tblGeneral.Controls.Add(this.lblDropShipping, 0, 2);
            this.tblGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblGeneral.Location = new System.Drawing.Point(3, 16);
            this.tblGeneral.Name = "tblGeneral";
            this.tblGeneral.RowCount = 6;
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblGeneral.Size = new System.Drawing.Size(774, 131);
            this.tblGeneral.TabIndex = 0;
            // 
            // cbValidateAddress
            // 
            this.cbValidateAddress.AutoSize = true;
            this.cbValidateAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbValidateAddress.Location = new System.Drawing.Point(164, 110);
            this.cbValidateAddress.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cbValidateAddress.Name = "cbValidateAddress";
            this.cbValidateAddress.Size = new System.Drawing.Size(571, 17);
            this.cbValidateAddress.TabIndex = 5;
            this.cbValidateAddress.Text = "Nur leitcodierbare Sendungen zulassen";
            this.cbValidateAddress.UseVisualStyleBackColor = true;
            // 
            // lblAddressValidation
            // 
            this.lblAddressValidation.AutoSize = true;
            this.lblAddressValidation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAddressValidation.Location = new System.Drawing.Point(3, 104);
            this.lblAddressValidation.Name = "lblAddressValidation";
            this.lblAddressValidation.Size = new System.Drawing.Size(155, 26);
            this.lblAddressValidation.TabIndex = 27;
            this.lblAddressValidation.Text = "Adressvalidierung:";
            this.lblAddressValidation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPrintErrorLabel
            // 
            this.lblPrintErrorLabel.AutoSize = true;
            this.lblPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrintErrorLabel.Location = new System.Drawing.Point(3, 80);
            this.lblPrintErrorLabel.Name = "lblPrintErrorLabel";
            this.lblPrintErrorLabel.Size = new System.Drawing.Size(155, 24);
            this.lblPrintErrorLabel.TabIndex = 16;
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
            this.tblPrintErrorLabelPanel.Location = new System.Drawing.Point(161, 83);
            this.tblPrintErrorLabelPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tblPrintErrorLabelPanel.Name = "tblPrintErrorLabelPanel";
            this.tblPrintErrorLabelPanel.RowCount = 1;
            this.tblPrintErrorLabelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPrintErrorLabelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tblPrintErrorLabelPanel.Size = new System.Drawing.Size(577, 21);
            this.tblPrintErrorLabelPanel.TabIndex = 4;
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
            // lblReference
            // 
            this.lblReference.AutoSize = true;
            this.lblReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReference.Location = new System.Drawing.Point(3, 0);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(155, 28);
            this.lblReference.TabIndex = 0;
            this.lblReference.Text = "Kundenindiv. Referenznummer:";
            this.lblReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbReference
            // 
            this.tbReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReference.Location = new System.Drawing.Point(164, 3);
            this.tbReference.Name = "tbReference";
            this.tbReference.Size = new System.Drawing.Size(571, 20);
            this.tbReference.TabIndex = 0;
            // 
            // btnVerwendungszweck
            // 
            this.btnVerwendungszweck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnVerwendungszweck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVerwendungszweck.Location = new System.Drawing.Point(741, 3);
            this.btnVerwendungszweck.Name = "btnVerwendungszweck";
            this.btnVerwendungszweck.Size = new System.Drawing.Size(30, 22);
            this.btnVerwendungszweck.TabIndex = 1;
            this.btnVerwendungszweck.Text = "...";
            this.btnVerwendungszweck.UseVisualStyleBackColor = true;
            this.btnVerwendungszweck.Click += new System.EventHandler(this.btnVerwendungszweck_Click);
            // 
            // cbTexteAbschneiden
            // 
            this.cbTexteAbschneiden.AutoSize = true;
            this.cbTexteAbschneiden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTexteAbschneiden.Location = new System.Drawing.Point(164, 34);
            this.cbTexteAbschneiden.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cbTexteAbschneiden.Name = "cbTexteAbschneiden";
            this.cbTexteAbschneiden.Size = new System.Drawing.Size(571, 17);
            this.cbTexteAbschneiden.TabIndex = 2;
            this.cbTexteAbschneiden.Text = "Kürzt automatisch zu lange Adressfelder";
            this.cbTexteAbschneiden.UseVisualStyleBackColor = true;
            // 
            // lblTexteAbschneiden
            // 
            this.lblTexteAbschneiden.AutoSize = true;
            this.lblTexteAbschneiden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTexteAbschneiden.Location = new System.Drawing.Point(3, 28);
            this.lblTexteAbschneiden.Name = "lblTexteAbschneiden";
            this.lblTexteAbschneiden.Size = new System.Drawing.Size(155, 26);
            this.lblTexteAbschneiden.TabIndex = 10;
            this.lblTexteAbschneiden.Text = "Texte abschneiden:";
            this.lblTexteAbschneiden.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbDropShipping
            // 
            this.cbDropShipping.AutoSize = true;
            this.cbDropShipping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDropShipping.Location = new System.Drawing.Point(164, 60);
            this.cbDropShipping.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cbDropShipping.Name = "cbDropShipping";
            this.cbDropShipping.Size = new System.Drawing.Size(571, 17);
            this.cbDropShipping.TabIndex = 3;
            this.cbDropShipping.Text = "Rechnungsadresse als Absender";
            this.cbDropShipping.UseVisualStyleBackColor = true;
            // 
            // lblDropShipping
            // 
            this.lblDropShipping.AutoSize = true;
            this.lblDropShipping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDropShipping.Location = new System.Drawing.Point(3, 54);
            this.lblDropShipping.Name = "lblDropShipping";
            this.lblDropShipping.Size = new System.Drawing.Size(155, 26);
            this.lblDropShipping.TabIndex = 12;
            this.lblDropShipping.Text = "Dropshipping:";
            this.lblDropShipping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbDatenschutz
            // 
            this.gbDatenschutz.Controls.Add(this.tblPrivacy);
            this.gbDatenschutz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDatenschutz.Location = new System.Drawing.Point(3, 215);
            this.gbDatenschutz.Name = "gbDatenschutz";
            this.gbDatenschutz.Size = new System.Drawing.Size(780, 71);
            this.gbDatenschutz.TabIndex = 2;
            this.gbDatenschutz.TabStop = false;
            this.gbDatenschutz.Text = "Datenschutz";
            // 
            // tblPrivacy
            // 
            this.tblPrivacy.ColumnCount = 2;
            this.tblPrivacy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblPrivacy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPrivacy.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tblPrivacy.Controls.Add(this.lblCustomerData, 0, 0);
            this.tblPrivacy.Controls.Add(this.lblDoNotSendShipperData, 0, 1);
            this.tblPrivacy.Controls.Add(this.tblCustomerDataPanel, 1, 0);
            this.tblPrivacy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPrivacy.Location = new System.Drawing.Point(3, 16);
            this.tblPrivacy.Name = "tblPrivacy";
            this.tblPrivacy.RowCount = 3;
            this.tblPrivacy.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblPrivacy.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblPrivacy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPrivacy.Size = new System.Drawing.Size(774, 52);
            this.tblPrivacy.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.imgHideShipperCommunication, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbDoNotSendShipperData, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(94, 30);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(680, 21);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // imgHideShipperCommunication
            // 
            this.imgHideShipperCommunication.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgHideShipperCommunication.Image = global::melveFen.Properties.Resources.info;
            this.imgHideShipperCommunication.Location = new System.Drawing.Point(132, 3);
            this.imgHideShipperCommunication.Name = "imgHideShipperCommunication";
            this.imgHideShipperCommunication.Size = new System.Drawing.Size(18, 15);
            this.imgHideShipperCommunication.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgHideShipperCommunication.TabIndex = 19;
            this.imgHideShipperCommunication.TabStop = false;
            // 
            // cbDoNotSendShipperData
            // 
            this.cbDoNotSendShipperData.AutoSize = true;
            this.cbDoNotSendShipperData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDoNotSendShipperData.Location = new System.Drawing.Point(3, 3);
            this.cbDoNotSendShipperData.Name = "cbDoNotSendShipperData";
            this.cbDoNotSendShipperData.Size = new System.Drawing.Size(123, 15);
            this.cbDoNotSendShipperData.TabIndex = 0;
            this.cbDoNotSendShipperData.Text = "Daten nicht drucken";
            this.cbDoNotSendShipperData.UseVisualStyleBackColor = true;
            // 
            // lblCustomerData
            // 
            this.lblCustomerData.AutoSize = true;
            this.lblCustomerData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerData.Location = new System.Drawing.Point(3, 0);
            this.lblCustomerData.Name = "lblCustomerData";
            this.lblCustomerData.Size = new System.Drawing.Size(88, 27);
            this.lblCustomerData.TabIndex = 0;
            this.lblCustomerData.Text = "Empfängerdaten:";
            this.lblCustomerData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDoNotSendShipperData
            // 
            this.lblDoNotSendShipperData.AutoSize = true;
            this.lblDoNotSendShipperData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDoNotSendShipperData.Location = new System.Drawing.Point(3, 27);
            this.lblDoNotSendShipperData.Name = "lblDoNotSendShipperData";
            this.lblDoNotSendShipperData.Size = new System.Drawing.Size(88, 24);
            this.lblDoNotSendShipperData.TabIndex = 2;
            this.lblDoNotSendShipperData.Text = "Absenderdaten:";
            this.lblDoNotSendShipperData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblCustomerDataPanel
            // 
            this.tblCustomerDataPanel.ColumnCount = 2;
            this.tblCustomerDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblCustomerDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCustomerDataPanel.Controls.Add(this.imgDontSendCustomerData, 0, 0);
            this.tblCustomerDataPanel.Controls.Add(this.cbDoNotSendCustomerData, 0, 0);
            this.tblCustomerDataPanel.Location = new System.Drawing.Point(94, 3);
            this.tblCustomerDataPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tblCustomerDataPanel.Name = "tblCustomerDataPanel";
            this.tblCustomerDataPanel.RowCount = 1;
            this.tblCustomerDataPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCustomerDataPanel.Size = new System.Drawing.Size(620, 24);
            this.tblCustomerDataPanel.TabIndex = 2;
            // 
            // imgDontSendCustomerData
            // 
            this.imgDontSendCustomerData.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgDontSendCustomerData.Image = global::melveFen.Properties.Resources.info;
            this.imgDontSendCustomerData.Location = new System.Drawing.Point(437, 3);
            this.imgDontSendCustomerData.Name = "imgDontSendCustomerData";
            this.imgDontSendCustomerData.Size = new System.Drawing.Size(18, 18);
            this.imgDontSendCustomerData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgDontSendCustomerData.TabIndex = 19;
            this.imgDontSendCustomerData.TabStop = false;
            // 
            // cbDoNotSendCustomerData
            // 
            this.cbDoNotSendCustomerData.AutoSize = true;
            this.cbDoNotSendCustomerData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDoNotSendCustomerData.Location = new System.Drawing.Point(3, 3);
            this.cbDoNotSendCustomerData.Name = "cbDoNotSendCustomerData";
            this.cbDoNotSendCustomerData.Size = new System.Drawing.Size(428, 18);
            this.cbDoNotSendCustomerData.TabIndex = 0;
            this.cbDoNotSendCustomerData.Text = "Empfängerdaten nicht übermitteln (Es wird keine Paketankündigungs-Mail verschickt" +
    ")";
            this.cbDoNotSendCustomerData.UseVisualStyleBackColor = true;
            // 
            // GeneralControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMainLayout);
            this.Name = "GeneralControl";
            this.Size = new System.Drawing.Size(786, 522);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tblMainLayout.ResumeLayout(false);
            this.gbAccount.ResumeLayout(false);
            this.gbGeneralSettings.ResumeLayout(false);
            this.tblGeneral.ResumeLayout(false);
            this.tblGeneral.PerformLayout();
            this.tblPrintErrorLabelPanel.ResumeLayout(false);
            this.tblPrintErrorLabelPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPrintErrorLabel)).EndInit();
            this.gbDatenschutz.ResumeLayout(false);
            this.tblPrivacy.ResumeLayout(false);
            this.tblPrivacy.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgHideShipperCommunication)).EndInit();
            this.tblCustomerDataPanel.ResumeLayout(false);
            this.tblCustomerDataPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDontSendCustomerData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
