using talteNor;
using talteNor.cylatroListViewEx;

using privaNix;

namespace melveFen.Forms.Versand.Lieferschein
{
    public partial class LieferscheinSilentModeErgebnis : talteNor.cylatroForm.cylatroForm
    {
        private System.ComponentModel.IContainer components;
        private cylatroDialogHeader cylatroDialogHeader1;
        private cylatroDialogFooter cylatroDialogFooter1;
        private cylatroListViewEx jlvOK;
        private System.Windows.Forms.Label label1;
        private cylatroListViewEx jlvFehler;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private cylatroListViewEx jlvEmailRemainDraft;
        private System.Windows.Forms.Label label3;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LieferscheinSilentModeErgebnis));
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.jlvOK = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.label1 = new System.Windows.Forms.Label();
            this.jlvFehler = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.jlvEmailRemainDraft = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();

            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Liefereinscheinversand Abschlussbericht";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(893, 50);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "Lieferscheine";
            this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
            this.cylatroDialogHeader1.TextResourceName = "";

            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add(((cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 561);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(893, 45);
            this.cylatroDialogFooter1.TabIndex = 1;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";

            this.jlvOK.AllowColumnReorder = true;
            this.jlvOK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.jlvOK.AutoEvents = true;
            this.jlvOK.AutoResizeLastColumn = false;
            this.jlvOK.DataCountSummary = "";
            this.jlvOK.DontMoveEditControl = false;
            this.jlvOK.DontUseNotEditableRows = false;
            this.jlvOK.EditableCellColor = System.Drawing.Color.LightPink;
            this.jlvOK.FilterVerunden = true;
            this.jlvOK.FullRowSelect = true;
            this.jlvOK.GridLines = true;
            this.jlvOK.HeaderImageWidth = 16;
            this.jlvOK.HelpButton = null;
            this.jlvOK.HelpURL = "~/de/wiki/eazybusiness/eazybusinesserp/Lieferschein_per_Mail_rausschicken";
            this.jlvOK.HelpURLMulti = null;
            this.jlvOK.HideSelection = false;
            this.jlvOK.InitalCheckedStatus = true;
            this.jlvOK.ItemHeight = 16;
            this.jlvOK.CYLATROCheckBoxes = false;
            this.jlvOK.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.jlvOK.cylatroObjectType = null;
            this.jlvOK.ListViewID = 0;
            this.jlvOK.Location = new System.Drawing.Point(3, 16);
            this.jlvOK.Name = "jlvOK";
            this.jlvOK.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("jlvOK.NotEditableRows")));
            this.jlvOK.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("jlvOK.OptSQL")));
            this.jlvOK.RefreshAllowed = true;
            this.jlvOK.SaveButton = null;
            this.jlvOK.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.jlvOK.ShowEditToolTip = false;
            this.jlvOK.ShowEditToolTipDuration = 2000;
            this.jlvOK.Size = new System.Drawing.Size(857, 141);
            this.jlvOK.SQLFrame = null;
            this.jlvOK.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("jlvOK.SQLOverFill")));
            this.jlvOK.SummaryControl = null;
            this.jlvOK.TabIndex = 2;
            this.jlvOK.ToggleWhiteAndGray = false;
            this.jlvOK.UseCompatibleStateImageBehavior = false;
            this.jlvOK.View = System.Windows.Forms.View.Details;
            this.jlvOK.VirtualMode = true;
            this.jlvOK.VisibleRows = 60;

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, -2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(251, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Folgende Rechnungen wurden erfolgreich erstellt:";

            this.jlvFehler.AllowColumnReorder = true;
            this.jlvFehler.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.jlvFehler.AutoEvents = true;
            this.jlvFehler.AutoResizeLastColumn = false;
            this.jlvFehler.DataCountSummary = "";
            this.jlvFehler.DontMoveEditControl = false;
            this.jlvFehler.DontUseNotEditableRows = false;
            this.jlvFehler.EditableCellColor = System.Drawing.Color.LightPink;
            this.jlvFehler.FilterVerunden = true;
            this.jlvFehler.FullRowSelect = true;
            this.jlvFehler.GridLines = true;
            this.jlvFehler.HeaderImageWidth = 16;
            this.jlvFehler.HelpButton = null;
            this.jlvFehler.HelpURL = "~/de/wiki/eazybusiness/eazybusinesserp/Lieferschein_per_Mail_rausschicken";
            this.jlvFehler.HelpURLMulti = null;
            this.jlvFehler.HideSelection = false;
            this.jlvFehler.InitalCheckedStatus = true;
            this.jlvFehler.ItemHeight = 16;
            this.jlvFehler.CYLATROCheckBoxes = false;
            this.jlvFehler.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.jlvFehler.cylatroObjectType = null;
            this.jlvFehler.ListViewID = 0;
            this.jlvFehler.Location = new System.Drawing.Point(3, 16);
            this.jlvFehler.Name = "jlvFehler";
            this.jlvFehler.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("jlvFehler.NotEditableRows")));
            this.jlvFehler.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("jlvFehler.OptSQL")));
            this.jlvFehler.RefreshAllowed = true;
            this.jlvFehler.SaveButton = null;
            this.jlvFehler.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.jlvFehler.ShowEditToolTip = false;
            this.jlvFehler.ShowEditToolTipDuration = 2000;
            this.jlvFehler.Size = new System.Drawing.Size(857, 141);
            this.jlvFehler.SQLFrame = null;
            this.jlvFehler.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("jlvFehler.SQLOverFill")));
            this.jlvFehler.SummaryControl = null;
            this.jlvFehler.TabIndex = 2;
            this.jlvFehler.ToggleWhiteAndGray = false;
            this.jlvFehler.UseCompatibleStateImageBehavior = false;
            this.jlvFehler.View = System.Windows.Forms.View.Details;
            this.jlvFehler.VirtualMode = true;
            this.jlvFehler.VisibleRows = 60;

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, -2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(434, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Folgende Rechnungserstellungen schlugen fehl und wurden daher gelöscht:";

            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 56);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(869, 499);
            this.tableLayoutPanel1.TabIndex = 4;

            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.jlvOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(863, 160);
            this.panel1.TabIndex = 0;

            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.jlvFehler);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 169);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(863, 160);
            this.panel2.TabIndex = 1;
            this.panel3.Controls.Add(this.jlvEmailRemainDraft);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 335);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(863, 161);
            this.panel3.TabIndex = 2;

            this.jlvEmailRemainDraft.AllowColumnReorder = true;
            this.jlvEmailRemainDraft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.jlvEmailRemainDraft.AutoEvents = true;
            this.jlvEmailRemainDraft.AutoResizeLastColumn = false;
            this.jlvEmailRemainDraft.DataCountSummary = "";
            this.jlvEmailRemainDraft.DontMoveEditControl = false;
            this.jlvEmailRemainDraft.DontUseNotEditableRows = false;
            this.jlvEmailRemainDraft.EditableCellColor = System.Drawing.Color.LightPink;
            this.jlvEmailRemainDraft.FilterVerunden = true;
            this.jlvEmailRemainDraft.FullRowSelect = true;
            this.jlvEmailRemainDraft.GridLines = true;
            this.jlvEmailRemainDraft.HeaderImageWidth = 16;
            this.jlvEmailRemainDraft.HelpButton = null;
            this.jlvEmailRemainDraft.HelpURL = "~/de/wiki/eazybusiness/eazybusinesserp/Lieferschein_per_Mail_rausschicken";
            this.jlvEmailRemainDraft.HelpURLMulti = null;
            this.jlvEmailRemainDraft.HideSelection = false;
            this.jlvEmailRemainDraft.InitalCheckedStatus = true;
            this.jlvEmailRemainDraft.ItemHeight = 16;
            this.jlvEmailRemainDraft.CYLATROCheckBoxes = false;
            this.jlvEmailRemainDraft.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.jlvEmailRemainDraft.cylatroObjectType = null;
            this.jlvEmailRemainDraft.ListViewID = 0;
            this.jlvEmailRemainDraft.Location = new System.Drawing.Point(3, 14);
            this.jlvEmailRemainDraft.Name = "jlvEmailRemainDraft";
            this.jlvEmailRemainDraft.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("jlvEmailRemainDraft.NotEditableRows")));
            this.jlvEmailRemainDraft.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("jlvEmailRemainDraft.OptSQL")));
            this.jlvEmailRemainDraft.RefreshAllowed = true;
            this.jlvEmailRemainDraft.SaveButton = null;
            this.jlvEmailRemainDraft.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.jlvEmailRemainDraft.ShowEditToolTip = false;
            this.jlvEmailRemainDraft.ShowEditToolTipDuration = 2000;
            this.jlvEmailRemainDraft.Size = new System.Drawing.Size(857, 144);
            this.jlvEmailRemainDraft.SQLFrame = null;
            this.jlvEmailRemainDraft.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("jlvEmailRemainDraft.SQLOverFill")));
            this.jlvEmailRemainDraft.SummaryControl = null;
            this.jlvEmailRemainDraft.TabIndex = 5;
            this.jlvEmailRemainDraft.ToggleWhiteAndGray = false;
            this.jlvEmailRemainDraft.UseCompatibleStateImageBehavior = false;
            this.jlvEmailRemainDraft.View = System.Windows.Forms.View.Details;
            this.jlvEmailRemainDraft.VirtualMode = true;
            this.jlvEmailRemainDraft.VisibleRows = 60;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, -2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(316, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Nicht gesendet; gespeichert, aber nicht als Entwurf abgespeichert:";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(893, 606);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Name = "RechnungSilentModeErgebnis";
            this.Text = "Ablauf Liferscheine";
            this.Shown += new System.EventHandler(this.LieferscheinSilentModeErgebnis_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
