/*
 * Builds the mapper dialog as a three-row table: a fixed header, a resizable panel with the
 * controls, and a fixed footer. The footer's OK and Cancel events are wired to the handlers in the
 * other part of the class. The variable-file box is read-only, so it is only filled through the
 * file dialog.
 */
using privaNix;

namespace melveFen.Forms.Einstellungen.ListAndLabelMapper
{
    partial class ListAndLabelMapper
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
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListAndLabelMapper));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.dhHeader = new privaNix.cylatroDialogHeader();
            this.dfFooter = new privaNix.cylatroDialogFooter();
            this.pnMain = new System.Windows.Forms.Panel();
            this.lbVorgangsart = new System.Windows.Forms.ListBox();
            this.lbVorlagen = new System.Windows.Forms.ListBox();
            this.btnOpenLLDatei = new System.Windows.Forms.Button();
            this.btnOpenVarDatei = new System.Windows.Forms.Button();
            this.lblLLDatei = new System.Windows.Forms.Label();
            this.lblVariablen = new System.Windows.Forms.Label();
            this.tbVarFile = new System.Windows.Forms.TextBox();
            this.ofdOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.tlpMain.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.dhHeader, 0, 0);
            this.tlpMain.Controls.Add(this.dfFooter, 0, 2);
            this.tlpMain.Controls.Add(this.pnMain, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpMain.Size = new System.Drawing.Size(414, 213);
            this.tlpMain.TabIndex = 0;
            // 
            // dhHeader
            // 
            this.dhHeader.BackColor = System.Drawing.Color.White;
            this.dhHeader.Description = "Hiermit können Sie die alten List-And-Label-Dokumente umstellen";
            this.dhHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dhHeader.HelpImage = null;
            this.dhHeader.HelpText = "";
            this.dhHeader.HelpUrl = "";
            this.dhHeader.Location = new System.Drawing.Point(0, 0);
            this.dhHeader.Margin = new System.Windows.Forms.Padding(0);
            this.dhHeader.Name = "dhHeader";
            this.dhHeader.Size = new System.Drawing.Size(414, 50);
            this.dhHeader.TabIndex = 0;
            this.dhHeader.Text = "List and Label Mapper";
            this.dhHeader.TextImage = ((System.Drawing.Image)(resources.GetObject("dhHeader.TextImage")));
            this.dhHeader.TextResourceName = "";
            // 
            // dfFooter
            // 
            this.dfFooter.BackColor = System.Drawing.SystemColors.Control;
            this.dfFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("dfFooter.Buttons"))));
            this.dfFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("dfFooter.Buttons1"))));
            this.dfFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dfFooter.Location = new System.Drawing.Point(3, 174);
            this.dfFooter.Name = "dfFooter";
            this.dfFooter.Size = new System.Drawing.Size(408, 36);
            this.dfFooter.TabIndex = 1;
            this.dfFooter.Text = "cylatroDialogFooter1";
            this.dfFooter.ClickedOK += new System.EventHandler(this.dfFooter_ClickedOK);
            this.dfFooter.ClickedCancel += new System.EventHandler(this.dfFooter_ClickedCancel);
            // 
            // pnMain
            // 
            this.pnMain.Controls.Add(this.lbVorgangsart);
            this.pnMain.Controls.Add(this.lbVorlagen);
            this.pnMain.Controls.Add(this.btnOpenLLDatei);
            this.pnMain.Controls.Add(this.btnOpenVarDatei);
            this.pnMain.Controls.Add(this.lblLLDatei);
            this.pnMain.Controls.Add(this.lblVariablen);
            this.pnMain.Controls.Add(this.tbVarFile);
            this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMain.Location = new System.Drawing.Point(3, 53);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(408, 115);
            this.pnMain.TabIndex = 2;
            // 
            // lbVorgangsart
            // 
            this.lbVorgangsart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVorgangsart.FormattingEnabled = true;
            this.lbVorgangsart.HorizontalScrollbar = true;
            this.lbVorgangsart.Location = new System.Drawing.Point(236, 54);
            this.lbVorgangsart.Name = "lbVorgangsart";
            this.lbVorgangsart.Size = new System.Drawing.Size(127, 56);
            this.lbVorgangsart.TabIndex = 8;
            this.lbVorgangsart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbVorgangsart_MouseDoubleClick);
            // 
            // lbVorlagen
            // 
            this.lbVorlagen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVorlagen.FormattingEnabled = true;
            this.lbVorlagen.HorizontalScrollbar = true;
            this.lbVorlagen.Location = new System.Drawing.Point(12, 54);
            this.lbVorlagen.Name = "lbVorlagen";
            this.lbVorlagen.Size = new System.Drawing.Size(218, 56);
            this.lbVorlagen.TabIndex = 7;
            // 
            // btnOpenLLDatei
            // 
            this.btnOpenLLDatei.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenLLDatei.Location = new System.Drawing.Point(369, 54);
            this.btnOpenLLDatei.Name = "btnOpenLLDatei";
            this.btnOpenLLDatei.Size = new System.Drawing.Size(30, 56);
            this.btnOpenLLDatei.TabIndex = 6;
            this.btnOpenLLDatei.Text = "...";
            this.btnOpenLLDatei.UseVisualStyleBackColor = true;
            this.btnOpenLLDatei.Click += new System.EventHandler(this.btnOpenLLDatei_Click);
            // 
            // btnOpenVarDatei
            // 
            this.btnOpenVarDatei.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenVarDatei.Location = new System.Drawing.Point(369, 8);
            this.btnOpenVarDatei.Name = "btnOpenVarDatei";
            this.btnOpenVarDatei.Size = new System.Drawing.Size(30, 23);
            this.btnOpenVarDatei.TabIndex = 4;
            this.btnOpenVarDatei.Text = "...";
            this.btnOpenVarDatei.UseVisualStyleBackColor = true;
            this.btnOpenVarDatei.Click += new System.EventHandler(this.btnOpenVarDatei_Click);
            // 
            // lblLLDatei
            // 
            this.lblLLDatei.AutoSize = true;
            this.lblLLDatei.Location = new System.Drawing.Point(9, 38);
            this.lblLLDatei.Name = "lblLLDatei";
            this.lblLLDatei.Size = new System.Drawing.Size(119, 13);
            this.lblLLDatei.TabIndex = 3;
            this.lblLLDatei.Text = "List-And-Label-Vorlagen";
            // 
            // lblVariablen
            // 
            this.lblVariablen.AutoSize = true;
            this.lblVariablen.Location = new System.Drawing.Point(9, 12);
            this.lblVariablen.Name = "lblVariablen";
            this.lblVariablen.Size = new System.Drawing.Size(79, 13);
            this.lblVariablen.TabIndex = 1;
            this.lblVariablen.Text = "Variablen-Datei";
            // 
            // tbVarFile
            // 
            this.tbVarFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbVarFile.Location = new System.Drawing.Point(94, 10);
            this.tbVarFile.Name = "tbVarFile";
            this.tbVarFile.ReadOnly = true;
            this.tbVarFile.Size = new System.Drawing.Size(269, 20);
            this.tbVarFile.TabIndex = 0;
            // 
            // ofdOpenFile
            // 
            this.ofdOpenFile.FileName = "openFileDialog1";
            // 
            // ListAndLabelMapper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 213);
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(430, 251);
            this.Name = "ListAndLabelMapper";
            this.Text = "ListAndLabelMapper";
            this.tlpMain.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.pnMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private cylatroDialogHeader dhHeader;
        private cylatroDialogFooter dfFooter;
        private System.Windows.Forms.Panel pnMain;
        private System.Windows.Forms.Label lblVariablen;
        private System.Windows.Forms.Label lblLLDatei;
        private System.Windows.Forms.Button btnOpenVarDatei;
        private System.Windows.Forms.Button btnOpenLLDatei;
        /// <summary>
        /// Shared by both pick buttons, which set its filter and multi-select option before each
        /// use.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog ofdOpenFile;
        private System.Windows.Forms.TextBox tbVarFile;
        /// <summary>
        /// Holds the template paths; the list to its right holds their process types in the same
        /// order.
        /// </summary>
        private System.Windows.Forms.ListBox lbVorlagen;
        /// <summary>
        /// Double-clicking an entry opens the rename prompt for the process type at that position.
        /// </summary>
        private System.Windows.Forms.ListBox lbVorgangsart;
    }
}
