namespace melveFen.Forms.Modules {
    
    
    public partial class formImageManagementLinkModule {
        private System.ComponentModel.IContainer components = null;
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formImageManagementLinkModule));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.tablePanelMain = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.jlvIasArtikelbild = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.btnSearchBilder = new System.Windows.Forms.Button();
            this.textAmount = new talteNor.cylatroTextBox();
            this.cylatroLabel1 = new privaNix.cylatroLabel();
            this.textOriginalChartName = new talteNor.cylatroTextBox();
            this.label1 = new privaNix.cylatroLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tablePanelMain.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cylatroDialogHeader1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cylatroDialogFooter1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tablePanelMain, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(975, 624);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroDialogHeader1.HelpImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.HelpImage")));
            this.cylatroDialogHeader1.HelpText = "Hier koennen Sie die neuen Bilder, welchen noch nicht mit dem Artikel verbunden s" +
                "ind, zuweisen.";
            this.cylatroDialogHeader1.HelpUrl = "url?url=https://guide.example/extras/bilder-aus-dem-or" +
                "dnerpool-hinzufuegen";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(975, 56);
            this.cylatroDialogHeader1.TabIndex = 2;
            this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons1"))));
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(3, 579);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(969, 42);
            this.cylatroDialogFooter1.TabIndex = 1;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // tablePanelMain
            // 
            this.tablePanelMain.Controls.Add(this.groupBox2);
            this.tablePanelMain.Controls.Add(this.jlvIasArtikelbild);
            this.tablePanelMain.Controls.Add(this.btnSearchBilder);
            this.tablePanelMain.Controls.Add(this.textAmount);
            this.tablePanelMain.Controls.Add(this.cylatroLabel1);
            this.tablePanelMain.Controls.Add(this.textOriginalChartName);
            this.tablePanelMain.Controls.Add(this.label1);
            this.tablePanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanelMain.Location = new System.Drawing.Point(3, 59);
            this.tablePanelMain.Name = "tablePanelMain";
            this.tablePanelMain.Size = new System.Drawing.Size(969, 514);
            this.tablePanelMain.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Location = new System.Drawing.Point(630, 29);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(330, 482);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Artikelbild";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(3, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(324, 463);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // jlvIasArtikelbild
            // 
            this.jlvIasArtikelbild.AllowColumnReorder = true;
            this.jlvIasArtikelbild.AutoEvents = true;
            this.jlvIasArtikelbild.AutoResizeLastColumn = false;
            this.jlvIasArtikelbild.DataCountSummary = "";
            this.jlvIasArtikelbild.DontMoveEditControl = false;
            this.jlvIasArtikelbild.DontUseNotEditableRows = false;
            this.jlvIasArtikelbild.EditableCellColor = System.Drawing.Color.LightPink;
            this.jlvIasArtikelbild.FilterVerunden = true;
            this.jlvIasArtikelbild.FullRowSelect = true;
            this.jlvIasArtikelbild.GridLines = true;
            this.jlvIasArtikelbild.HeaderImageWidth = 16;
            this.jlvIasArtikelbild.HelpButton = null;
            this.jlvIasArtikelbild.HelpURL = null;
            this.jlvIasArtikelbild.HelpURLMulti = null;
            this.jlvIasArtikelbild.HideSelection = false;
            this.jlvIasArtikelbild.InitalCheckedStatus = true;
            this.jlvIasArtikelbild.ItemHeight = 16;
            this.jlvIasArtikelbild.CYLATROCheckBoxes = true;
            this.jlvIasArtikelbild.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.jlvIasArtikelbild.cylatroObjectType = null;
            this.jlvIasArtikelbild.ListViewID = 0;
            this.jlvIasArtikelbild.Location = new System.Drawing.Point(9, 29);
            this.jlvIasArtikelbild.MultiSelect = false;
            this.jlvIasArtikelbild.Name = "jlvIasArtikelbild";
            this.jlvIasArtikelbild.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("jlvIasArtikelbild.NotEditableRows")));
            this.jlvIasArtikelbild.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("jlvIasArtikelbild.OptSQL")));
            this.jlvIasArtikelbild.RefreshAllowed = true;
            this.jlvIasArtikelbild.SaveButton = null;
            this.jlvIasArtikelbild.SettingsColumnAvailable = global::mellaRel.StructsAndEnums.SettingsColumn.Displayed;
            this.jlvIasArtikelbild.ShowEditToolTip = false;
            this.jlvIasArtikelbild.ShowEditToolTipDuration = 2000;
            this.jlvIasArtikelbild.Size = new System.Drawing.Size(615, 482);
            this.jlvIasArtikelbild.SQLFrame = null;
            this.jlvIasArtikelbild.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("jlvIasArtikelbild.SQLOverFill")));
            this.jlvIasArtikelbild.SummaryControl = null;
            this.jlvIasArtikelbild.TabIndex = 7;
            this.jlvIasArtikelbild.ToggleWhiteAndGray = false;
            this.jlvIasArtikelbild.UseCompatibleStateImageBehavior = false;
            this.jlvIasArtikelbild.View = System.Windows.Forms.View.Details;
            this.jlvIasArtikelbild.VirtualMode = true;
            this.jlvIasArtikelbild.VisibleRows = ((short)(60));
            this.jlvIasArtikelbild.cylatroCheckedChangedEvent += new talteNor.cylatroListViewEx.cylatroItemCheckedEventHandler(this.oListViewChartsAssigned_CheckedChangedEvent);
            this.jlvIasArtikelbild.SelectedIndexChanged += new System.EventHandler(this.oListViewChartsAssigned_SelectedIndexChanged);
            // 
            // btnSearchBilder
            // 
            this.btnSearchBilder.Location = new System.Drawing.Point(549, 1);
            this.btnSearchBilder.Name = "btnSearchBilder";
            this.btnSearchBilder.Size = new System.Drawing.Size(75, 23);
            this.btnSearchBilder.TabIndex = 4;
            this.btnSearchBilder.Text = "Suchen";
            this.btnSearchBilder.UseVisualStyleBackColor = true;
            this.btnSearchBilder.Click += new System.EventHandler(this.buttonImageSearch_Click);
            // 
            // textAmount
            // 
            this.textAmount.BackColor = System.Drawing.Color.White;
            this.textAmount.ExecuteSQLOnEmptyEnter = false;
            this.textAmount.Filter = null;
            this.textAmount.ForeColor = System.Drawing.Color.Black;
            this.textAmount.initialValue = null;
            this.textAmount.cylatroListViewEx = null;
            this.textAmount.Location = new System.Drawing.Point(293, 3);
            this.textAmount.Name = "textAmount";
            this.textAmount.Numeric = false;
            this.textAmount.OnlyThrowBeforeClicked = false;
            this.textAmount.Required = false;
            this.textAmount.Size = new System.Drawing.Size(221, 20);
            this.textAmount.TabIndex = 3;
            this.textAmount.UseClearBox = false;
            this.textAmount.Validation = privaNix.ValidationType.Text;
            // 
            // cylatroLabel1
            // 
            this.cylatroLabel1.AutoSize = true;
            this.cylatroLabel1.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel1.BorderWidth = 0;
            this.cylatroLabel1.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel1.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel1.Location = new System.Drawing.Point(222, 6);
            this.cylatroLabel1.Name = "cylatroLabel1";
            this.cylatroLabel1.OrangeBox = false;
            this.cylatroLabel1.Size = new System.Drawing.Size(65, 13);
            this.cylatroLabel1.TabIndex = 2;
            this.cylatroLabel1.Text = "Bildnummer:";
            this.cylatroLabel1.ToColor = System.Drawing.Color.Transparent;
            // 
            // textOriginalChartName
            // 
            this.textOriginalChartName.BackColor = System.Drawing.Color.White;
            this.textOriginalChartName.ExecuteSQLOnEmptyEnter = false;
            this.textOriginalChartName.Filter = null;
            this.textOriginalChartName.ForeColor = System.Drawing.Color.Black;
            this.textOriginalChartName.initialValue = null;
            this.textOriginalChartName.cylatroListViewEx = null;
            this.textOriginalChartName.Location = new System.Drawing.Point(91, 3);
            this.textOriginalChartName.Name = "textOriginalChartName";
            this.textOriginalChartName.Numeric = false;
            this.textOriginalChartName.OnlyThrowBeforeClicked = false;
            this.textOriginalChartName.Required = false;
            this.textOriginalChartName.Size = new System.Drawing.Size(100, 20);
            this.textOriginalChartName.TabIndex = 1;
            this.textOriginalChartName.UseClearBox = false;
            this.textOriginalChartName.Validation = privaNix.ValidationType.Text;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BorderColor = System.Drawing.Color.Transparent;
            this.label1.BorderWidth = 0;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.FromColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(9, 6);
            this.label1.Name = "label1";
            this.label1.OrangeBox = false;
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bildname/-typ:";
            this.label1.ToColor = System.Drawing.Color.Transparent;
            // 
            // formImageManagementLinkModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 624);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(981, 648);
            this.MinimumSize = new System.Drawing.Size(981, 648);
            this.Name = "formImageManagementLinkModule";
            this.Text = "Bilder manuell zuordnen";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tablePanelMain.ResumeLayout(false);
            this.tablePanelMain.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private global::privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private global::privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private System.Windows.Forms.Panel tablePanelMain;
        private global::talteNor.cylatroTextBox textOriginalChartName;
        private global::privaNix.cylatroLabel label1;
        private global::talteNor.cylatroTextBox textAmount;
        private global::privaNix.cylatroLabel cylatroLabel1;
        private System.Windows.Forms.Button btnSearchBilder;
        private System.Windows.Forms.PictureBox pictureBox1;
        private talteNor.cylatroListViewEx.cylatroListViewEx jlvIasArtikelbild;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
