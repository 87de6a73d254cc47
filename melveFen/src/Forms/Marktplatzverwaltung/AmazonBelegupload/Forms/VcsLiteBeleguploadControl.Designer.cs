namespace melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Forms
{
    partial class VcsLiteBeleguploadControl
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
                _listViewAsyncDataManagerBuchungsdaten?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            _VcsLiteBeleguploadFilterControl1 = new VcsLiteBeleguploadFilterControl();
            gbUpload = new System.Windows.Forms.GroupBox();
            scDataViews = new System.Windows.Forms.SplitContainer();
            tlpBuchungsdaten = new System.Windows.Forms.TableLayoutPanel();
            dlvBuchungsdaten = new CYLATRO.Common.Forms.ListView.DataListView();
            cmsButtons = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiUpload = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPrintAndUpload = new System.Windows.Forms.ToolStripMenuItem();
            tsmiStartPrinting = new System.Windows.Forms.ToolStripMenuItem();
            cmsPrinting = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiPrintingAusgewaehlte = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPrintingAusgewaehlteBackground = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPrintingAusgewaehlteForeground = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPrintingAlle = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPrintingAlleBackground = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPrintingAlleForeground = new System.Windows.Forms.ToolStripMenuItem();
            tsmiAmazonUebersichtOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            lblAnzahlBuchungsdaten = new System.Windows.Forms.Label();
            gbMessage = new System.Windows.Forms.GroupBox();
            rtbMessage = new System.Windows.Forms.RichTextBox();
            flpButton = new System.Windows.Forms.FlowLayoutPanel();
            btnUpload = new System.Windows.Forms.Button();
            btnPrintAndUpload = new System.Windows.Forms.Button();
            sbtnStartPrinting = new privaNix.SplitButton(components);
            btnAmazonUebersichtOeffnen = new System.Windows.Forms.Button();
            tlpMain.SuspendLayout();
            gbUpload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)scDataViews).BeginInit();
            scDataViews.Panel1.SuspendLayout();
            scDataViews.Panel2.SuspendLayout();
            scDataViews.SuspendLayout();
            tlpBuchungsdaten.SuspendLayout();
            cmsButtons.SuspendLayout();
            cmsPrinting.SuspendLayout();
            gbMessage.SuspendLayout();
            flpButton.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.Controls.Add(_VcsLiteBeleguploadFilterControl1, 0, 0);
            tlpMain.Controls.Add(gbUpload, 0, 1);
            tlpMain.Controls.Add(flpButton, 0, 2);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.Size = new System.Drawing.Size(929, 476);
            tlpMain.TabIndex = 0;
            // 
            // _VcsLiteBeleguploadFilterControl1
            // 
            _VcsLiteBeleguploadFilterControl1.AutoSize = true;
            tlpMain.SetColumnSpan(_VcsLiteBeleguploadFilterControl1, 2);
            _VcsLiteBeleguploadFilterControl1.DataSource = null;
            _VcsLiteBeleguploadFilterControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            _VcsLiteBeleguploadFilterControl1.Location = new System.Drawing.Point(3, 3);
            _VcsLiteBeleguploadFilterControl1.MinimumSize = new System.Drawing.Size(590, 60);
            _VcsLiteBeleguploadFilterControl1.Name = "_VcsLiteBeleguploadFilterControl1";
            _VcsLiteBeleguploadFilterControl1.Size = new System.Drawing.Size(923, 60);
            _VcsLiteBeleguploadFilterControl1.TabIndex = 0;
            // 
            // gbUpload
            // 
            gbUpload.AutoSize = true;
            tlpMain.SetColumnSpan(gbUpload, 2);
            gbUpload.Controls.Add(scDataViews);
            gbUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            gbUpload.Location = new System.Drawing.Point(3, 69);
            gbUpload.Name = "gbUpload";
            gbUpload.Size = new System.Drawing.Size(923, 369);
            gbUpload.TabIndex = 0;
            gbUpload.TabStop = false;
            gbUpload.Text = "Upload";
            // 
            // scDataViews
            // 
            scDataViews.Dock = System.Windows.Forms.DockStyle.Fill;
            scDataViews.Location = new System.Drawing.Point(3, 16);
            scDataViews.Name = "scDataViews";
            scDataViews.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scDataViews.Panel1
            // 
            scDataViews.Panel1.Controls.Add(tlpBuchungsdaten);
            // 
            // scDataViews.Panel2
            // 
            scDataViews.Panel2.Controls.Add(gbMessage);
            scDataViews.Size = new System.Drawing.Size(917, 350);
            scDataViews.SplitterDistance = 309;
            scDataViews.TabIndex = 1;
            // 
            // tlpBuchungsdaten
            // 
            tlpBuchungsdaten.AutoSize = true;
            tlpBuchungsdaten.ColumnCount = 2;
            tlpBuchungsdaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpBuchungsdaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpBuchungsdaten.Controls.Add(dlvBuchungsdaten, 0, 0);
            tlpBuchungsdaten.Controls.Add(lblAnzahlBuchungsdaten, 1, 1);
            tlpBuchungsdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpBuchungsdaten.Location = new System.Drawing.Point(0, 0);
            tlpBuchungsdaten.Name = "tlpBuchungsdaten";
            tlpBuchungsdaten.RowCount = 2;
            tlpBuchungsdaten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpBuchungsdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpBuchungsdaten.Size = new System.Drawing.Size(917, 309);
            tlpBuchungsdaten.TabIndex = 0;
            // 
            // dlvBuchungsdaten
            // 
            dlvBuchungsdaten.AllowRearrangingDragAndDrop = false;
            dlvBuchungsdaten.AutoSelectAddedItem = true;
            dlvBuchungsdaten.AutoSelectFirstItem = true;
            dlvBuchungsdaten.AutoSelectNextItemAfterRemoval = true;
            dlvBuchungsdaten.AutoSize = true;
            dlvBuchungsdaten.CheckBoxes = false;
            dlvBuchungsdaten.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            tlpBuchungsdaten.SetColumnSpan(dlvBuchungsdaten, 2);
            dlvBuchungsdaten.ContextMenuStrip = cmsButtons;
            dlvBuchungsdaten.DataMember = string.Empty;
            dlvBuchungsdaten.DataSource = null;
            dlvBuchungsdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            dlvBuchungsdaten.EditCommand = null;
            dlvBuchungsdaten.EmptyListMessage = "Keine Einträge vorhanden.";
            dlvBuchungsdaten.Filter = null;
            dlvBuchungsdaten.InfoText = null;
            dlvBuchungsdaten.IsLoading = false;
            dlvBuchungsdaten.Location = new System.Drawing.Point(3, 3);
            dlvBuchungsdaten.MultiSelect = true;
            dlvBuchungsdaten.Name = "dlvBuchungsdaten";
            dlvBuchungsdaten.RemoveCommand = null;
            dlvBuchungsdaten.SelectedItem = null;
            dlvBuchungsdaten.Size = new System.Drawing.Size(911, 290);
            dlvBuchungsdaten.TabIndex = 0;
            // 
            // cmsButtons
            // 
            cmsButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiUpload, tsmiPrintAndUpload, tsmiStartPrinting, tsmiAmazonUebersichtOeffnen });
            cmsButtons.Name = "cmsButtons";
            cmsButtons.Size = new System.Drawing.Size(238, 92);
            // 
            // tsmiUpload
            // 
            tsmiUpload.Name = "tsmiUpload";
            tsmiUpload.Size = new System.Drawing.Size(237, 22);
            tsmiUpload.Text = "Erneut hochladen";
            // 
            // tsmiPrintAndUpload
            // 
            tsmiPrintAndUpload.Name = "tsmiPrintAndUpload";
            tsmiPrintAndUpload.Size = new System.Drawing.Size(237, 22);
            tsmiPrintAndUpload.Text = "Erneut drucken und hochladen";
            // 
            // tsmiStartPrinting
            // 
            tsmiStartPrinting.DropDown = cmsPrinting;
            tsmiStartPrinting.Name = "tsmiStartPrinting";
            tsmiStartPrinting.Size = new System.Drawing.Size(237, 22);
            tsmiStartPrinting.Text = "Start printing";
            // 
            // cmsPrinting
            // 
            cmsPrinting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiPrintingAusgewaehlte, tsmiPrintingAlle });
            cmsPrinting.Name = "cmsPrinting";
            cmsPrinting.OwnerItem = tsmiStartPrinting;
            cmsPrinting.Size = new System.Drawing.Size(149, 48);
            // 
            // tsmiPrintingAusgewaehlte
            // 
            tsmiPrintingAusgewaehlte.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiPrintingAusgewaehlteBackground, tsmiPrintingAusgewaehlteForeground });
            tsmiPrintingAusgewaehlte.Name = "tsmiPrintingAusgewaehlte";
            tsmiPrintingAusgewaehlte.Size = new System.Drawing.Size(148, 22);
            tsmiPrintingAusgewaehlte.Text = "Ausgewaehlte";
            // 
            // tsmiPrintingAusgewaehlteBackground
            // 
            tsmiPrintingAusgewaehlteBackground.Name = "tsmiPrintingAusgewaehlteBackground";
            tsmiPrintingAusgewaehlteBackground.Size = new System.Drawing.Size(157, 22);
            tsmiPrintingAusgewaehlteBackground.Text = "Im Hintergrund";
            // 
            // tsmiPrintingAusgewaehlteForeground
            // 
            tsmiPrintingAusgewaehlteForeground.Name = "tsmiPrintingAusgewaehlteForeground";
            tsmiPrintingAusgewaehlteForeground.Size = new System.Drawing.Size(157, 22);
            tsmiPrintingAusgewaehlteForeground.Text = "Im Vordergrund";
            // 
            // tsmiPrintingAlle
            // 
            tsmiPrintingAlle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiPrintingAlleBackground, tsmiPrintingAlleForeground });
            tsmiPrintingAlle.Name = "tsmiPrintingAlle";
            tsmiPrintingAlle.Size = new System.Drawing.Size(148, 22);
            tsmiPrintingAlle.Text = "Alle";
            // 
            // tsmiPrintingAlleBackground
            // 
            tsmiPrintingAlleBackground.Name = "tsmiPrintingAlleBackground";
            tsmiPrintingAlleBackground.Size = new System.Drawing.Size(157, 22);
            tsmiPrintingAlleBackground.Text = "Im Hintergrund";
            // 
            // tsmiPrintingAlleForeground
            // 
            tsmiPrintingAlleForeground.Name = "tsmiPrintingAlleForeground";
            tsmiPrintingAlleForeground.Size = new System.Drawing.Size(157, 22);
            tsmiPrintingAlleForeground.Text = "Im Vordergrund";
            // 
            // tsmiAmazonUebersichtOeffnen
            // 
            tsmiAmazonUebersichtOeffnen.Name = "tsmiAmazonUebersichtOeffnen";
            tsmiAmazonUebersichtOeffnen.Size = new System.Drawing.Size(237, 22);
            tsmiAmazonUebersichtOeffnen.Text = "Amazon Übersicht öffnen";
            // 
            // lblAnzahlBuchungsdaten
            // 
            lblAnzahlBuchungsdaten.AutoSize = true;
            lblAnzahlBuchungsdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAnzahlBuchungsdaten.Location = new System.Drawing.Point(901, 296);
            lblAnzahlBuchungsdaten.Name = "lblAnzahlBuchungsdaten";
            lblAnzahlBuchungsdaten.Size = new System.Drawing.Size(13, 13);
            lblAnzahlBuchungsdaten.TabIndex = 2;
            lblAnzahlBuchungsdaten.Text = "0";
            lblAnzahlBuchungsdaten.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbMessage
            // 
            gbMessage.AutoSize = true;
            gbMessage.Controls.Add(rtbMessage);
            gbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            gbMessage.Location = new System.Drawing.Point(0, 0);
            gbMessage.Name = "gbMessage";
            gbMessage.Size = new System.Drawing.Size(917, 37);
            gbMessage.TabIndex = 1;
            gbMessage.TabStop = false;
            gbMessage.Text = "Message";
            // 
            // rtbMessage
            // 
            rtbMessage.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            rtbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            rtbMessage.Location = new System.Drawing.Point(3, 16);
            rtbMessage.Name = "rtbMessage";
            rtbMessage.ReadOnly = true;
            rtbMessage.Size = new System.Drawing.Size(911, 18);
            rtbMessage.TabIndex = 0;
            rtbMessage.Text = string.Empty;
            // 
            // flpButton
            // 
            flpButton.AutoSize = true;
            tlpMain.SetColumnSpan(flpButton, 2);
            flpButton.Controls.Add(btnUpload);
            flpButton.Controls.Add(btnPrintAndUpload);
            flpButton.Controls.Add(sbtnStartPrinting);
            flpButton.Controls.Add(btnAmazonUebersichtOeffnen);
            flpButton.Dock = System.Windows.Forms.DockStyle.Fill;
            flpButton.Location = new System.Drawing.Point(3, 444);
            flpButton.Name = "flpButton";
            flpButton.Size = new System.Drawing.Size(923, 29);
            flpButton.TabIndex = 1;
            // 
            // btnUpload
            // 
            btnUpload.AutoSize = true;
            btnUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            btnUpload.Location = new System.Drawing.Point(3, 3);
            btnUpload.Name = "btnUpload";
            btnUpload.Size = new System.Drawing.Size(75, 23);
            btnUpload.TabIndex = 1;
            btnUpload.Text = "Upload";
            btnUpload.UseVisualStyleBackColor = true;
            // 
            // btnPrintAndUpload
            // 
            btnPrintAndUpload.AutoSize = true;
            btnPrintAndUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            btnPrintAndUpload.Location = new System.Drawing.Point(84, 3);
            btnPrintAndUpload.Name = "btnPrintAndUpload";
            btnPrintAndUpload.Size = new System.Drawing.Size(94, 23);
            btnPrintAndUpload.TabIndex = 2;
            btnPrintAndUpload.Text = "Print and upload";
            btnPrintAndUpload.UseVisualStyleBackColor = true;
            // 
            // sbtnStartPrinting
            // 
            sbtnStartPrinting.AutoSize = true;
            sbtnStartPrinting.ContextMenuStrip = cmsPrinting;
            sbtnStartPrinting.Location = new System.Drawing.Point(184, 3);
            sbtnStartPrinting.Name = "sbtnStartPrinting";
            sbtnStartPrinting.Size = new System.Drawing.Size(103, 23);
            sbtnStartPrinting.SplitMenuStrip = cmsPrinting;
            sbtnStartPrinting.TabIndex = 5;
            sbtnStartPrinting.Text = "Start Printing";
            sbtnStartPrinting.UseVisualStyleBackColor = true;
            // 
            // btnAmazonUebersichtOeffnen
            // 
            btnAmazonUebersichtOeffnen.AutoSize = true;
            btnAmazonUebersichtOeffnen.Location = new System.Drawing.Point(293, 3);
            btnAmazonUebersichtOeffnen.Name = "btnAmazonUebersichtOeffnen";
            btnAmazonUebersichtOeffnen.Size = new System.Drawing.Size(136, 23);
            btnAmazonUebersichtOeffnen.TabIndex = 6;
            btnAmazonUebersichtOeffnen.Text = "Amazon Übersicht öffnen";
            btnAmazonUebersichtOeffnen.UseVisualStyleBackColor = true;
            // 
            // VcsLiteBeleguploadControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Name = "VcsLiteBeleguploadControl";
            Size = new System.Drawing.Size(929, 476);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            gbUpload.ResumeLayout(false);
            scDataViews.Panel1.ResumeLayout(false);
            scDataViews.Panel1.PerformLayout();
            scDataViews.Panel2.ResumeLayout(false);
            scDataViews.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)scDataViews).EndInit();
            scDataViews.ResumeLayout(false);
            tlpBuchungsdaten.ResumeLayout(false);
            tlpBuchungsdaten.PerformLayout();
            cmsButtons.ResumeLayout(false);
            cmsPrinting.ResumeLayout(false);
            gbMessage.ResumeLayout(false);
            flpButton.ResumeLayout(false);
            flpButton.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.ToolStripMenuItem tsmiAmazonUebersichtOeffnen;
        private System.Windows.Forms.Button btnAmazonUebersichtOeffnen;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private VcsLiteBeleguploadFilterControl _VcsLiteBeleguploadFilterControl1;
        private System.Windows.Forms.SplitContainer scDataViews;
        private System.Windows.Forms.GroupBox gbUpload;
        private System.Windows.Forms.TableLayoutPanel tlpBuchungsdaten;
        private CYLATRO.Common.Forms.ListView.DataListView dlvBuchungsdaten;
        private System.Windows.Forms.Label lblAnzahlBuchungsdaten;
        private System.Windows.Forms.FlowLayoutPanel flpButton;
        private System.Windows.Forms.ContextMenuStrip cmsButtons;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintAndUpload;
        private System.Windows.Forms.ToolStripMenuItem tsmiUpload;
        private System.Windows.Forms.GroupBox gbMessage;
        private System.Windows.Forms.RichTextBox rtbMessage;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnPrintAndUpload;
        private System.Windows.Forms.ToolStripMenuItem tsmiStartPrinting;
        private privaNix.SplitButton sbtnStartPrinting;
        private System.Windows.Forms.ContextMenuStrip cmsPrinting;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintingAusgewaehlte;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintingAusgewaehlteBackground;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintingAusgewaehlteForeground;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintingAlle;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintingAlleBackground;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintingAlleForeground;
    }
}
