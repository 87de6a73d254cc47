namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.DHL.Versenden
{
    partial class DhlVersendenShippingControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DhlVersendenShippingControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbUser = new System.Windows.Forms.GroupBox();
            this.tblUserdata = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbUser = new System.Windows.Forms.TextBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbAbrechnungsnummer = new System.Windows.Forms.TextBox();
            this.cbTestsystem = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.bgAccouterment = new System.Windows.Forms.GroupBox();
            this.tblAccouterment = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.cbBulkfreight = new System.Windows.Forms.CheckBox();
            this.cbInsuranceType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbValidateAdress = new System.Windows.Forms.CheckBox();
            this.gbDimensions = new System.Windows.Forms.GroupBox();
            this.tblDimensions = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbHeight = new talteNor.NumericTextBox();
            this.tbWidth = new talteNor.NumericTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSmallPackage = new System.Windows.Forms.Button();
            this.btnLargePackage = new System.Windows.Forms.Button();
            this.tbLength = new talteNor.NumericTextBox();
            this.gbCod = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblBankAccountOwner = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.lblIban = new System.Windows.Forms.Label();
            this.lblBic = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbReference = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.tbBankAccountOwner = new System.Windows.Forms.TextBox();
            this.tbBankName = new System.Windows.Forms.TextBox();
            this.tbIban = new System.Windows.Forms.TextBox();
            this.tbBic = new System.Windows.Forms.TextBox();
            this.gbWeight = new System.Windows.Forms.GroupBox();
            this.tblWeight = new System.Windows.Forms.TableLayoutPanel();
            this.rbWeightAutoCalc = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rbWeightFixValue = new System.Windows.Forms.RadioButton();
            this.tbWeight = new talteNor.NumericTextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.numericErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbTexteAbschneiden = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbUser.SuspendLayout();
            this.tblUserdata.SuspendLayout();
            this.bgAccouterment.SuspendLayout();
            this.tblAccouterment.SuspendLayout();
            this.gbDimensions.SuspendLayout();
            this.tblDimensions.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbCod.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbWeight.SuspendLayout();
            this.tblWeight.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gbUser, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.bgAccouterment, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbDimensions, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbCod, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbWeight, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(740, 304);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gbUser
            // 
            this.gbUser.Controls.Add(this.tblUserdata);
            this.gbUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUser.Location = new System.Drawing.Point(3, 3);
            this.gbUser.MaximumSize = new System.Drawing.Size(364, 124);
            this.gbUser.MinimumSize = new System.Drawing.Size(364, 124);
            this.gbUser.Name = "gbUser";
            this.gbUser.Size = new System.Drawing.Size(364, 124);
            this.gbUser.TabIndex = 1;
            this.gbUser.TabStop = false;
            this.gbUser.Text = "Benutzerkonto";
            // 
            // tblUserdata
            // 
            this.tblUserdata.ColumnCount = 2;
            this.tblUserdata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblUserdata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblUserdata.Controls.Add(this.label4, 0, 0);
            this.tblUserdata.Controls.Add(this.label5, 0, 1);
            this.tblUserdata.Controls.Add(this.tbUser, 1, 0);
            this.tblUserdata.Controls.Add(this.tbPassword, 1, 1);
            this.tblUserdata.Controls.Add(this.label9, 0, 2);
            this.tblUserdata.Controls.Add(this.tbAbrechnungsnummer, 1, 2);
            this.tblUserdata.Controls.Add(this.cbTestsystem, 1, 3);
            this.tblUserdata.Controls.Add(this.label6, 0, 3);
            this.tblUserdata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblUserdata.Location = new System.Drawing.Point(3, 16);
            this.tblUserdata.Name = "tblUserdata";
            this.tblUserdata.RowCount = 5;
            this.tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblUserdata.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblUserdata.Size = new System.Drawing.Size(358, 105);
            this.tblUserdata.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 26);
            this.label4.TabIndex = 0;
            this.label4.Text = "Benutzername:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(3, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 26);
            this.label5.TabIndex = 1;
            this.label5.Text = "Passwort:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbUser
            // 
            this.tbUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbUser.Location = new System.Drawing.Point(128, 3);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(227, 20);
            this.tbUser.TabIndex = 2;
            // 
            // tbPassword
            // 
            this.tbPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPassword.Location = new System.Drawing.Point(128, 29);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(227, 20);
            this.tbPassword.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(3, 52);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(119, 26);
            this.label9.TabIndex = 4;
            this.label9.Text = "Abrechnungsnummer:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAbrechnungsnummer
            // 
            this.tbAbrechnungsnummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAbrechnungsnummer.Location = new System.Drawing.Point(128, 55);
            this.tbAbrechnungsnummer.Name = "tbAbrechnungsnummer";
            this.tbAbrechnungsnummer.Size = new System.Drawing.Size(227, 20);
            this.tbAbrechnungsnummer.TabIndex = 5;
            this.toolTip1.SetToolTip(this.tbAbrechnungsnummer, resources.GetString("tbAbrechnungsnummer.ToolTip"));
            // 
            // cbTestsystem
            // 
            this.cbTestsystem.AutoSize = true;
            this.cbTestsystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTestsystem.Location = new System.Drawing.Point(128, 81);
            this.cbTestsystem.Name = "cbTestsystem";
            this.cbTestsystem.Size = new System.Drawing.Size(227, 14);
            this.cbTestsystem.TabIndex = 7;
            this.cbTestsystem.UseVisualStyleBackColor = true;
            this.cbTestsystem.CheckedChanged += new System.EventHandler(this.cbTestsystem_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(3, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Testsystem:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bgAccouterment
            // 
            this.bgAccouterment.Controls.Add(this.tblAccouterment);
            this.bgAccouterment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bgAccouterment.Location = new System.Drawing.Point(3, 133);
            this.bgAccouterment.MinimumSize = new System.Drawing.Size(364, 90);
            this.bgAccouterment.Name = "bgAccouterment";
            this.bgAccouterment.Size = new System.Drawing.Size(364, 117);
            this.bgAccouterment.TabIndex = 7;
            this.bgAccouterment.TabStop = false;
            this.bgAccouterment.Text = "Besonderheiten";
            // 
            // tblAccouterment
            // 
            this.tblAccouterment.ColumnCount = 2;
            this.tblAccouterment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblAccouterment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAccouterment.Controls.Add(this.label8, 0, 1);
            this.tblAccouterment.Controls.Add(this.cbBulkfreight, 1, 1);
            this.tblAccouterment.Controls.Add(this.cbInsuranceType, 1, 0);
            this.tblAccouterment.Controls.Add(this.label7, 0, 0);
            this.tblAccouterment.Controls.Add(this.label12, 0, 2);
            this.tblAccouterment.Controls.Add(this.cbValidateAdress, 1, 2);
            this.tblAccouterment.Controls.Add(this.cbTexteAbschneiden, 1, 3);
            this.tblAccouterment.Controls.Add(this.label13, 0, 3);
            this.tblAccouterment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAccouterment.Location = new System.Drawing.Point(3, 16);
            this.tblAccouterment.Name = "tblAccouterment";
            this.tblAccouterment.RowCount = 5;
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAccouterment.Size = new System.Drawing.Size(358, 98);
            this.tblAccouterment.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(3, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(119, 20);
            this.label8.TabIndex = 5;
            this.label8.Text = "Sperrgut:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbBulkfreight
            // 
            this.cbBulkfreight.AutoSize = true;
            this.cbBulkfreight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbBulkfreight.Location = new System.Drawing.Point(128, 30);
            this.cbBulkfreight.Name = "cbBulkfreight";
            this.cbBulkfreight.Size = new System.Drawing.Size(227, 14);
            this.cbBulkfreight.TabIndex = 12;
            this.cbBulkfreight.UseVisualStyleBackColor = true;
            // 
            // cbInsuranceType
            // 
            this.cbInsuranceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbInsuranceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsuranceType.FormattingEnabled = true;
            this.cbInsuranceType.Location = new System.Drawing.Point(128, 3);
            this.cbInsuranceType.Name = "cbInsuranceType";
            this.cbInsuranceType.Size = new System.Drawing.Size(227, 21);
            this.cbInsuranceType.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 27);
            this.label7.TabIndex = 4;
            this.label7.Text = "Höherversicherung:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(3, 47);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(119, 20);
            this.label12.TabIndex = 13;
            this.label12.Text = "Adressvalidierung:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbValidateAdress
            // 
            this.cbValidateAdress.AutoSize = true;
            this.cbValidateAdress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbValidateAdress.Location = new System.Drawing.Point(128, 50);
            this.cbValidateAdress.Name = "cbValidateAdress";
            this.cbValidateAdress.Size = new System.Drawing.Size(227, 14);
            this.cbValidateAdress.TabIndex = 14;
            this.cbValidateAdress.UseVisualStyleBackColor = true;
            // 
            // gbDimensions
            // 
            this.gbDimensions.Controls.Add(this.tblDimensions);
            this.gbDimensions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDimensions.Location = new System.Drawing.Point(373, 3);
            this.gbDimensions.MaximumSize = new System.Drawing.Size(365, 124);
            this.gbDimensions.MinimumSize = new System.Drawing.Size(365, 124);
            this.gbDimensions.Name = "gbDimensions";
            this.gbDimensions.Size = new System.Drawing.Size(365, 124);
            this.gbDimensions.TabIndex = 6;
            this.gbDimensions.TabStop = false;
            this.gbDimensions.Text = "Maximalmaße";
            // 
            // tblDimensions
            // 
            this.tblDimensions.ColumnCount = 2;
            this.tblDimensions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblDimensions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDimensions.Controls.Add(this.label3, 0, 3);
            this.tblDimensions.Controls.Add(this.label2, 0, 2);
            this.tblDimensions.Controls.Add(this.label1, 0, 1);
            this.tblDimensions.Controls.Add(this.tbHeight, 1, 1);
            this.tblDimensions.Controls.Add(this.tbWidth, 1, 3);
            this.tblDimensions.Controls.Add(this.label10, 0, 0);
            this.tblDimensions.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tblDimensions.Controls.Add(this.tbLength, 1, 2);
            this.tblDimensions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDimensions.Location = new System.Drawing.Point(3, 16);
            this.tblDimensions.Name = "tblDimensions";
            this.tblDimensions.RowCount = 4;
            this.tblDimensions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDimensions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDimensions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDimensions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDimensions.Size = new System.Drawing.Size(359, 105);
            this.tblDimensions.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 27);
            this.label3.TabIndex = 2;
            this.label3.Text = "Breite (cm):";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 26);
            this.label2.TabIndex = 1;
            this.label2.Text = "Länge (cm):";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Höhe (cm):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbHeight
            // 
            this.tbHeight.AllowDecimals = true;
            this.tbHeight.AllowNegativeValues = false;
            this.tbHeight.AllowSpace = false;
            this.tbHeight.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbHeight.DisabledTextboxIcon = null;
            this.tbHeight.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbHeight.DoubleValue = 0D;
            this.tbHeight.EnabledTextboxIcon = null;
            this.tbHeight.FormatString = "{0:0.####}";
            this.tbHeight.IntValue = 0;
            this.tbHeight.Location = new System.Drawing.Point(93, 29);
            this.tbHeight.Name = "tbHeight";
            this.tbHeight.Size = new System.Drawing.Size(75, 20);
            this.tbHeight.TabIndex = 3;
            this.tbHeight.Text = "0";
            this.tbHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbWidth
            // 
            this.tbWidth.AllowDecimals = true;
            this.tbWidth.AllowNegativeValues = false;
            this.tbWidth.AllowSpace = false;
            this.tbWidth.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbWidth.DisabledTextboxIcon = null;
            this.tbWidth.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbWidth.DoubleValue = 0D;
            this.tbWidth.EnabledTextboxIcon = null;
            this.tbWidth.FormatString = "{0:0.####}";
            this.tbWidth.IntValue = 0;
            this.tbWidth.Location = new System.Drawing.Point(93, 81);
            this.tbWidth.Name = "tbWidth";
            this.tbWidth.Size = new System.Drawing.Size(75, 20);
            this.tbWidth.TabIndex = 4;
            this.tbWidth.Text = "0";
            this.tbWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(3, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 26);
            this.label10.TabIndex = 6;
            this.label10.Text = "Nach Vorgabe:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnSmallPackage);
            this.flowLayoutPanel1.Controls.Add(this.btnLargePackage);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(90, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(269, 26);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // btnSmallPackage
            // 
            this.btnSmallPackage.Location = new System.Drawing.Point(3, 3);
            this.btnSmallPackage.Name = "btnSmallPackage";
            this.btnSmallPackage.Size = new System.Drawing.Size(75, 20);
            this.btnSmallPackage.TabIndex = 0;
            this.btnSmallPackage.Text = "15x30x60";
            this.btnSmallPackage.UseVisualStyleBackColor = true;
            this.btnSmallPackage.Click += new System.EventHandler(this.btnSmallPackage_Click);
            // 
            // btnLargePackage
            // 
            this.btnLargePackage.Location = new System.Drawing.Point(84, 3);
            this.btnLargePackage.Name = "btnLargePackage";
            this.btnLargePackage.Size = new System.Drawing.Size(75, 20);
            this.btnLargePackage.TabIndex = 1;
            this.btnLargePackage.Text = "60x60x120";
            this.btnLargePackage.UseVisualStyleBackColor = true;
            this.btnLargePackage.Click += new System.EventHandler(this.btnLargePackage_Click);
            // 
            // tbLength
            // 
            this.tbLength.AllowDecimals = true;
            this.tbLength.AllowNegativeValues = false;
            this.tbLength.AllowSpace = false;
            this.tbLength.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbLength.DisabledTextboxIcon = null;
            this.tbLength.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbLength.DoubleValue = 0D;
            this.tbLength.EnabledTextboxIcon = null;
            this.tbLength.FormatString = "{0:0.####}";
            this.tbLength.IntValue = 0;
            this.tbLength.Location = new System.Drawing.Point(93, 55);
            this.tbLength.Name = "tbLength";
            this.tbLength.Size = new System.Drawing.Size(75, 20);
            this.tbLength.TabIndex = 5;
            this.tbLength.Text = "0";
            this.tbLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gbCod
            // 
            this.gbCod.AutoSize = true;
            this.gbCod.Controls.Add(this.tableLayoutPanel3);
            this.gbCod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCod.Location = new System.Drawing.Point(373, 133);
            this.gbCod.Name = "gbCod";
            this.tableLayoutPanel1.SetRowSpan(this.gbCod, 2);
            this.gbCod.Size = new System.Drawing.Size(364, 168);
            this.gbCod.TabIndex = 3;
            this.gbCod.TabStop = false;
            this.gbCod.Text = "Nachnahme";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblBankAccountOwner, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblBankName, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblIban, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblBic, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.label11, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.tbBankAccountOwner, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tbBankName, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tbIban, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tbBic, 1, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(358, 149);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // lblBankAccountOwner
            // 
            this.lblBankAccountOwner.AutoSize = true;
            this.lblBankAccountOwner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBankAccountOwner.Location = new System.Drawing.Point(3, 0);
            this.lblBankAccountOwner.Name = "lblBankAccountOwner";
            this.lblBankAccountOwner.Size = new System.Drawing.Size(106, 26);
            this.lblBankAccountOwner.TabIndex = 1;
            this.lblBankAccountOwner.Text = "Kontoinhaber:";
            this.lblBankAccountOwner.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBankName.Location = new System.Drawing.Point(3, 26);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(106, 26);
            this.lblBankName.TabIndex = 2;
            this.lblBankName.Text = "Bankname:";
            this.lblBankName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIban
            // 
            this.lblIban.AutoSize = true;
            this.lblIban.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIban.Location = new System.Drawing.Point(3, 52);
            this.lblIban.Name = "lblIban";
            this.lblIban.Size = new System.Drawing.Size(106, 26);
            this.lblIban.TabIndex = 3;
            this.lblIban.Text = "IBAN:";
            this.lblIban.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBic
            // 
            this.lblBic.AutoSize = true;
            this.lblBic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBic.Location = new System.Drawing.Point(3, 78);
            this.lblBic.Name = "lblBic";
            this.lblBic.Size = new System.Drawing.Size(106, 26);
            this.lblBic.TabIndex = 4;
            this.lblBic.Text = "BIC:";
            this.lblBic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbReference);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(115, 104);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 21);
            this.panel1.TabIndex = 14;
            // 
            // tbReference
            // 
            this.tbReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReference.Location = new System.Drawing.Point(0, 0);
            this.tbReference.Name = "tbReference";
            this.tbReference.Size = new System.Drawing.Size(205, 20);
            this.tbReference.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.Location = new System.Drawing.Point(205, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(35, 21);
            this.button1.TabIndex = 1;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(3, 104);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(106, 21);
            this.label11.TabIndex = 13;
            this.label11.Text = "Verwendungszweck:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBankAccountOwner
            // 
            this.tbBankAccountOwner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBankAccountOwner.Location = new System.Drawing.Point(115, 3);
            this.tbBankAccountOwner.Name = "tbBankAccountOwner";
            this.tbBankAccountOwner.Size = new System.Drawing.Size(240, 20);
            this.tbBankAccountOwner.TabIndex = 6;
            // 
            // tbBankName
            // 
            this.tbBankName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBankName.Location = new System.Drawing.Point(115, 29);
            this.tbBankName.Name = "tbBankName";
            this.tbBankName.Size = new System.Drawing.Size(240, 20);
            this.tbBankName.TabIndex = 7;
            // 
            // tbIban
            // 
            this.tbIban.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbIban.Location = new System.Drawing.Point(115, 55);
            this.tbIban.Name = "tbIban";
            this.tbIban.Size = new System.Drawing.Size(240, 20);
            this.tbIban.TabIndex = 8;
            // 
            // tbBic
            // 
            this.tbBic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBic.Location = new System.Drawing.Point(115, 81);
            this.tbBic.Name = "tbBic";
            this.tbBic.Size = new System.Drawing.Size(240, 20);
            this.tbBic.TabIndex = 9;
            // 
            // gbWeight
            // 
            this.gbWeight.Controls.Add(this.tblWeight);
            this.gbWeight.Location = new System.Drawing.Point(3, 256);
            this.gbWeight.Name = "gbWeight";
            this.gbWeight.Size = new System.Drawing.Size(364, 44);
            this.gbWeight.TabIndex = 3;
            this.gbWeight.TabStop = false;
            this.gbWeight.Text = "Gewicht";
            // 
            // tblWeight
            // 
            this.tblWeight.ColumnCount = 2;
            this.tblWeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tblWeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tblWeight.Controls.Add(this.rbWeightAutoCalc, 0, 0);
            this.tblWeight.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tblWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblWeight.Location = new System.Drawing.Point(3, 16);
            this.tblWeight.Margin = new System.Windows.Forms.Padding(0);
            this.tblWeight.Name = "tblWeight";
            this.tblWeight.RowCount = 1;
            this.tblWeight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblWeight.Size = new System.Drawing.Size(358, 25);
            this.tblWeight.TabIndex = 0;
            // 
            // rbWeightAutoCalc
            // 
            this.rbWeightAutoCalc.AutoSize = true;
            this.rbWeightAutoCalc.Checked = true;
            this.rbWeightAutoCalc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbWeightAutoCalc.Location = new System.Drawing.Point(3, 3);
            this.rbWeightAutoCalc.Name = "rbWeightAutoCalc";
            this.rbWeightAutoCalc.Size = new System.Drawing.Size(137, 19);
            this.rbWeightAutoCalc.TabIndex = 0;
            this.rbWeightAutoCalc.TabStop = true;
            this.rbWeightAutoCalc.Text = "Automatisch berechnen";
            this.rbWeightAutoCalc.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.rbWeightFixValue, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tbWeight, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(143, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(215, 25);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // rbWeightFixValue
            // 
            this.rbWeightFixValue.AutoSize = true;
            this.rbWeightFixValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbWeightFixValue.Location = new System.Drawing.Point(3, 3);
            this.rbWeightFixValue.Name = "rbWeightFixValue";
            this.rbWeightFixValue.Size = new System.Drawing.Size(119, 19);
            this.rbWeightFixValue.TabIndex = 1;
            this.rbWeightFixValue.TabStop = true;
            this.rbWeightFixValue.Text = "Fester Wert (kg):";
            this.rbWeightFixValue.UseVisualStyleBackColor = true;
            this.rbWeightFixValue.CheckedChanged += new System.EventHandler(this.rbWeightFixValue_CheckedChanged);
            // 
            // tbWeight
            // 
            this.tbWeight.AllowDecimals = true;
            this.tbWeight.AllowNegativeValues = false;
            this.tbWeight.AllowSpace = false;
            this.tbWeight.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbWeight.DisabledTextboxIcon = null;
            this.tbWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbWeight.DoubleValue = 0D;
            this.tbWeight.Enabled = false;
            this.tbWeight.EnabledTextboxIcon = null;
            this.tbWeight.FormatString = "{0:0.####}";
            this.tbWeight.IntValue = 0;
            this.tbWeight.Location = new System.Drawing.Point(128, 3);
            this.tbWeight.Name = "tbWeight";
            this.tbWeight.Size = new System.Drawing.Size(84, 20);
            this.tbWeight.TabIndex = 2;
            this.tbWeight.Text = "0";
            this.tbWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // numericErrorProvider
            // 
            this.numericErrorProvider.ContainerControl = this;
            // 
            // cbTexteAbschneiden
            // 
            this.cbTexteAbschneiden.AutoSize = true;
            this.cbTexteAbschneiden.Location = new System.Drawing.Point(128, 70);
            this.cbTexteAbschneiden.Name = "cbTexteAbschneiden";
            this.cbTexteAbschneiden.Size = new System.Drawing.Size(220, 17);
            this.cbTexteAbschneiden.TabIndex = 15;
            this.cbTexteAbschneiden.Text = "Kürzt automatisch zu lange Addressfelder";
            this.cbTexteAbschneiden.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Location = new System.Drawing.Point(3, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(119, 23);
            this.label13.TabIndex = 16;
            this.label13.Text = "Texte abschneiden:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DhlVersendenShippingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DhlVersendenShippingControl";
            this.Size = new System.Drawing.Size(740, 304);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbUser.ResumeLayout(false);
            this.tblUserdata.ResumeLayout(false);
            this.tblUserdata.PerformLayout();
            this.bgAccouterment.ResumeLayout(false);
            this.tblAccouterment.ResumeLayout(false);
            this.tblAccouterment.PerformLayout();
            this.gbDimensions.ResumeLayout(false);
            this.tblDimensions.ResumeLayout(false);
            this.tblDimensions.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.gbCod.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbWeight.ResumeLayout(false);
            this.tblWeight.ResumeLayout(false);
            this.tblWeight.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbCod;
        private System.Windows.Forms.GroupBox gbDimensions;
        private System.Windows.Forms.TableLayoutPanel tblDimensions;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private talteNor.NumericTextBox tbHeight;
        private talteNor.NumericTextBox tbWidth;
        private talteNor.NumericTextBox tbLength;
        private System.Windows.Forms.GroupBox bgAccouterment;
        private System.Windows.Forms.TableLayoutPanel tblAccouterment;
        private System.Windows.Forms.GroupBox gbUser;
        private System.Windows.Forms.TableLayoutPanel tblUserdata;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbUser;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbAbrechnungsnummer;
        private System.Windows.Forms.GroupBox gbWeight;
        private System.Windows.Forms.TableLayoutPanel tblWeight;
        private System.Windows.Forms.RadioButton rbWeightAutoCalc;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.RadioButton rbWeightFixValue;
        private talteNor.NumericTextBox tbWeight;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblBankAccountOwner;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.Label lblIban;
        private System.Windows.Forms.Label lblBic;
        private System.Windows.Forms.TextBox tbBankAccountOwner;
        private System.Windows.Forms.TextBox tbBankName;
        private System.Windows.Forms.TextBox tbIban;
        private System.Windows.Forms.TextBox tbBic;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbInsuranceType;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnSmallPackage;
        private System.Windows.Forms.Button btnLargePackage;
        private System.Windows.Forms.CheckBox cbBulkfreight;
        private System.Windows.Forms.CheckBox cbTestsystem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ErrorProvider numericErrorProvider;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox tbReference;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox cbValidateAdress;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cbTexteAbschneiden;
        private System.Windows.Forms.Label label13;
    }
}
