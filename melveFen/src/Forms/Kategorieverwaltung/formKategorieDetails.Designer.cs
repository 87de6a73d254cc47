namespace melveFen.Forms.Kategorieverwaltung
{
    partial class formKategorieDetails
    {
        #region Vom Designer generierter Code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formKategorieDetails));
            this.cylatroTabControl1 = new privaNix.cylatroTabControl();
            this.cylatroTabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroGroupBox1 = new privaNix.cylatroGroupBox();
            this.cylatroListViewEx1 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cylatroButton2 = new System.Windows.Forms.Button();
            this.cylatroButton1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cylatroListViewEx2 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cylatroCheckBox2 = new System.Windows.Forms.CheckBox();
            this.cylatroCheckBox1 = new System.Windows.Forms.CheckBox();
            this.cylatroComboBoxExt1 = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cylatroLabel3 = new privaNix.cylatroLabel();
            this.cylatroTextBox1 = new talteNor.cylatroTextBox();
            this.cylatroTextBox4 = new talteNor.cylatroTextBox();
            this.cylatroButton3 = new System.Windows.Forms.Button();
            this.cylatroLabel10 = new privaNix.cylatroLabel();
            this.cylatroLabel9 = new privaNix.cylatroLabel();
            this.cylatroLabel7 = new privaNix.cylatroLabel();
            this.cylatroTextBox3 = new System.Windows.Forms.TextBox();
            this.cylatroTextBox2 = new System.Windows.Forms.TextBox();
            this.cylatroLabel2 = new privaNix.cylatroLabel();
            this.cylatroLabel1 = new privaNix.cylatroLabel();
            this.cylatroTabPage3 = new System.Windows.Forms.TabPage();
            this.cylatroComboBoxExt2 = new talteNor.cylatroComboBoxExt();
            this.cylatroTextBox7 = new System.Windows.Forms.TextBox();
            this.cylatroTextBox6 = new System.Windows.Forms.TextBox();
            this.cylatroTextBox5 = new System.Windows.Forms.TextBox();
            this.cylatroButton4 = new System.Windows.Forms.Button();
            this.cylatroLabel12 = new privaNix.cylatroLabel();
            this.cylatroLabel11 = new privaNix.cylatroLabel();
            this.cylatroLabel8 = new privaNix.cylatroLabel();
            this.cylatroLabel4 = new privaNix.cylatroLabel();
            this.cylatroTabPage4 = new System.Windows.Forms.TabPage();
            this.cylatroListViewEx3 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cylatroButton6 = new System.Windows.Forms.Button();
            this.cylatroButton5 = new System.Windows.Forms.Button();
            this.cylatroButton7 = new System.Windows.Forms.Button();
            this.cylatroTabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cylatroPictureBox1 = new System.Windows.Forms.PictureBox();
            this.cylatroButton9 = new System.Windows.Forms.Button();
            this.cylatroButton8 = new System.Windows.Forms.Button();
            this.cylatroLabel14 = new privaNix.cylatroLabel();
            this.cylatroLabel13 = new privaNix.cylatroLabel();
            this.cylatroTextBox8 = new talteNor.cylatroTextBox();
            this.cylatroButton10 = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroGroupBox3 = new privaNix.cylatroGroupBox();
            this.cylatroLabel18 = new privaNix.cylatroLabel();
            this.cylatroCheckBox3 = new System.Windows.Forms.CheckBox();
            this.cylatroTextBox9 = new talteNor.cylatroTextBox();
            this.cylatroLabel17 = new privaNix.cylatroLabel();
            this.cylatroLabel16 = new privaNix.cylatroLabel();
            this.cylatroTextBox10 = new talteNor.cylatroTextBox();
            this.cylatroLabel15 = new privaNix.cylatroLabel();
            this.cylatroLabel19 = new privaNix.cylatroLabel();
            this.cylatroGroupBox2 = new privaNix.cylatroGroupBox();
            this.cylatroCheckBox4 = new System.Windows.Forms.CheckBox();
            this.cylatroLabel24 = new privaNix.cylatroLabel();
            this.cylatroLabel23 = new privaNix.cylatroLabel();
            this.cylatroLabel21 = new privaNix.cylatroLabel();
            this.cylatroComboBox8 = new System.Windows.Forms.ComboBox();
            this.cylatroComboBox7 = new System.Windows.Forms.ComboBox();
            this.cylatroImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cylatroImageList2 = new System.Windows.Forms.ImageList(this.components);
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.cylatroTabControl1.SuspendLayout();
            this.cylatroTabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.cylatroGroupBox1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.cylatroTabPage3.SuspendLayout();
            this.cylatroTabPage4.SuspendLayout();
            this.cylatroTabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cylatroPictureBox1)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.cylatroGroupBox3.SuspendLayout();
            this.cylatroGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroTabControl1
            // 
            this.cylatroTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroTabControl1.Controls.Add(this.cylatroTabPage1);
            this.cylatroTabControl1.Controls.Add(this.cylatroTabPage3);
            this.cylatroTabControl1.Controls.Add(this.cylatroTabPage4);
            this.cylatroTabControl1.Controls.Add(this.cylatroTabPage2);
            this.cylatroTabControl1.Controls.Add(this.tabPage1);
            this.cylatroTabControl1.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.cylatroTabControl1.ItemSize = new System.Drawing.Size(43, 18);
            this.cylatroTabControl1.Location = new System.Drawing.Point(0, 56);
            this.cylatroTabControl1.Name = "cylatroTabControl1";
            this.cylatroTabControl1.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(201)))), ((int)(((byte)(228)))));
            this.cylatroTabControl1.SelectedIndex = 0;
            this.cylatroTabControl1.Size = new System.Drawing.Size(981, 586);
            this.cylatroTabControl1.TabIndex = 1;
            this.cylatroTabControl1.TabStop = false;
            this.cylatroTabControl1.TextColor = System.Drawing.Color.Black;
            this.cylatroTabControl1.TextHoverColor = System.Drawing.Color.Black;
            this.cylatroTabControl1.TextSelectedColor = System.Drawing.Color.Black;
            this.cylatroTabControl1.SelectedIndexChanged += new System.EventHandler(this.cylatroTabControl1_SelectedIndexChanged);
            // 
            // cylatroTabPage1
            // 
            this.cylatroTabPage1.BackColor = System.Drawing.Color.White;
            this.cylatroTabPage1.Controls.Add(this.tableLayoutPanel1);
            this.cylatroTabPage1.ImageIndex = 5;
            this.cylatroTabPage1.Location = new System.Drawing.Point(4, 22);
            this.cylatroTabPage1.Name = "cylatroTabPage1";
            this.cylatroTabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.cylatroTabPage1.Size = new System.Drawing.Size(973, 560);
            this.cylatroTabPage1.TabIndex = 0;
            this.cylatroTabPage1.Text = "Kategoriedetails";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44.15585F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55.84415F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(967, 554);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.03954F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.96046F));
            this.tableLayoutPanel2.Controls.Add(this.cylatroGroupBox1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 247);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(961, 304);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // cylatroGroupBox1
            // 
            this.cylatroGroupBox1.Controls.Add(this.cylatroListViewEx1);
            this.cylatroGroupBox1.Controls.Add(this.cylatroButton2);
            this.cylatroGroupBox1.Controls.Add(this.cylatroButton1);
            this.cylatroGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroGroupBox1.Location = new System.Drawing.Point(406, 3);
            this.cylatroGroupBox1.Name = "cylatroGroupBox1";
            this.cylatroGroupBox1.OverlayBackColor = System.Drawing.Color.Black;
            this.cylatroGroupBox1.OverlayOpacity = 0.3F;
            this.cylatroGroupBox1.OverlayVisible = false;
            this.cylatroGroupBox1.Size = new System.Drawing.Size(552, 298);
            this.cylatroGroupBox1.TabIndex = 2;
            this.cylatroGroupBox1.TabStop = false;
            this.cylatroGroupBox1.Text = "Kundengruppen";
            // 
            // cylatroListViewEx1
            // 
            this.cylatroListViewEx1.AllowColumnReorder = true;
            this.cylatroListViewEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroListViewEx1.AutoEvents = true;
            this.cylatroListViewEx1.AutoResizeLastColumn = false;
            this.cylatroListViewEx1.DataCountSummary = "";
            this.cylatroListViewEx1.DontMoveEditControl = false;
            this.cylatroListViewEx1.DontUseNotEditableRows = false;
            this.cylatroListViewEx1.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListViewEx1.FilterVerunden = true;
            this.cylatroListViewEx1.FullRowSelect = true;
            this.cylatroListViewEx1.GridLines = true;
            this.cylatroListViewEx1.HeaderImageWidth = 16;
            this.cylatroListViewEx1.HelpButton = null;
            this.cylatroListViewEx1.HelpURL = "help.xml";
            this.cylatroListViewEx1.HelpURLMulti = null;
            this.cylatroListViewEx1.HideSelection = false;
            this.cylatroListViewEx1.InitalCheckedStatus = true;
            this.cylatroListViewEx1.ItemHeight = 16;
            this.cylatroListViewEx1.CYLATROCheckBoxes = false;
            this.cylatroListViewEx1.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewEx1.cylatroObjectType = null;
            this.cylatroListViewEx1.ListViewID = 0;
            this.cylatroListViewEx1.Location = new System.Drawing.Point(6, 27);
            this.cylatroListViewEx1.Name = "cylatroListViewEx1";
            this.cylatroListViewEx1.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewEx1.NotEditableRows")));
            this.cylatroListViewEx1.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx1.OptSQL")));
            this.cylatroListViewEx1.RefreshAllowed = true;
            this.cylatroListViewEx1.SaveButton = null;
            this.cylatroListViewEx1.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
            this.cylatroListViewEx1.ShowEditToolTip = false;
            this.cylatroListViewEx1.ShowEditToolTipDuration = 2000;
            this.cylatroListViewEx1.Size = new System.Drawing.Size(540, 225);
            this.cylatroListViewEx1.SQLFrame = null;
            this.cylatroListViewEx1.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx1.SQLOverFill")));
            this.cylatroListViewEx1.SummaryControl = null;
            this.cylatroListViewEx1.TabIndex = 0;
            this.cylatroListViewEx1.ToggleWhiteAndGray = false;
            this.cylatroListViewEx1.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewEx1.View = System.Windows.Forms.View.Details;
            this.cylatroListViewEx1.VirtualMode = true;
            this.cylatroListViewEx1.VisibleRows = 60;
            // 
            // cylatroButton2
            // 
            this.cylatroButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroButton2.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroButton2.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.cylatroButton2.Location = new System.Drawing.Point(397, 264);
            this.cylatroButton2.Name = "cylatroButton2";
            this.cylatroButton2.Size = new System.Drawing.Size(149, 23);
            this.cylatroButton2.TabIndex = 2;
            this.cylatroButton2.Text = "Entferne alle Gruppen";
            this.cylatroButton2.UseVisualStyleBackColor = true;
            this.cylatroButton2.Click += new System.EventHandler(this.cylatroButton2_Click);
            // 
            // cylatroButton1
            // 
            this.cylatroButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroButton1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroButton1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.cylatroButton1.Location = new System.Drawing.Point(242, 264);
            this.cylatroButton1.Name = "cylatroButton1";
            this.cylatroButton1.Size = new System.Drawing.Size(149, 23);
            this.cylatroButton1.TabIndex = 1;
            this.cylatroButton1.Text = "Entferne gewählte Gruppe";
            this.cylatroButton1.UseVisualStyleBackColor = true;
            this.cylatroButton1.Click += new System.EventHandler(this.cylatroButton1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cylatroListViewEx2);
            this.groupBox1.Controls.Add(this.cylatroCheckBox2);
            this.groupBox1.Controls.Add(this.cylatroCheckBox1);
            this.groupBox1.Controls.Add(this.cylatroComboBoxExt1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(397, 298);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "verfügbare Kundengruppen";
            // 
            // cylatroListViewEx2
            // 
            this.cylatroListViewEx2.AllowColumnReorder = true;
            this.cylatroListViewEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroListViewEx2.AutoEvents = true;
            this.cylatroListViewEx2.AutoResizeLastColumn = false;
            this.cylatroListViewEx2.DataCountSummary = "";
            this.cylatroListViewEx2.DontMoveEditControl = false;
            this.cylatroListViewEx2.DontUseNotEditableRows = false;
            this.cylatroListViewEx2.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListViewEx2.FilterVerunden = true;
            this.cylatroListViewEx2.FullRowSelect = true;
            this.cylatroListViewEx2.GridLines = true;
            this.cylatroListViewEx2.HeaderImageWidth = 16;
            this.cylatroListViewEx2.HelpButton = null;
            this.cylatroListViewEx2.HelpURL = "help.xml";
            this.cylatroListViewEx2.HelpURLMulti = null;
            this.cylatroListViewEx2.HideSelection = false;
            this.cylatroListViewEx2.InitalCheckedStatus = true;
            this.cylatroListViewEx2.ItemHeight = 16;
            this.cylatroListViewEx2.CYLATROCheckBoxes = false;
            this.cylatroListViewEx2.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewEx2.cylatroObjectType = null;
            this.cylatroListViewEx2.ListViewID = 0;
            this.cylatroListViewEx2.Location = new System.Drawing.Point(6, 27);
            this.cylatroListViewEx2.Name = "cylatroListViewEx2";
            this.cylatroListViewEx2.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewEx2.NotEditableRows")));
            this.cylatroListViewEx2.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx2.OptSQL")));
            this.cylatroListViewEx2.RefreshAllowed = true;
            this.cylatroListViewEx2.SaveButton = null;
            this.cylatroListViewEx2.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
            this.cylatroListViewEx2.ShowEditToolTip = false;
            this.cylatroListViewEx2.ShowEditToolTipDuration = 2000;
            this.cylatroListViewEx2.Size = new System.Drawing.Size(385, 225);
            this.cylatroListViewEx2.SQLFrame = null;
            this.cylatroListViewEx2.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx2.SQLOverFill")));
            this.cylatroListViewEx2.SummaryControl = null;
            this.cylatroListViewEx2.TabIndex = 1;
            this.cylatroListViewEx2.ToggleWhiteAndGray = false;
            this.cylatroListViewEx2.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewEx2.View = System.Windows.Forms.View.Details;
            this.cylatroListViewEx2.VirtualMode = true;
            this.cylatroListViewEx2.VisibleRows = 60;
            this.cylatroListViewEx2.SubItemBeginEditing += new talteNor.cylatroListViewEx.cylatroSubItemEventHandler(this.cylatroListViewEx1_SubItemBeginEditing);
            this.cylatroListViewEx2.SubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.cylatroListViewEx1_SubItemEndEditing);
            // 
            // cylatroCheckBox2
            // 
            this.cylatroCheckBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cylatroCheckBox2.AutoSize = true;
            this.cylatroCheckBox2.Location = new System.Drawing.Point(7, 277);
            this.cylatroCheckBox2.Name = "cylatroCheckBox2";
            this.cylatroCheckBox2.Size = new System.Drawing.Size(355, 17);
            this.cylatroCheckBox2.TabIndex = 3;
            this.cylatroCheckBox2.Text = "Einlogen in Kundengruppe nur mittels zugewiesener E-Mail möglich";
            this.cylatroCheckBox2.UseVisualStyleBackColor = true;
            // 
            // cylatroCheckBox1
            // 
            this.cylatroCheckBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cylatroCheckBox1.AutoSize = true;
            this.cylatroCheckBox1.Location = new System.Drawing.Point(7, 258);
            this.cylatroCheckBox1.Name = "cylatroCheckBox1";
            this.cylatroCheckBox1.Size = new System.Drawing.Size(379, 17);
            this.cylatroCheckBox1.TabIndex = 2;
            this.cylatroCheckBox1.Text = "Bei Ankauf/Verkauf im Kassenssystem über diesen Kunden Brutto-Preise verwenden";
            this.cylatroCheckBox1.UseVisualStyleBackColor = true;
            // 
            // cylatroComboBoxExt1
            // 
            this.cylatroComboBoxExt1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroComboBoxExt1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroComboBoxExt1.FormattingEnabled = true;
            this.cylatroComboBoxExt1.Location = new System.Drawing.Point(166, 0);
            this.cylatroComboBoxExt1.Name = "cylatroComboBoxExt1";
            this.cylatroComboBoxExt1.Size = new System.Drawing.Size(223, 21);
            this.cylatroComboBoxExt1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cylatroLabel3);
            this.groupBox2.Controls.Add(this.cylatroTextBox1);
            this.groupBox2.Controls.Add(this.cylatroTextBox4);
            this.groupBox2.Controls.Add(this.cylatroButton3);
            this.groupBox2.Controls.Add(this.cylatroLabel10);
            this.groupBox2.Controls.Add(this.cylatroLabel9);
            this.groupBox2.Controls.Add(this.cylatroLabel7);
            this.groupBox2.Controls.Add(this.cylatroTextBox3);
            this.groupBox2.Controls.Add(this.cylatroTextBox2);
            this.groupBox2.Controls.Add(this.cylatroLabel2);
            this.groupBox2.Controls.Add(this.cylatroLabel1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(961, 238);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Kategoriedetails";
            // 
            // cylatroLabel3
            // 
            this.cylatroLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroLabel3.AutoEllipsis = true;
            this.cylatroLabel3.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel3.BorderWidth = 0;
            this.cylatroLabel3.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel3.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel3.Location = new System.Drawing.Point(147, 18);
            this.cylatroLabel3.Name = "cylatroLabel3";
            this.cylatroLabel3.OrangeBox = false;
            this.cylatroLabel3.Size = new System.Drawing.Size(716, 17);
            this.cylatroLabel3.TabIndex = 10;
            this.cylatroLabel3.Text = "KategorieIDHauptkategorieList";
            this.cylatroLabel3.ToColor = System.Drawing.Color.Transparent;
            this.cylatroLabel3.UseMnemonic = false;
            // 
            // cylatroTextBox1
            // 
            this.cylatroTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroTextBox1.BackColor = System.Drawing.Color.White;
            this.cylatroTextBox1.ExecuteSQLOnEmptyEnter = false;
            this.cylatroTextBox1.Filter = null;
            this.cylatroTextBox1.ForeColor = System.Drawing.Color.Black;
            this.cylatroTextBox1.initialValue = null;
            this.cylatroTextBox1.cylatroListViewEx = null;
            this.cylatroTextBox1.Location = new System.Drawing.Point(874, 15);
            this.cylatroTextBox1.Name = "cylatroTextBox1";
            this.cylatroTextBox1.Numeric = false;
            this.cylatroTextBox1.OnlyThrowBeforeClicked = false;
            this.cylatroTextBox1.Required = true;
            this.cylatroTextBox1.Size = new System.Drawing.Size(78, 20);
            this.cylatroTextBox1.TabIndex = 2;
            this.cylatroTextBox1.UseClearBox = false;
            this.cylatroTextBox1.ValidateOnBlur = false;
            this.cylatroTextBox1.Validation = privaNix.ValidationType.Integer;
            // 
            // cylatroTextBox4
            // 
            this.cylatroTextBox4.BackColor = System.Drawing.Color.White;
            this.cylatroTextBox4.ExecuteSQLOnEmptyEnter = false;
            this.cylatroTextBox4.Filter = null;
            this.cylatroTextBox4.ForeColor = System.Drawing.Color.Black;
            this.cylatroTextBox4.initialValue = null;
            this.cylatroTextBox4.cylatroListViewEx = null;
            this.cylatroTextBox4.Location = new System.Drawing.Point(85, 40);
            this.cylatroTextBox4.Name = "cylatroTextBox4";
            this.cylatroTextBox4.Numeric = false;
            this.cylatroTextBox4.OnlyThrowBeforeClicked = false;
            this.cylatroTextBox4.Required = false;
            this.cylatroTextBox4.Size = new System.Drawing.Size(390, 20);
            this.cylatroTextBox4.TabIndex = 0;
            this.cylatroTextBox4.UseClearBox = false;
            this.cylatroTextBox4.ValidateOnBlur = false;
            this.cylatroTextBox4.Validation = privaNix.ValidationType.Free;
            // 
            // cylatroButton3
            // 
            this.cylatroButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cylatroButton3.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroButton3.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cylatroButton3.Location = new System.Drawing.Point(6, 171);
            this.cylatroButton3.Name = "cylatroButton3";
            this.cylatroButton3.Size = new System.Drawing.Size(74, 62);
            this.cylatroButton3.TabIndex = 4;
            this.cylatroButton3.Text = "Sortierung aktualisieren";
            this.cylatroButton3.UseVisualStyleBackColor = true;
            this.cylatroButton3.Click += new System.EventHandler(this.cylatroButton3_Click);
            // 
            // cylatroLabel10
            // 
            this.cylatroLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroLabel10.AutoSize = true;
            this.cylatroLabel10.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel10.BorderWidth = 0;
            this.cylatroLabel10.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel10.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel10.Location = new System.Drawing.Point(753, 18);
            this.cylatroLabel10.Name = "cylatroLabel10";
            this.cylatroLabel10.OrangeBox = false;
            this.cylatroLabel10.Size = new System.Drawing.Size(115, 13);
            this.cylatroLabel10.TabIndex = 8;
            this.cylatroLabel10.Text = "Sortierung innerhalb Ebene";
            this.cylatroLabel10.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabel9
            // 
            this.cylatroLabel9.AutoSize = true;
            this.cylatroLabel9.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel9.BorderWidth = 0;
            this.cylatroLabel9.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel9.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel9.Location = new System.Drawing.Point(8, 18);
            this.cylatroLabel9.Name = "cylatroLabel9";
            this.cylatroLabel9.OrangeBox = false;
            this.cylatroLabel9.Size = new System.Drawing.Size(133, 13);
            this.cylatroLabel9.TabIndex = 9;
            this.cylatroLabel9.Text = "Unterkategorie von KatID:";
            this.cylatroLabel9.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabel7
            // 
            this.cylatroLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroLabel7.AutoSize = true;
            this.cylatroLabel7.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel7.BorderWidth = 0;
            this.cylatroLabel7.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel7.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel7.Location = new System.Drawing.Point(496, 43);
            this.cylatroLabel7.Name = "cylatroLabel7";
            this.cylatroLabel7.OrangeBox = false;
            this.cylatroLabel7.Size = new System.Drawing.Size(32, 13);
            this.cylatroLabel7.TabIndex = 7;
            this.cylatroLabel7.Text = "SEO:";
            this.cylatroLabel7.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroTextBox3
            // 
            this.cylatroTextBox3.AcceptsReturn = true;
            this.cylatroTextBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroTextBox3.Location = new System.Drawing.Point(85, 65);
            this.cylatroTextBox3.Margin = new System.Windows.Forms.Padding(2);
            this.cylatroTextBox3.Multiline = true;
            this.cylatroTextBox3.Name = "cylatroTextBox3";
            this.cylatroTextBox3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cylatroTextBox3.Size = new System.Drawing.Size(867, 168);
            this.cylatroTextBox3.TabIndex = 3;
            // 
            // cylatroTextBox2
            // 
            this.cylatroTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroTextBox2.Location = new System.Drawing.Point(533, 40);
            this.cylatroTextBox2.Margin = new System.Windows.Forms.Padding(2);
            this.cylatroTextBox2.Name = "cylatroTextBox2";
            this.cylatroTextBox2.Size = new System.Drawing.Size(419, 20);
            this.cylatroTextBox2.TabIndex = 1;
            // 
            // cylatroLabel2
            // 
            this.cylatroLabel2.AutoSize = true;
            this.cylatroLabel2.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel2.BorderWidth = 0;
            this.cylatroLabel2.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel2.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel2.Location = new System.Drawing.Point(8, 68);
            this.cylatroLabel2.Name = "cylatroLabel2";
            this.cylatroLabel2.OrangeBox = false;
            this.cylatroLabel2.Size = new System.Drawing.Size(75, 13);
            this.cylatroLabel2.TabIndex = 6;
            this.cylatroLabel2.Text = "Beschreibung:";
            this.cylatroLabel2.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabel1
            // 
            this.cylatroLabel1.AutoSize = true;
            this.cylatroLabel1.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel1.BorderWidth = 0;
            this.cylatroLabel1.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel1.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel1.Location = new System.Drawing.Point(11, 43);
            this.cylatroLabel1.Name = "cylatroLabel1";
            this.cylatroLabel1.OrangeBox = false;
            this.cylatroLabel1.Size = new System.Drawing.Size(72, 13);
            this.cylatroLabel1.TabIndex = 5;
            this.cylatroLabel1.Text = "Überschrift:";
            this.cylatroLabel1.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroTabPage3
            // 
            this.cylatroTabPage3.BackColor = System.Drawing.Color.White;
            this.cylatroTabPage3.Controls.Add(this.cylatroComboBoxExt2);
            this.cylatroTabPage3.Controls.Add(this.cylatroTextBox7);
            this.cylatroTabPage3.Controls.Add(this.cylatroTextBox6);
            this.cylatroTabPage3.Controls.Add(this.cylatroTextBox5);
            this.cylatroTabPage3.Controls.Add(this.cylatroButton4);
            this.cylatroTabPage3.Controls.Add(this.cylatroLabel12);
            this.cylatroTabPage3.Controls.Add(this.cylatroLabel11);
            this.cylatroTabPage3.Controls.Add(this.cylatroLabel8);
            this.cylatroTabPage3.Controls.Add(this.cylatroLabel4);
            this.cylatroTabPage3.ImageIndex = 1;
            this.cylatroTabPage3.Location = new System.Drawing.Point(4, 22);
            this.cylatroTabPage3.Name = "cylatroTabPage3";
            this.cylatroTabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.cylatroTabPage3.Size = new System.Drawing.Size(973, 560);
            this.cylatroTabPage3.TabIndex = 1;
            this.cylatroTabPage3.Text = "Einstellung SEO";
            // 
            // cylatroComboBoxExt2
            // 
            this.cylatroComboBoxExt2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroComboBoxExt2.FormattingEnabled = true;
            this.cylatroComboBoxExt2.ItemHeight = 13;
            this.cylatroComboBoxExt2.Location = new System.Drawing.Point(87, 6);
            this.cylatroComboBoxExt2.Name = "cylatroComboBoxExt2";
            this.cylatroComboBoxExt2.Size = new System.Drawing.Size(403, 21);
            this.cylatroComboBoxExt2.TabIndex = 9;
            // 
            // cylatroTextBox7
            // 
            this.cylatroTextBox7.AcceptsReturn = true;
            this.cylatroTextBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroTextBox7.Location = new System.Drawing.Point(87, 59);
            this.cylatroTextBox7.Multiline = true;
            this.cylatroTextBox7.Name = "cylatroTextBox7";
            this.cylatroTextBox7.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cylatroTextBox7.Size = new System.Drawing.Size(878, 495);
            this.cylatroTextBox7.TabIndex = 11;
            // 
            // cylatroTextBox6
            // 
            this.cylatroTextBox6.Location = new System.Drawing.Point(87, 33);
            this.cylatroTextBox6.Name = "cylatroTextBox6";
            this.cylatroTextBox6.Size = new System.Drawing.Size(403, 20);
            this.cylatroTextBox6.TabIndex = 10;
            // 
            // cylatroTextBox5
            // 
            this.cylatroTextBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroTextBox5.Location = new System.Drawing.Point(562, 33);
            this.cylatroTextBox5.Name = "cylatroTextBox5";
            this.cylatroTextBox5.Size = new System.Drawing.Size(403, 20);
            this.cylatroTextBox5.TabIndex = 13;
            // 
            // cylatroButton4
            // 
            this.cylatroButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cylatroButton4.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroButton4.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cylatroButton4.Location = new System.Drawing.Point(6, 492);
            this.cylatroButton4.Name = "cylatroButton4";
            this.cylatroButton4.Size = new System.Drawing.Size(75, 62);
            this.cylatroButton4.TabIndex = 12;
            this.cylatroButton4.Text = "Blockdatenstandard wiederherstellen";
            this.cylatroButton4.UseVisualStyleBackColor = true;
            this.cylatroButton4.Click += new System.EventHandler(this.cylatroButton4_Click);
            // 
            // cylatroLabel12
            // 
            this.cylatroLabel12.AutoSize = true;
            this.cylatroLabel12.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel12.BorderWidth = 0;
            this.cylatroLabel12.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel12.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel12.Location = new System.Drawing.Point(6, 62);
            this.cylatroLabel12.Name = "cylatroLabel12";
            this.cylatroLabel12.OrangeBox = false;
            this.cylatroLabel12.Size = new System.Drawing.Size(75, 13);
            this.cylatroLabel12.TabIndex = 16;
            this.cylatroLabel12.Text = "Template SEO";
            this.cylatroLabel12.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabel11
            // 
            this.cylatroLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroLabel11.AutoSize = true;
            this.cylatroLabel11.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel11.BorderWidth = 0;
            this.cylatroLabel11.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel11.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel11.Location = new System.Drawing.Point(524, 36);
            this.cylatroLabel11.Name = "cylatroLabel11";
            this.cylatroLabel11.OrangeBox = false;
            this.cylatroLabel11.Size = new System.Drawing.Size(32, 13);
            this.cylatroLabel11.TabIndex = 17;
            this.cylatroLabel11.Text = "SEO:";
            this.cylatroLabel11.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabel8
            // 
            this.cylatroLabel8.AutoSize = true;
            this.cylatroLabel8.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel8.BorderWidth = 0;
            this.cylatroLabel8.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel8.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel8.Location = new System.Drawing.Point(9, 36);
            this.cylatroLabel8.Name = "cylatroLabel8";
            this.cylatroLabel8.OrangeBox = false;
            this.cylatroLabel8.Size = new System.Drawing.Size(72, 13);
            this.cylatroLabel8.TabIndex = 15;
            this.cylatroLabel8.Text = "RedirectURL:";
            this.cylatroLabel8.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabel4
            // 
            this.cylatroLabel4.AutoSize = true;
            this.cylatroLabel4.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel4.BorderWidth = 0;
            this.cylatroLabel4.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel4.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel4.Location = new System.Drawing.Point(31, 9);
            this.cylatroLabel4.Name = "cylatroLabel4";
            this.cylatroLabel4.OrangeBox = false;
            this.cylatroLabel4.Size = new System.Drawing.Size(50, 13);
            this.cylatroLabel4.TabIndex = 14;
            this.cylatroLabel4.Text = "Sprache:";
            this.cylatroLabel4.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroTabPage4
            // 
            this.cylatroTabPage4.BackColor = System.Drawing.Color.White;
            this.cylatroTabPage4.Controls.Add(this.cylatroListViewEx3);
            this.cylatroTabPage4.Controls.Add(this.cylatroButton6);
            this.cylatroTabPage4.Controls.Add(this.cylatroButton5);
            this.cylatroTabPage4.Controls.Add(this.cylatroButton7);
            this.cylatroTabPage4.ImageIndex = 2;
            this.cylatroTabPage4.Location = new System.Drawing.Point(4, 22);
            this.cylatroTabPage4.Name = "cylatroTabPage4";
            this.cylatroTabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.cylatroTabPage4.Size = new System.Drawing.Size(973, 560);
            this.cylatroTabPage4.TabIndex = 2;
            this.cylatroTabPage4.Text = "Marken";
            // 
            // cylatroListViewEx3
            // 
            this.cylatroListViewEx3.AllowColumnReorder = true;
            this.cylatroListViewEx3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroListViewEx3.AutoEvents = true;
            this.cylatroListViewEx3.AutoResizeLastColumn = false;
            this.cylatroListViewEx3.DataCountSummary = "";
            this.cylatroListViewEx3.DontMoveEditControl = false;
            this.cylatroListViewEx3.DontUseNotEditableRows = false;
            this.cylatroListViewEx3.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListViewEx3.FilterVerunden = true;
            this.cylatroListViewEx3.FullRowSelect = true;
            this.cylatroListViewEx3.GridLines = true;
            this.cylatroListViewEx3.HeaderImageWidth = 16;
            this.cylatroListViewEx3.HelpButton = null;
            this.cylatroListViewEx3.HelpURL = "help.xml";
            this.cylatroListViewEx3.HelpURLMulti = null;
            this.cylatroListViewEx3.HideSelection = false;
            this.cylatroListViewEx3.InitalCheckedStatus = true;
            this.cylatroListViewEx3.ItemHeight = 16;
            this.cylatroListViewEx3.CYLATROCheckBoxes = false;
            this.cylatroListViewEx3.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewEx3.cylatroObjectType = null;
            this.cylatroListViewEx3.ListViewID = 0;
            this.cylatroListViewEx3.Location = new System.Drawing.Point(6, 6);
            this.cylatroListViewEx3.Name = "cylatroListViewEx3";
            this.cylatroListViewEx3.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewEx3.NotEditableRows")));
            this.cylatroListViewEx3.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx3.OptSQL")));
            this.cylatroListViewEx3.RefreshAllowed = true;
            this.cylatroListViewEx3.SaveButton = null;
            this.cylatroListViewEx3.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
            this.cylatroListViewEx3.ShowEditToolTip = false;
            this.cylatroListViewEx3.ShowEditToolTipDuration = 2000;
            this.cylatroListViewEx3.Size = new System.Drawing.Size(961, 519);
            this.cylatroListViewEx3.SQLFrame = null;
            this.cylatroListViewEx3.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx3.SQLOverFill")));
            this.cylatroListViewEx3.SummaryControl = null;
            this.cylatroListViewEx3.TabIndex = 0;
            this.cylatroListViewEx3.ToggleWhiteAndGray = false;
            this.cylatroListViewEx3.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewEx3.View = System.Windows.Forms.View.Details;
            this.cylatroListViewEx3.VirtualMode = true;
            this.cylatroListViewEx3.VisibleRows = 60;
            this.cylatroListViewEx3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cylatroListViewEx3_MouseDoubleClick);
            // 
            // cylatroButton6
            // 
            this.cylatroButton6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cylatroButton6.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroButton6.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.cylatroButton6.Location = new System.Drawing.Point(198, 531);
            this.cylatroButton6.Name = "cylatroButton6";
            this.cylatroButton6.Size = new System.Drawing.Size(90, 23);
            this.cylatroButton6.TabIndex = 3;
            this.cylatroButton6.Text = "nach unten";
            this.cylatroButton6.UseVisualStyleBackColor = true;
            this.cylatroButton6.Click += new System.EventHandler(this.cylatroDown_Click);
            // 
            // cylatroButton5
            // 
            this.cylatroButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cylatroButton5.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroButton5.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.cylatroButton5.Location = new System.Drawing.Point(102, 531);
            this.cylatroButton5.Name = "cylatroButton5";
            this.cylatroButton5.Size = new System.Drawing.Size(90, 23);
            this.cylatroButton5.TabIndex = 2;
            this.cylatroButton5.Text = "letzte auf oben";
            this.cylatroButton5.UseVisualStyleBackColor = true;
            this.cylatroButton5.Click += new System.EventHandler(this.cylatroHoch_Click);
            // 
            // cylatroButton7
            // 
            this.cylatroButton7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cylatroButton7.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroButton7.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.cylatroButton7.Location = new System.Drawing.Point(6, 531);
            this.cylatroButton7.Name = "cylatroButton7";
            this.cylatroButton7.Size = new System.Drawing.Size(90, 23);
            this.cylatroButton7.TabIndex = 1;
            this.cylatroButton7.Text = "Auto sortieren";
            this.cylatroButton7.UseVisualStyleBackColor = true;
            this.cylatroButton7.Click += new System.EventHandler(this.cylatroButton7_Click);
            // 
            // cylatroTabPage2
            // 
            this.cylatroTabPage2.BackColor = System.Drawing.Color.White;
            this.cylatroTabPage2.Controls.Add(this.groupBox3);
            this.cylatroTabPage2.Controls.Add(this.cylatroButton9);
            this.cylatroTabPage2.Controls.Add(this.cylatroButton8);
            this.cylatroTabPage2.Controls.Add(this.cylatroLabel14);
            this.cylatroTabPage2.Controls.Add(this.cylatroLabel13);
            this.cylatroTabPage2.Controls.Add(this.cylatroTextBox8);
            this.cylatroTabPage2.Controls.Add(this.cylatroButton10);
            this.cylatroTabPage2.ImageIndex = 3;
            this.cylatroTabPage2.Location = new System.Drawing.Point(4, 22);
            this.cylatroTabPage2.Name = "cylatroTabPage2";
            this.cylatroTabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.cylatroTabPage2.Size = new System.Drawing.Size(973, 560);
            this.cylatroTabPage2.TabIndex = 3;
            this.cylatroTabPage2.Text = "Bild";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.cylatroPictureBox1);
            this.groupBox3.Location = new System.Drawing.Point(6, 32);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(959, 467);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Bild";
            // 
            // cylatroPictureBox1
            // 
            this.cylatroPictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroPictureBox1.InitialImage = null;
            this.cylatroPictureBox1.Location = new System.Drawing.Point(3, 16);
            this.cylatroPictureBox1.Name = "cylatroPictureBox1";
            this.cylatroPictureBox1.Size = new System.Drawing.Size(953, 448);
            this.cylatroPictureBox1.TabIndex = 0;
            this.cylatroPictureBox1.TabStop = false;
            // 
            // cylatroButton9
            // 
            this.cylatroButton9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cylatroButton9.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroButton9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cylatroButton9.Location = new System.Drawing.Point(6, 531);
            this.cylatroButton9.Name = "cylatroButton9";
            this.cylatroButton9.Size = new System.Drawing.Size(202, 23);
            this.cylatroButton9.TabIndex = 9;
            this.cylatroButton9.Text = "Bild hochladen";
            this.cylatroButton9.UseVisualStyleBackColor = true;
            this.cylatroButton9.Click += new System.EventHandler(this.cylatroButton9_Click);
            // 
            // cylatroButton8
            // 
            this.cylatroButton8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cylatroButton8.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroButton8.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.cylatroButton8.Location = new System.Drawing.Point(331, 531);
            this.cylatroButton8.Name = "cylatroButton8";
            this.cylatroButton8.Size = new System.Drawing.Size(85, 23);
            this.cylatroButton8.TabIndex = 11;
            this.cylatroButton8.Text = "Bild löschen";
            this.cylatroButton8.UseVisualStyleBackColor = true;
            this.cylatroButton8.Click += new System.EventHandler(this.cylatroButton8_Click);
            // 
            // cylatroLabel14
            // 
            this.cylatroLabel14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroLabel14.AutoSize = true;
            this.cylatroLabel14.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel14.BorderWidth = 0;
            this.cylatroLabel14.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel14.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel14.Location = new System.Drawing.Point(6, 16);
            this.cylatroLabel14.Name = "cylatroLabel14";
            this.cylatroLabel14.OrangeBox = false;
            this.cylatroLabel14.Size = new System.Drawing.Size(24, 13);
            this.cylatroLabel14.TabIndex = 15;
            this.cylatroLabel14.Text = "Alt:";
            this.cylatroLabel14.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabel13
            // 
            this.cylatroLabel13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroLabel13.AutoSize = true;
            this.cylatroLabel13.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel13.BorderWidth = 0;
            this.cylatroLabel13.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel13.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel13.Location = new System.Drawing.Point(6, 3);
            this.cylatroLabel13.Name = "cylatroLabel13";
            this.cylatroLabel13.OrangeBox = false;
            this.cylatroLabel13.Size = new System.Drawing.Size(24, 13);
            this.cylatroLabel13.TabIndex = 14;
            this.cylatroLabel13.Text = "Titel:";
            this.cylatroLabel13.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroTextBox8
            // 
            this.cylatroTextBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroTextBox8.BackColor = System.Drawing.Color.White;
            this.cylatroTextBox8.ExecuteSQLOnEmptyEnter = false;
            this.cylatroTextBox8.Filter = null;
            this.cylatroTextBox8.ForeColor = System.Drawing.Color.Gray;
            this.cylatroTextBox8.initialValue = null;
            this.cylatroTextBox8.cylatroListViewEx = null;
            this.cylatroTextBox8.Location = new System.Drawing.Point(6, 505);
            this.cylatroTextBox8.Name = "cylatroTextBox8";
            this.cylatroTextBox8.Numeric = false;
            this.cylatroTextBox8.OnlyThrowBeforeClicked = false;
            this.cylatroTextBox8.ReadOnly = true;
            this.cylatroTextBox8.Required = false;
            this.cylatroTextBox8.Size = new System.Drawing.Size(961, 20);
            this.cylatroTextBox8.TabIndex = 13;
            this.cylatroTextBox8.TabStop = false;
            this.cylatroTextBox8.UseClearBox = false;
            this.cylatroTextBox8.ValidateOnBlur = false;
            this.cylatroTextBox8.Validation = privaNix.ValidationType.Free;
            // 
            // cylatroButton10
            // 
            this.cylatroButton10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cylatroButton10.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroButton10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cylatroButton10.Location = new System.Drawing.Point(214, 531);
            this.cylatroButton10.Name = "cylatroButton10";
            this.cylatroButton10.Size = new System.Drawing.Size(111, 23);
            this.cylatroButton10.TabIndex = 10;
            this.cylatroButton10.Text = "Bild per URL laden";
            this.cylatroButton10.UseVisualStyleBackColor = true;
            this.cylatroButton10.Click += new System.EventHandler(this.cylatroButton10_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.tableLayoutPanel3);
            this.tabPage1.ImageIndex = 4;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(973, 560);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "Speziales";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.cylatroGroupBox3, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.cylatroGroupBox2, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(967, 554);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // cylatroGroupBox3
            // 
            this.cylatroGroupBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cylatroGroupBox3.Controls.Add(this.cylatroLabel18);
            this.cylatroGroupBox3.Controls.Add(this.cylatroCheckBox3);
            this.cylatroGroupBox3.Controls.Add(this.cylatroTextBox9);
            this.cylatroGroupBox3.Controls.Add(this.cylatroLabel17);
            this.cylatroGroupBox3.Controls.Add(this.cylatroLabel16);
            this.cylatroGroupBox3.Controls.Add(this.cylatroTextBox10);
            this.cylatroGroupBox3.Controls.Add(this.cylatroLabel15);
            this.cylatroGroupBox3.Controls.Add(this.cylatroLabel19);
            this.cylatroGroupBox3.Location = new System.Drawing.Point(115, 320);
            this.cylatroGroupBox3.Name = "cylatroGroupBox3";
            this.cylatroGroupBox3.OverlayBackColor = System.Drawing.Color.Black;
            this.cylatroGroupBox3.OverlayOpacity = 0.3F;
            this.cylatroGroupBox3.OverlayVisible = false;
            this.cylatroGroupBox3.Size = new System.Drawing.Size(737, 191);
            this.cylatroGroupBox3.TabIndex = 1;
            this.cylatroGroupBox3.TabStop = false;
            this.cylatroGroupBox3.Text = "Jolle";
            // 
            // cylatroLabel18
            // 
            this.cylatroLabel18.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel18.BorderWidth = 0;
            this.cylatroLabel18.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel18.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel18.Location = new System.Drawing.Point(28, 29);
            this.cylatroLabel18.Name = "cylatroLabel18";
            this.cylatroLabel18.OrangeBox = false;
            this.cylatroLabel18.Size = new System.Drawing.Size(679, 49);
            this.cylatroLabel18.TabIndex = 7;
            this.cylatroLabel18.Text = resources.GetString("cylatroLabel18.Text");
            this.cylatroLabel18.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroCheckBox3
            // 
            this.cylatroCheckBox3.AutoSize = true;
            this.cylatroCheckBox3.Location = new System.Drawing.Point(212, 159);
            this.cylatroCheckBox3.Name = "cylatroCheckBox3";
            this.cylatroCheckBox3.Size = new System.Drawing.Size(194, 17);
            this.cylatroCheckBox3.TabIndex = 2;
            this.cylatroCheckBox3.Text = "Als Standardkategorie festlegen";
            this.cylatroCheckBox3.UseVisualStyleBackColor = true;
            // 
            // cylatroTextBox9
            // 
            this.cylatroTextBox9.BackColor = System.Drawing.Color.White;
            this.cylatroTextBox9.ExecuteSQLOnEmptyEnter = false;
            this.cylatroTextBox9.Filter = null;
            this.cylatroTextBox9.ForeColor = System.Drawing.Color.Black;
            this.cylatroTextBox9.initialValue = null;
            this.cylatroTextBox9.cylatroListViewEx = null;
            this.cylatroTextBox9.Location = new System.Drawing.Point(212, 81);
            this.cylatroTextBox9.Name = "cylatroTextBox9";
            this.cylatroTextBox9.Numeric = false;
            this.cylatroTextBox9.OnlyThrowBeforeClicked = false;
            this.cylatroTextBox9.Required = false;
            this.cylatroTextBox9.Size = new System.Drawing.Size(133, 20);
            this.cylatroTextBox9.TabIndex = 0;
            this.cylatroTextBox9.UseClearBox = false;
            this.cylatroTextBox9.ValidateOnBlur = false;
            this.cylatroTextBox9.Validation = privaNix.ValidationType.Free;
            // 
            // cylatroLabel17
            // 
            this.cylatroLabel17.AutoSize = true;
            this.cylatroLabel17.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel17.BorderWidth = 0;
            this.cylatroLabel17.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel17.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel17.Location = new System.Drawing.Point(89, 84);
            this.cylatroLabel17.Name = "cylatroLabel17";
            this.cylatroLabel17.OrangeBox = false;
            this.cylatroLabel17.Size = new System.Drawing.Size(81, 13);
            this.cylatroLabel17.TabIndex = 3;
            this.cylatroLabel17.Text = "Sortierung TOP";
            this.cylatroLabel17.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabel16
            // 
            this.cylatroLabel16.AutoSize = true;
            this.cylatroLabel16.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel16.BorderWidth = 0;
            this.cylatroLabel16.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel16.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel16.Location = new System.Drawing.Point(28, 121);
            this.cylatroLabel16.Name = "cylatroLabel16";
            this.cylatroLabel16.OrangeBox = false;
            this.cylatroLabel16.Size = new System.Drawing.Size(142, 13);
            this.cylatroLabel16.TabIndex = 4;
            this.cylatroLabel16.Text = "Sortierung im Kassensystem";
            this.cylatroLabel16.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroTextBox10
            // 
            this.cylatroTextBox10.BackColor = System.Drawing.Color.White;
            this.cylatroTextBox10.ExecuteSQLOnEmptyEnter = false;
            this.cylatroTextBox10.Filter = null;
            this.cylatroTextBox10.ForeColor = System.Drawing.Color.Black;
            this.cylatroTextBox10.initialValue = null;
            this.cylatroTextBox10.cylatroListViewEx = null;
            this.cylatroTextBox10.Location = new System.Drawing.Point(212, 121);
            this.cylatroTextBox10.Name = "cylatroTextBox10";
            this.cylatroTextBox10.Numeric = false;
            this.cylatroTextBox10.OnlyThrowBeforeClicked = false;
            this.cylatroTextBox10.Required = false;
            this.cylatroTextBox10.Size = new System.Drawing.Size(133, 20);
            this.cylatroTextBox10.TabIndex = 1;
            this.cylatroTextBox10.UseClearBox = false;
            this.cylatroTextBox10.ValidateOnBlur = false;
            this.cylatroTextBox10.Validation = privaNix.ValidationType.Free;
            // 
            // cylatroLabel15
            // 
            this.cylatroLabel15.AutoSize = true;
            this.cylatroLabel15.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel15.BorderWidth = 0;
            this.cylatroLabel15.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel15.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel15.Location = new System.Drawing.Point(390, 84);
            this.cylatroLabel15.Name = "cylatroLabel15";
            this.cylatroLabel15.OrangeBox = false;
            this.cylatroLabel15.Size = new System.Drawing.Size(57, 13);
            this.cylatroLabel15.TabIndex = 5;
            this.cylatroLabel15.Text = "Vorschau°";
            this.cylatroLabel15.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabel19
            // 
            this.cylatroLabel19.AutoSize = true;
            this.cylatroLabel19.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel19.BorderWidth = 0;
            this.cylatroLabel19.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel19.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel19.Location = new System.Drawing.Point(390, 121);
            this.cylatroLabel19.Name = "cylatroLabel19";
            this.cylatroLabel19.OrangeBox = false;
            this.cylatroLabel19.Size = new System.Drawing.Size(46, 13);
            this.cylatroLabel19.TabIndex = 6;
            this.cylatroLabel19.Text = "Vorschau";
            this.cylatroLabel19.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroGroupBox2
            // 
            this.cylatroGroupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cylatroGroupBox2.Controls.Add(this.cylatroCheckBox4);
            this.cylatroGroupBox2.Controls.Add(this.cylatroLabel24);
            this.cylatroGroupBox2.Controls.Add(this.cylatroLabel23);
            this.cylatroGroupBox2.Controls.Add(this.cylatroLabel21);
            this.cylatroGroupBox2.Controls.Add(this.cylatroComboBox8);
            this.cylatroGroupBox2.Controls.Add(this.cylatroComboBox7);
            this.cylatroGroupBox2.Location = new System.Drawing.Point(115, 52);
            this.cylatroGroupBox2.Name = "cylatroGroupBox2";
            this.cylatroGroupBox2.OverlayBackColor = System.Drawing.Color.Black;
            this.cylatroGroupBox2.OverlayOpacity = 0.3F;
            this.cylatroGroupBox2.OverlayVisible = false;
            this.cylatroGroupBox2.Size = new System.Drawing.Size(737, 173);
            this.cylatroGroupBox2.TabIndex = 0;
            this.cylatroGroupBox2.TabStop = false;
            this.cylatroGroupBox2.Text = "Felder";
            // 
            // cylatroCheckBox4
            // 
            this.cylatroCheckBox4.AutoSize = true;
            this.cylatroCheckBox4.Location = new System.Drawing.Point(212, 138);
            this.cylatroCheckBox4.Name = "cylatroCheckBox4";
            this.cylatroCheckBox4.Size = new System.Drawing.Size(194, 17);
            this.cylatroCheckBox4.TabIndex = 5;
            this.cylatroCheckBox4.Text = "Als Standardkategorie festlegen";
            this.cylatroCheckBox4.UseVisualStyleBackColor = true;
            // 
            // cylatroLabel24
            // 
            this.cylatroLabel24.AutoSize = true;
            this.cylatroLabel24.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel24.BorderWidth = 0;
            this.cylatroLabel24.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel24.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel24.Location = new System.Drawing.Point(28, 79);
            this.cylatroLabel24.Name = "cylatroLabel24";
            this.cylatroLabel24.OrangeBox = false;
            this.cylatroLabel24.Size = new System.Drawing.Size(79, 13);
            this.cylatroLabel24.TabIndex = 2;
            this.cylatroLabel24.Text = "Bildauswahl min.";
            this.cylatroLabel24.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabel23
            // 
            this.cylatroLabel23.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel23.BorderWidth = 0;
            this.cylatroLabel23.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel23.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel23.Location = new System.Drawing.Point(28, 26);
            this.cylatroLabel23.Name = "cylatroLabel23";
            this.cylatroLabel23.OrangeBox = false;
            this.cylatroLabel23.Size = new System.Drawing.Size(679, 41);
            this.cylatroLabel23.TabIndex = 4;
            this.cylatroLabel23.Text = resources.GetString("cylatroLabel23.Text");
            this.cylatroLabel23.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabel21
            // 
            this.cylatroLabel21.AutoSize = true;
            this.cylatroLabel21.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel21.BorderWidth = 0;
            this.cylatroLabel21.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel21.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel21.Location = new System.Drawing.Point(390, 79);
            this.cylatroLabel21.Name = "cylatroLabel21";
            this.cylatroLabel21.OrangeBox = false;
            this.cylatroLabel21.Size = new System.Drawing.Size(75, 13);
            this.cylatroLabel21.TabIndex = 3;
            this.cylatroLabel21.Text = "Anzeigeformat";
            this.cylatroLabel21.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroComboBox8
            // 
            this.cylatroComboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroComboBox8.FormattingEnabled = true;
            this.cylatroComboBox8.Location = new System.Drawing.Point(31, 99);
            this.cylatroComboBox8.Name = "cylatroComboBox8";
            this.cylatroComboBox8.Size = new System.Drawing.Size(314, 21);
            this.cylatroComboBox8.TabIndex = 0;
            // 
            // cylatroComboBox7
            // 
            this.cylatroComboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroComboBox7.FormattingEnabled = true;
            this.cylatroComboBox7.Location = new System.Drawing.Point(393, 99);
            this.cylatroComboBox7.Name = "cylatroComboBox7";
            this.cylatroComboBox7.Size = new System.Drawing.Size(314, 21);
            this.cylatroComboBox7.TabIndex = 1;
            // 
            // cylatroImageList1
            // 
            this.cylatroImageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.cylatroImageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.cylatroImageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cylatroImageList2
            // 
            this.cylatroImageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.cylatroImageList2.ImageSize = new System.Drawing.Size(32, 32);
            this.cylatroImageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.HelpImage")));
            this.cylatroDialogHeader1.HelpText = "Bitte wählen Sie hier das Unternehmen aus, welcher der aktuell verwendenten Dator" +
    "enbank zugeordnet ist.";
            this.cylatroDialogHeader1.HelpUrl = "help.example";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(981, 55);
            this.cylatroDialogHeader1.TabIndex = 2;
            this.cylatroDialogHeader1.TabStop = false;
            this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons1"))));
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 648);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(981, 42);
            this.cylatroDialogFooter1.TabIndex = 0;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.ClickedOK += new System.EventHandler(this.cylatroDialogFooter1_ClickedOK);
            // 
            // formKategorieDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(981, 690);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.cylatroTabControl1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Name = "formKategorieDetails";
            this.Text = "formKategorieDetails";
            this.cylatroTabControl1.ResumeLayout(false);
            this.cylatroTabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.cylatroGroupBox1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.cylatroTabPage3.ResumeLayout(false);
            this.cylatroTabPage3.PerformLayout();
            this.cylatroTabPage4.ResumeLayout(false);
            this.cylatroTabPage2.ResumeLayout(false);
            this.cylatroTabPage2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cylatroPictureBox1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.cylatroGroupBox3.ResumeLayout(false);
            this.cylatroGroupBox3.PerformLayout();
            this.cylatroGroupBox2.ResumeLayout(false);
            this.cylatroGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal privaNix.cylatroDialogFooter cylatroDialogFooter1;
        internal privaNix.cylatroDialogHeader cylatroDialogHeader1;
        internal privaNix.cylatroTabControl cylatroTabControl1;
        internal System.Windows.Forms.TabPage cylatroTabPage1;
        internal System.Windows.Forms.TabPage cylatroTabPage3;
        internal System.Windows.Forms.TabPage cylatroTabPage4;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        internal privaNix.cylatroGroupBox cylatroGroupBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cylatroComboBoxExt1;
        internal System.Windows.Forms.Button cylatroButton2;
        internal System.Windows.Forms.Button cylatroButton1;
        private System.Windows.Forms.CheckBox cylatroCheckBox1;
        internal System.Windows.Forms.GroupBox groupBox2;
        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewEx1;
        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewEx2;
        private System.Windows.Forms.CheckBox cylatroCheckBox2;
        private privaNix.cylatroLabel cylatroLabel3;
        private talteNor.cylatroTextBox cylatroTextBox1;
        private talteNor.cylatroTextBox cylatroTextBox4;
        internal System.Windows.Forms.Button cylatroButton3;
        private privaNix.cylatroLabel cylatroLabel10;
        private privaNix.cylatroLabel cylatroLabel9;
        private privaNix.cylatroLabel cylatroLabel7;
        private System.Windows.Forms.TextBox cylatroTextBox3;
        private System.Windows.Forms.TextBox cylatroTextBox2;
        private privaNix.cylatroLabel cylatroLabel2;
        private privaNix.cylatroLabel cylatroLabel1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private privaNix.cylatroGroupBox cylatroGroupBox2;
        private privaNix.cylatroLabel cylatroLabel19;
        private privaNix.cylatroLabel cylatroLabel18;
        private privaNix.cylatroLabel cylatroLabel17;
        private privaNix.cylatroGroupBox cylatroGroupBox3;
        private System.Windows.Forms.CheckBox cylatroCheckBox3;
        private talteNor.cylatroTextBox cylatroTextBox9;
        private talteNor.cylatroTextBox cylatroTextBox10;
        private privaNix.cylatroLabel cylatroLabel16;
        private System.Windows.Forms.CheckBox cylatroCheckBox4;
        private privaNix.cylatroLabel cylatroLabel24;
        private privaNix.cylatroLabel cylatroLabel23;
        private privaNix.cylatroLabel cylatroLabel21;
        private System.Windows.Forms.ComboBox cylatroComboBox8;
        private System.Windows.Forms.ComboBox cylatroComboBox7;
        private privaNix.cylatroLabel cylatroLabel15;
        internal talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewEx3;
        internal System.Windows.Forms.Button cylatroButton6;
        internal System.Windows.Forms.Button cylatroButton5;
        internal System.Windows.Forms.Button cylatroButton7;
        private System.Windows.Forms.TextBox cylatroTextBox7;
        private System.Windows.Forms.TextBox cylatroTextBox6;
        private System.Windows.Forms.TextBox cylatroTextBox5;
        internal System.Windows.Forms.Button cylatroButton4;
        private privaNix.cylatroLabel cylatroLabel12;
        private privaNix.cylatroLabel cylatroLabel11;
        private privaNix.cylatroLabel cylatroLabel8;
        private privaNix.cylatroLabel cylatroLabel4;
        private talteNor.cylatroComboBoxExt cylatroComboBoxExt2;
        private System.Windows.Forms.ImageList cylatroImageList1;
        internal System.Windows.Forms.TabPage cylatroTabPage2;
        internal System.Windows.Forms.GroupBox groupBox3;
        internal System.Windows.Forms.PictureBox cylatroPictureBox1;
        internal System.Windows.Forms.Button cylatroButton9;
        internal System.Windows.Forms.Button cylatroButton8;
        private privaNix.cylatroLabel cylatroLabel14;
        private privaNix.cylatroLabel cylatroLabel13;
        private talteNor.cylatroTextBox cylatroTextBox8;
        internal System.Windows.Forms.Button cylatroButton10;
        private System.Windows.Forms.ImageList cylatroImageList2;
    }
}
