namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
    partial class ArtikelWebShopAktivUserControl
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtikelWebShopAktivUserControl));
            this.grpWebShopAktiv = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.chkAktiv = new System.Windows.Forms.CheckBox();
            this.lvWebShops = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.grpWebShopAktiv.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpWebShopAktiv
            // 
            this.grpWebShopAktiv.AutoSize = true;
            this.grpWebShopAktiv.Controls.Add(this.tableLayoutPanel);
            this.grpWebShopAktiv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpWebShopAktiv.Location = new System.Drawing.Point(0, 0);
            this.grpWebShopAktiv.Name = "grpWebShopAktiv";
            this.grpWebShopAktiv.Size = new System.Drawing.Size(145, 141);
            this.grpWebShopAktiv.TabIndex = 0;
            this.grpWebShopAktiv.TabStop = false;
            this.grpWebShopAktiv.Text = "Webshop aktiv";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.chkAktiv, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.lvWebShops, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(139, 122);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // chkAktiv
            // 
            this.chkAktiv.AutoSize = true;
            this.chkAktiv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAktiv.Location = new System.Drawing.Point(3, 102);
            this.chkAktiv.Name = "chkAktiv";
            this.chkAktiv.Size = new System.Drawing.Size(133, 17);
            this.chkAktiv.TabIndex = 1;
            this.chkAktiv.Text = "Aktiv";
            this.chkAktiv.UseVisualStyleBackColor = true;
            // 
            // lvWebShops
            // 
            this.lvWebShops.AllowColumnReorder = true;
            this.lvWebShops.AutoEvents = true;
            this.lvWebShops.AutoResizeLastColumn = false;
            this.lvWebShops.DataCountSummary = "";
            this.lvWebShops.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvWebShops.DontMoveEditControl = false;
            this.lvWebShops.DontUseNotEditableRows = false;
            this.lvWebShops.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvWebShops.FilterVerunden = true;
            this.lvWebShops.FullRowSelect = true;
            this.lvWebShops.GridLines = true;
            this.lvWebShops.HeaderImageWidth = 16;
            this.lvWebShops.HelpButton = null;
            this.lvWebShops.HelpURL = "";
            this.lvWebShops.HelpURLMulti = null;
            this.lvWebShops.HideSelection = false;
            this.lvWebShops.InitalCheckedStatus = true;
            this.lvWebShops.ItemHeight = 16;
            this.lvWebShops.CYLATROCheckBoxes = false;
            this.lvWebShops.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvWebShops.cylatroObjectType = null;
            this.lvWebShops.ListViewID = 0;
            this.lvWebShops.Location = new System.Drawing.Point(3, 3);
            this.lvWebShops.Name = "lvWebShops";
            this.lvWebShops.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvWebShops.NotEditableRows")));
            this.lvWebShops.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvWebShops.OptSQL")));
            this.lvWebShops.RefreshAllowed = true;
            this.lvWebShops.SaveButton = null;
            this.lvWebShops.SettingsColumnAvailable = 0;
            this.lvWebShops.ShowEditToolTip = false;
            this.lvWebShops.ShowEditToolTipDuration = 2000;
            this.lvWebShops.Size = new System.Drawing.Size(133, 93);
            this.lvWebShops.SQLFrame = null;
            this.lvWebShops.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvWebShops.SQLOverFill")));
            this.lvWebShops.SummaryControl = null;
            this.lvWebShops.TabIndex = 0;
            this.lvWebShops.ToggleWhiteAndGray = false;
            this.lvWebShops.UseCompatibleStateImageBehavior = false;
            this.lvWebShops.View = System.Windows.Forms.View.Details;
            this.lvWebShops.VirtualMode = true;
            this.lvWebShops.VisibleRows = 60;
            // 
            // ArtikelWebShopAktivUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.grpWebShopAktiv);
            this.Name = "ArtikelWebShopAktivUserControl";
            this.Size = new System.Drawing.Size(145, 141);
            this.grpWebShopAktiv.ResumeLayout(false);
            this.grpWebShopAktiv.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpWebShopAktiv;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvWebShops;
        private System.Windows.Forms.CheckBox chkAktiv;
    }
}
