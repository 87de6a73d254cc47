namespace melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Forms
{
    partial class FilterControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterControl));
            tlpFilter = new System.Windows.Forms.TableLayoutPanel();
            cmbShopScx = new System.Windows.Forms.ComboBox();
            cmbAmazonKonto = new System.Windows.Forms.ComboBox();
            cmbFehlercode = new System.Windows.Forms.ComboBox();
            stbPosition = new privaNix.CustomizableSearchTextBox();
            cmbPlattform = new System.Windows.Forms.ComboBox();
            cmbFirma = new System.Windows.Forms.ComboBox();
            externeRechnungZeitraumPicker = new privaNix.VerkaufZeitraumPicker();
            flpFilterButtons = new System.Windows.Forms.FlowLayoutPanel();
            btnRefresh = new System.Windows.Forms.Button();
            btnDeleteFilters = new System.Windows.Forms.Button();
            stbVorgang = new privaNix.CustomizableSearchTextBox();
            tlpFilter.SuspendLayout();
            flpFilterButtons.SuspendLayout();
            SuspendLayout();
            // 
            // tlpFilter
            // 
            tlpFilter.AutoSize = true;
            tlpFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpFilter.ColumnCount = 9;
            tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpFilter.Controls.Add(cmbShopScx, 2, 1);
            tlpFilter.Controls.Add(cmbAmazonKonto, 1, 1);
            tlpFilter.Controls.Add(cmbFehlercode, 4, 1);
            tlpFilter.Controls.Add(stbPosition, 1, 0);
            tlpFilter.Controls.Add(cmbPlattform, 0, 1);
            tlpFilter.Controls.Add(cmbFirma, 3, 1);
            tlpFilter.Controls.Add(externeRechnungZeitraumPicker, 8, 0);
            tlpFilter.Controls.Add(flpFilterButtons, 2, 0);
            tlpFilter.Controls.Add(stbVorgang, 0, 0);
            tlpFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpFilter.Location = new System.Drawing.Point(0, 0);
            tlpFilter.Name = "tlpFilter";
            tlpFilter.RowCount = 2;
            tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpFilter.Size = new System.Drawing.Size(980, 56);
            tlpFilter.TabIndex = 0;
            // 
            // cmbShopScx
            // 
            cmbShopScx.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbShopScx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbShopScx.FormattingEnabled = true;
            cmbShopScx.Location = new System.Drawing.Point(335, 31);
            cmbShopScx.Name = "cmbShopScx";
            cmbShopScx.Size = new System.Drawing.Size(160, 21);
            cmbShopScx.TabIndex = 5;
            cmbShopScx.DropDown += cmbShopScx_DropDown;
            // 
            // cmbAmazonKonto
            // 
            cmbAmazonKonto.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbAmazonKonto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbAmazonKonto.FormattingEnabled = true;
            cmbAmazonKonto.Location = new System.Drawing.Point(169, 31);
            cmbAmazonKonto.Name = "cmbAmazonKonto";
            cmbAmazonKonto.Size = new System.Drawing.Size(160, 21);
            cmbAmazonKonto.TabIndex = 4;
            cmbAmazonKonto.DropDown += cmbAmazonKonto_DropDown;
            // 
            // cmbFehlercode
            // 
            cmbFehlercode.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbFehlercode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbFehlercode.FormattingEnabled = true;
            cmbFehlercode.Location = new System.Drawing.Point(667, 31);
            cmbFehlercode.Name = "cmbFehlercode";
            cmbFehlercode.Size = new System.Drawing.Size(160, 21);
            cmbFehlercode.TabIndex = 7;
            cmbFehlercode.DropDown += cmbFehlercode_DropDown;
            // 
            // stbPosition
            // 
            stbPosition.AllowExactSearch = true;
            stbPosition.CueText = "Position";
            stbPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            stbPosition.Location = new System.Drawing.Point(169, 3);
            stbPosition.Name = "stbPosition";
            stbPosition.SearchFields = null;
            stbPosition.Size = new System.Drawing.Size(160, 20);
            stbPosition.TabIndex = 1;
            stbPosition.Search += stbGeneric_Search;
            // 
            // cmbPlattform
            // 
            cmbPlattform.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbPlattform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPlattform.FormattingEnabled = true;
            cmbPlattform.Location = new System.Drawing.Point(3, 31);
            cmbPlattform.Name = "cmbPlattform";
            cmbPlattform.Size = new System.Drawing.Size(160, 21);
            cmbPlattform.TabIndex = 3;
            cmbPlattform.DropDown += cmbPlattform_DropDown;
            // 
            // cmbFirma
            // 
            cmbFirma.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbFirma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbFirma.FormattingEnabled = true;
            cmbFirma.Location = new System.Drawing.Point(501, 31);
            cmbFirma.Name = "cmbFirma";
            cmbFirma.Size = new System.Drawing.Size(160, 21);
            cmbFirma.TabIndex = 6;
            cmbFirma.DropDown += cmbFirma_DropDown;
            // 
            // externeRechnungZeitraumPicker
            // 
            externeRechnungZeitraumPicker.AutoSize = true;
            externeRechnungZeitraumPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            externeRechnungZeitraumPicker.Location = new System.Drawing.Point(830, 0);
            externeRechnungZeitraumPicker.Margin = new System.Windows.Forms.Padding(0);
            externeRechnungZeitraumPicker.Name = "externeRechnungZeitraumPicker";
            tlpFilter.SetRowSpan(externeRechnungZeitraumPicker, 2);
            externeRechnungZeitraumPicker.Size = new System.Drawing.Size(150, 56);
            externeRechnungZeitraumPicker.TabIndex = 8;
            // 
            // flpFilterButtons
            // 
            flpFilterButtons.Controls.Add(btnRefresh);
            flpFilterButtons.Controls.Add(btnDeleteFilters);
            flpFilterButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            flpFilterButtons.Location = new System.Drawing.Point(332, 0);
            flpFilterButtons.Margin = new System.Windows.Forms.Padding(0);
            flpFilterButtons.Name = "flpFilterButtons";
            flpFilterButtons.Size = new System.Drawing.Size(166, 28);
            flpFilterButtons.TabIndex = 2;
            // 
            // btnRefresh
            // 
            btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            btnRefresh.Image = melveFen.Properties.Resources.refresh;
            btnRefresh.Location = new System.Drawing.Point(3, 3);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(20, 21);
            btnRefresh.TabIndex = 0;
            btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Click += btnRefresh_Click;
            // 
            // btnDeleteFilters
            // 
            btnDeleteFilters.BackColor = System.Drawing.SystemColors.Control;
            btnDeleteFilters.Image = (System.Drawing.Image)resources.GetObject("btnDeleteFilters.Image");
            btnDeleteFilters.Location = new System.Drawing.Point(29, 3);
            btnDeleteFilters.Name = "btnDeleteFilters";
            btnDeleteFilters.Size = new System.Drawing.Size(20, 21);
            btnDeleteFilters.TabIndex = 1;
            btnDeleteFilters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnDeleteFilters.UseVisualStyleBackColor = true;
            btnDeleteFilters.Click += btnDeleteFilters_Click;
            // 
            // stbVorgang
            // 
            stbVorgang.AllowExactSearch = true;
            stbVorgang.CueText = "Vorgang";
            stbVorgang.Dock = System.Windows.Forms.DockStyle.Fill;
            stbVorgang.Location = new System.Drawing.Point(3, 3);
            stbVorgang.Name = "stbVorgang";
            stbVorgang.SearchFields = null;
            stbVorgang.Size = new System.Drawing.Size(160, 20);
            stbVorgang.TabIndex = 0;
            stbVorgang.Search += stbGeneric_Search;
            // 
            // FilterControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(tlpFilter);
            Name = "FilterControl";
            Size = new System.Drawing.Size(980, 56);
            tlpFilter.ResumeLayout(false);
            tlpFilter.PerformLayout();
            flpFilterButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cmbShopScx;
        private System.Windows.Forms.ComboBox cmbAmazonKonto;
        private System.Windows.Forms.ComboBox cmbFehlercode;
        private System.Windows.Forms.TableLayoutPanel tlpFilter;
        private privaNix.VerkaufZeitraumPicker externeRechnungZeitraumPicker;
        private System.Windows.Forms.FlowLayoutPanel flpFilterButtons;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnDeleteFilters;
        private privaNix.CustomizableSearchTextBox stbVorgang;
        private System.Windows.Forms.ComboBox cmbFirma;
        private System.Windows.Forms.ComboBox cmbPlattform;
        private privaNix.CustomizableSearchTextBox stbPosition;
    }
}
