namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    partial class AmazonAngebotExArtikelImport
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
            this.gbKategorie = new System.Windows.Forms.GroupBox();
            this.tvKategorien = new System.Windows.Forms.TreeView();
            this.cbWarenlager = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.gbImport = new System.Windows.Forms.GroupBox();
            this.cbLagerbestand = new privaNix.cylatroCheckBox();
            this.cbWarengruppe = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cbSteuerklasse = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbImportBestand = new System.Windows.Forms.CheckBox();
            this.btnAbort = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.gbKategorie.SuspendLayout();
            this.gbImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbKategorie
            // 
            this.gbKategorie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbKategorie.Controls.Add(this.tvKategorien);
            this.gbKategorie.Location = new System.Drawing.Point(12, 12);
            this.gbKategorie.Name = "gbKategorie";
            this.gbKategorie.Size = new System.Drawing.Size(264, 191);
            this.gbKategorie.TabIndex = 0;
            this.gbKategorie.TabStop = false;
            this.gbKategorie.Text = "Kategorie für den Import";
            // 
            // tvKategorien
            // 
            this.tvKategorien.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvKategorien.HideSelection = false;
            this.tvKategorien.Location = new System.Drawing.Point(6, 19);
            this.tvKategorien.Name = "tvKategorien";
            this.tvKategorien.Size = new System.Drawing.Size(252, 166);
            this.tvKategorien.TabIndex = 2;
            this.tvKategorien.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvKategorien_AfterExpand);
            this.tvKategorien.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvKategorien_NodeMouseClick);
            // 
            // cbWarenlager
            // 
            this.cbWarenlager.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbWarenlager.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbWarenlager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWarenlager.FormattingEnabled = true;
            this.cbWarenlager.ItemHeight = 17;
            this.cbWarenlager.ListViewEx = null;
            this.cbWarenlager.Location = new System.Drawing.Point(6, 42);
            this.cbWarenlager.Name = "cbWarenlager";
            this.cbWarenlager.Size = new System.Drawing.Size(299, 23);
            this.cbWarenlager.TabIndex = 0;
            // 
            // gbImport
            // 
            this.gbImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbImport.Controls.Add(this.cbLagerbestand);
            this.gbImport.Controls.Add(this.cbWarengruppe);
            this.gbImport.Controls.Add(this.cbSteuerklasse);
            this.gbImport.Controls.Add(this.label2);
            this.gbImport.Controls.Add(this.label1);
            this.gbImport.Controls.Add(this.cbWarenlager);
            this.gbImport.Controls.Add(this.cbImportBestand);
            this.gbImport.Location = new System.Drawing.Point(282, 12);
            this.gbImport.Name = "gbImport";
            this.gbImport.Size = new System.Drawing.Size(311, 191);
            this.gbImport.TabIndex = 2;
            this.gbImport.TabStop = false;
            this.gbImport.Text = "Import Optionen";
            // 
            // cbLagerbestand
            // 
            this.cbLagerbestand.AutoSize = true;
            this.cbLagerbestand.Location = new System.Drawing.Point(3, 19);
            this.cbLagerbestand.Name = "cbLagerbestand";
            this.cbLagerbestand.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.Base;
            this.cbLagerbestand.Size = new System.Drawing.Size(149, 17);
            this.cbLagerbestand.TabIndex = 3;
            this.cbLagerbestand.Text = "Mit Lagerbestand arbeiten";
            this.cbLagerbestand.UncheckOnDisable = false;
            this.cbLagerbestand.UseVisualStyleBackColor = true;
            // 
            // cbWarengruppe
            // 
            this.cbWarengruppe.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbWarengruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWarengruppe.FormattingEnabled = true;
            this.cbWarengruppe.ItemHeight = 17;
            this.cbWarengruppe.ListViewEx = null;
            this.cbWarengruppe.Location = new System.Drawing.Point(6, 128);
            this.cbWarengruppe.Name = "cbWarengruppe";
            this.cbWarengruppe.Size = new System.Drawing.Size(320, 23);
            this.cbWarengruppe.TabIndex = 2;
            // 
            // cbSteuerklasse
            // 
            this.cbSteuerklasse.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbSteuerklasse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSteuerklasse.FormattingEnabled = true;
            this.cbSteuerklasse.ItemHeight = 17;
            this.cbSteuerklasse.ListViewEx = null;
            this.cbSteuerklasse.Location = new System.Drawing.Point(6, 85);
            this.cbSteuerklasse.Name = "cbSteuerklasse";
            this.cbSteuerklasse.Size = new System.Drawing.Size(320, 23);
            this.cbSteuerklasse.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Warengruppe";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Steuerklasse";
            // 
            // cbImportBestand
            // 
            this.cbImportBestand.AutoSize = true;
            this.cbImportBestand.Location = new System.Drawing.Point(3, 19);
            this.cbImportBestand.Name = "cbImportBestand";
            this.cbImportBestand.Size = new System.Drawing.Size(323, 17);
            this.cbImportBestand.TabIndex = 0;
            this.cbImportBestand.Text = "Lagerbestand aus Amazon in angegebenes Lager übernehmen";
            this.cbImportBestand.UseVisualStyleBackColor = true;
            // 
            // btnAbort
            // 
            this.btnAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbort.Location = new System.Drawing.Point(518, 209);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(75, 23);
            this.btnAbort.TabIndex = 3;
            this.btnAbort.Text = "&Abbrechen";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(437, 209);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "&Importieren";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // AmazonAngebotExArtikelImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 244);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.gbImport);
            this.Controls.Add(this.gbKategorie);
            this.MinimumSize = new System.Drawing.Size(621, 282);
            this.Name = "AmazonAngebotExArtikelImport";
            this.Text = "Einstellungen für den Artikelimport aus Amazon";
            this.gbKategorie.ResumeLayout(false);
            this.gbImport.ResumeLayout(false);
            this.gbImport.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbKategorie;
        private System.Windows.Forms.TreeView tvKategorien;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbWarenlager;
        private System.Windows.Forms.GroupBox gbImport;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.CheckBox cbImportBestand;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbSteuerklasse;
        private System.Windows.Forms.Label label1;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbWarengruppe;
        private System.Windows.Forms.Label label2;
        private privaNix.cylatroCheckBox cbLagerbestand;
    }
}
