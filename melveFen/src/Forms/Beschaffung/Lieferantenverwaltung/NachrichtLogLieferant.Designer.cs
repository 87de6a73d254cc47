namespace melveFen.Forms.Beschaffung.Lieferantenverwaltung
{
    partial class NachrichtLogLieferant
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

        #region Windows-Formular-Designer generierter Code

        /// <summary>
        /// Initialisiert den Container für die Komponente
        /// Beachten Sie, dass der Inhalt dieser Methode mit dem Code-Editor
        /// des Windows-Formular-Designer geändert werden kann.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NachrichtLogLieferant));
            this.lvMessages = new talteNor.cylatroListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShow = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEinsehen = new System.Windows.Forms.Button();
            this.pnlHeader = new privaNix.cylatroDialogHeader();
            this.lblSummary = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnMain = new System.Windows.Forms.Panel();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.contextMenuStrip1.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvMessages
            // 
            this.lvMessages.AllowColumnReorder = true;
            this.lvMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMessages.AutoresizeLastColumn = false;
            this.lvMessages.ColorsAvailable = null;
            this.lvMessages.ColorsEnabled = null;
            this.lvMessages.ContextMenuStrip = this.contextMenuStrip1;
            this.lvMessages.DoubleClickActivation = false;
            this.lvMessages.EditierbareTextBoxOhneEvent = false;
            this.lvMessages.FullRowSelect = true;
            this.lvMessages.GridLines = true;
            this.lvMessages.HideSelection = false;
            this.lvMessages.ListViewID = 1;
            this.lvMessages.Location = new System.Drawing.Point(0, 3);
            this.lvMessages.Name = "lvMessages";
            this.lvMessages.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Off;
            this.lvMessages.Size = new System.Drawing.Size(634, 356);
            this.lvMessages.SQLFrame = null;
            this.lvMessages.SummaryControl = null;
            this.lvMessages.TabIndex = 0;
            this.lvMessages.URLtoHelp = "";
            this.lvMessages.UseCompatibleStateImageBehavior = false;
            this.lvMessages.UseCopyContextMenu = false;
            this.lvMessages.UseDatabase = true;
            this.lvMessages.View = System.Windows.Forms.View.Details;
            this.lvMessages.VirtualMode = true;
            this.lvMessages.VisibleRows = 60;
            this.lvMessages.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvMessages_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelete,
            this.tsmiShow});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(177, 48);
            this.contextMenuStrip1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(176, 22);
            this.tsmiDelete.Text = "Löschen";
            // 
            // tsmiShow
            // 
            this.tsmiShow.Name = "tsmiShow";
            this.tsmiShow.Size = new System.Drawing.Size(176, 22);
            this.tsmiShow.Text = "Nachricht einsehen";
            // 
            // btnEinsehen
            // 
            this.btnEinsehen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEinsehen.Location = new System.Drawing.Point(0, 362);
            this.btnEinsehen.Name = "btnEinsehen";
            this.btnEinsehen.Size = new System.Drawing.Size(90, 23);
            this.btnEinsehen.TabIndex = 1;
            this.btnEinsehen.Text = "&Öffnen";
            this.btnEinsehen.UseVisualStyleBackColor = true;
            this.btnEinsehen.Click += new System.EventHandler(this.btnEinsehen_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Description = "Hier können Sie nachsehen, welche Nachriten Sie mit Ihrem Lieferanten gesendet h" +
    "aben";
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeader.HelpText = "Hilfe";
            this.pnlHeader.HelpUrl = "";
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(640, 50);
            this.pnlHeader.TabIndex = 3;
            this.pnlHeader.Text = "Nachrichten des Lieferanten";
            this.pnlHeader.HelpText = "Dokumentation";
            // 
            // lblSummary
            // 
            this.lblSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSummary.Location = new System.Drawing.Point(382, 362);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(249, 23);
            this.lblSummary.TabIndex = 4;
            this.lblSummary.Text = "cylatroSummary does not work";
            this.lblSummary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnDelete.Location = new System.Drawing.Point(96, 362);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 23);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "Lösch&en";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.pnlHeader, 0, 0);
            this.tlpMain.Controls.Add(this.pnMain, 0, 1);
            this.tlpMain.Controls.Add(this.cylatroDialogFooter1, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpMain.Size = new System.Drawing.Size(640, 486);
            this.tlpMain.TabIndex = 11;
            // 
            // pnMain
            // 
            this.pnMain.Controls.Add(this.lvMessages);
            this.pnMain.Controls.Add(this.btnEinsehen);
            this.pnMain.Controls.Add(this.btnDelete);
            this.pnMain.Controls.Add(this.lblSummary);
            this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMain.Location = new System.Drawing.Point(3, 53);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(634, 388);
            this.pnMain.TabIndex = 4;
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(3, 447);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(634, 36);
            this.cylatroDialogFooter1.TabIndex = 5;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.ClickedCancel += new System.EventHandler(this.btnClose_Click);
            // 
            // NachrichtLogLieferant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 486);
            this.Controls.Add(this.tlpMain);
            this.Name = "NachrichtLogLieferant";
            this.Text = "Nachrichten vom Lieferanten";
            this.contextMenuStrip1.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private talteNor.cylatroListView lvMessages;
        private System.Windows.Forms.Button btnEinsehen;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private privaNix.cylatroDialogHeader pnlHeader;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiShow;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel pnMain;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
    }
}
