using privaNix;
using System.ComponentModel;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
	public partial class WarenLagerAuslieferungsReihenfolge : talteNor.cylatroForm.cylatroForm
	{
		private IContainer components = null;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarenLagerAuslieferungsReihenfolge));
            this.mainTable = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroDialogHeader = new privaNix.cylatroDialogHeader();
            this.footerBar = new privaNix.cylatroDialogFooter();
            this.contentTable = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroListViewEx = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.buttonTable = new System.Windows.Forms.Panel();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.mainTable.SuspendLayout();
            this.contentTable.SuspendLayout();
            this.buttonTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTable
            // 
            this.mainTable.ColumnCount = 1;
            this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTable.Controls.Add(this.cylatroDialogHeader, 0, 0);
            this.mainTable.Controls.Add(this.footerBar, 0, 2);
            this.mainTable.Controls.Add(this.contentTable, 0, 1);
            this.mainTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTable.Location = new System.Drawing.Point(0, 0);
            this.mainTable.Name = "mainTable";
            this.mainTable.RowCount = 3;
            this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.mainTable.Size = new System.Drawing.Size(552, 271);
            this.mainTable.TabIndex = 0;
            // 
            // cylatroDialogHeader
            // 
            this.cylatroDialogHeader.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader.Description = "Auslieferungsreihenfolge";
            this.cylatroDialogHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroDialogHeader.HelpImage = null;
            this.cylatroDialogHeader.HelpText = "";
            this.cylatroDialogHeader.HelpUrl = "";
            this.cylatroDialogHeader.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader.Name = "cylatroDialogHeader";
            this.cylatroDialogHeader.Size = new System.Drawing.Size(552, 50);
            this.cylatroDialogHeader.TabIndex = 0;
            this.cylatroDialogHeader.Text = "cylatroDialogHeader1";
            this.cylatroDialogHeader.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader.TextImage")));
            this.cylatroDialogHeader.TextResourceName = "";
            // 
            // footerBar
            // 
            this.footerBar.BackColor = System.Drawing.SystemColors.Control;
            this.footerBar.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("footerBar.Buttons"))));
            this.footerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.footerBar.Location = new System.Drawing.Point(3, 232);
            this.footerBar.Name = "footerBar";
            this.footerBar.Size = new System.Drawing.Size(546, 36);
            this.footerBar.TabIndex = 1;
            this.footerBar.Text = "cylatroDialogFooter1";
            this.footerBar.ClickedCancel += new System.EventHandler(this.onCancel);
            // 
            // contentTable
            // 
            this.contentTable.ColumnCount = 2;
            this.contentTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.contentTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.contentTable.Controls.Add(this.cylatroListViewEx, 0, 0);
            this.contentTable.Controls.Add(this.buttonTable, 1, 0);
            this.contentTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentTable.Location = new System.Drawing.Point(0, 50);
            this.contentTable.Margin = new System.Windows.Forms.Padding(0);
            this.contentTable.Name = "contentTable";
            this.contentTable.RowCount = 1;
            this.contentTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.contentTable.Size = new System.Drawing.Size(552, 179);
            this.contentTable.TabIndex = 2;
            // 
            // cylatroListViewEx
            // 
            this.cylatroListViewEx.AllowColumnReorder = true;
            this.cylatroListViewEx.AutoEvents = true;
            this.cylatroListViewEx.AutoResizeLastColumn = false;
            this.cylatroListViewEx.DataCountSummary = "";
            this.cylatroListViewEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroListViewEx.DontMoveEditControl = false;
            this.cylatroListViewEx.DontUseNotEditableRows = false;
            this.cylatroListViewEx.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListViewEx.FilterVerunden = true;
            this.cylatroListViewEx.FullRowSelect = true;
            this.cylatroListViewEx.GridLines = true;
            this.cylatroListViewEx.HeaderImageWidth = 16;
            this.cylatroListViewEx.HelpButton = null;
            this.cylatroListViewEx.HelpURL = "";
            this.cylatroListViewEx.HelpURLMulti = null;
            this.cylatroListViewEx.HideSelection = false;
            this.cylatroListViewEx.InitalCheckedStatus = true;
            this.cylatroListViewEx.ItemHeight = 16;
            this.cylatroListViewEx.CYLATROCheckBoxes = false;
            this.cylatroListViewEx.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewEx.cylatroObjectType = null;
            this.cylatroListViewEx.ListViewID = 0;
            this.cylatroListViewEx.Location = new System.Drawing.Point(3, 3);
            this.cylatroListViewEx.MultiSelect = false;
            this.cylatroListViewEx.Name = "cylatroListViewEx";
            this.cylatroListViewEx.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewEx.NotEditableRows")));
            this.cylatroListViewEx.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx.OptSQL")));
            this.cylatroListViewEx.RefreshAllowed = true;
            this.cylatroListViewEx.SaveButton = null;
            this.cylatroListViewEx.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.No;
            this.cylatroListViewEx.ShowEditToolTip = false;
            this.cylatroListViewEx.ShowEditToolTipDuration = 2000;
            this.cylatroListViewEx.Size = new System.Drawing.Size(486, 173);
            this.cylatroListViewEx.SQLFrame = null;
            this.cylatroListViewEx.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx.SQLOverFill")));
            this.cylatroListViewEx.SummaryControl = null;
            this.cylatroListViewEx.TabIndex = 3;
            this.cylatroListViewEx.ToggleWhiteAndGray = false;
            this.cylatroListViewEx.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewEx.View = System.Windows.Forms.View.Details;
            this.cylatroListViewEx.VirtualMode = true;
            this.cylatroListViewEx.VisibleRows = 60;
            // 
            // buttonTable
            // 
            this.buttonTable.Controls.Add(this.btnDown);
            this.buttonTable.Controls.Add(this.btnUp);
            this.buttonTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTable.Location = new System.Drawing.Point(495, 3);
            this.buttonTable.Name = "buttonTable";
            this.buttonTable.Size = new System.Drawing.Size(54, 173);
            this.buttonTable.TabIndex = 4;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDown.Location = new System.Drawing.Point(2, 139);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(52, 34);
            this.btnDown.TabIndex = 6;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUp.Location = new System.Drawing.Point(2, 0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(52, 34);
            this.btnUp.TabIndex = 5;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // WarenLagerAuslieferungsReihenfolge_
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 271);
            this.Controls.Add(this.mainTable);
            this.MaximumSize = new System.Drawing.Size(568, 309);
            this.MinimumSize = new System.Drawing.Size(568, 309);
            this.Name = "WarenLagerAuslieferungsReihenfolge_";
            this.Text = "Auslieferungsreihenfolge";
            this.mainTable.ResumeLayout(false);
            this.contentTable.ResumeLayout(false);
            this.buttonTable.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#region Controlbereich

		private TableLayoutPanel mainTable;
        private privaNix.cylatroDialogHeader cylatroDialogHeader;
        private cylatroDialogFooter footerBar;
        private System.Windows.Forms.TableLayoutPanel contentTable;
        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewEx;
        private System.Windows.Forms.Panel buttonTable;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;

        #endregion Controlbereich
    }
}
