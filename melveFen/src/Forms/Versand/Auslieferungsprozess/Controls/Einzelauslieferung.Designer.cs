using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Versand.Auslieferungsprozess.Controls
{
    partial class Einzelauslieferung
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Einzelauslieferung));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlPositions = new System.Windows.Forms.Panel();
            this.lvPositions = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.tlpMain.SuspendLayout();
            this.pnlPositions.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.pnlPositions, 0, 0);
            this.tlpMain.Controls.Add(this.pnlOptions, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.Size = new System.Drawing.Size(579, 290);
            this.tlpMain.TabIndex = 0;
            // 
            // pnlPositions
            // 
            this.pnlPositions.Controls.Add(this.lvPositions);
            this.pnlPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPositions.Location = new System.Drawing.Point(0, 0);
            this.pnlPositions.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPositions.Name = "pnlPositions";
            this.pnlPositions.Size = new System.Drawing.Size(579, 240);
            this.pnlPositions.TabIndex = 0;
            // 
            // lvPositions
            // 
            this.lvPositions.AllowColumnReorder = true;
            this.lvPositions.AutoEvents = true;
            this.lvPositions.AutoResizeLastColumn = false;
            this.lvPositions.DataCountSummary = "";
            this.lvPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPositions.DontMoveEditControl = false;
            this.lvPositions.DontUseNotEditableRows = false;
            this.lvPositions.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvPositions.FilterVerunden = true;
            this.lvPositions.FullRowSelect = true;
            this.lvPositions.GridLines = true;
            this.lvPositions.HeaderImageWidth = 16;
            this.lvPositions.HelpButton = null;
            this.lvPositions.HelpURL = "http://wiki.vendor.example/";
            this.lvPositions.HelpURLMulti = null;
            this.lvPositions.HideSelection = false;
            this.lvPositions.InitalCheckedStatus = true;
            this.lvPositions.ItemHeight = 16;
            this.lvPositions.CYLATROCheckBoxes = false;
            this.lvPositions.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvPositions.cylatroObjectType = null;
            this.lvPositions.ListViewID = 0;
            this.lvPositions.Location = new System.Drawing.Point(0, 0);
            this.lvPositions.Name = "lvPositions";
            this.lvPositions.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvPositions.NotEditableRows")));
            this.lvPositions.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvPositions.OptSQL")));
            this.lvPositions.RefreshAllowed = true;
            this.lvPositions.SaveButton = null;
            this.lvPositions.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvPositions.ShowEditToolTip = false;
            this.lvPositions.ShowEditToolTipDuration = 2000;
            this.lvPositions.Size = new System.Drawing.Size(579, 240);
            this.lvPositions.SQLFrame = null;
            this.lvPositions.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvPositions.SQLOverFill")));
            this.lvPositions.SummaryControl = null;
            this.lvPositions.TabIndex = 0;
            this.lvPositions.ToggleWhiteAndGray = false;
            this.lvPositions.UseCompatibleStateImageBehavior = false;
            this.lvPositions.View = System.Windows.Forms.View.Details;
            this.lvPositions.VirtualMode = true;
            this.lvPositions.VisibleRows = 60;
            this.lvPositions.SelectedIndexChanged += new System.EventHandler(this.lvPositions_SelectedIndexChanged);
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.btnPrint);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptions.Location = new System.Drawing.Point(0, 240);
            this.pnlOptions.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(579, 50);
            this.pnlOptions.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(12, 15);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "Druck";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // Einzelauslieferung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "Einzelauslieferung";
            this.Size = new System.Drawing.Size(579, 290);
            this.tlpMain.ResumeLayout(false);
            this.pnlPositions.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TableLayoutPanel tlpMain;
        private Panel pnlPositions;
        private Panel pnlOptions;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvPositions;
        private Button btnPrint;
    }
}
