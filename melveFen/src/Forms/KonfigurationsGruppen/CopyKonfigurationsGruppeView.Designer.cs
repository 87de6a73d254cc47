namespace melveFen.Forms.KonfigurationsGruppen
{
    partial class CopyKonfigurationsGruppeView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private privaNix.cylatroDialogHeader DialogHeader;
        private privaNix.cylatroDialogFooter DialogFooter;
        private System.Windows.Forms.GroupBox gbCopyIn;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvTargetItems;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyKonfigurationsGruppeView));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.DialogHeader = new privaNix.cylatroDialogHeader();
            this.DialogFooter = new privaNix.cylatroDialogFooter();
            this.gbCopyIn = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lvTargetItems = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.tlpMain.SuspendLayout();
            this.gbCopyIn.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Controls.Add(this.DialogHeader, 0, 0);
            this.tlpMain.Controls.Add(this.DialogFooter, 0, 2);
            this.tlpMain.Controls.Add(this.gbCopyIn, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpMain.Size = new System.Drawing.Size(643, 380);
            this.tlpMain.TabIndex = 0;
            // 
            // DialogHeader
            // 
            this.DialogHeader.BackColor = System.Drawing.Color.White;
            this.DialogHeader.Description = "Hier können Sie die Konfigurationsgruppen des ausgewählten Artikels auf andere Artikel  kopieren.";
            this.DialogHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DialogHeader.HelpText = "Dokumentation";
            this.DialogHeader.HelpUrl = string.Empty;
            this.DialogHeader.Location = new System.Drawing.Point(0, 0);
            this.DialogHeader.Margin = new System.Windows.Forms.Padding(0);
            this.DialogHeader.Name = "DialogHeader";
            this.DialogHeader.Size = new System.Drawing.Size(643, 50);
            this.DialogHeader.TabIndex = 0;
            this.DialogHeader.Text = "Konfigurationsartikelgruppen duplizieren -  von Artikel (1)";
            // 
            // DialogFooter
            // 
            this.DialogFooter.BackColor = System.Drawing.SystemColors.Control;
            this.DialogFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DialogFooter.Location = new System.Drawing.Point(0, 338);
            this.DialogFooter.Margin = new System.Windows.Forms.Padding(0);
            this.DialogFooter.Name = "DialogFooter";
            this.DialogFooter.Size = new System.Drawing.Size(643, 42);
            this.DialogFooter.TabIndex = 1;
            this.DialogFooter.Text = "DialogFooter";
            this.DialogFooter.ClickedCancel += new System.EventHandler(this.HandleFooterClickedCancel);
            this.DialogFooter.ClickedCustom1 += new System.EventHandler(this.HandleFooterClickedCustom1);
            this.DialogFooter.ClickedCustom2 += new System.EventHandler(this.HandleFooterClickedCustom2);
            // 
            // gbCopyIn
            // 
            this.gbCopyIn.Controls.Add(this.btnDelete);
            this.gbCopyIn.Controls.Add(this.btnAdd);
            this.gbCopyIn.Controls.Add(this.lvTargetItems);
            this.gbCopyIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCopyIn.Location = new System.Drawing.Point(0, 50);
            this.gbCopyIn.Margin = new System.Windows.Forms.Padding(0);
            this.gbCopyIn.Name = "gbCopyIn";
            this.gbCopyIn.Size = new System.Drawing.Size(643, 288);
            this.gbCopyIn.TabIndex = 2;
            this.gbCopyIn.TabStop = false;
            this.gbCopyIn.Text = "Kopieren nach";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Location = new System.Drawing.Point(87, 257);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "&Löschen";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.Location = new System.Drawing.Point(6, 257);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "&Hinzufügen";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.HandleAdd_Click);
            // 
            // lvTargetItems
            // 
            this.lvTargetItems.AllowColumnReorder = true;
            this.lvTargetItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvTargetItems.AutoEvents = true;
            this.lvTargetItems.AutoResizeLastColumn = false;
            this.lvTargetItems.DataCountSummary = string.Empty;
            this.lvTargetItems.DontMoveEditControl = false;
            this.lvTargetItems.DontUseNotEditableRows = false;
            this.lvTargetItems.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvTargetItems.FilterVerunden = true;
            this.lvTargetItems.FullRowSelect = true;
            this.lvTargetItems.GridLines = true;
            this.lvTargetItems.HeaderImageWidth = 16;
            this.lvTargetItems.HelpButton = null;
            this.lvTargetItems.HelpURL = "http://wiki.example/";
            this.lvTargetItems.HelpURLMulti = null;
            this.lvTargetItems.HideSelection = false;
            this.lvTargetItems.InitalCheckedStatus = true;
            this.lvTargetItems.ItemHeight = 16;
            this.lvTargetItems.CYLATROCheckBoxes = false;
            this.lvTargetItems.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvTargetItems.cylatroObjectType = null;
            this.lvTargetItems.ListViewID = 0;
            this.lvTargetItems.Location = new System.Drawing.Point(6, 19);
            this.lvTargetItems.Margin = new System.Windows.Forms.Padding(0);
            this.lvTargetItems.Name = "lvTargetItems";
            this.lvTargetItems.RefreshAllowed = true;
            this.lvTargetItems.SaveButton = null;
            this.lvTargetItems.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            this.lvTargetItems.ShowEditToolTip = false;
            this.lvTargetItems.ShowEditToolTipDuration = 2000;
            this.lvTargetItems.Size = new System.Drawing.Size(631, 235);
            this.lvTargetItems.SQLFrame = null;
            this.lvTargetItems.SummaryControl = null;
            this.lvTargetItems.TabIndex = 0;
            this.lvTargetItems.ToggleWhiteAndGray = false;
            this.lvTargetItems.TopConstraintForSqlMode = 0;
            this.lvTargetItems.UseCompatibleStateImageBehavior = false;
            this.lvTargetItems.View = System.Windows.Forms.View.Details;
            this.lvTargetItems.VirtualMode = true;
            this.lvTargetItems.VisibleRows = 60;
            // 
            // CopyKonfigurationsGruppeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 380);
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(659, 418);
            this.Name = "CopyKonfigurationsGruppeView";
            this.Text = "Konfigurationsgruppen kopieren";
            this.Shown += new System.EventHandler(this.HandleDialogShown);
            this.tlpMain.ResumeLayout(false);
            this.gbCopyIn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
