namespace melveFen.Forms.Ebay.zzALTMassenaenderung
{
    partial class EbayLaufendeAngeboteAendernMassenupdateDialog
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbayLaufendeAngeboteAendernMassenupdateDialog));
            tbWert_lv = new System.Windows.Forms.TextBox();
            cbOperation_lv = new System.Windows.Forms.ComboBox();
            cbDatenbankfeld_lv = new System.Windows.Forms.ComboBox();
            lvUpdateSpalten = new privaNix.ListViewEx();
            chFRFeld = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            chFROperation = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            chFRWert = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            btDelSpalte = new System.Windows.Forms.Button();
            btAddSpalte = new System.Windows.Forms.Button();
            btOk = new System.Windows.Forms.Button();
            cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            tbWertTextEditor = new System.Windows.Forms.TextBox();
            cbComboBoxWert = new System.Windows.Forms.ComboBox();
            SuspendLayout();
            // 
            // tbWert_lv
            // 
            tbWert_lv.Location = new System.Drawing.Point(631, 323);
            tbWert_lv.Name = "tbWert_lv";
            tbWert_lv.Size = new System.Drawing.Size(91, 20);
            tbWert_lv.TabIndex = 9;
            tbWert_lv.Visible = false;
            // 
            // cbOperation_lv
            // 
            cbOperation_lv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbOperation_lv.FormattingEnabled = true;
            cbOperation_lv.Location = new System.Drawing.Point(631, 295);
            cbOperation_lv.Name = "cbOperation_lv";
            cbOperation_lv.Size = new System.Drawing.Size(91, 21);
            cbOperation_lv.TabIndex = 8;
            cbOperation_lv.Visible = false;
            // 
            // cbDatenbankfeld_lv
            // 
            cbDatenbankfeld_lv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDatenbankfeld_lv.FormattingEnabled = true;
            cbDatenbankfeld_lv.Location = new System.Drawing.Point(631, 267);
            cbDatenbankfeld_lv.Name = "cbDatenbankfeld_lv";
            cbDatenbankfeld_lv.Size = new System.Drawing.Size(91, 21);
            cbDatenbankfeld_lv.TabIndex = 7;
            cbDatenbankfeld_lv.Visible = false;
            // 
            // lvUpdateSpalten
            // 
            lvUpdateSpalten.AllowColumnReorder = true;
            lvUpdateSpalten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chFRFeld, chFROperation, chFRWert });
            lvUpdateSpalten.Dock = System.Windows.Forms.DockStyle.Fill;
            lvUpdateSpalten.DoubleClickActivation = true;
            lvUpdateSpalten.FullRowSelect = true;
            lvUpdateSpalten.GridLines = true;
            lvUpdateSpalten.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            lvUpdateSpalten.HideSelection = false;
            lvUpdateSpalten.Location = new System.Drawing.Point(0, 50);
            lvUpdateSpalten.MultiSelect = false;
            lvUpdateSpalten.Name = "lvUpdateSpalten";
            lvUpdateSpalten.Size = new System.Drawing.Size(734, 353);
            lvUpdateSpalten.TabIndex = 6;
            lvUpdateSpalten.UseCompatibleStateImageBehavior = false;
            lvUpdateSpalten.View = System.Windows.Forms.View.Details;
            lvUpdateSpalten.SubItemClicked += new privaNix.SubItemEventHandler(lvUpdateSpalten_SubItemClicked);
            lvUpdateSpalten.SubItemEndEditing += new privaNix.SubItemEndEditingEventHandler(lvUpdateSpalten_SubItemEndEditing);
            // 
            // chFRFeld
            // 
            chFRFeld.Text = "Datenbankfeld";
            chFRFeld.Width = 343;
            // 
            // chFROperation
            // 
            chFROperation.Text = "Operation";
            chFROperation.Width = 0;
            // 
            // chFRWert
            // 
            chFRWert.Text = "Wert";
            chFRWert.Width = 385;
            // 
            // btDelSpalte
            // 
            btDelSpalte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btDelSpalte.Location = new System.Drawing.Point(115, 413);
            btDelSpalte.Name = "btDelSpalte";
            btDelSpalte.Size = new System.Drawing.Size(100, 23);
            btDelSpalte.TabIndex = 3;
            btDelSpalte.Text = "Spalte &entfernen";
            btDelSpalte.UseVisualStyleBackColor = true;
            btDelSpalte.Click += new System.EventHandler(bt_Click);
            // 
            // btAddSpalte
            // 
            btAddSpalte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btAddSpalte.Location = new System.Drawing.Point(9, 413);
            btAddSpalte.Name = "btAddSpalte";
            btAddSpalte.Size = new System.Drawing.Size(100, 23);
            btAddSpalte.TabIndex = 2;
            btAddSpalte.Text = "Spalte &hinzufügen";
            btAddSpalte.UseVisualStyleBackColor = true;
            btAddSpalte.Click += new System.EventHandler(bt_Click);
            // 
            // btOk
            // 
            btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btOk.Enabled = false;
            btOk.Location = new System.Drawing.Point(532, 413);
            btOk.Name = "btOk";
            btOk.Size = new System.Drawing.Size(100, 23);
            btOk.TabIndex = 0;
            btOk.Text = "&Update starten";
            btOk.UseVisualStyleBackColor = true;
            btOk.Click += new System.EventHandler(bt_Click);
            // 
            // cylatroDialogHeader1
            // 
            cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            cylatroDialogHeader1.Description = "Hier vergeben Sie die neuen Werte für Ihre laufenden Ebay-Angebote.";
            cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            cylatroDialogHeader1.HelpImage = null;
            cylatroDialogHeader1.HelpText = "nbvnvbn";
            cylatroDialogHeader1.HelpUrl = "";
            cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            cylatroDialogHeader1.Size = new System.Drawing.Size(734, 50);
            cylatroDialogHeader1.TabIndex = 11;
            cylatroDialogHeader1.Text = "Laufende Ebay-Angebote Massenupdate";
            cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
            cylatroDialogHeader1.TextResourceName = "";
            // 
            // cylatroDialogFooter1
            // 
            cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            cylatroDialogFooter1.Location = new System.Drawing.Point(0, 403);
            cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            cylatroDialogFooter1.Size = new System.Drawing.Size(734, 44);
            cylatroDialogFooter1.TabIndex = 12;
            cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            cylatroDialogFooter1.ClickedCancel += new System.EventHandler(cylatroDialogFooter1_ClickedCancel);
            // 
            // tbWertTextEditor
            // 
            tbWertTextEditor.Location = new System.Drawing.Point(631, 350);
            tbWertTextEditor.Multiline = true;
            tbWertTextEditor.Name = "tbWertTextEditor";
            tbWertTextEditor.Size = new System.Drawing.Size(91, 20);
            tbWertTextEditor.TabIndex = 13;
            tbWertTextEditor.Visible = false;
            // 
            // cbComboBoxWert
            // 
            cbComboBoxWert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbComboBoxWert.FormattingEnabled = true;
            cbComboBoxWert.Location = new System.Drawing.Point(631, 376);
            cbComboBoxWert.Name = "cbComboBoxWert";
            cbComboBoxWert.Size = new System.Drawing.Size(91, 21);
            cbComboBoxWert.TabIndex = 14;
            cbComboBoxWert.Visible = false;
            // 
            // EbayLaufendeAngeboteAendernMassenupdateDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(734, 447);
            Controls.Add(cbComboBoxWert);
            Controls.Add(tbWertTextEditor);
            Controls.Add(tbWert_lv);
            Controls.Add(cbDatenbankfeld_lv);
            Controls.Add(cbOperation_lv);
            Controls.Add(lvUpdateSpalten);
            Controls.Add(btDelSpalte);
            Controls.Add(btAddSpalte);
            Controls.Add(btOk);
            Controls.Add(cylatroDialogHeader1);
            Controls.Add(cylatroDialogFooter1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EbayLaufendeAngeboteAendernMassenupdateDialog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Update Dialog";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private string cSQLUpdateColumns = string.Empty;
        private System.Collections.Generic.Dictionary<string, string> dSQLUpdateColumnsDic = new System.Collections.Generic.Dictionary<string, string>();
        private System.Windows.Forms.TextBox tbWert_lv;
        private System.Windows.Forms.ComboBox cbOperation_lv;
        private System.Windows.Forms.ComboBox cbDatenbankfeld_lv;
        private privaNix.ListViewEx lvUpdateSpalten;
        private System.Windows.Forms.ColumnHeader chFRFeld;
        private System.Windows.Forms.ColumnHeader chFROperation;
        private System.Windows.Forms.ColumnHeader chFRWert;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btDelSpalte;
        private System.Windows.Forms.Button btAddSpalte;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private System.Windows.Forms.TextBox tbWertTextEditor;
        private System.Windows.Forms.ComboBox cbComboBoxWert;
        private EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo oSpaltInfo;
        private System.Collections.Generic.List<EbayLaufendeAngeboteAendernMassenupdate.SpaltenInfo> dbSpaltenInfo;
        private VersandInfo oVersandInfo;
        private bool showPayPalZahlungsmethode;
        private int iAnsicht;
    }
}
