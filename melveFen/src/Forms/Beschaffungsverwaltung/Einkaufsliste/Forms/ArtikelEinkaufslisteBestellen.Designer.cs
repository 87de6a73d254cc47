using System;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using CYLATRO.Wawi.Contracts.Resources;

namespace melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Forms
{
    partial class ArtikelEinkaufslisteBestellen
    {
        private System.ComponentModel.IContainer components = default;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOrder;
        private System.Windows.Forms.CheckBox cbPreisanfrage;
        private TableLayoutPanel tableLayoutPanel1;
        private cylatroListViewEx lvLieferanten;
        private cylatroListViewEx lvPositionen;
        private GroupBox gbLieferanten;
        private GroupBox gbPositionen;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtikelEinkaufslisteBestellen));
            this.cbPreisanfrage = new System.Windows.Forms.CheckBox();
            this.btnOrder = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbLieferanten = new System.Windows.Forms.GroupBox();
            this.lvLieferanten = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.gbPositionen = new System.Windows.Forms.GroupBox();
            this.lvPositionen = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbLieferanten.SuspendLayout();
            this.gbPositionen.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbPreisanfrage
            // 
            this.cbPreisanfrage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbPreisanfrage.AutoSize = true;
            this.cbPreisanfrage.Location = new System.Drawing.Point(800, 5);
            this.cbPreisanfrage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPreisanfrage.Name = "cbPreisanfrage";
            this.cbPreisanfrage.Size = new System.Drawing.Size(127, 23);
            this.cbPreisanfrage.TabIndex = 5;
            this.cbPreisanfrage.Text = "Preisanfrage erstellen";
            this.cbPreisanfrage.UseVisualStyleBackColor = true;
            // 
            // btnOrder
            // 
            this.btnOrder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOrder.AutoSize = true;
            this.btnOrder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOrder.Location = new System.Drawing.Point(935, 5);
            this.btnOrder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(60, 23);
            this.btnOrder.TabIndex = 3;
            this.btnOrder.Text = "&Bestellen";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new EventHandler(this.btnOrder_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.AutoSize = true;
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.Location = new System.Drawing.Point(1003, 5);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(64, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Abbrechen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.BaseWindow = null;
            this.cylatroDialogHeader1.Description = "Hier können Sie die Bestellungen noch einmal kontrollieren";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpText = "Dokumentation";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.MjQuery = null;
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(1077, 77);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "Bestellungen bestätigen";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gbLieferanten, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbPositionen, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 5);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1069, 471);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // gbLieferanten
            // 
            this.gbLieferanten.Controls.Add(this.lvLieferanten);
            this.gbLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLieferanten.Location = new System.Drawing.Point(4, 5);
            this.gbLieferanten.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbLieferanten.Name = "gbLieferanten";
            this.gbLieferanten.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbLieferanten.Size = new System.Drawing.Size(1061, 225);
            this.gbLieferanten.TabIndex = 0;
            this.gbLieferanten.TabStop = false;
            this.gbLieferanten.Text = "Lieferantenbestellungen";
            // 
            // lvLieferanten
            // 
            this.lvLieferanten.AllowColumnReorder = true;
            this.lvLieferanten.AutoEvents = true;
            this.lvLieferanten.AutoResizeLastColumn = false;
            this.lvLieferanten.DataCountSummary = "";
            this.lvLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLieferanten.DontMoveEditControl = false;
            this.lvLieferanten.DontUseNotEditableRows = false;
            this.lvLieferanten.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvLieferanten.FilterVerunden = true;
            this.lvLieferanten.FullRowSelect = true;
            this.lvLieferanten.GridLines = true;
            this.lvLieferanten.HeaderImageWidth = 16;
            this.lvLieferanten.HelpButton = null;
            this.lvLieferanten.HelpURL = "http://wiki.example/";
            this.lvLieferanten.HelpURLMulti = null;
            this.lvLieferanten.HideSelection = false;
            this.lvLieferanten.InitalCheckedStatus = true;
            this.lvLieferanten.ItemHeight = 16;
            this.lvLieferanten.CYLATROCheckBoxes = false;
            this.lvLieferanten.cylatroListViewItems = new ListViewItem[0];
            this.lvLieferanten.cylatroObjectType = null;
            this.lvLieferanten.ListViewID = 0;
            this.lvLieferanten.Location = new System.Drawing.Point(4, 18);
            this.lvLieferanten.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lvLieferanten.MultiSelect = false;
            this.lvLieferanten.Name = "lvLieferanten";
            this.lvLieferanten.RefreshAllowed = true;
            this.lvLieferanten.SaveButton = null;
            this.lvLieferanten.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvLieferanten.ShowEditToolTip = false;
            this.lvLieferanten.ShowEditToolTipDuration = 2000;
            this.lvLieferanten.Size = new System.Drawing.Size(1053, 202);
            this.lvLieferanten.SQLFrame = null;
            this.lvLieferanten.SummaryControl = null;
            this.lvLieferanten.TabIndex = 0;
            this.lvLieferanten.ToggleWhiteAndGray = false;
            this.lvLieferanten.TopConstraintForSqlMode = 0;
            this.lvLieferanten.UseCompatibleStateImageBehavior = false;
            this.lvLieferanten.View = System.Windows.Forms.View.Details;
            this.lvLieferanten.VirtualMode = true;
            this.lvLieferanten.VisibleRows = 60;
            this.lvLieferanten.SelectedIndexChanged += new EventHandler(this.lvLieferanten_SelectedIndexChanged);
            // 
            // gbPositionen
            // 
            this.gbPositionen.Controls.Add(this.lvPositionen);
            this.gbPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPositionen.Location = new System.Drawing.Point(4, 240);
            this.gbPositionen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbPositionen.Name = "gbPositionen";
            this.gbPositionen.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbPositionen.Size = new System.Drawing.Size(1061, 226);
            this.gbPositionen.TabIndex = 1;
            this.gbPositionen.TabStop = false;
            this.gbPositionen.Text = "Bestellpositionen";
            // 
            // lvPositionen
            // 
            this.lvPositionen.AllowColumnReorder = true;
            this.lvPositionen.AutoEvents = true;
            this.lvPositionen.AutoResizeLastColumn = false;
            this.lvPositionen.DataCountSummary = "";
            this.lvPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPositionen.DontMoveEditControl = false;
            this.lvPositionen.DontUseNotEditableRows = false;
            this.lvPositionen.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvPositionen.FilterVerunden = true;
            this.lvPositionen.FullRowSelect = true;
            this.lvPositionen.GridLines = true;
            this.lvPositionen.HeaderImageWidth = 16;
            this.lvPositionen.HelpButton = null;
            this.lvPositionen.HelpURL = "http://wiki.example/";
            this.lvPositionen.HelpURLMulti = null;
            this.lvPositionen.HideSelection = false;
            this.lvPositionen.InitalCheckedStatus = true;
            this.lvPositionen.ItemHeight = 16;
            this.lvPositionen.CYLATROCheckBoxes = false;
            this.lvPositionen.cylatroListViewItems = new ListViewItem[0];
            this.lvPositionen.cylatroObjectType = null;
            this.lvPositionen.ListViewID = 0;
            this.lvPositionen.Location = new System.Drawing.Point(4, 18);
            this.lvPositionen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lvPositionen.Name = "lvPositionen";
            this.lvPositionen.RefreshAllowed = true;
            this.lvPositionen.SaveButton = null;
            this.lvPositionen.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvPositionen.ShowEditToolTip = false;
            this.lvPositionen.ShowEditToolTipDuration = 2000;
            this.lvPositionen.Size = new System.Drawing.Size(1053, 203);
            this.lvPositionen.SQLFrame = null;
            this.lvPositionen.SummaryControl = null;
            this.lvPositionen.TabIndex = 1;
            this.lvPositionen.ToggleWhiteAndGray = false;
            this.lvPositionen.TopConstraintForSqlMode = 0;
            this.lvPositionen.UseCompatibleStateImageBehavior = false;
            this.lvPositionen.View = System.Windows.Forms.View.Details;
            this.lvPositionen.VirtualMode = true;
            this.lvPositionen.VisibleRows = 60;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 77);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1077, 520);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btnClose);
            this.flowLayoutPanel1.Controls.Add(this.btnOrder);
            this.flowLayoutPanel1.Controls.Add(this.cbPreisanfrage);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 484);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1071, 33);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // ArtikelEinkaufslisteBestellen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1077, 597);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximumSize = new System.Drawing.Size(1093, 636);
            this.MinimumSize = new System.Drawing.Size(1093, 636);
            this.Name = "ArtikelEinkaufslisteBestellen";
            this.Text = "Bestellungen bestätigen";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbLieferanten.ResumeLayout(false);
            this.gbPositionen.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
