namespace melveFen.Forms.Ebay.Plattform {
    partial class AngebotsDetails {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AngebotsDetails));
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dh = new privaNix.cylatroDialogHeader();
            this.df = new privaNix.cylatroDialogFooter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lv = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dh, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.df, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(526, 683);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dh
            // 
            this.dh.BackColor = System.Drawing.Color.White;
            this.dh.Description = "";
            this.dh.Dock = System.Windows.Forms.DockStyle.Top;
            this.dh.HelpImage = null;
            this.dh.HelpText = "";
            this.dh.HelpUrl = "";
            this.dh.Location = new System.Drawing.Point(0, 0);
            this.dh.Margin = new System.Windows.Forms.Padding(0);
            this.dh.Name = "dh";
            this.dh.Size = new System.Drawing.Size(526, 50);
            this.dh.TabIndex = 2;
            this.dh.Text = "Angebotsdetails";
            this.dh.TextImage = ((System.Drawing.Image)(resources.GetObject("dh.TextImage")));
            this.dh.TextResourceName = "";
            // 
            // df
            // 
            this.df.BackColor = System.Drawing.SystemColors.Control;
            this.df.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("df.Buttons"))));
            this.df.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.df.Location = new System.Drawing.Point(3, 638);
            this.df.Name = "df";
            this.df.Size = new System.Drawing.Size(520, 42);
            this.df.TabIndex = 0;
            this.df.Text = "cylatroDialogFooter1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lv);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(520, 579);
            this.panel1.TabIndex = 1;
            // 
            // lv
            // 
            this.lv.AllowColumnReorder = true;
            this.lv.AutoEvents = true;
            this.lv.AutoResizeLastColumn = false;
            this.lv.DataCountSummary = "";
            this.lv.DontMoveEditControl = false;
            this.lv.DontUseNotEditableRows = false;
            this.lv.EditableCellColor = System.Drawing.Color.LightPink;
            this.lv.FilterVerunden = true;
            this.lv.FullRowSelect = true;
            this.lv.GridLines = true;
            this.lv.HeaderImageWidth = 16;
            this.lv.HelpButton = null;
            this.lv.HelpURL = "http://wiki.example/";
            this.lv.HelpURLMulti = null;
            this.lv.HideSelection = false;
            this.lv.InitalCheckedStatus = true;
            this.lv.ItemHeight = 16;
            this.lv.CYLATROCheckBoxes = false;
            this.lv.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lv.cylatroObjectType = null;
            this.lv.ListViewID = 0;
            this.lv.Location = new System.Drawing.Point(3, 3);
            this.lv.Name = "lv";
            this.lv.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lv.NotEditableRows")));
            this.lv.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lv.OptSQL")));
            this.lv.RefreshAllowed = true;
            this.lv.SaveButton = null;
            this.lv.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.NONE;
            this.lv.ShowEditToolTip = false;
            this.lv.ShowEditToolTipDuration = 2000;
            this.lv.Size = new System.Drawing.Size(524, 573);
            this.lv.SQLFrame = null;
            this.lv.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lv.SQLOverFill")));
            this.lv.SummaryControl = null;
            this.lv.TabIndex = 0;
            this.lv.ToggleWhiteAndGray = false;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.View = System.Windows.Forms.View.Details;
            this.lv.VirtualMode = true;
            this.lv.VisibleRows = 60;
            this.lv.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_MouseClick);
            // 
            // AngebotsDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 683);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(542, 717);
            this.MinimumSize = new System.Drawing.Size(542, 717);
            this.Name = "AngebotsDetails";
            this.Text = "Angebotsdetails";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private privaNix.cylatroDialogHeader dh;
        private privaNix.cylatroDialogFooter df;
        private System.Windows.Forms.Panel panel1;
        private talteNor.cylatroListViewEx.cylatroListViewEx lv;

    }
}
