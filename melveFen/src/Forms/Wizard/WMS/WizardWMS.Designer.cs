namespace melveFen.Forms.Wizard.WMS
{
    using talteNor.cylatroListViewEx;
    using privaNix;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class WizardWMS : Form
    {
        /// <summary>
        /// Builds all ten wizard pages; Pages order, not Controls order, sets navigation sequence.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WizardWMS));
            this.wizard = new Wizard();
            this.wizardPage9 = new WizardPage();
            this.linkLabelPage9 = new LinkLabel();
            this.groupBoxPage9Bottom = new GroupBox();
            this.labelPage9Buttons = new Label();
            this.buttonPage9First = new Button();
            this.buttonPage9Second = new Button();
            this.groupBoxPage9Top = new GroupBox();
            this.labelPage9Info = new Label();
            this.checkBoxPage9Option2 = new CheckBox();
            this.checkBoxPage9Option1 = new CheckBox();
            this.headerPage9 = new cylatroDialogHeader();
            this.wizardPage8 = new WizardPage();
            this.linkLabelPage8 = new LinkLabel();
            this.groupBoxPage8 = new GroupBox();
            this.labelPage8ComboBox = new Label();
            this.comboBoxPage8 = new cylatroListViewExFilterComboBox();
            this.checkBoxPage8Option2 = new CheckBox();
            this.checkBoxPage8Option1 = new CheckBox();
            this.groupBoxPage8Choice = new GroupBox();
            this.radioButtonPage8Choice3 = new RadioButton();
            this.radioButtonPage8Choice2 = new RadioButton();
            this.radioButtonPage8Choice1 = new RadioButton();
            this.labelPage8TextBox = new Label();
            this.textBoxPage8 = new TextBox();
            this.labelPage8Info = new Label();
            this.headerPage8 = new cylatroDialogHeader();
            this.wizardPage7 = new WizardPage();
            this.linkLabelPage7 = new LinkLabel();
            this.groupBoxPage7 = new GroupBox();
            this.labelPage7Note = new Label();
            this.labelPage7Info = new Label();
            this.textBoxPage7 = new TextBox();
            this.numericPage7 = new NumericUpDown();
            this.labelPage7TextBox = new Label();
            this.labelPage7Numeric = new Label();
            this.headerPage7 = new cylatroDialogHeader();
            this.wizardPage6 = new WizardPage();
            this.panelPage6 = new Panel();
            this.linkLabelPage6 = new LinkLabel();
            this.groupBoxPage6 = new GroupBox();
            this.checkBoxPage6SubSub = new CheckBox();
            this.labelPage6Info = new Label();
            this.checkBoxPage6Option1 = new CheckBox();
            this.textBoxPage6 = new TextBox();
            this.checkBoxPage6Option2 = new CheckBox();
            this.numericPage6 = new NumericUpDown();
            this.checkBoxPage6Sub = new CheckBox();
            this.labelPage6TextBox = new Label();
            this.labelPage6Numeric = new Label();
            this.headerPage6 = new cylatroDialogHeader();
            this.wizardPage5 = new WizardPage();
            this.linkLabelPage5 = new LinkLabel();
            this.panelPage5 = new Panel();
            this.groupBoxPage5 = new GroupBox();
            this.labelPage5Info = new Label();
            this.checkBoxPage5Main = new CheckBox();
            this.numericPage5 = new NumericUpDown();
            this.checkBoxPage5Option3 = new CheckBox();
            this.checkBoxPage5Sub1 = new CheckBox();
            this.checkBoxPage5Sub2 = new CheckBox();
            this.checkBoxPage5Option4 = new CheckBox();
            this.labelPage5Numeric = new Label();
            this.headerPage5 = new cylatroDialogHeader();
            this.wizardPage4 = new WizardPage();
            this.linkLabelPage4 = new LinkLabel();
            this.panelPage4 = new Panel();
            this.checkBoxPage4Option1Sub = new cylatroCheckBox();
            this.labelPage4Option3 = new Label();
            this.checkBoxPage4Option3 = new CheckBox();
            this.labelPage4Option2 = new Label();
            this.checkBoxPage4Option2 = new CheckBox();
            this.labelPage4Option1 = new Label();
            this.checkBoxPage4Option1 = new CheckBox();
            this.headerPage4 = new cylatroDialogHeader();
            this.wizardPage3 = new WizardPage();
            this.linkLabelPage3 = new LinkLabel();
            this.labelPage3Info = new Label();
            this.groupBoxPage3Legend = new GroupBox();
            this.labelPage3LegendValue3 = new Label();
            this.labelPage3LegendValue2 = new Label();
            this.labelPage3LegendValue1 = new Label();
            this.labelPage3LegendKey3 = new Label();
            this.labelPage3LegendKey2 = new Label();
            this.labelPage3LegendKey1 = new Label();
            this.groupBoxPage3Table = new GroupBox();
            this.tableLayoutPanelPage3 = new TableLayoutPanel();
            this.panelRow5 = new Panel();
            this.textBoxRow5 = new TextBox();
            this.panelRow4 = new Panel();
            this.textBoxRow4 = new TextBox();
            this.panelRow3 = new Panel();
            this.textBoxRow3 = new TextBox();
            this.panelRow2 = new Panel();
            this.textBoxRow2 = new TextBox();
            this.panelRow1 = new Panel();
            this.textBoxRow1 = new TextBox();
            this.labelColumn1 = new Label();
            this.labelColumn2 = new Label();
            this.labelColumn3 = new Label();
            this.labelColumn4 = new Label();
            this.labelColumn5 = new Label();
            this.checkBoxRow1 = new CheckBox();
            this.checkBoxRow2 = new CheckBox();
            this.checkBoxRow3 = new CheckBox();
            this.checkBoxRow4 = new CheckBox();
            this.checkBoxRow5 = new CheckBox();
            this.comboBoxRow1Left = new cylatroListViewExFilterComboBox();
            this.comboBoxRow2Left = new cylatroListViewExFilterComboBox();
            this.comboBoxRow3Left = new cylatroListViewExFilterComboBox();
            this.comboBoxRow4Left = new cylatroListViewExFilterComboBox();
            this.comboBoxRow5Left = new cylatroListViewExFilterComboBox();
            this.numericRow1 = new NumericUpDown();
            this.numericRow2 = new NumericUpDown();
            this.numericRow3 = new NumericUpDown();
            this.numericRow4 = new NumericUpDown();
            this.numericRow5 = new NumericUpDown();
            this.comboBoxRow1Right = new cylatroListViewExFilterComboBox();
            this.comboBoxRow2Right = new cylatroListViewExFilterComboBox();
            this.comboBoxRow3Right = new cylatroListViewExFilterComboBox();
            this.comboBoxRow4Right = new cylatroListViewExFilterComboBox();
            this.comboBoxRow5Right = new cylatroListViewExFilterComboBox();
            this.headerPage3 = new cylatroDialogHeader();
            this.wizardPage2 = new WizardPage();
            this.groupBoxPage2Bottom = new GroupBox();
            this.comboBoxPage2Bottom = new cylatroListViewExFilterComboBox();
            this.groupBoxPage2Right = new GroupBox();
            this.comboBoxPage2Right = new cylatroListViewExFilterComboBox();
            this.textBoxPage2Right1 = new TextBox();
            this.textBoxPage2Right4 = new TextBox();
            this.labelPage2Right1 = new Label();
            this.textBoxPage2Right2 = new TextBox();
            this.textBoxPage2Right3 = new TextBox();
            this.labelPage2Right4 = new Label();
            this.labelPage2Right2 = new Label();
            this.labelPage2Right3 = new Label();
            this.labelPage2Right5 = new Label();
            this.groupBoxPage2Left = new GroupBox();
            this.textBoxPage2Left7 = new TextBox();
            this.labelPage2Left6 = new Label();
            this.labelPage2Left7 = new Label();
            this.textBoxPage2Left3 = new TextBox();
            this.textBoxPage2Left6 = new TextBox();
            this.textBoxPage2Left5 = new TextBox();
            this.labelPage2Left2 = new Label();
            this.textBoxPage2Left4 = new TextBox();
            this.labelPage2Left4 = new Label();
            this.textBoxPage2Left2 = new TextBox();
            this.labelPage2Left1 = new Label();
            this.textBoxPage2Left1 = new TextBox();
            this.labelPage2Left5 = new Label();
            this.labelPage2Left3 = new Label();
            this.headerPage2 = new cylatroDialogHeader();
            this.wizardPage1 = new WizardPage();
            this.linkLabelPage1 = new LinkLabel();
            this.panelPage1 = new Panel();
            this.labelPage1Info = new Label();
            this.labelPage1Left = new Label();
            this.labelPage1Right = new Label();
            this.textBoxPage1Left = new TextBox();
            this.labelPage1Description = new Label();
            this.textBoxPage1Description = new TextBox();
            this.textBoxPage1Right = new TextBox();
            this.headerPage1 = new cylatroDialogHeader();
            this.wizardPage10 = new WizardPage();
            this.groupBoxPage10 = new GroupBox();
            this.labelPage10Note = new Label();
            this.checkBoxPage10 = new CheckBox();
            this.labelPage10Info = new Label();
            this.headerPage10 = new cylatroDialogHeader();
            this.wizard.SuspendLayout();
            this.wizardPage9.SuspendLayout();
            this.groupBoxPage9Bottom.SuspendLayout();
            this.groupBoxPage9Top.SuspendLayout();
            this.wizardPage8.SuspendLayout();
            this.groupBoxPage8.SuspendLayout();
            this.groupBoxPage8Choice.SuspendLayout();
            this.wizardPage7.SuspendLayout();
            this.groupBoxPage7.SuspendLayout();
            ((ISupportInitialize)(this.numericPage7)).BeginInit();
            this.wizardPage6.SuspendLayout();
            this.panelPage6.SuspendLayout();
            this.groupBoxPage6.SuspendLayout();
            ((ISupportInitialize)(this.numericPage6)).BeginInit();
            this.wizardPage5.SuspendLayout();
            this.panelPage5.SuspendLayout();
            this.groupBoxPage5.SuspendLayout();
            ((ISupportInitialize)(this.numericPage5)).BeginInit();
            this.wizardPage4.SuspendLayout();
            this.panelPage4.SuspendLayout();
            this.wizardPage3.SuspendLayout();
            this.groupBoxPage3Legend.SuspendLayout();
            this.groupBoxPage3Table.SuspendLayout();
            this.tableLayoutPanelPage3.SuspendLayout();
            this.panelRow5.SuspendLayout();
            this.panelRow4.SuspendLayout();
            this.panelRow3.SuspendLayout();
            this.panelRow2.SuspendLayout();
            this.panelRow1.SuspendLayout();
            ((ISupportInitialize)(this.numericRow1)).BeginInit();
            ((ISupportInitialize)(this.numericRow2)).BeginInit();
            ((ISupportInitialize)(this.numericRow3)).BeginInit();
            ((ISupportInitialize)(this.numericRow4)).BeginInit();
            ((ISupportInitialize)(this.numericRow5)).BeginInit();
            this.wizardPage2.SuspendLayout();
            this.groupBoxPage2Bottom.SuspendLayout();
            this.groupBoxPage2Right.SuspendLayout();
            this.groupBoxPage2Left.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            this.panelPage1.SuspendLayout();
            this.wizardPage10.SuspendLayout();
            this.groupBoxPage10.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard
            // 
            this.wizard.Controls.Add(this.wizardPage1);
            this.wizard.Controls.Add(this.wizardPage10);
            this.wizard.Controls.Add(this.wizardPage9);
            this.wizard.Controls.Add(this.wizardPage8);
            this.wizard.Controls.Add(this.wizardPage7);
            this.wizard.Controls.Add(this.wizardPage6);
            this.wizard.Controls.Add(this.wizardPage5);
            this.wizard.Controls.Add(this.wizardPage4);
            this.wizard.Controls.Add(this.wizardPage3);
            this.wizard.Controls.Add(this.wizardPage2);
            this.wizard.Font = new Font("", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.wizard.Location = new Point(12, 12);
            this.wizard.Name = "wizard";
            this.wizard.Pages.AddRange(new WizardPage[] {
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3,
            this.wizardPage4,
            this.wizardPage5,
            this.wizardPage6,
            this.wizardPage7,
            this.wizardPage8,
            this.wizardPage9,
            this.wizardPage10});
            this.wizard.Size = new Size(633, 419);
            this.wizard.TabIndex = 0;
            // 
            // wizardPage9
            // 
            this.wizardPage9.Controls.Add(this.linkLabelPage9);
            this.wizardPage9.Controls.Add(this.groupBoxPage9Bottom);
            this.wizardPage9.Controls.Add(this.groupBoxPage9Top);
            this.wizardPage9.Controls.Add(this.headerPage9);
            this.wizardPage9.Dock = DockStyle.Fill;
            this.wizardPage9.IsFinishPage = false;
            this.wizardPage9.Location = new Point(0, 0);
            this.wizardPage9.Name = "wizardPage9";
            this.wizardPage9.Size = new Size(633, 371);
            this.wizardPage9.TabIndex = 9;
            // 
            // linkLabelPage9
            // 
            this.linkLabelPage9.AutoSize = true;
            this.linkLabelPage9.Location = new Point(0, 357);
            this.linkLabelPage9.Name = "linkLabelPage9";
            this.linkLabelPage9.Size = new Size(213, 13);
            this.linkLabelPage9.TabIndex = 37;
            this.linkLabelPage9.TabStop = true;
            this.linkLabelPage9.Text = "";
            this.linkLabelPage9.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // groupBoxPage9Bottom
            // 
            this.groupBoxPage9Bottom.Controls.Add(this.labelPage9Buttons);
            this.groupBoxPage9Bottom.Controls.Add(this.buttonPage9First);
            this.groupBoxPage9Bottom.Controls.Add(this.buttonPage9Second);
            this.groupBoxPage9Bottom.Location = new Point(3, 185);
            this.groupBoxPage9Bottom.Name = "groupBoxPage9Bottom";
            this.groupBoxPage9Bottom.Size = new Size(627, 164);
            this.groupBoxPage9Bottom.TabIndex = 33;
            this.groupBoxPage9Bottom.TabStop = false;
            // 
            // labelPage9Buttons
            // 
            this.labelPage9Buttons.Location = new Point(13, 21);
            this.labelPage9Buttons.Name = "labelPage9Buttons";
            this.labelPage9Buttons.Size = new Size(530, 42);
            this.labelPage9Buttons.TabIndex = 38;
            this.labelPage9Buttons.Text = "";
            // 
            // buttonPage9First
            // 
            this.buttonPage9First.Location = new Point(14, 62);
            this.buttonPage9First.Name = "buttonPage9First";
            this.buttonPage9First.Size = new Size(194, 23);
            this.buttonPage9First.TabIndex = 36;
            this.buttonPage9First.Text = "";
            this.buttonPage9First.UseVisualStyleBackColor = true;
            this.buttonPage9First.Click += new EventHandler(this.buttonPage9First_Click);
            // 
            // buttonPage9Second
            // 
            this.buttonPage9Second.Location = new Point(14, 93);
            this.buttonPage9Second.Name = "buttonPage9Second";
            this.buttonPage9Second.Size = new Size(194, 23);
            this.buttonPage9Second.TabIndex = 37;
            this.buttonPage9Second.Text = "";
            this.buttonPage9Second.UseVisualStyleBackColor = true;
            this.buttonPage9Second.Click += new EventHandler(this.buttonPage9Second_Click);
            // 
            // groupBoxPage9Top
            // 
            this.groupBoxPage9Top.Controls.Add(this.labelPage9Info);
            this.groupBoxPage9Top.Controls.Add(this.checkBoxPage9Option2);
            this.groupBoxPage9Top.Controls.Add(this.checkBoxPage9Option1);
            this.groupBoxPage9Top.Location = new Point(3, 53);
            this.groupBoxPage9Top.Name = "groupBoxPage9Top";
            this.groupBoxPage9Top.Size = new Size(630, 126);
            this.groupBoxPage9Top.TabIndex = 32;
            this.groupBoxPage9Top.TabStop = false;
            // 
            // labelPage9Info
            // 
            this.labelPage9Info.Location = new Point(13, 17);
            this.labelPage9Info.Name = "labelPage9Info";
            this.labelPage9Info.Size = new Size(529, 53);
            this.labelPage9Info.TabIndex = 30;
            this.labelPage9Info.Text = resources.GetString("labelPage9Info.Text");
            // 
            // checkBoxPage9Option2
            // 
            this.checkBoxPage9Option2.AutoSize = true;
            this.checkBoxPage9Option2.Location = new Point(15, 93);
            this.checkBoxPage9Option2.Name = "checkBoxPage9Option2";
            this.checkBoxPage9Option2.Size = new Size(164, 17);
            this.checkBoxPage9Option2.TabIndex = 10;
            this.checkBoxPage9Option2.Text = "";
            this.checkBoxPage9Option2.UseVisualStyleBackColor = true;
            this.checkBoxPage9Option2.CheckStateChanged += new EventHandler(this.checkBoxPage9Option2_CheckStateChanged);
            // 
            // checkBoxPage9Option1
            // 
            this.checkBoxPage9Option1.AutoSize = true;
            this.checkBoxPage9Option1.Location = new Point(15, 70);
            this.checkBoxPage9Option1.Name = "checkBoxPage9Option1";
            this.checkBoxPage9Option1.Size = new Size(145, 17);
            this.checkBoxPage9Option1.TabIndex = 9;
            this.checkBoxPage9Option1.Text = "";
            this.checkBoxPage9Option1.UseVisualStyleBackColor = true;
            this.checkBoxPage9Option1.CheckStateChanged += new EventHandler(this.checkBoxPage9Option1_CheckStateChanged);
            // 
            // headerPage9
            // 
            this.headerPage9.BackColor = Color.White;
            this.headerPage9.Description = "";
            this.headerPage9.Dock = DockStyle.Top;
            this.headerPage9.HelpImage = ((Image)(resources.GetObject("headerPage9.HelpImage")));
            this.headerPage9.HelpText = "";
            this.headerPage9.HelpUrl = "";
            this.headerPage9.Location = new Point(0, 0);
            this.headerPage9.Margin = new Padding(0);
            this.headerPage9.Name = "headerPage9";
            this.headerPage9.Size = new Size(633, 50);
            this.headerPage9.TabIndex = 0;
            this.headerPage9.Text = "";
            this.headerPage9.TextImage = ((Image)(resources.GetObject("headerPage9.TextImage")));
            this.headerPage9.TextResourceName = "";
            // 
            // wizardPage8
            // 
            this.wizardPage8.Controls.Add(this.linkLabelPage8);
            this.wizardPage8.Controls.Add(this.groupBoxPage8);
            this.wizardPage8.Controls.Add(this.headerPage8);
            this.wizardPage8.Dock = DockStyle.Fill;
            this.wizardPage8.IsFinishPage = false;
            this.wizardPage8.Location = new Point(0, 0);
            this.wizardPage8.Name = "wizardPage8";
            this.wizardPage8.Size = new Size(633, 371);
            this.wizardPage8.TabIndex = 8;
            this.wizardPage8.CloseFromBack += new PageEventHandler(this.MdePageBack);
            this.wizardPage8.CloseFromNext += new PageEventHandler(this.MdePageNext);
            // 
            // linkLabelPage8
            // 
            this.linkLabelPage8.AutoSize = true;
            this.linkLabelPage8.Location = new Point(0, 358);
            this.linkLabelPage8.Name = "linkLabelPage8";
            this.linkLabelPage8.Size = new Size(213, 13);
            this.linkLabelPage8.TabIndex = 36;
            this.linkLabelPage8.TabStop = true;
            this.linkLabelPage8.Text = "";
            this.linkLabelPage8.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkMoreInfo6_Click);
            // 
            // groupBoxPage8
            // 
            this.groupBoxPage8.Controls.Add(this.labelPage8ComboBox);
            this.groupBoxPage8.Controls.Add(this.comboBoxPage8);
            this.groupBoxPage8.Controls.Add(this.checkBoxPage8Option2);
            this.groupBoxPage8.Controls.Add(this.checkBoxPage8Option1);
            this.groupBoxPage8.Controls.Add(this.groupBoxPage8Choice);
            this.groupBoxPage8.Controls.Add(this.labelPage8TextBox);
            this.groupBoxPage8.Controls.Add(this.textBoxPage8);
            this.groupBoxPage8.Controls.Add(this.labelPage8Info);
            this.groupBoxPage8.Location = new Point(0, 51);
            this.groupBoxPage8.Name = "groupBoxPage8";
            this.groupBoxPage8.Size = new Size(630, 304);
            this.groupBoxPage8.TabIndex = 32;
            this.groupBoxPage8.TabStop = false;
            // 
            // labelPage8ComboBox
            // 
            this.labelPage8ComboBox.AutoSize = true;
            this.labelPage8ComboBox.Location = new Point(35, 266);
            this.labelPage8ComboBox.Name = "labelPage8ComboBox";
            this.labelPage8ComboBox.Size = new Size(134, 13);
            this.labelPage8ComboBox.TabIndex = 34;
            this.labelPage8ComboBox.Text = "";
            // 
            // comboBoxPage8
            // 
            this.comboBoxPage8.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxPage8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPage8.Enabled = false;
            this.comboBoxPage8.FormattingEnabled = true;
            this.comboBoxPage8.ItemHeight = 17;
            this.comboBoxPage8.ListViewEx = null;
            this.comboBoxPage8.Location = new Point(176, 262);
            this.comboBoxPage8.Name = "comboBoxPage8";
            this.comboBoxPage8.Size = new Size(121, 23);
            this.comboBoxPage8.TabIndex = 33;
            // 
            // checkBoxPage8Option2
            // 
            this.checkBoxPage8Option2.AutoSize = true;
            this.checkBoxPage8Option2.Location = new Point(13, 239);
            this.checkBoxPage8Option2.Name = "checkBoxPage8Option2";
            this.checkBoxPage8Option2.Size = new Size(321, 17);
            this.checkBoxPage8Option2.TabIndex = 32;
            this.checkBoxPage8Option2.Text = "";
            this.checkBoxPage8Option2.UseVisualStyleBackColor = true;
            this.checkBoxPage8Option2.CheckStateChanged += new EventHandler(this.TransportboxenCheckedChanged);
            // 
            // checkBoxPage8Option1
            // 
            this.checkBoxPage8Option1.Location = new Point(13, 8);
            this.checkBoxPage8Option1.Name = "checkBoxPage8Option1";
            this.checkBoxPage8Option1.Size = new Size(526, 44);
            this.checkBoxPage8Option1.TabIndex = 30;
            this.checkBoxPage8Option1.Text = "";
            this.checkBoxPage8Option1.UseVisualStyleBackColor = true;
            this.checkBoxPage8Option1.CheckStateChanged += new EventHandler(this.MdeAppCheckedChanged);
            // 
            // groupBoxPage8Choice
            // 
            this.groupBoxPage8Choice.Controls.Add(this.radioButtonPage8Choice3);
            this.groupBoxPage8Choice.Controls.Add(this.radioButtonPage8Choice2);
            this.groupBoxPage8Choice.Controls.Add(this.radioButtonPage8Choice1);
            this.groupBoxPage8Choice.Location = new Point(13, 137);
            this.groupBoxPage8Choice.Name = "groupBoxPage8Choice";
            this.groupBoxPage8Choice.Size = new Size(359, 90);
            this.groupBoxPage8Choice.TabIndex = 31;
            this.groupBoxPage8Choice.TabStop = false;
            this.groupBoxPage8Choice.Text = "";
            // 
            // radioButtonPage8Choice3
            // 
            this.radioButtonPage8Choice3.AutoSize = true;
            this.radioButtonPage8Choice3.Checked = true;
            this.radioButtonPage8Choice3.Location = new Point(6, 65);
            this.radioButtonPage8Choice3.Name = "radioButtonPage8Choice3";
            this.radioButtonPage8Choice3.Size = new Size(160, 17);
            this.radioButtonPage8Choice3.TabIndex = 0;
            this.radioButtonPage8Choice3.TabStop = true;
            this.radioButtonPage8Choice3.Text = "";
            this.radioButtonPage8Choice3.UseVisualStyleBackColor = true;
            // 
            // radioButtonPage8Choice2
            // 
            this.radioButtonPage8Choice2.AutoSize = true;
            this.radioButtonPage8Choice2.Location = new Point(6, 42);
            this.radioButtonPage8Choice2.Name = "radioButtonPage8Choice2";
            this.radioButtonPage8Choice2.Size = new Size(204, 17);
            this.radioButtonPage8Choice2.TabIndex = 0;
            this.radioButtonPage8Choice2.TabStop = true;
            this.radioButtonPage8Choice2.Text = "";
            this.radioButtonPage8Choice2.UseVisualStyleBackColor = true;
            // 
            // radioButtonPage8Choice1
            // 
            this.radioButtonPage8Choice1.AutoSize = true;
            this.radioButtonPage8Choice1.Location = new Point(6, 19);
            this.radioButtonPage8Choice1.Name = "radioButtonPage8Choice1";
            this.radioButtonPage8Choice1.Size = new Size(134, 17);
            this.radioButtonPage8Choice1.TabIndex = 0;
            this.radioButtonPage8Choice1.TabStop = true;
            this.radioButtonPage8Choice1.Text = "";
            this.radioButtonPage8Choice1.UseVisualStyleBackColor = true;
            // 
            // labelPage8TextBox
            // 
            this.labelPage8TextBox.AutoSize = true;
            this.labelPage8TextBox.Enabled = false;
            this.labelPage8TextBox.Location = new Point(13, 108);
            this.labelPage8TextBox.Name = "labelPage8TextBox";
            this.labelPage8TextBox.Size = new Size(112, 13);
            this.labelPage8TextBox.TabIndex = 1;
            this.labelPage8TextBox.Text = "";
            // 
            // textBoxPage8
            // 
            this.textBoxPage8.Enabled = false;
            this.textBoxPage8.Location = new Point(127, 105);
            this.textBoxPage8.Name = "textBoxPage8";
            this.textBoxPage8.Size = new Size(111, 21);
            this.textBoxPage8.TabIndex = 28;
            this.textBoxPage8.Text = "";
            // 
            // labelPage8Info
            // 
            this.labelPage8Info.Enabled = false;
            this.labelPage8Info.Location = new Point(13, 52);
            this.labelPage8Info.Name = "labelPage8Info";
            this.labelPage8Info.Size = new Size(529, 53);
            this.labelPage8Info.TabIndex = 29;
            this.labelPage8Info.Text = resources.GetString("labelPage8Info.Text");
            // 
            // headerPage8
            // 
            this.headerPage8.BackColor = Color.White;
            this.headerPage8.Description = "";
            this.headerPage8.Dock = DockStyle.Top;
            this.headerPage8.HelpImage = ((Image)(resources.GetObject("headerPage8.HelpImage")));
            this.headerPage8.HelpText = "";
            this.headerPage8.HelpUrl = "";
            this.headerPage8.Location = new Point(0, 0);
            this.headerPage8.Margin = new Padding(0);
            this.headerPage8.Name = "headerPage8";
            this.headerPage8.Size = new Size(633, 50);
            this.headerPage8.TabIndex = 0;
            this.headerPage8.Text = "";
            this.headerPage8.TextImage = ((Image)(resources.GetObject("headerPage8.TextImage")));
            this.headerPage8.TextResourceName = "";
            // 
            // wizardPage7
            // 
            this.wizardPage7.Controls.Add(this.linkLabelPage7);
            this.wizardPage7.Controls.Add(this.groupBoxPage7);
            this.wizardPage7.Controls.Add(this.headerPage7);
            this.wizardPage7.Dock = DockStyle.Fill;
            this.wizardPage7.IsFinishPage = false;
            this.wizardPage7.Location = new Point(0, 0);
            this.wizardPage7.Name = "wizardPage7";
            this.wizardPage7.Size = new Size(633, 371);
            this.wizardPage7.TabIndex = 7;
            this.wizardPage7.CloseFromBack += new PageEventHandler(this.ReturnToMainIfNoWarenausgang2);
            this.wizardPage7.CloseFromNext += new PageEventHandler(this.WareneingangAppPageNext);
            // 
            // linkLabelPage7
            // 
            this.linkLabelPage7.AutoSize = true;
            this.linkLabelPage7.Location = new Point(0, 357);
            this.linkLabelPage7.Name = "linkLabelPage7";
            this.linkLabelPage7.Size = new Size(213, 13);
            this.linkLabelPage7.TabIndex = 39;
            this.linkLabelPage7.TabStop = true;
            this.linkLabelPage7.Text = "";
            this.linkLabelPage7.LinkClicked += new LinkLabelLinkClickedEventHandler(this.toolStripMenuItem5_Click);
            // 
            // groupBoxPage7
            // 
            this.groupBoxPage7.Controls.Add(this.labelPage7Note);
            this.groupBoxPage7.Controls.Add(this.labelPage7Info);
            this.groupBoxPage7.Controls.Add(this.textBoxPage7);
            this.groupBoxPage7.Controls.Add(this.numericPage7);
            this.groupBoxPage7.Controls.Add(this.labelPage7TextBox);
            this.groupBoxPage7.Controls.Add(this.labelPage7Numeric);
            this.groupBoxPage7.Location = new Point(3, 54);
            this.groupBoxPage7.Name = "groupBoxPage7";
            this.groupBoxPage7.Size = new Size(627, 300);
            this.groupBoxPage7.TabIndex = 1;
            this.groupBoxPage7.TabStop = false;
            // 
            // labelPage7Note
            // 
            this.labelPage7Note.Location = new Point(13, 149);
            this.labelPage7Note.Name = "labelPage7Note";
            this.labelPage7Note.Size = new Size(525, 63);
            this.labelPage7Note.TabIndex = 38;
            this.labelPage7Note.Text = resources.GetString("labelPage7Note.Text");
            // 
            // labelPage7Info
            // 
            this.labelPage7Info.Location = new Point(13, 17);
            this.labelPage7Info.Name = "labelPage7Info";
            this.labelPage7Info.Size = new Size(529, 53);
            this.labelPage7Info.TabIndex = 33;
            this.labelPage7Info.Text = resources.GetString("labelPage7Info.Text");
            // 
            // textBoxPage7
            // 
            this.textBoxPage7.Location = new Point(186, 83);
            this.textBoxPage7.Name = "textBoxPage7";
            this.textBoxPage7.Size = new Size(111, 21);
            this.textBoxPage7.TabIndex = 37;
            this.textBoxPage7.Text = "";
            this.textBoxPage7.TextChanged += new EventHandler(this.textBoxPage7_TextChanged);
            // 
            // numericPage7
            // 
            this.numericPage7.Location = new Point(96, 112);
            this.numericPage7.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericPage7.Name = "numericPage7";
            this.numericPage7.Size = new Size(59, 21);
            this.numericPage7.TabIndex = 34;
            this.numericPage7.TextAlign = HorizontalAlignment.Right;
            this.numericPage7.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericPage7.ValueChanged += new EventHandler(this.numericPage7_ValueChanged);
            // 
            // labelPage7TextBox
            // 
            this.labelPage7TextBox.AutoSize = true;
            this.labelPage7TextBox.Location = new Point(13, 85);
            this.labelPage7TextBox.Name = "labelPage7TextBox";
            this.labelPage7TextBox.Size = new Size(164, 13);
            this.labelPage7TextBox.TabIndex = 36;
            this.labelPage7TextBox.Text = "";
            // 
            // labelPage7Numeric
            // 
            this.labelPage7Numeric.Location = new Point(13, 115);
            this.labelPage7Numeric.Name = "labelPage7Numeric";
            this.labelPage7Numeric.Size = new Size(135, 19);
            this.labelPage7Numeric.TabIndex = 35;
            this.labelPage7Numeric.Text = "";
            // 
            // headerPage7
            // 
            this.headerPage7.BackColor = Color.White;
            this.headerPage7.Description = "";
            this.headerPage7.Dock = DockStyle.Top;
            this.headerPage7.HelpImage = ((Image)(resources.GetObject("headerPage7.HelpImage")));
            this.headerPage7.HelpText = "";
            this.headerPage7.HelpUrl = "";
            this.headerPage7.Location = new Point(0, 0);
            this.headerPage7.Margin = new Padding(0);
            this.headerPage7.Name = "headerPage7";
            this.headerPage7.Size = new Size(633, 50);
            this.headerPage7.TabIndex = 0;
            this.headerPage7.Text = "";
            this.headerPage7.TextImage = ((Image)(resources.GetObject("headerPage7.TextImage")));
            this.headerPage7.TextResourceName = "";
            // 
            // wizardPage6
            // 
            this.wizardPage6.Controls.Add(this.panelPage6);
            this.wizardPage6.Controls.Add(this.headerPage6);
            this.wizardPage6.Dock = DockStyle.Fill;
            this.wizardPage6.IsFinishPage = false;
            this.wizardPage6.Location = new Point(0, 0);
            this.wizardPage6.Name = "wizardPage6";
            this.wizardPage6.Size = new Size(633, 371);
            this.wizardPage6.TabIndex = 6;
            this.wizardPage6.CloseFromBack += new PageEventHandler(this.ReturnToMainIfNoWarenausgang);
            this.wizardPage6.CloseFromNext += new PageEventHandler(this.WarenausgangAppPageNext);
            // 
            // panelPage6
            // 
            this.panelPage6.Controls.Add(this.linkLabelPage6);
            this.panelPage6.Controls.Add(this.groupBoxPage6);
            this.panelPage6.Location = new Point(0, 56);
            this.panelPage6.Name = "panelPage6";
            this.panelPage6.Size = new Size(630, 323);
            this.panelPage6.TabIndex = 28;
            // 
            // linkLabelPage6
            // 
            this.linkLabelPage6.AutoSize = true;
            this.linkLabelPage6.Location = new Point(-1, 301);
            this.linkLabelPage6.Name = "linkLabelPage6";
            this.linkLabelPage6.Size = new Size(213, 13);
            this.linkLabelPage6.TabIndex = 40;
            this.linkLabelPage6.TabStop = true;
            this.linkLabelPage6.Text = "";
            this.linkLabelPage6.LinkClicked += new LinkLabelLinkClickedEventHandler(this.toolStripMenuItem4_Click);
            // 
            // groupBoxPage6
            // 
            this.groupBoxPage6.Controls.Add(this.checkBoxPage6SubSub);
            this.groupBoxPage6.Controls.Add(this.labelPage6Info);
            this.groupBoxPage6.Controls.Add(this.checkBoxPage6Option1);
            this.groupBoxPage6.Controls.Add(this.textBoxPage6);
            this.groupBoxPage6.Controls.Add(this.checkBoxPage6Option2);
            this.groupBoxPage6.Controls.Add(this.numericPage6);
            this.groupBoxPage6.Controls.Add(this.checkBoxPage6Sub);
            this.groupBoxPage6.Controls.Add(this.labelPage6TextBox);
            this.groupBoxPage6.Controls.Add(this.labelPage6Numeric);
            this.groupBoxPage6.Location = new Point(0, 0);
            this.groupBoxPage6.Name = "groupBoxPage6";
            this.groupBoxPage6.Size = new Size(627, 299);
            this.groupBoxPage6.TabIndex = 28;
            this.groupBoxPage6.TabStop = false;
            // 
            // checkBoxPage6SubSub
            // 
            this.checkBoxPage6SubSub.AutoSize = true;
            this.checkBoxPage6SubSub.Enabled = false;
            this.checkBoxPage6SubSub.Location = new Point(63, 250);
            this.checkBoxPage6SubSub.Name = "checkBoxPage6SubSub";
            this.checkBoxPage6SubSub.Size = new Size(362, 17);
            this.checkBoxPage6SubSub.TabIndex = 28;
            this.checkBoxPage6SubSub.Text = "";
            this.checkBoxPage6SubSub.UseVisualStyleBackColor = true;
            // 
            // labelPage6Info
            // 
            this.labelPage6Info.Location = new Point(13, 17);
            this.labelPage6Info.Name = "labelPage6Info";
            this.labelPage6Info.Size = new Size(529, 53);
            this.labelPage6Info.TabIndex = 19;
            this.labelPage6Info.Text = resources.GetString("labelPage6Info.Text");
            // 
            // checkBoxPage6Option1
            // 
            this.checkBoxPage6Option1.AutoSize = true;
            this.checkBoxPage6Option1.Location = new Point(13, 142);
            this.checkBoxPage6Option1.Name = "checkBoxPage6Option1";
            this.checkBoxPage6Option1.Size = new Size(290, 17);
            this.checkBoxPage6Option1.TabIndex = 23;
            this.checkBoxPage6Option1.Text = "";
            this.checkBoxPage6Option1.UseVisualStyleBackColor = true;
            // 
            // textBoxPage6
            // 
            this.textBoxPage6.Location = new Point(137, 102);
            this.textBoxPage6.Name = "textBoxPage6";
            this.textBoxPage6.Size = new Size(111, 21);
            this.textBoxPage6.TabIndex = 27;
            this.textBoxPage6.Text = "";
            // 
            // checkBoxPage6Option2
            // 
            this.checkBoxPage6Option2.Location = new Point(13, 172);
            this.checkBoxPage6Option2.Name = "checkBoxPage6Option2";
            this.checkBoxPage6Option2.Size = new Size(526, 43);
            this.checkBoxPage6Option2.TabIndex = 22;
            this.checkBoxPage6Option2.Text = resources.GetString("checkBoxPage6Option2.Text");
            this.checkBoxPage6Option2.UseVisualStyleBackColor = true;
            this.checkBoxPage6Option2.CheckStateChanged += new EventHandler(this.cbDirektAuslagern_CheckedChanged);
            // 
            // numericPage6
            // 
            this.numericPage6.Location = new Point(138, 70);
            this.numericPage6.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericPage6.Name = "numericPage6";
            this.numericPage6.Size = new Size(59, 21);
            this.numericPage6.TabIndex = 20;
            this.numericPage6.TextAlign = HorizontalAlignment.Right;
            this.numericPage6.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // checkBoxPage6Sub
            // 
            this.checkBoxPage6Sub.AutoSize = true;
            this.checkBoxPage6Sub.Enabled = false;
            this.checkBoxPage6Sub.Location = new Point(35, 223);
            this.checkBoxPage6Sub.Name = "checkBoxPage6Sub";
            this.checkBoxPage6Sub.Size = new Size(336, 17);
            this.checkBoxPage6Sub.TabIndex = 25;
            this.checkBoxPage6Sub.Text = "";
            this.checkBoxPage6Sub.UseVisualStyleBackColor = true;
            this.checkBoxPage6Sub.CheckStateChanged += new EventHandler(this.cbDirekteinlagerungLeereBoxen_CheckedChanged);
            // 
            // labelPage6TextBox
            // 
            this.labelPage6TextBox.Location = new Point(13, 104);
            this.labelPage6TextBox.Name = "labelPage6TextBox";
            this.labelPage6TextBox.Size = new Size(135, 19);
            this.labelPage6TextBox.TabIndex = 26;
            this.labelPage6TextBox.Text = "";
            // 
            // labelPage6Numeric
            // 
            this.labelPage6Numeric.Location = new Point(13, 72);
            this.labelPage6Numeric.Name = "labelPage6Numeric";
            this.labelPage6Numeric.Size = new Size(135, 19);
            this.labelPage6Numeric.TabIndex = 21;
            this.labelPage6Numeric.Text = "";
            // 
            // headerPage6
            // 
            this.headerPage6.BackColor = Color.White;
            this.headerPage6.Description = "";
            this.headerPage6.Dock = DockStyle.Top;
            this.headerPage6.HelpImage = ((Image)(resources.GetObject("headerPage6.HelpImage")));
            this.headerPage6.HelpText = "";
            this.headerPage6.HelpUrl = "";
            this.headerPage6.Location = new Point(0, 0);
            this.headerPage6.Margin = new Padding(0);
            this.headerPage6.Name = "headerPage6";
            this.headerPage6.Size = new Size(633, 53);
            this.headerPage6.TabIndex = 0;
            this.headerPage6.Text = "";
            this.headerPage6.TextImage = ((Image)(resources.GetObject("headerPage6.TextImage")));
            this.headerPage6.TextResourceName = "";
            // 
            // wizardPage5
            // 
            this.wizardPage5.Controls.Add(this.linkLabelPage5);
            this.wizardPage5.Controls.Add(this.panelPage5);
            this.wizardPage5.Controls.Add(this.headerPage5);
            this.wizardPage5.Dock = DockStyle.Fill;
            this.wizardPage5.IsFinishPage = false;
            this.wizardPage5.Location = new Point(0, 0);
            this.wizardPage5.Name = "wizardPage5";
            this.wizardPage5.Size = new Size(633, 371);
            this.wizardPage5.TabIndex = 5;
            this.wizardPage5.CloseFromNext += new PageEventHandler(this.WarenausgangPageNext);
            // 
            // linkLabelPage5
            // 
            this.linkLabelPage5.AutoSize = true;
            this.linkLabelPage5.Location = new Point(0, 358);
            this.linkLabelPage5.Name = "linkLabelPage5";
            this.linkLabelPage5.Size = new Size(213, 13);
            this.linkLabelPage5.TabIndex = 41;
            this.linkLabelPage5.TabStop = true;
            this.linkLabelPage5.Text = "";
            this.linkLabelPage5.LinkClicked += new LinkLabelLinkClickedEventHandler(this.toolStripMenuItem3_Click);
            // 
            // panelPage5
            // 
            this.panelPage5.Controls.Add(this.groupBoxPage5);
            this.panelPage5.Location = new Point(0, 53);
            this.panelPage5.Name = "panelPage5";
            this.panelPage5.Size = new Size(635, 302);
            this.panelPage5.TabIndex = 19;
            // 
            // groupBoxPage5
            // 
            this.groupBoxPage5.Controls.Add(this.labelPage5Info);
            this.groupBoxPage5.Controls.Add(this.checkBoxPage5Main);
            this.groupBoxPage5.Controls.Add(this.numericPage5);
            this.groupBoxPage5.Controls.Add(this.checkBoxPage5Option3);
            this.groupBoxPage5.Controls.Add(this.checkBoxPage5Sub1);
            this.groupBoxPage5.Controls.Add(this.checkBoxPage5Sub2);
            this.groupBoxPage5.Controls.Add(this.checkBoxPage5Option4);
            this.groupBoxPage5.Controls.Add(this.labelPage5Numeric);
            this.groupBoxPage5.Location = new Point(3, 3);
            this.groupBoxPage5.Name = "groupBoxPage5";
            this.groupBoxPage5.Size = new Size(627, 300);
            this.groupBoxPage5.TabIndex = 19;
            this.groupBoxPage5.TabStop = false;
            // 
            // labelPage5Info
            // 
            this.labelPage5Info.Location = new Point(13, 17);
            this.labelPage5Info.Name = "labelPage5Info";
            this.labelPage5Info.Size = new Size(562, 63);
            this.labelPage5Info.TabIndex = 16;
            this.labelPage5Info.Text = resources.GetString("labelPage5Info.Text");
            // 
            // checkBoxPage5Main
            // 
            this.checkBoxPage5Main.Location = new Point(13, 105);
            this.checkBoxPage5Main.Name = "checkBoxPage5Main";
            this.checkBoxPage5Main.Size = new Size(608, 60);
            this.checkBoxPage5Main.TabIndex = 11;
            this.checkBoxPage5Main.Text = resources.GetString("checkBoxPage5Main.Text");
            this.checkBoxPage5Main.UseVisualStyleBackColor = true;
            this.checkBoxPage5Main.CheckStateChanged += new EventHandler(this.WareneingangOptionenCheckedChanged);
            // 
            // numericPage5
            // 
            this.numericPage5.Location = new Point(215, 82);
            this.numericPage5.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericPage5.Name = "numericPage5";
            this.numericPage5.Size = new Size(73, 21);
            this.numericPage5.TabIndex = 18;
            this.numericPage5.TextAlign = HorizontalAlignment.Right;
            this.numericPage5.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // checkBoxPage5Option3
            // 
            this.checkBoxPage5Option3.AutoSize = true;
            this.checkBoxPage5Option3.Location = new Point(13, 222);
            this.checkBoxPage5Option3.Name = "checkBoxPage5Option3";
            this.checkBoxPage5Option3.Size = new Size(467, 17);
            this.checkBoxPage5Option3.TabIndex = 12;
            this.checkBoxPage5Option3.Text = "";
            this.checkBoxPage5Option3.UseVisualStyleBackColor = true;
            // 
            // checkBoxPage5Sub1
            // 
            this.checkBoxPage5Sub1.AutoSize = true;
            this.checkBoxPage5Sub1.Enabled = false;
            this.checkBoxPage5Sub1.Location = new Point(35, 164);
            this.checkBoxPage5Sub1.Name = "checkBoxPage5Sub1";
            this.checkBoxPage5Sub1.Size = new Size(254, 17);
            this.checkBoxPage5Sub1.TabIndex = 9;
            this.checkBoxPage5Sub1.Text = "";
            this.checkBoxPage5Sub1.UseVisualStyleBackColor = true;
            // 
            // checkBoxPage5Sub2
            // 
            this.checkBoxPage5Sub2.AutoSize = true;
            this.checkBoxPage5Sub2.Enabled = false;
            this.checkBoxPage5Sub2.Location = new Point(35, 191);
            this.checkBoxPage5Sub2.Name = "checkBoxPage5Sub2";
            this.checkBoxPage5Sub2.Size = new Size(412, 17);
            this.checkBoxPage5Sub2.TabIndex = 10;
            this.checkBoxPage5Sub2.Text = "";
            this.checkBoxPage5Sub2.UseVisualStyleBackColor = true;
            // 
            // checkBoxPage5Option4
            // 
            this.checkBoxPage5Option4.Location = new Point(13, 245);
            this.checkBoxPage5Option4.Name = "checkBoxPage5Option4";
            this.checkBoxPage5Option4.Size = new Size(537, 41);
            this.checkBoxPage5Option4.TabIndex = 8;
            this.checkBoxPage5Option4.Text = "";
            this.checkBoxPage5Option4.UseVisualStyleBackColor = true;
            // 
            // labelPage5Numeric
            // 
            this.labelPage5Numeric.AutoSize = true;
            this.labelPage5Numeric.Location = new Point(13, 86);
            this.labelPage5Numeric.Name = "labelPage5Numeric";
            this.labelPage5Numeric.Size = new Size(195, 13);
            this.labelPage5Numeric.TabIndex = 13;
            this.labelPage5Numeric.Text = "";
            // 
            // headerPage5
            // 
            this.headerPage5.BackColor = Color.White;
            this.headerPage5.Description = "";
            this.headerPage5.Dock = DockStyle.Top;
            this.headerPage5.HelpImage = ((Image)(resources.GetObject("headerPage5.HelpImage")));
            this.headerPage5.HelpText = "";
            this.headerPage5.HelpUrl = "";
            this.headerPage5.Location = new Point(0, 0);
            this.headerPage5.Margin = new Padding(0);
            this.headerPage5.Name = "headerPage5";
            this.headerPage5.Size = new Size(633, 50);
            this.headerPage5.TabIndex = 0;
            this.headerPage5.Text = "";
            this.headerPage5.TextImage = ((Image)(resources.GetObject("headerPage5.TextImage")));
            this.headerPage5.TextResourceName = "";
            // 
            // wizardPage4
            // 
            this.wizardPage4.Controls.Add(this.linkLabelPage4);
            this.wizardPage4.Controls.Add(this.panelPage4);
            this.wizardPage4.Controls.Add(this.headerPage4);
            this.wizardPage4.Dock = DockStyle.Fill;
            this.wizardPage4.IsFinishPage = false;
            this.wizardPage4.Location = new Point(0, 0);
            this.wizardPage4.Name = "wizardPage4";
            this.wizardPage4.Size = new Size(633, 371);
            this.wizardPage4.TabIndex = 4;
            this.wizardPage4.CloseFromNext += new PageEventHandler(this.MainPageNext);
            // 
            // linkLabelPage4
            // 
            this.linkLabelPage4.AutoSize = true;
            this.linkLabelPage4.Location = new Point(0, 358);
            this.linkLabelPage4.Name = "linkLabelPage4";
            this.linkLabelPage4.Size = new Size(370, 13);
            this.linkLabelPage4.TabIndex = 42;
            this.linkLabelPage4.TabStop = true;
            this.linkLabelPage4.Text = "";
            this.linkLabelPage4.LinkClicked += new LinkLabelLinkClickedEventHandler(this.toolStripMenuItem2_Click);
            // 
            // panelPage4
            // 
            this.panelPage4.Controls.Add(this.checkBoxPage4Option1Sub);
            this.panelPage4.Controls.Add(this.labelPage4Option3);
            this.panelPage4.Controls.Add(this.checkBoxPage4Option3);
            this.panelPage4.Controls.Add(this.labelPage4Option2);
            this.panelPage4.Controls.Add(this.checkBoxPage4Option2);
            this.panelPage4.Controls.Add(this.labelPage4Option1);
            this.panelPage4.Controls.Add(this.checkBoxPage4Option1);
            this.panelPage4.Location = new Point(0, 53);
            this.panelPage4.Name = "panelPage4";
            this.panelPage4.Size = new Size(633, 302);
            this.panelPage4.TabIndex = 1;
            // 
            // checkBoxPage4Option1Sub
            // 
            this.checkBoxPage4Option1Sub.Checked = true;
            this.checkBoxPage4Option1Sub.CheckState = CheckState.Checked;
            this.checkBoxPage4Option1Sub.Location = new Point(35, 69);
            this.checkBoxPage4Option1Sub.Name = "checkBoxPage4Option1Sub";
            this.checkBoxPage4Option1Sub.SaveStatus = cylatroCheckBoxSaveTarget.None;
            this.checkBoxPage4Option1Sub.Size = new Size(511, 32);
            this.checkBoxPage4Option1Sub.TabIndex = 16;
            this.checkBoxPage4Option1Sub.Text = "";
            this.checkBoxPage4Option1Sub.UncheckOnDisable = false;
            this.checkBoxPage4Option1Sub.UseVisualStyleBackColor = true;
            // 
            // labelPage4Option3
            // 
            this.labelPage4Option3.Location = new Point(32, 232);
            this.labelPage4Option3.Name = "labelPage4Option3";
            this.labelPage4Option3.Size = new Size(565, 67);
            this.labelPage4Option3.TabIndex = 15;
            this.labelPage4Option3.Text = resources.GetString("labelPage4Option3.Text");
            // 
            // checkBoxPage4Option3
            // 
            this.checkBoxPage4Option3.Font = new Font("", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPage4Option3.Location = new Point(13, 207);
            this.checkBoxPage4Option3.Name = "checkBoxPage4Option3";
            this.checkBoxPage4Option3.Size = new Size(533, 29);
            this.checkBoxPage4Option3.TabIndex = 14;
            this.checkBoxPage4Option3.Text = "";
            this.checkBoxPage4Option3.UseVisualStyleBackColor = true;
            this.checkBoxPage4Option3.CheckStateChanged += new EventHandler(this.WareneingangAppCheckedChanged);
            // 
            // labelPage4Option2
            // 
            this.labelPage4Option2.Location = new Point(32, 124);
            this.labelPage4Option2.Name = "labelPage4Option2";
            this.labelPage4Option2.Size = new Size(565, 85);
            this.labelPage4Option2.TabIndex = 13;
            this.labelPage4Option2.Text = resources.GetString("labelPage4Option2.Text");
            // 
            // checkBoxPage4Option2
            // 
            this.checkBoxPage4Option2.Font = new Font("", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPage4Option2.Location = new Point(13, 93);
            this.checkBoxPage4Option2.Name = "checkBoxPage4Option2";
            this.checkBoxPage4Option2.Size = new Size(531, 40);
            this.checkBoxPage4Option2.TabIndex = 12;
            this.checkBoxPage4Option2.Text = "";
            this.checkBoxPage4Option2.UseVisualStyleBackColor = true;
            this.checkBoxPage4Option2.CheckStateChanged += new EventHandler(this.WarenausgangAppCheckedChanged);
            // 
            // labelPage4Option1
            // 
            this.labelPage4Option1.Location = new Point(32, 27);
            this.labelPage4Option1.Name = "labelPage4Option1";
            this.labelPage4Option1.Size = new Size(555, 52);
            this.labelPage4Option1.TabIndex = 11;
            this.labelPage4Option1.Text = resources.GetString("labelPage4Option1.Text");
            // 
            // checkBoxPage4Option1
            // 
            this.checkBoxPage4Option1.Checked = true;
            this.checkBoxPage4Option1.CheckState = CheckState.Checked;
            this.checkBoxPage4Option1.Font = new Font("", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPage4Option1.Location = new Point(13, 3);
            this.checkBoxPage4Option1.Name = "checkBoxPage4Option1";
            this.checkBoxPage4Option1.Size = new Size(152, 28);
            this.checkBoxPage4Option1.TabIndex = 8;
            this.checkBoxPage4Option1.Text = "";
            this.checkBoxPage4Option1.UseVisualStyleBackColor = true;
            this.checkBoxPage4Option1.CheckStateChanged += new EventHandler(this.WarenausgangCheckedChanged);
            // 
            // headerPage4
            // 
            this.headerPage4.BackColor = Color.White;
            this.headerPage4.Description = "";
            this.headerPage4.Dock = DockStyle.Top;
            this.headerPage4.HelpImage = ((Image)(resources.GetObject("headerPage4.HelpImage")));
            this.headerPage4.HelpText = "";
            this.headerPage4.HelpUrl = "";
            this.headerPage4.Location = new Point(0, 0);
            this.headerPage4.Margin = new Padding(0);
            this.headerPage4.Name = "headerPage4";
            this.headerPage4.Size = new Size(633, 50);
            this.headerPage4.TabIndex = 0;
            this.headerPage4.Text = "";
            this.headerPage4.TextImage = ((Image)(resources.GetObject("headerPage4.TextImage")));
            this.headerPage4.TextResourceName = "";
            // 
            // wizardPage3
            // 
            this.wizardPage3.Controls.Add(this.linkLabelPage3);
            this.wizardPage3.Controls.Add(this.labelPage3Info);
            this.wizardPage3.Controls.Add(this.groupBoxPage3Legend);
            this.wizardPage3.Controls.Add(this.groupBoxPage3Table);
            this.wizardPage3.Controls.Add(this.headerPage3);
            this.wizardPage3.Dock = DockStyle.Fill;
            this.wizardPage3.IsFinishPage = false;
            this.wizardPage3.Location = new Point(0, 0);
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.Size = new Size(633, 371);
            this.wizardPage3.TabIndex = 3;
            // 
            // linkLabelPage3
            // 
            this.linkLabelPage3.AutoSize = true;
            this.linkLabelPage3.Location = new Point(2, 357);
            this.linkLabelPage3.Name = "linkLabelPage3";
            this.linkLabelPage3.Size = new Size(213, 13);
            this.linkLabelPage3.TabIndex = 41;
            this.linkLabelPage3.TabStop = true;
            this.linkLabelPage3.Text = "";
            this.linkLabelPage3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.toolStripMenuItem1_Click);
            // 
            // labelPage3Info
            // 
            this.labelPage3Info.Location = new Point(7, 59);
            this.labelPage3Info.Name = "labelPage3Info";
            this.labelPage3Info.Size = new Size(605, 35);
            this.labelPage3Info.TabIndex = 12;
            this.labelPage3Info.Text = resources.GetString("labelPage3Info.Text");
            // 
            // groupBoxPage3Legend
            // 
            this.groupBoxPage3Legend.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.groupBoxPage3Legend.Controls.Add(this.labelPage3LegendValue3);
            this.groupBoxPage3Legend.Controls.Add(this.labelPage3LegendValue2);
            this.groupBoxPage3Legend.Controls.Add(this.labelPage3LegendValue1);
            this.groupBoxPage3Legend.Controls.Add(this.labelPage3LegendKey3);
            this.groupBoxPage3Legend.Controls.Add(this.labelPage3LegendKey2);
            this.groupBoxPage3Legend.Controls.Add(this.labelPage3LegendKey1);
            this.groupBoxPage3Legend.Location = new Point(6, 270);
            this.groupBoxPage3Legend.Name = "groupBoxPage3Legend";
            this.groupBoxPage3Legend.Size = new Size(627, 84);
            this.groupBoxPage3Legend.TabIndex = 3;
            this.groupBoxPage3Legend.TabStop = false;
            this.groupBoxPage3Legend.Text = "";
            // 
            // labelPage3LegendValue3
            // 
            this.labelPage3LegendValue3.AutoSize = true;
            this.labelPage3LegendValue3.Font = new Font("", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelPage3LegendValue3.Location = new Point(64, 64);
            this.labelPage3LegendValue3.Name = "labelPage3LegendValue3";
            this.labelPage3LegendValue3.Size = new Size(82, 11);
            this.labelPage3LegendValue3.TabIndex = 1;
            this.labelPage3LegendValue3.Text = "";
            // 
            // labelPage3LegendValue2
            // 
            this.labelPage3LegendValue2.AutoSize = true;
            this.labelPage3LegendValue2.Font = new Font("", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelPage3LegendValue2.Location = new Point(64, 43);
            this.labelPage3LegendValue2.Name = "labelPage3LegendValue2";
            this.labelPage3LegendValue2.Size = new Size(82, 11);
            this.labelPage3LegendValue2.TabIndex = 1;
            this.labelPage3LegendValue2.Text = "";
            // 
            // labelPage3LegendValue1
            // 
            this.labelPage3LegendValue1.AutoSize = true;
            this.labelPage3LegendValue1.Font = new Font("", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelPage3LegendValue1.Location = new Point(64, 19);
            this.labelPage3LegendValue1.Name = "labelPage3LegendValue1";
            this.labelPage3LegendValue1.Size = new Size(82, 11);
            this.labelPage3LegendValue1.TabIndex = 1;
            this.labelPage3LegendValue1.Text = "";
            // 
            // labelPage3LegendKey3
            // 
            this.labelPage3LegendKey3.AutoSize = true;
            this.labelPage3LegendKey3.Location = new Point(6, 62);
            this.labelPage3LegendKey3.Name = "labelPage3LegendKey3";
            this.labelPage3LegendKey3.Size = new Size(52, 13);
            this.labelPage3LegendKey3.TabIndex = 0;
            this.labelPage3LegendKey3.Text = "";
            // 
            // labelPage3LegendKey2
            // 
            this.labelPage3LegendKey2.AutoSize = true;
            this.labelPage3LegendKey2.Location = new Point(6, 41);
            this.labelPage3LegendKey2.Name = "labelPage3LegendKey2";
            this.labelPage3LegendKey2.Size = new Size(52, 13);
            this.labelPage3LegendKey2.TabIndex = 0;
            this.labelPage3LegendKey2.Text = "";
            // 
            // labelPage3LegendKey1
            // 
            this.labelPage3LegendKey1.AutoSize = true;
            this.labelPage3LegendKey1.Location = new Point(6, 18);
            this.labelPage3LegendKey1.Name = "labelPage3LegendKey1";
            this.labelPage3LegendKey1.Size = new Size(52, 13);
            this.labelPage3LegendKey1.TabIndex = 0;
            this.labelPage3LegendKey1.Text = "";
            // 
            // groupBoxPage3Table
            // 
            this.groupBoxPage3Table.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBoxPage3Table.Controls.Add(this.tableLayoutPanelPage3);
            this.groupBoxPage3Table.Location = new Point(6, 90);
            this.groupBoxPage3Table.Name = "groupBoxPage3Table";
            this.groupBoxPage3Table.Size = new Size(627, 174);
            this.groupBoxPage3Table.TabIndex = 2;
            this.groupBoxPage3Table.TabStop = false;
            // 
            // tableLayoutPanelPage3
            // 
            this.tableLayoutPanelPage3.ColumnCount = 5;
            this.tableLayoutPanelPage3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanelPage3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelPage3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanelPage3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanelPage3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelPage3.Controls.Add(this.panelRow5, 2, 5);
            this.tableLayoutPanelPage3.Controls.Add(this.panelRow4, 2, 4);
            this.tableLayoutPanelPage3.Controls.Add(this.panelRow3, 2, 3);
            this.tableLayoutPanelPage3.Controls.Add(this.panelRow2, 2, 2);
            this.tableLayoutPanelPage3.Controls.Add(this.panelRow1, 2, 1);
            this.tableLayoutPanelPage3.Controls.Add(this.labelColumn1, 0, 0);
            this.tableLayoutPanelPage3.Controls.Add(this.labelColumn2, 1, 0);
            this.tableLayoutPanelPage3.Controls.Add(this.labelColumn3, 2, 0);
            this.tableLayoutPanelPage3.Controls.Add(this.labelColumn4, 3, 0);
            this.tableLayoutPanelPage3.Controls.Add(this.labelColumn5, 4, 0);
            this.tableLayoutPanelPage3.Controls.Add(this.checkBoxRow1, 0, 1);
            this.tableLayoutPanelPage3.Controls.Add(this.checkBoxRow2, 0, 2);
            this.tableLayoutPanelPage3.Controls.Add(this.checkBoxRow3, 0, 3);
            this.tableLayoutPanelPage3.Controls.Add(this.checkBoxRow4, 0, 4);
            this.tableLayoutPanelPage3.Controls.Add(this.checkBoxRow5, 0, 5);
            this.tableLayoutPanelPage3.Controls.Add(this.comboBoxRow1Left, 1, 1);
            this.tableLayoutPanelPage3.Controls.Add(this.comboBoxRow2Left, 1, 2);
            this.tableLayoutPanelPage3.Controls.Add(this.comboBoxRow3Left, 1, 3);
            this.tableLayoutPanelPage3.Controls.Add(this.comboBoxRow4Left, 1, 4);
            this.tableLayoutPanelPage3.Controls.Add(this.comboBoxRow5Left, 1, 5);
            this.tableLayoutPanelPage3.Controls.Add(this.numericRow1, 3, 1);
            this.tableLayoutPanelPage3.Controls.Add(this.numericRow2, 3, 2);
            this.tableLayoutPanelPage3.Controls.Add(this.numericRow3, 3, 3);
            this.tableLayoutPanelPage3.Controls.Add(this.numericRow4, 3, 4);
            this.tableLayoutPanelPage3.Controls.Add(this.numericRow5, 3, 5);
            this.tableLayoutPanelPage3.Controls.Add(this.comboBoxRow1Right, 4, 1);
            this.tableLayoutPanelPage3.Controls.Add(this.comboBoxRow2Right, 4, 2);
            this.tableLayoutPanelPage3.Controls.Add(this.comboBoxRow3Right, 4, 3);
            this.tableLayoutPanelPage3.Controls.Add(this.comboBoxRow4Right, 4, 4);
            this.tableLayoutPanelPage3.Controls.Add(this.comboBoxRow5Right, 4, 5);
            this.tableLayoutPanelPage3.Dock = DockStyle.Fill;
            this.tableLayoutPanelPage3.Location = new Point(3, 17);
            this.tableLayoutPanelPage3.Name = "tableLayoutPanelPage3";
            this.tableLayoutPanelPage3.RowCount = 6;
            this.tableLayoutPanelPage3.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanelPage3.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelPage3.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelPage3.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelPage3.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelPage3.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelPage3.Size = new Size(621, 154);
            this.tableLayoutPanelPage3.TabIndex = 0;
            // 
            // panelRow5
            // 
            this.panelRow5.Controls.Add(this.textBoxRow5);
            this.panelRow5.Dock = DockStyle.Fill;
            this.panelRow5.Location = new Point(273, 128);
            this.panelRow5.Name = "panelRow5";
            this.panelRow5.Size = new Size(74, 23);
            this.panelRow5.TabIndex = 1;
            // 
            // textBoxRow5
            // 
            this.textBoxRow5.Enabled = false;
            this.textBoxRow5.Location = new Point(22, 0);
            this.textBoxRow5.MaxLength = 1;
            this.textBoxRow5.Name = "textBoxRow5";
            this.textBoxRow5.Size = new Size(30, 21);
            this.textBoxRow5.TabIndex = 3;
            this.textBoxRow5.Text = "";
            this.textBoxRow5.Validating += new CancelEventHandler(this.AppendixValidating);
            // 
            // panelRow4
            // 
            this.panelRow4.Controls.Add(this.textBoxRow4);
            this.panelRow4.Dock = DockStyle.Fill;
            this.panelRow4.Location = new Point(273, 103);
            this.panelRow4.Name = "panelRow4";
            this.panelRow4.Size = new Size(74, 19);
            this.panelRow4.TabIndex = 1;
            // 
            // textBoxRow4
            // 
            this.textBoxRow4.Enabled = false;
            this.textBoxRow4.Location = new Point(22, 0);
            this.textBoxRow4.MaxLength = 1;
            this.textBoxRow4.Name = "textBoxRow4";
            this.textBoxRow4.Size = new Size(30, 21);
            this.textBoxRow4.TabIndex = 3;
            this.textBoxRow4.Text = "";
            this.textBoxRow4.Validating += new CancelEventHandler(this.AppendixValidating);
            // 
            // panelRow3
            // 
            this.panelRow3.Controls.Add(this.textBoxRow3);
            this.panelRow3.Dock = DockStyle.Fill;
            this.panelRow3.Location = new Point(273, 78);
            this.panelRow3.Name = "panelRow3";
            this.panelRow3.Size = new Size(74, 19);
            this.panelRow3.TabIndex = 1;
            // 
            // textBoxRow3
            // 
            this.textBoxRow3.Enabled = false;
            this.textBoxRow3.Location = new Point(22, 0);
            this.textBoxRow3.MaxLength = 1;
            this.textBoxRow3.Name = "textBoxRow3";
            this.textBoxRow3.Size = new Size(30, 21);
            this.textBoxRow3.TabIndex = 3;
            this.textBoxRow3.Text = "";
            this.textBoxRow3.Validating += new CancelEventHandler(this.AppendixValidating);
            // 
            // panelRow2
            // 
            this.panelRow2.Controls.Add(this.textBoxRow2);
            this.panelRow2.Dock = DockStyle.Fill;
            this.panelRow2.Location = new Point(273, 53);
            this.panelRow2.Name = "panelRow2";
            this.panelRow2.Size = new Size(74, 19);
            this.panelRow2.TabIndex = 1;
            // 
            // textBoxRow2
            // 
            this.textBoxRow2.Location = new Point(22, 0);
            this.textBoxRow2.MaxLength = 1;
            this.textBoxRow2.Name = "textBoxRow2";
            this.textBoxRow2.Size = new Size(30, 21);
            this.textBoxRow2.TabIndex = 3;
            this.textBoxRow2.Text = "";
            this.textBoxRow2.Validating += new CancelEventHandler(this.AppendixValidating);
            // 
            // panelRow1
            // 
            this.panelRow1.Controls.Add(this.textBoxRow1);
            this.panelRow1.Dock = DockStyle.Fill;
            this.panelRow1.Location = new Point(273, 28);
            this.panelRow1.Name = "panelRow1";
            this.panelRow1.Size = new Size(74, 19);
            this.panelRow1.TabIndex = 1;
            // 
            // textBoxRow1
            // 
            this.textBoxRow1.Location = new Point(22, 0);
            this.textBoxRow1.MaxLength = 1;
            this.textBoxRow1.Name = "textBoxRow1";
            this.textBoxRow1.Size = new Size(30, 21);
            this.textBoxRow1.TabIndex = 3;
            this.textBoxRow1.Text = "";
            this.textBoxRow1.Validating += new CancelEventHandler(this.AppendixValidating);
            // 
            // labelColumn1
            // 
            this.labelColumn1.Location = new Point(3, 0);
            this.labelColumn1.Name = "labelColumn1";
            this.labelColumn1.Size = new Size(64, 23);
            this.labelColumn1.TabIndex = 0;
            this.labelColumn1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelColumn2
            // 
            this.labelColumn2.Location = new Point(83, 0);
            this.labelColumn2.Name = "labelColumn2";
            this.labelColumn2.Size = new Size(92, 23);
            this.labelColumn2.TabIndex = 0;
            this.labelColumn2.Text = "";
            this.labelColumn2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelColumn3
            // 
            this.labelColumn3.Location = new Point(273, 0);
            this.labelColumn3.Name = "labelColumn3";
            this.labelColumn3.Size = new Size(74, 23);
            this.labelColumn3.TabIndex = 0;
            this.labelColumn3.Text = "";
            this.labelColumn3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelColumn4
            // 
            this.labelColumn4.Location = new Point(353, 0);
            this.labelColumn4.Name = "labelColumn4";
            this.labelColumn4.Size = new Size(74, 23);
            this.labelColumn4.TabIndex = 0;
            this.labelColumn4.Text = "";
            this.labelColumn4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelColumn5
            // 
            this.labelColumn5.Location = new Point(433, 0);
            this.labelColumn5.Name = "labelColumn5";
            this.labelColumn5.Size = new Size(92, 23);
            this.labelColumn5.TabIndex = 0;
            this.labelColumn5.Text = "";
            this.labelColumn5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // checkBoxRow1
            // 
            this.checkBoxRow1.AutoSize = true;
            this.checkBoxRow1.Checked = true;
            this.checkBoxRow1.CheckState = CheckState.Checked;
            this.checkBoxRow1.Dock = DockStyle.Right;
            this.checkBoxRow1.Location = new Point(11, 28);
            this.checkBoxRow1.Name = "checkBoxRow1";
            this.checkBoxRow1.Size = new Size(66, 19);
            this.checkBoxRow1.TabIndex = 1;
            this.checkBoxRow1.Text = "";
            this.checkBoxRow1.UseVisualStyleBackColor = true;
            this.checkBoxRow1.CheckStateChanged += new EventHandler(this.OptionCheckBox_CheckedChanged);
            // 
            // checkBoxRow2
            // 
            this.checkBoxRow2.AutoSize = true;
            this.checkBoxRow2.Checked = true;
            this.checkBoxRow2.CheckState = CheckState.Checked;
            this.checkBoxRow2.Dock = DockStyle.Right;
            this.checkBoxRow2.Location = new Point(11, 53);
            this.checkBoxRow2.Name = "checkBoxRow2";
            this.checkBoxRow2.Size = new Size(66, 19);
            this.checkBoxRow2.TabIndex = 1;
            this.checkBoxRow2.Text = "";
            this.checkBoxRow2.UseVisualStyleBackColor = true;
            this.checkBoxRow2.CheckedChanged += new EventHandler(this.OptionCheckBox_CheckedChanged);
            // 
            // checkBoxRow3
            // 
            this.checkBoxRow3.AutoSize = true;
            this.checkBoxRow3.Checked = true;
            this.checkBoxRow3.CheckState = CheckState.Checked;
            this.checkBoxRow3.Dock = DockStyle.Right;
            this.checkBoxRow3.Location = new Point(11, 78);
            this.checkBoxRow3.Name = "checkBoxRow3";
            this.checkBoxRow3.Size = new Size(66, 19);
            this.checkBoxRow3.TabIndex = 1;
            this.checkBoxRow3.Text = "";
            this.checkBoxRow3.UseVisualStyleBackColor = true;
            this.checkBoxRow3.CheckedChanged += new EventHandler(this.OptionCheckBox_CheckedChanged);
            // 
            // checkBoxRow4
            // 
            this.checkBoxRow4.AutoSize = true;
            this.checkBoxRow4.Dock = DockStyle.Right;
            this.checkBoxRow4.Location = new Point(11, 103);
            this.checkBoxRow4.Name = "checkBoxRow4";
            this.checkBoxRow4.Size = new Size(66, 19);
            this.checkBoxRow4.TabIndex = 1;
            this.checkBoxRow4.Text = "";
            this.checkBoxRow4.UseVisualStyleBackColor = true;
            this.checkBoxRow4.CheckedChanged += new EventHandler(this.OptionCheckBox_CheckedChanged);
            // 
            // checkBoxRow5
            // 
            this.checkBoxRow5.AutoSize = true;
            this.checkBoxRow5.Dock = DockStyle.Right;
            this.checkBoxRow5.Location = new Point(11, 128);
            this.checkBoxRow5.Name = "checkBoxRow5";
            this.checkBoxRow5.Size = new Size(66, 23);
            this.checkBoxRow5.TabIndex = 1;
            this.checkBoxRow5.Text = "";
            this.checkBoxRow5.UseVisualStyleBackColor = true;
            this.checkBoxRow5.CheckedChanged += new EventHandler(this.OptionCheckBox_CheckedChanged);
            // 
            // comboBoxRow1Left
            // 
            this.comboBoxRow1Left.Dock = DockStyle.Fill;
            this.comboBoxRow1Left.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxRow1Left.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRow1Left.FormattingEnabled = true;
            this.comboBoxRow1Left.ItemHeight = 17;
            this.comboBoxRow1Left.ListViewEx = null;
            this.comboBoxRow1Left.Location = new Point(83, 28);
            this.comboBoxRow1Left.Name = "comboBoxRow1Left";
            this.comboBoxRow1Left.Size = new Size(184, 23);
            this.comboBoxRow1Left.TabIndex = 2;
            this.comboBoxRow1Left.SelectedIndexChanged += new EventHandler(this.UpdateVorschau);
            // 
            // comboBoxRow2Left
            // 
            this.comboBoxRow2Left.Dock = DockStyle.Fill;
            this.comboBoxRow2Left.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxRow2Left.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRow2Left.FormattingEnabled = true;
            this.comboBoxRow2Left.ItemHeight = 17;
            this.comboBoxRow2Left.ListViewEx = null;
            this.comboBoxRow2Left.Location = new Point(83, 53);
            this.comboBoxRow2Left.Name = "comboBoxRow2Left";
            this.comboBoxRow2Left.Size = new Size(184, 23);
            this.comboBoxRow2Left.TabIndex = 2;
            this.comboBoxRow2Left.SelectedIndexChanged += new EventHandler(this.UpdateVorschau);
            // 
            // comboBoxRow3Left
            // 
            this.comboBoxRow3Left.Dock = DockStyle.Fill;
            this.comboBoxRow3Left.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxRow3Left.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRow3Left.FormattingEnabled = true;
            this.comboBoxRow3Left.ItemHeight = 17;
            this.comboBoxRow3Left.ListViewEx = null;
            this.comboBoxRow3Left.Location = new Point(83, 78);
            this.comboBoxRow3Left.Name = "comboBoxRow3Left";
            this.comboBoxRow3Left.Size = new Size(184, 23);
            this.comboBoxRow3Left.TabIndex = 2;
            this.comboBoxRow3Left.SelectedIndexChanged += new EventHandler(this.UpdateVorschau);
            // 
            // comboBoxRow4Left
            // 
            this.comboBoxRow4Left.Dock = DockStyle.Fill;
            this.comboBoxRow4Left.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxRow4Left.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRow4Left.Enabled = false;
            this.comboBoxRow4Left.FormattingEnabled = true;
            this.comboBoxRow4Left.ItemHeight = 17;
            this.comboBoxRow4Left.ListViewEx = null;
            this.comboBoxRow4Left.Location = new Point(83, 103);
            this.comboBoxRow4Left.Name = "comboBoxRow4Left";
            this.comboBoxRow4Left.Size = new Size(184, 23);
            this.comboBoxRow4Left.TabIndex = 2;
            this.comboBoxRow4Left.SelectedIndexChanged += new EventHandler(this.UpdateVorschau);
            // 
            // comboBoxRow5Left
            // 
            this.comboBoxRow5Left.Dock = DockStyle.Fill;
            this.comboBoxRow5Left.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxRow5Left.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRow5Left.Enabled = false;
            this.comboBoxRow5Left.FormattingEnabled = true;
            this.comboBoxRow5Left.ItemHeight = 17;
            this.comboBoxRow5Left.ListViewEx = null;
            this.comboBoxRow5Left.Location = new Point(83, 128);
            this.comboBoxRow5Left.Name = "comboBoxRow5Left";
            this.comboBoxRow5Left.Size = new Size(184, 23);
            this.comboBoxRow5Left.TabIndex = 2;
            this.comboBoxRow5Left.SelectedIndexChanged += new EventHandler(this.UpdateVorschau);
            // 
            // numericRow1
            // 
            this.numericRow1.Location = new Point(353, 28);
            this.numericRow1.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericRow1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericRow1.Name = "numericRow1";
            this.numericRow1.Size = new Size(74, 21);
            this.numericRow1.TabIndex = 4;
            this.numericRow1.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericRow1.ValueChanged += new EventHandler(this.UpdateVorschau);
            // 
            // numericRow2
            // 
            this.numericRow2.Location = new Point(353, 53);
            this.numericRow2.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericRow2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericRow2.Name = "numericRow2";
            this.numericRow2.Size = new Size(74, 21);
            this.numericRow2.TabIndex = 4;
            this.numericRow2.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericRow2.ValueChanged += new EventHandler(this.UpdateVorschau);
            // 
            // numericRow3
            // 
            this.numericRow3.Location = new Point(353, 78);
            this.numericRow3.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericRow3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericRow3.Name = "numericRow3";
            this.numericRow3.Size = new Size(74, 21);
            this.numericRow3.TabIndex = 4;
            this.numericRow3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericRow3.ValueChanged += new EventHandler(this.UpdateVorschau);
            // 
            // numericRow4
            // 
            this.numericRow4.Enabled = false;
            this.numericRow4.Location = new Point(353, 103);
            this.numericRow4.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericRow4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericRow4.Name = "numericRow4";
            this.numericRow4.Size = new Size(74, 21);
            this.numericRow4.TabIndex = 4;
            this.numericRow4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericRow4.ValueChanged += new EventHandler(this.UpdateVorschau);
            // 
            // numericRow5
            // 
            this.numericRow5.Enabled = false;
            this.numericRow5.Location = new Point(353, 128);
            this.numericRow5.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericRow5.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericRow5.Name = "numericRow5";
            this.numericRow5.Size = new Size(74, 21);
            this.numericRow5.TabIndex = 4;
            this.numericRow5.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericRow5.ValueChanged += new EventHandler(this.UpdateVorschau);
            // 
            // comboBoxRow1Right
            // 
            this.comboBoxRow1Right.Dock = DockStyle.Fill;
            this.comboBoxRow1Right.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxRow1Right.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRow1Right.FormattingEnabled = true;
            this.comboBoxRow1Right.ItemHeight = 17;
            this.comboBoxRow1Right.ListViewEx = null;
            this.comboBoxRow1Right.Location = new Point(433, 28);
            this.comboBoxRow1Right.Name = "comboBoxRow1Right";
            this.comboBoxRow1Right.Size = new Size(185, 23);
            this.comboBoxRow1Right.TabIndex = 2;
            this.comboBoxRow1Right.SelectedIndexChanged += new EventHandler(this.UpdateVorschau);
            // 
            // comboBoxRow2Right
            // 
            this.comboBoxRow2Right.Dock = DockStyle.Fill;
            this.comboBoxRow2Right.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxRow2Right.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRow2Right.FormattingEnabled = true;
            this.comboBoxRow2Right.ItemHeight = 17;
            this.comboBoxRow2Right.ListViewEx = null;
            this.comboBoxRow2Right.Location = new Point(433, 53);
            this.comboBoxRow2Right.Name = "comboBoxRow2Right";
            this.comboBoxRow2Right.Size = new Size(185, 23);
            this.comboBoxRow2Right.TabIndex = 2;
            this.comboBoxRow2Right.SelectedIndexChanged += new EventHandler(this.UpdateVorschau);
            // 
            // comboBoxRow3Right
            // 
            this.comboBoxRow3Right.Dock = DockStyle.Fill;
            this.comboBoxRow3Right.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxRow3Right.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRow3Right.FormattingEnabled = true;
            this.comboBoxRow3Right.ItemHeight = 17;
            this.comboBoxRow3Right.ListViewEx = null;
            this.comboBoxRow3Right.Location = new Point(433, 78);
            this.comboBoxRow3Right.Name = "comboBoxRow3Right";
            this.comboBoxRow3Right.Size = new Size(185, 23);
            this.comboBoxRow3Right.TabIndex = 2;
            this.comboBoxRow3Right.SelectedIndexChanged += new EventHandler(this.UpdateVorschau);
            // 
            // comboBoxRow4Right
            // 
            this.comboBoxRow4Right.Dock = DockStyle.Fill;
            this.comboBoxRow4Right.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxRow4Right.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRow4Right.Enabled = false;
            this.comboBoxRow4Right.FormattingEnabled = true;
            this.comboBoxRow4Right.ItemHeight = 17;
            this.comboBoxRow4Right.ListViewEx = null;
            this.comboBoxRow4Right.Location = new Point(433, 103);
            this.comboBoxRow4Right.Name = "comboBoxRow4Right";
            this.comboBoxRow4Right.Size = new Size(185, 23);
            this.comboBoxRow4Right.TabIndex = 2;
            this.comboBoxRow4Right.SelectedIndexChanged += new EventHandler(this.UpdateVorschau);
            // 
            // comboBoxRow5Right
            // 
            this.comboBoxRow5Right.Dock = DockStyle.Fill;
            this.comboBoxRow5Right.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxRow5Right.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRow5Right.Enabled = false;
            this.comboBoxRow5Right.FormattingEnabled = true;
            this.comboBoxRow5Right.ItemHeight = 17;
            this.comboBoxRow5Right.ListViewEx = null;
            this.comboBoxRow5Right.Location = new Point(433, 128);
            this.comboBoxRow5Right.Name = "comboBoxRow5Right";
            this.comboBoxRow5Right.Size = new Size(185, 23);
            this.comboBoxRow5Right.TabIndex = 2;
            this.comboBoxRow5Right.SelectedIndexChanged += new EventHandler(this.UpdateVorschau);
            // 
            // headerPage3
            // 
            this.headerPage3.BackColor = Color.White;
            this.headerPage3.Description = "";
            this.headerPage3.Dock = DockStyle.Top;
            this.headerPage3.HelpImage = ((Image)(resources.GetObject("headerPage3.HelpImage")));
            this.headerPage3.HelpText = "";
            this.headerPage3.HelpUrl = "";
            this.headerPage3.Location = new Point(0, 0);
            this.headerPage3.Margin = new Padding(0);
            this.headerPage3.Name = "headerPage3";
            this.headerPage3.Size = new Size(633, 50);
            this.headerPage3.TabIndex = 0;
            this.headerPage3.Text = "";
            this.headerPage3.TextImage = ((Image)(resources.GetObject("headerPage3.TextImage")));
            this.headerPage3.TextResourceName = "";
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this.groupBoxPage2Bottom);
            this.wizardPage2.Controls.Add(this.groupBoxPage2Right);
            this.wizardPage2.Controls.Add(this.groupBoxPage2Left);
            this.wizardPage2.Controls.Add(this.headerPage2);
            this.wizardPage2.Dock = DockStyle.Fill;
            this.wizardPage2.IsFinishPage = false;
            this.wizardPage2.Location = new Point(0, 0);
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Size = new Size(633, 371);
            this.wizardPage2.TabIndex = 2;
            this.wizardPage2.CloseFromNext += new PageEventHandler(this.pageAddress_CloseFromNext);
            this.wizardPage2.ShowFromNext += new EventHandler(this.pageAddress_Initialize);
            // 
            // groupBoxPage2Bottom
            // 
            this.groupBoxPage2Bottom.Controls.Add(this.comboBoxPage2Bottom);
            this.groupBoxPage2Bottom.Location = new Point(316, 280);
            this.groupBoxPage2Bottom.Name = "groupBoxPage2Bottom";
            this.groupBoxPage2Bottom.Size = new Size(314, 88);
            this.groupBoxPage2Bottom.TabIndex = 32;
            this.groupBoxPage2Bottom.TabStop = false;
            this.groupBoxPage2Bottom.Text = "";
            // 
            // comboBoxPage2Bottom
            // 
            this.comboBoxPage2Bottom.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxPage2Bottom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPage2Bottom.FormattingEnabled = true;
            this.comboBoxPage2Bottom.ItemHeight = 17;
            this.comboBoxPage2Bottom.ListViewEx = null;
            this.comboBoxPage2Bottom.Location = new Point(14, 17);
            this.comboBoxPage2Bottom.Name = "comboBoxPage2Bottom";
            this.comboBoxPage2Bottom.Size = new Size(273, 23);
            this.comboBoxPage2Bottom.TabIndex = 0;
            // 
            // groupBoxPage2Right
            // 
            this.groupBoxPage2Right.Controls.Add(this.comboBoxPage2Right);
            this.groupBoxPage2Right.Controls.Add(this.textBoxPage2Right1);
            this.groupBoxPage2Right.Controls.Add(this.textBoxPage2Right4);
            this.groupBoxPage2Right.Controls.Add(this.labelPage2Right1);
            this.groupBoxPage2Right.Controls.Add(this.textBoxPage2Right2);
            this.groupBoxPage2Right.Controls.Add(this.textBoxPage2Right3);
            this.groupBoxPage2Right.Controls.Add(this.labelPage2Right4);
            this.groupBoxPage2Right.Controls.Add(this.labelPage2Right2);
            this.groupBoxPage2Right.Controls.Add(this.labelPage2Right3);
            this.groupBoxPage2Right.Controls.Add(this.labelPage2Right5);
            this.groupBoxPage2Right.Location = new Point(316, 58);
            this.groupBoxPage2Right.Name = "groupBoxPage2Right";
            this.groupBoxPage2Right.Size = new Size(314, 216);
            this.groupBoxPage2Right.TabIndex = 31;
            this.groupBoxPage2Right.TabStop = false;
            this.groupBoxPage2Right.Text = "";
            // 
            // comboBoxPage2Right
            // 
            this.comboBoxPage2Right.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxPage2Right.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPage2Right.FormattingEnabled = true;
            this.comboBoxPage2Right.ItemHeight = 17;
            this.comboBoxPage2Right.ListViewEx = null;
            this.comboBoxPage2Right.Location = new Point(14, 156);
            this.comboBoxPage2Right.Name = "comboBoxPage2Right";
            this.comboBoxPage2Right.Size = new Size(273, 23);
            this.comboBoxPage2Right.TabIndex = 32;
            // 
            // textBoxPage2Right1
            // 
            this.textBoxPage2Right1.Location = new Point(14, 32);
            this.textBoxPage2Right1.Name = "textBoxPage2Right1";
            this.textBoxPage2Right1.Size = new Size(273, 21);
            this.textBoxPage2Right1.TabIndex = 7;
            this.textBoxPage2Right1.TextChanged += new EventHandler(this.StrasseInput_Changed);
            // 
            // textBoxPage2Right4
            // 
            this.textBoxPage2Right4.Location = new Point(14, 117);
            this.textBoxPage2Right4.Name = "textBoxPage2Right4";
            this.textBoxPage2Right4.Size = new Size(273, 21);
            this.textBoxPage2Right4.TabIndex = 10;
            // 
            // labelPage2Right1
            // 
            this.labelPage2Right1.AutoSize = true;
            this.labelPage2Right1.Location = new Point(12, 15);
            this.labelPage2Right1.Name = "labelPage2Right1";
            this.labelPage2Right1.Size = new Size(57, 13);
            this.labelPage2Right1.TabIndex = 22;
            this.labelPage2Right1.Text = "";
            // 
            // textBoxPage2Right2
            // 
            this.textBoxPage2Right2.Location = new Point(14, 75);
            this.textBoxPage2Right2.Name = "textBoxPage2Right2";
            this.textBoxPage2Right2.Size = new Size(68, 21);
            this.textBoxPage2Right2.TabIndex = 8;
            this.textBoxPage2Right2.TextChanged += new EventHandler(this.PLZInput_Changed);
            // 
            // textBoxPage2Right3
            // 
            this.textBoxPage2Right3.Location = new Point(92, 75);
            this.textBoxPage2Right3.Name = "textBoxPage2Right3";
            this.textBoxPage2Right3.Size = new Size(195, 21);
            this.textBoxPage2Right3.TabIndex = 9;
            this.textBoxPage2Right3.TextChanged += new EventHandler(this.OrtInput_Changed);
            // 
            // labelPage2Right4
            // 
            this.labelPage2Right4.AutoSize = true;
            this.labelPage2Right4.Location = new Point(12, 100);
            this.labelPage2Right4.Name = "labelPage2Right4";
            this.labelPage2Right4.Size = new Size(66, 13);
            this.labelPage2Right4.TabIndex = 31;
            this.labelPage2Right4.Text = "";
            // 
            // labelPage2Right2
            // 
            this.labelPage2Right2.AutoSize = true;
            this.labelPage2Right2.Location = new Point(12, 58);
            this.labelPage2Right2.Name = "labelPage2Right2";
            this.labelPage2Right2.Size = new Size(42, 13);
            this.labelPage2Right2.TabIndex = 23;
            this.labelPage2Right2.Text = "";
            // 
            // labelPage2Right3
            // 
            this.labelPage2Right3.AutoSize = true;
            this.labelPage2Right3.Location = new Point(89, 58);
            this.labelPage2Right3.Name = "labelPage2Right3";
            this.labelPage2Right3.Size = new Size(41, 13);
            this.labelPage2Right3.TabIndex = 24;
            this.labelPage2Right3.Text = "";
            // 
            // labelPage2Right5
            // 
            this.labelPage2Right5.AutoSize = true;
            this.labelPage2Right5.Location = new Point(11, 143);
            this.labelPage2Right5.Name = "labelPage2Right5";
            this.labelPage2Right5.Size = new Size(34, 13);
            this.labelPage2Right5.TabIndex = 25;
            this.labelPage2Right5.Text = "";
            // 
            // groupBoxPage2Left
            // 
            this.groupBoxPage2Left.Controls.Add(this.textBoxPage2Left7);
            this.groupBoxPage2Left.Controls.Add(this.labelPage2Left6);
            this.groupBoxPage2Left.Controls.Add(this.labelPage2Left7);
            this.groupBoxPage2Left.Controls.Add(this.textBoxPage2Left3);
            this.groupBoxPage2Left.Controls.Add(this.textBoxPage2Left6);
            this.groupBoxPage2Left.Controls.Add(this.textBoxPage2Left5);
            this.groupBoxPage2Left.Controls.Add(this.labelPage2Left2);
            this.groupBoxPage2Left.Controls.Add(this.textBoxPage2Left4);
            this.groupBoxPage2Left.Controls.Add(this.labelPage2Left4);
            this.groupBoxPage2Left.Controls.Add(this.textBoxPage2Left2);
            this.groupBoxPage2Left.Controls.Add(this.labelPage2Left1);
            this.groupBoxPage2Left.Controls.Add(this.textBoxPage2Left1);
            this.groupBoxPage2Left.Controls.Add(this.labelPage2Left5);
            this.groupBoxPage2Left.Controls.Add(this.labelPage2Left3);
            this.groupBoxPage2Left.Location = new Point(3, 53);
            this.groupBoxPage2Left.Name = "groupBoxPage2Left";
            this.groupBoxPage2Left.Size = new Size(307, 315);
            this.groupBoxPage2Left.TabIndex = 30;
            this.groupBoxPage2Left.TabStop = false;
            this.groupBoxPage2Left.Text = "";
            // 
            // textBoxPage2Left7
            // 
            this.textBoxPage2Left7.Location = new Point(15, 279);
            this.textBoxPage2Left7.Name = "textBoxPage2Left7";
            this.textBoxPage2Left7.Size = new Size(268, 21);
            this.textBoxPage2Left7.TabIndex = 6;
            // 
            // labelPage2Left6
            // 
            this.labelPage2Left6.AutoSize = true;
            this.labelPage2Left6.Location = new Point(11, 222);
            this.labelPage2Left6.Name = "labelPage2Left6";
            this.labelPage2Left6.Size = new Size(35, 13);
            this.labelPage2Left6.TabIndex = 12;
            this.labelPage2Left6.Text = "";
            // 
            // labelPage2Left7
            // 
            this.labelPage2Left7.AutoSize = true;
            this.labelPage2Left7.Location = new Point(12, 261);
            this.labelPage2Left7.Name = "labelPage2Left7";
            this.labelPage2Left7.Size = new Size(56, 13);
            this.labelPage2Left7.TabIndex = 13;
            this.labelPage2Left7.Text = "";
            // 
            // textBoxPage2Left3
            // 
            this.textBoxPage2Left3.Location = new Point(14, 118);
            this.textBoxPage2Left3.Name = "textBoxPage2Left3";
            this.textBoxPage2Left3.Size = new Size(269, 21);
            this.textBoxPage2Left3.TabIndex = 2;
            // 
            // textBoxPage2Left6
            // 
            this.textBoxPage2Left6.Location = new Point(15, 240);
            this.textBoxPage2Left6.Name = "textBoxPage2Left6";
            this.textBoxPage2Left6.Size = new Size(268, 21);
            this.textBoxPage2Left6.TabIndex = 5;
            // 
            // textBoxPage2Left5
            // 
            this.textBoxPage2Left5.Location = new Point(14, 201);
            this.textBoxPage2Left5.Name = "textBoxPage2Left5";
            this.textBoxPage2Left5.Size = new Size(269, 21);
            this.textBoxPage2Left5.TabIndex = 4;
            // 
            // labelPage2Left2
            // 
            this.labelPage2Left2.AutoSize = true;
            this.labelPage2Left2.Location = new Point(11, 58);
            this.labelPage2Left2.Name = "labelPage2Left2";
            this.labelPage2Left2.Size = new Size(53, 13);
            this.labelPage2Left2.TabIndex = 8;
            this.labelPage2Left2.Text = "";
            // 
            // textBoxPage2Left4
            // 
            this.textBoxPage2Left4.Location = new Point(14, 160);
            this.textBoxPage2Left4.Name = "textBoxPage2Left4";
            this.textBoxPage2Left4.Size = new Size(269, 21);
            this.textBoxPage2Left4.TabIndex = 3;
            // 
            // labelPage2Left4
            // 
            this.labelPage2Left4.AutoSize = true;
            this.labelPage2Left4.Location = new Point(11, 142);
            this.labelPage2Left4.Name = "labelPage2Left4";
            this.labelPage2Left4.Size = new Size(29, 13);
            this.labelPage2Left4.TabIndex = 10;
            this.labelPage2Left4.Text = "";
            // 
            // textBoxPage2Left2
            // 
            this.textBoxPage2Left2.Location = new Point(14, 76);
            this.textBoxPage2Left2.Name = "textBoxPage2Left2";
            this.textBoxPage2Left2.Size = new Size(269, 21);
            this.textBoxPage2Left2.TabIndex = 1;
            // 
            // labelPage2Left1
            // 
            this.labelPage2Left1.AutoSize = true;
            this.labelPage2Left1.Location = new Point(11, 15);
            this.labelPage2Left1.Name = "labelPage2Left1";
            this.labelPage2Left1.Size = new Size(46, 13);
            this.labelPage2Left1.TabIndex = 7;
            this.labelPage2Left1.Text = "";
            // 
            // textBoxPage2Left1
            // 
            this.textBoxPage2Left1.Location = new Point(14, 33);
            this.textBoxPage2Left1.Name = "textBoxPage2Left1";
            this.textBoxPage2Left1.Size = new Size(269, 21);
            this.textBoxPage2Left1.TabIndex = 0;
            // 
            // labelPage2Left5
            // 
            this.labelPage2Left5.AutoSize = true;
            this.labelPage2Left5.Location = new Point(12, 183);
            this.labelPage2Left5.Name = "labelPage2Left5";
            this.labelPage2Left5.Size = new Size(29, 13);
            this.labelPage2Left5.TabIndex = 11;
            this.labelPage2Left5.Text = "";
            // 
            // labelPage2Left3
            // 
            this.labelPage2Left3.AutoSize = true;
            this.labelPage2Left3.Location = new Point(11, 100);
            this.labelPage2Left3.Name = "labelPage2Left3";
            this.labelPage2Left3.Size = new Size(38, 13);
            this.labelPage2Left3.TabIndex = 9;
            this.labelPage2Left3.Text = "";
            // 
            // headerPage2
            // 
            this.headerPage2.BackColor = Color.White;
            this.headerPage2.Description = "";
            this.headerPage2.Dock = DockStyle.Top;
            this.headerPage2.HelpImage = ((Image)(resources.GetObject("headerPage2.HelpImage")));
            this.headerPage2.HelpText = "";
            this.headerPage2.HelpUrl = "";
            this.headerPage2.Location = new Point(0, 0);
            this.headerPage2.Margin = new Padding(0);
            this.headerPage2.Name = "headerPage2";
            this.headerPage2.Size = new Size(633, 50);
            this.headerPage2.TabIndex = 0;
            this.headerPage2.Text = "";
            this.headerPage2.TextImage = ((Image)(resources.GetObject("headerPage2.TextImage")));
            this.headerPage2.TextResourceName = "";
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.linkLabelPage1);
            this.wizardPage1.Controls.Add(this.panelPage1);
            this.wizardPage1.Controls.Add(this.headerPage1);
            this.wizardPage1.Dock = DockStyle.Fill;
            this.wizardPage1.IsFinishPage = false;
            this.wizardPage1.Location = new Point(0, 0);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new Size(633, 371);
            this.wizardPage1.TabIndex = 1;
            this.wizardPage1.CloseFromNext += new PageEventHandler(this.pageName_CloseFromNext);
            this.wizardPage1.ShowFromBack += new EventHandler(this.pageName_Initialize);
            this.wizardPage1.ShowFromNext += new EventHandler(this.pageName_Initialize);
            // 
            // linkLabelPage1
            // 
            this.linkLabelPage1.AutoSize = true;
            this.linkLabelPage1.Location = new Point(1, 358);
            this.linkLabelPage1.Name = "linkLabelPage1";
            this.linkLabelPage1.Size = new Size(213, 13);
            this.linkLabelPage1.TabIndex = 42;
            this.linkLabelPage1.TabStop = true;
            this.linkLabelPage1.Text = "";
            this.linkLabelPage1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.feature35745625OnclickToolStripMenuItem_Click);
            // 
            // panelPage1
            // 
            this.panelPage1.Controls.Add(this.labelPage1Info);
            this.panelPage1.Controls.Add(this.labelPage1Left);
            this.panelPage1.Controls.Add(this.labelPage1Right);
            this.panelPage1.Controls.Add(this.textBoxPage1Left);
            this.panelPage1.Controls.Add(this.labelPage1Description);
            this.panelPage1.Controls.Add(this.textBoxPage1Description);
            this.panelPage1.Controls.Add(this.textBoxPage1Right);
            this.panelPage1.Location = new Point(0, 53);
            this.panelPage1.Name = "panelPage1";
            this.panelPage1.Size = new Size(630, 293);
            this.panelPage1.TabIndex = 25;
            // 
            // labelPage1Info
            // 
            this.labelPage1Info.Location = new Point(13, 17);
            this.labelPage1Info.Name = "labelPage1Info";
            this.labelPage1Info.Size = new Size(562, 63);
            this.labelPage1Info.TabIndex = 31;
            this.labelPage1Info.Text = resources.GetString("labelPage1Info.Text");
            // 
            // labelPage1Left
            // 
            this.labelPage1Left.AutoSize = true;
            this.labelPage1Left.Location = new Point(16, 80);
            this.labelPage1Left.Name = "labelPage1Left";
            this.labelPage1Left.Size = new Size(52, 13);
            this.labelPage1Left.TabIndex = 28;
            this.labelPage1Left.Text = "";
            // 
            // labelPage1Right
            // 
            this.labelPage1Right.AutoSize = true;
            this.labelPage1Right.Location = new Point(298, 80);
            this.labelPage1Right.Name = "labelPage1Right";
            this.labelPage1Right.Size = new Size(54, 13);
            this.labelPage1Right.TabIndex = 29;
            this.labelPage1Right.Text = "";
            // 
            // textBoxPage1Left
            // 
            this.textBoxPage1Left.Location = new Point(19, 99);
            this.textBoxPage1Left.Name = "textBoxPage1Left";
            this.textBoxPage1Left.Size = new Size(231, 21);
            this.textBoxPage1Left.TabIndex = 25;
            this.textBoxPage1Left.TextChanged += new EventHandler(this.NameInput_Changed);
            // 
            // labelPage1Description
            // 
            this.labelPage1Description.AutoSize = true;
            this.labelPage1Description.Location = new Point(16, 123);
            this.labelPage1Description.Name = "labelPage1Description";
            this.labelPage1Description.Size = new Size(71, 13);
            this.labelPage1Description.TabIndex = 30;
            this.labelPage1Description.Text = "";
            // 
            // textBoxPage1Description
            // 
            this.textBoxPage1Description.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBoxPage1Description.Location = new Point(19, 141);
            this.textBoxPage1Description.Multiline = true;
            this.textBoxPage1Description.Name = "textBoxPage1Description";
            this.textBoxPage1Description.ScrollBars = ScrollBars.Vertical;
            this.textBoxPage1Description.Size = new Size(591, 65);
            this.textBoxPage1Description.TabIndex = 27;
            // 
            // textBoxPage1Right
            // 
            this.textBoxPage1Right.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBoxPage1Right.Location = new Point(301, 99);
            this.textBoxPage1Right.Name = "textBoxPage1Right";
            this.textBoxPage1Right.Size = new Size(309, 21);
            this.textBoxPage1Right.TabIndex = 26;
            this.textBoxPage1Right.TextChanged += new EventHandler(this.KuerzelInput_Changed);
            // 
            // headerPage1
            // 
            this.headerPage1.BackColor = Color.White;
            this.headerPage1.Description = "";
            this.headerPage1.Dock = DockStyle.Top;
            this.headerPage1.HelpImage = ((Image)(resources.GetObject("headerPage1.HelpImage")));
            this.headerPage1.HelpText = "";
            this.headerPage1.HelpUrl = "";
            this.headerPage1.Location = new Point(0, 0);
            this.headerPage1.Margin = new Padding(0);
            this.headerPage1.Name = "headerPage1";
            this.headerPage1.Size = new Size(633, 50);
            this.headerPage1.TabIndex = 0;
            this.headerPage1.Text = "";
            this.headerPage1.TextImage = ((Image)(resources.GetObject("headerPage1.TextImage")));
            this.headerPage1.TextResourceName = "";
            // 
            // wizardPage10
            // 
            this.wizardPage10.Controls.Add(this.groupBoxPage10);
            this.wizardPage10.Controls.Add(this.headerPage10);
            this.wizardPage10.Dock = DockStyle.Fill;
            this.wizardPage10.IsFinishPage = false;
            this.wizardPage10.Location = new Point(0, 0);
            this.wizardPage10.Name = "wizardPage10";
            this.wizardPage10.Size = new Size(633, 371);
            this.wizardPage10.TabIndex = 10;
            this.wizardPage10.CloseFromNext += new PageEventHandler(this.frmWarenlagerWizard_NextButtonClick);
            // 
            // groupBoxPage10
            // 
            this.groupBoxPage10.Controls.Add(this.labelPage10Note);
            this.groupBoxPage10.Controls.Add(this.checkBoxPage10);
            this.groupBoxPage10.Controls.Add(this.labelPage10Info);
            this.groupBoxPage10.Location = new Point(3, 53);
            this.groupBoxPage10.Name = "groupBoxPage10";
            this.groupBoxPage10.Size = new Size(627, 315);
            this.groupBoxPage10.TabIndex = 1;
            this.groupBoxPage10.TabStop = false;
            // 
            // labelPage10Note
            // 
            this.labelPage10Note.Location = new Point(13, 70);
            this.labelPage10Note.Name = "labelPage10Note";
            this.labelPage10Note.Size = new Size(529, 53);
            this.labelPage10Note.TabIndex = 33;
            this.labelPage10Note.Text = "";
            // 
            // checkBoxPage10
            // 
            this.checkBoxPage10.AutoSize = true;
            this.checkBoxPage10.Location = new Point(24, 170);
            this.checkBoxPage10.Name = "checkBoxPage10";
            this.checkBoxPage10.Size = new Size(518, 17);
            this.checkBoxPage10.TabIndex = 32;
            this.checkBoxPage10.Text = "";
            this.checkBoxPage10.UseVisualStyleBackColor = true;
            this.checkBoxPage10.Visible = false;
            // 
            // labelPage10Info
            // 
            this.labelPage10Info.Location = new Point(13, 17);
            this.labelPage10Info.Name = "labelPage10Info";
            this.labelPage10Info.Size = new Size(529, 53);
            this.labelPage10Info.TabIndex = 31;
            this.labelPage10Info.Text = resources.GetString("labelPage10Info.Text");
            // 
            // headerPage10
            // 
            this.headerPage10.BackColor = Color.White;
            this.headerPage10.Description = "";
            this.headerPage10.Dock = DockStyle.Top;
            this.headerPage10.HelpImage = null;
            this.headerPage10.HelpText = "";
            this.headerPage10.HelpUrl = "";
            this.headerPage10.Location = new Point(0, 0);
            this.headerPage10.Margin = new Padding(0);
            this.headerPage10.Name = "headerPage10";
            this.headerPage10.Size = new Size(633, 50);
            this.headerPage10.TabIndex = 0;
            this.headerPage10.Text = "";
            this.headerPage10.TextImage = ((Image)(resources.GetObject("headerPage10.TextImage")));
            this.headerPage10.TextResourceName = "";
            // 
            // WizardWMS
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(659, 431);
            this.Controls.Add(this.wizard);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "WizardWMS";
            this.Text = "";
            this.wizard.ResumeLayout(false);
            this.wizardPage9.ResumeLayout(false);
            this.wizardPage9.PerformLayout();
            this.groupBoxPage9Bottom.ResumeLayout(false);
            this.groupBoxPage9Top.ResumeLayout(false);
            this.groupBoxPage9Top.PerformLayout();
            this.wizardPage8.ResumeLayout(false);
            this.wizardPage8.PerformLayout();
            this.groupBoxPage8.ResumeLayout(false);
            this.groupBoxPage8.PerformLayout();
            this.groupBoxPage8Choice.ResumeLayout(false);
            this.groupBoxPage8Choice.PerformLayout();
            this.wizardPage7.ResumeLayout(false);
            this.wizardPage7.PerformLayout();
            this.groupBoxPage7.ResumeLayout(false);
            this.groupBoxPage7.PerformLayout();
            ((ISupportInitialize)(this.numericPage7)).EndInit();
            this.wizardPage6.ResumeLayout(false);
            this.panelPage6.ResumeLayout(false);
            this.panelPage6.PerformLayout();
            this.groupBoxPage6.ResumeLayout(false);
            this.groupBoxPage6.PerformLayout();
            ((ISupportInitialize)(this.numericPage6)).EndInit();
            this.wizardPage5.ResumeLayout(false);
            this.wizardPage5.PerformLayout();
            this.panelPage5.ResumeLayout(false);
            this.groupBoxPage5.ResumeLayout(false);
            this.groupBoxPage5.PerformLayout();
            ((ISupportInitialize)(this.numericPage5)).EndInit();
            this.wizardPage4.ResumeLayout(false);
            this.wizardPage4.PerformLayout();
            this.panelPage4.ResumeLayout(false);
            this.wizardPage3.ResumeLayout(false);
            this.wizardPage3.PerformLayout();
            this.groupBoxPage3Legend.ResumeLayout(false);
            this.groupBoxPage3Legend.PerformLayout();
            this.groupBoxPage3Table.ResumeLayout(false);
            this.tableLayoutPanelPage3.ResumeLayout(false);
            this.tableLayoutPanelPage3.PerformLayout();
            this.panelRow5.ResumeLayout(false);
            this.panelRow5.PerformLayout();
            this.panelRow4.ResumeLayout(false);
            this.panelRow4.PerformLayout();
            this.panelRow3.ResumeLayout(false);
            this.panelRow3.PerformLayout();
            this.panelRow2.ResumeLayout(false);
            this.panelRow2.PerformLayout();
            this.panelRow1.ResumeLayout(false);
            this.panelRow1.PerformLayout();
            ((ISupportInitialize)(this.numericRow1)).EndInit();
            ((ISupportInitialize)(this.numericRow2)).EndInit();
            ((ISupportInitialize)(this.numericRow3)).EndInit();
            ((ISupportInitialize)(this.numericRow4)).EndInit();
            ((ISupportInitialize)(this.numericRow5)).EndInit();
            this.wizardPage2.ResumeLayout(false);
            this.groupBoxPage2Bottom.ResumeLayout(false);
            this.groupBoxPage2Right.ResumeLayout(false);
            this.groupBoxPage2Right.PerformLayout();
            this.groupBoxPage2Left.ResumeLayout(false);
            this.groupBoxPage2Left.PerformLayout();
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage1.PerformLayout();
            this.panelPage1.ResumeLayout(false);
            this.panelPage1.PerformLayout();
            this.wizardPage10.ResumeLayout(false);
            this.groupBoxPage10.ResumeLayout(false);
            this.groupBoxPage10.PerformLayout();
            this.ResumeLayout(false);
        }

        // The controls this part creates that the other parts do not declare.
        private LinkLabel linkLabelPage9;
        private GroupBox groupBoxPage9Bottom;
        private Label labelPage9Buttons;
        private Button buttonPage9First;
        private Button buttonPage9Second;
        private GroupBox groupBoxPage9Top;
        private Label labelPage9Info;
        private CheckBox checkBoxPage9Option2;
        private CheckBox checkBoxPage9Option1;
        private cylatroDialogHeader headerPage9;
        private LinkLabel linkLabelPage8;
        private GroupBox groupBoxPage8;
        private Label labelPage8ComboBox;
        private GroupBox groupBoxPage8Choice;
        private RadioButton radioButtonPage8Choice3;
        private RadioButton radioButtonPage8Choice2;
        private RadioButton radioButtonPage8Choice1;
        private Label labelPage8TextBox;
        private Label labelPage8Info;
        private cylatroDialogHeader headerPage8;
        private LinkLabel linkLabelPage7;
        private GroupBox groupBoxPage7;
        private Label labelPage7Note;
        private Label labelPage7Info;
        private Label labelPage7TextBox;
        private Label labelPage7Numeric;
        private cylatroDialogHeader headerPage7;
        private Panel panelPage6;
        private LinkLabel linkLabelPage6;
        private GroupBox groupBoxPage6;
        private Label labelPage6Info;
        private Label labelPage6TextBox;
        private Label labelPage6Numeric;
        private cylatroDialogHeader headerPage6;
        private LinkLabel linkLabelPage5;
        private Panel panelPage5;
        private GroupBox groupBoxPage5;
        private Label labelPage5Info;
        private CheckBox checkBoxPage5Main;
        private CheckBox checkBoxPage5Option3;
        private CheckBox checkBoxPage5Sub1;
        private CheckBox checkBoxPage5Sub2;
        private CheckBox checkBoxPage5Option4;
        private Label labelPage5Numeric;
        private cylatroDialogHeader headerPage5;
        private LinkLabel linkLabelPage4;
        private Panel panelPage4;
        private Label labelPage4Option3;
        private Label labelPage4Option2;
        private Label labelPage4Option1;
        private cylatroDialogHeader headerPage4;
        private LinkLabel linkLabelPage3;
        private Label labelPage3Info;
        private GroupBox groupBoxPage3Legend;
        private Label labelPage3LegendValue3;
        private Label labelPage3LegendValue2;
        private Label labelPage3LegendValue1;
        private Label labelPage3LegendKey3;
        private Label labelPage3LegendKey2;
        private Label labelPage3LegendKey1;
        private GroupBox groupBoxPage3Table;
        private TableLayoutPanel tableLayoutPanelPage3;
        private Panel panelRow5;
        private Panel panelRow4;
        private Panel panelRow3;
        private Panel panelRow2;
        private Panel panelRow1;
        private Label labelColumn1;
        private Label labelColumn2;
        private Label labelColumn3;
        private Label labelColumn4;
        private Label labelColumn5;
        private cylatroDialogHeader headerPage3;
        private GroupBox groupBoxPage2Bottom;
        private GroupBox groupBoxPage2Right;
        private Label labelPage2Right1;
        private Label labelPage2Right4;
        private Label labelPage2Right2;
        private Label labelPage2Right3;
        private Label labelPage2Right5;
        private GroupBox groupBoxPage2Left;
        private Label labelPage2Left6;
        private Label labelPage2Left7;
        private Label labelPage2Left2;
        private Label labelPage2Left4;
        private Label labelPage2Left1;
        private Label labelPage2Left5;
        private Label labelPage2Left3;
        private cylatroDialogHeader headerPage2;
        private LinkLabel linkLabelPage1;
        private Panel panelPage1;
        private Label labelPage1Info;
        private Label labelPage1Left;
        private Label labelPage1Right;
        private Label labelPage1Description;
        private cylatroDialogHeader headerPage1;
        private GroupBox groupBoxPage10;
        private Label labelPage10Note;
        private Label labelPage10Info;
        private cylatroDialogHeader headerPage10;
    }
}
