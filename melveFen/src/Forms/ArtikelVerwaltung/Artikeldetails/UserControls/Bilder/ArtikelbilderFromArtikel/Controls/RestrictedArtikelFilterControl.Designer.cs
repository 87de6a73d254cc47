namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder.ArtikelbilderFromArtikel.Controls
{
    partial class RestrictedArtikelFilterControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestrictedArtikelFilterControl));
            this.gBFilter = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDeleteFilters = new System.Windows.Forms.Button();
            this.btnLoadAllArtikel = new System.Windows.Forms.Button();
            this.cbShowVarKombi = new System.Windows.Forms.CheckBox();
            this.stbEanHanUpc = new privaNix.SearchTextBox();
            this.stbName = new privaNix.SearchTextBox();
            this.epRestrictedArtikelFilterControl = new System.Windows.Forms.ErrorProvider(this.components);
            this.gBFilter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epRestrictedArtikelFilterControl)).BeginInit();
            this.SuspendLayout();
            // 
            // gBFilter
            // 
            this.gBFilter.Controls.Add(this.tableLayoutPanel1);
            this.gBFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBFilter.Location = new System.Drawing.Point(0, 0);
            this.gBFilter.Name = "gBFilter";
            this.gBFilter.Size = new System.Drawing.Size(1183, 52);
            this.gBFilter.TabIndex = 8;
            this.gBFilter.TabStop = false;
            this.gBFilter.Text = global::melveFen.Forms.ArtikelVerwaltung.Resources.Artikeldetails.BilderZuArtikelHinzufuegen_AusAnderemArtikel_GroupBoxFilterUeberschrift;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel1.Controls.Add(this.btnDeleteFilters, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbShowVarKombi, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.stbEanHanUpc, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.stbName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnLoadAllArtikel, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1177, 33);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnDeleteFilters
            // 
            this.btnDeleteFilters.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDeleteFilters.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteFilters.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteFilters.Image")));
            this.btnDeleteFilters.Location = new System.Drawing.Point(755, 6);
            this.btnDeleteFilters.Name = "btnDeleteFilters";
            this.btnDeleteFilters.Size = new System.Drawing.Size(20, 21);
            this.btnDeleteFilters.TabIndex = 17;
            this.btnDeleteFilters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteFilters.UseVisualStyleBackColor = true;
            this.btnDeleteFilters.Click += new System.EventHandler(this.HandleBtnDeleteFiltersClick);
            // 
            // btnLoadAllArtikel
            // 
            this.btnLoadAllArtikel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoadAllArtikel.BackColor = System.Drawing.SystemColors.Control;
            this.btnLoadAllArtikel.Location = new System.Drawing.Point(755, 6);
            this.btnLoadAllArtikel.Name = "btnLoadAllArtikel";
            this.btnLoadAllArtikel.Size = new System.Drawing.Size(100, 21);
            this.btnLoadAllArtikel.TabIndex = 18;
            this.btnLoadAllArtikel.Text = global::melveFen.Forms.ArtikelVerwaltung.Resources.Artikeldetails.BilderZuArtikelHinzufuegen_AusAnderemArtikel_FilterBereich_ButtonAlleArtikelLaden;
            this.btnLoadAllArtikel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoadAllArtikel.UseVisualStyleBackColor = true;
            this.btnLoadAllArtikel.Click += new System.EventHandler(this.HandleBtnLoadAllArtikelClick);
            // 
            // cbShowVarKombi
            // 
            this.cbShowVarKombi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbShowVarKombi.AutoSize = true;
            this.cbShowVarKombi.Location = new System.Drawing.Point(802, 8);
            this.cbShowVarKombi.Name = "cbShowVarKombi";
            this.cbShowVarKombi.Size = new System.Drawing.Size(187, 17);
            this.cbShowVarKombi.TabIndex = 0;
            this.cbShowVarKombi.Text = global::melveFen.Forms.ArtikelVerwaltung.Resources.Artikeldetails.BilderZuArtikelHinzufuegen_AusAnderemArtikel_FilterBereich_CheckBoxVarkombisAnzeigenLabel;
            this.cbShowVarKombi.UseVisualStyleBackColor = true;
            // 
            // stbEanHanUpc
            // 
            this.stbEanHanUpc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.stbEanHanUpc.CueText = global::melveFen.Forms.ArtikelVerwaltung.Resources.Artikeldetails.BilderZuArtikelHinzufuegen_AusAnderemArtikel_FilterBereich_EANHANUPCSuchfeld_Leertext;
            this.stbEanHanUpc.Location = new System.Drawing.Point(379, 6);
            this.stbEanHanUpc.Name = "stbEanHanUpc";
            this.stbEanHanUpc.Size = new System.Drawing.Size(370, 20);
            this.stbEanHanUpc.TabIndex = 1;
            // 
            // stbName
            // 
            this.stbName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.stbName.CueText = global::melveFen.Forms.ArtikelVerwaltung.Resources.Artikeldetails.BilderZuArtikelHinzufuegen_AusAnderemArtikel_FilterBereich_NameNummerSuchfeld_Leertext;
            this.stbName.Location = new System.Drawing.Point(3, 6);
            this.stbName.Name = "stbName";
            this.stbName.Size = new System.Drawing.Size(370, 20);
            this.stbName.TabIndex = 2;
            // 
            // epRestrictedArtikelFilterControl
            // 
            this.epRestrictedArtikelFilterControl.ContainerControl = this;
            // 
            // RestrictedArtikelFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gBFilter);
            this.Name = "RestrictedArtikelFilterControl";
            this.Size = new System.Drawing.Size(1183, 52);
            this.gBFilter.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epRestrictedArtikelFilterControl)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.GroupBox gBFilter;
        private privaNix.SearchTextBox stbEanHanUpc;
        private System.Windows.Forms.CheckBox cbShowVarKombi;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private privaNix.SearchTextBox stbName;
        private System.Windows.Forms.ErrorProvider epRestrictedArtikelFilterControl;
        private System.Windows.Forms.Button btnDeleteFilters;
        private System.Windows.Forms.Button btnLoadAllArtikel;
    }
}
