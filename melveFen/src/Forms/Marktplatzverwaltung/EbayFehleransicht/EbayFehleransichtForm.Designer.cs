namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht
{
    public partial class EbayFehleransichtForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbayFehleransichtForm));
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelEpid = new System.Windows.Forms.TableLayoutPanel();
            this.epidSelectionControl1 = new melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.EpidSelectionControl();
            this.tableLayoutPanelErrorWarning = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxFehleransicht = new System.Windows.Forms.GroupBox();
            this._messageControl1 = new melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.MessageControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanelEpid.SuspendLayout();
            this.tableLayoutPanelErrorWarning.SuspendLayout();
            this.groupBoxFehleransicht.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 689);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(1179, 42);
            this.cylatroDialogFooter1.TabIndex = 0;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.Description = "";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpText = "Dokumentation";
            this.cylatroDialogHeader1.HelpUrl = "http://help.example/ha149";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(1179, 50);
            this.cylatroDialogHeader1.TabIndex = 1;
            this.cylatroDialogHeader1.Text = "Fehlermeldungen";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanelEpid);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanelErrorWarning);
            this.splitContainer1.Size = new System.Drawing.Size(1179, 639);
            this.splitContainer1.SplitterDistance = 394;
            this.splitContainer1.TabIndex = 2;
            // 
            // tableLayoutPanelEpid
            // 
            this.tableLayoutPanelEpid.AutoSize = true;
            this.tableLayoutPanelEpid.ColumnCount = 2;
            this.tableLayoutPanelEpid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEpid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEpid.Controls.Add(this.epidSelectionControl1, 0, 0);
            this.tableLayoutPanelEpid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelEpid.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelEpid.Name = "tableLayoutPanelEpid";
            this.tableLayoutPanelEpid.RowCount = 2;
            this.tableLayoutPanelEpid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEpid.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEpid.Size = new System.Drawing.Size(1179, 394);
            this.tableLayoutPanelEpid.TabIndex = 0;
            // 
            // epidSelectionControl1
            // 
            this.epidSelectionControl1.AutoSize = true;
            this.epidSelectionControl1.DataSource = null;
            this.epidSelectionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.epidSelectionControl1.Location = new System.Drawing.Point(3, 3);
            this.epidSelectionControl1.Name = "epidSelectionControl1";
            this.epidSelectionControl1.Size = new System.Drawing.Size(1173, 388);
            this.epidSelectionControl1.TabIndex = 0;
            // 
            // tableLayoutPanelErrorWarning
            // 
            this.tableLayoutPanelErrorWarning.AutoSize = true;
            this.tableLayoutPanelErrorWarning.ColumnCount = 2;
            this.tableLayoutPanelErrorWarning.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelErrorWarning.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelErrorWarning.Controls.Add(this.groupBoxFehleransicht, 0, 0);
            this.tableLayoutPanelErrorWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelErrorWarning.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelErrorWarning.Name = "tableLayoutPanelErrorWarning";
            this.tableLayoutPanelErrorWarning.RowCount = 2;
            this.tableLayoutPanelErrorWarning.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelErrorWarning.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelErrorWarning.Size = new System.Drawing.Size(1179, 241);
            this.tableLayoutPanelErrorWarning.TabIndex = 0;
            // 
            // groupBoxFehleransicht
            // 
            this.groupBoxFehleransicht.AutoSize = true;
            this.groupBoxFehleransicht.Controls.Add(this._messageControl1);
            this.groupBoxFehleransicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxFehleransicht.Location = new System.Drawing.Point(3, 3);
            this.groupBoxFehleransicht.Name = "groupBoxFehleransicht";
            this.groupBoxFehleransicht.Size = new System.Drawing.Size(1173, 235);
            this.groupBoxFehleransicht.TabIndex = 2;
            this.groupBoxFehleransicht.TabStop = false;
            this.groupBoxFehleransicht.Text = "Hier werden Ihnen Fehler und Warnhinweise angezeigt, die eBay an CYLATRO-Wawi übermitt" +
    "elt";
            // 
            // _messageControl1
            // 
            this._messageControl1.AutoSize = true;
            this._messageControl1.DataSource = null;
            this._messageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._messageControl1.Location = new System.Drawing.Point(3, 16);
            this._messageControl1.Name = "_messageControl1";
            this._messageControl1.Size = new System.Drawing.Size(1167, 216);
            this._messageControl1.TabIndex = 1;
            // 
            // EbayFehleransichtForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1179, 731);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.MinimumSize = new System.Drawing.Size(1195, 770);
            this.Name = "EbayFehleransichtForm";
            this.Text = "Fehleransicht";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanelEpid.ResumeLayout(false);
            this.tableLayoutPanelEpid.PerformLayout();
            this.tableLayoutPanelErrorWarning.ResumeLayout(false);
            this.tableLayoutPanelErrorWarning.PerformLayout();
            this.groupBoxFehleransicht.ResumeLayout(false);
            this.groupBoxFehleransicht.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEpid;
        private EpidSelectionControl epidSelectionControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelErrorWarning;
        private System.Windows.Forms.GroupBox groupBoxFehleransicht;
        private MessageControl _messageControl1;
    }
}
