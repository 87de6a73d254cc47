using System;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using melveFen.ControllerClasses.DbObjectController;
using melveFen.Forms.Binder;

namespace melveFen.Forms.Versand.Auslieferungsprozess.Controls
{
    partial class EinzelauslieferungControl
    {
        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gel√∂scht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode f√ºr die Designerunterst√ºtzung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor ge√§ndert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EinzelauslieferungControl));
            this.GlobalTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.LVPanel = new System.Windows.Forms.Panel();
            this.LVHuman = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.BtnPanel = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.GlobalTableLayoutPanel.SuspendLayout();
            this.LVPanel.SuspendLayout();
            this.BtnPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.GlobalTableLayoutPanel.ColumnCount = 1;
            this.GlobalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.GlobalTableLayoutPanel.Controls.Add(this.LVPanel, 0, 0);
            this.GlobalTableLayoutPanel.Controls.Add(this.BtnPanel, 0, 1);
            this.GlobalTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GlobalTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.GlobalTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.GlobalTableLayoutPanel.Name = "tableLayoutPanel1";
            this.GlobalTableLayoutPanel.RowCount = 2;
            this.GlobalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.GlobalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.GlobalTableLayoutPanel.Size = new System.Drawing.Size(579, 290);
            this.GlobalTableLayoutPanel.TabIndex = 0;
            // 
            // LVPanel
            // 
            this.LVPanel.Controls.Add(this.LVHuman);
            this.LVPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LVPanel.Location = new System.Drawing.Point(0, 0);
            this.LVPanel.Margin = new System.Windows.Forms.Padding(0);
            this.LVPanel.Name = "LVPanel";
            this.LVPanel.Size = new System.Drawing.Size(579, 240);
            this.LVPanel.TabIndex = 0;
            // 
            // LVHuman
            // 
            this.LVHuman.AllowColumnReorder = true;
            this.LVHuman.AutoEvents = true;
            this.LVHuman.AutoResizeLastColumn = false;
            this.LVHuman.DataCountSummary = "";
            this.LVHuman.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LVHuman.DontMoveEditControl = false;
            this.LVHuman.DontUseNotEditableRows = false;
            this.LVHuman.EditableCellColor = System.Drawing.Color.LightPink;
            this.LVHuman.FilterVerunden = true;
            this.LVHuman.FullRowSelect = true;
            this.LVHuman.GridLines = true;
            this.LVHuman.HeaderImageWidth = 16;
            this.LVHuman.HelpButton = null;
            this.LVHuman.HelpURL = "";
            this.LVHuman.HelpURLMulti = null;
            this.LVHuman.HideSelection = false;
            this.LVHuman.InitalCheckedStatus = true;
            this.LVHuman.ItemHeight = 16;
            this.LVHuman.CYLATROCheckBoxes = false;
            this.LVHuman.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.LVHuman.cylatroObjectType = null;
            this.LVHuman.ListViewID = 0;
            this.LVHuman.Location = new System.Drawing.Point(0, 0);
            this.LVHuman.Name = "LVHuman";
            this.LVHuman.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("LVHuman.NotEditableRows")));
            this.LVHuman.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("LVHuman.OptSQL")));
            this.LVHuman.RefreshAllowed = true;
            this.LVHuman.SaveButton = null;
            this.LVHuman.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.LVHuman.ShowEditToolTip = false;
            this.LVHuman.ShowEditToolTipDuration = 2000;
            this.LVHuman.Size = new System.Drawing.Size(579, 240);
            this.LVHuman.SQLFrame = null;
            this.LVHuman.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("LVHuman.SQLOverFill")));
            this.LVHuman.SummaryControl = null;
            this.LVHuman.TabIndex = 0;
            this.LVHuman.ToggleWhiteAndGray = false;
            this.LVHuman.UseCompatibleStateImageBehavior = false;
            this.LVHuman.View = System.Windows.Forms.View.Details;
            this.LVHuman.VirtualMode = true;
            this.LVHuman.VisibleRows = 60;
            this.LVHuman.SelectedIndexChanged += new System.EventHandler(this.LVHuman_SelectedIndexChanged);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Controls.Add(this.button1);
            this.BtnPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnPanel.Location = new System.Drawing.Point(0, 240);
            this.BtnPanel.Margin = new System.Windows.Forms.Padding(0);
            this.BtnPanel.Name = "BtnPanel";
            this.BtnPanel.Size = new System.Drawing.Size(579, 50);
            this.BtnPanel.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 15);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // EinzelauslieferungControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GlobalTableLayoutPanel);
            this.Name = "LieferscheinPositionenControl";
            this.Size = new System.Drawing.Size(579, 290);
            this.GlobalTableLayoutPanel.ResumeLayout(false);
            this.LVPanel.ResumeLayout(false);
            this.BtnPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel GlobalTableLayoutPanel;
        private System.Windows.Forms.Panel LVPanel;
        private talteNor.cylatroListViewEx.cylatroListViewEx LVHuman;
        private System.Windows.Forms.Panel BtnPanel;
        private Button button1;
    }
}
