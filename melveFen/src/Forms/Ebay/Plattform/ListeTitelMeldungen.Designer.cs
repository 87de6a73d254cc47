namespace melveFen.Forms.Ebay.Plattform
{
    public partial class ListeTitelMeldungen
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListeTitelMeldungen));
            this.dh = new privaNix.cylatroDialogHeader();
            this.df = new privaNix.cylatroDialogFooter();
            this.lv = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.SuspendLayout();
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
            this.dh.Size = new System.Drawing.Size(841, 50);
            this.dh.TabIndex = 0;
            this.dh.TextImage = ((System.Drawing.Image)(resources.GetObject("dh.TextImage")));
            this.dh.TextResourceName = "";
            // 
            // df
            // 
            this.df.BackColor = System.Drawing.SystemColors.Control;
            this.df.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("df.Buttons"))));
            this.df.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.df.Location = new System.Drawing.Point(0, 412);
            this.df.Name = "df";
            this.df.Size = new System.Drawing.Size(841, 42);
            this.df.TabIndex = 1;
            this.df.Text = "cylatroDialogFooter1";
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
            this.lv.HelpURL = "http://wiki.vendor.example/";
            this.lv.HelpURLMulti = null;
            this.lv.HideSelection = false;
            this.lv.InitalCheckedStatus = true;
            this.lv.ItemHeight = 16;
            this.lv.CYLATROCheckBoxes = false;
            this.lv.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lv.cylatroObjectType = null;
            this.lv.ListViewID = 0;
            this.lv.Location = new System.Drawing.Point(0, 53);
            this.lv.Name = "lv";
            this.lv.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lv.NotEditableRows")));
            this.lv.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lv.OptSQL")));
            this.lv.RefreshAllowed = true;
            this.lv.SaveButton = null;
            this.lv.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Optimal;
            this.lv.ShowEditToolTip = false;
            this.lv.ShowEditToolTipDuration = 2000;
            this.lv.Size = new System.Drawing.Size(969, 353);
            this.lv.SQLFrame = null;
            this.lv.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lv.SQLOverFill")));
            this.lv.SummaryControl = null;
            this.lv.TabIndex = 2;
            this.lv.ToggleWhiteAndGray = false;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.View = System.Windows.Forms.View.Details;
            this.lv.VirtualMode = true;
            this.lv.VisibleRows = 60;
            // 
            // ListeTitelMeldungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 454);
            this.Controls.Add(this.lv);
            this.Controls.Add(this.df);
            this.Controls.Add(this.dh);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(847, 478);
            this.MinimumSize = new System.Drawing.Size(847, 478);
            this.Name = "ListeAngeboteMeldungen";
            this.Text = "";
            this.ResumeLayout(false);

        }
        #endregion

        private privaNix.cylatroDialogHeader dh;
        private privaNix.cylatroDialogFooter df;
        private talteNor.cylatroListViewEx.cylatroListViewEx lv;
    }
}
