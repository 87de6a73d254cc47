/*
 * Modal dialog that asks the user to pick a category in the WawiKategorienBrowser and set two
 * check-box options, and exposes the result through read-only properties for the caller to read
 * once it closes with OK. The constructor first builds the controls in InitializeComponent, then
 * takes the footer's OK and Cancel buttons and attaches validation to OK. The dialog closes with
 * OK only when a category is selected and a root selection comes with the integration option
 * checked.
 */
namespace melveFen.Forms.Ebay.EbayLeecher
{
    using System.Windows.Forms;
    using privaNix;
    using prireTec.classes.solsaTec;

    public class ArtikelErstellenDialog : talteNor.cylatroForm.cylatroForm
    {
        private System.ComponentModel.IContainer components;
        private cylatroDialogHeader cylatroDialogHeader1;
        private cylatroDialogFooter cylatroDialogFooter1;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private talteNor.WawiKategorienBrowser WawiKategorienBrowser;
        private CheckBox chkEbayKategorienImWawiHinzufuegen;
        private CheckBox checkBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtikelErstellenDialog));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.WawiKategorienBrowser = new talteNor.WawiKategorienBrowser();
            this.chkEbayKategorienImWawiHinzufuegen = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.WawiKategorienBrowser, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkEbayKategorienImWawiHinzufuegen, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBox1, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(439, 394);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bitte wählen Sie die Warenkategorie aus.";
            // 
            // WawiKategorienBrowser
            // 
            this.WawiKategorienBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WawiKategorienBrowser.Location = new System.Drawing.Point(3, 16);
            this.WawiKategorienBrowser.Name = "WawiKategorienBrowser";
            this.WawiKategorienBrowser.Size = new System.Drawing.Size(433, 329);
            this.WawiKategorienBrowser.TabIndex = 1;
            // 
            // chkEbayKategorienImWawiHinzufuegen
            // 
            this.chkEbayKategorienImWawiHinzufuegen.AutoSize = true;
            this.chkEbayKategorienImWawiHinzufuegen.Checked = true;
            this.chkEbayKategorienImWawiHinzufuegen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEbayKategorienImWawiHinzufuegen.Location = new System.Drawing.Point(3, 351);
            this.chkEbayKategorienImWawiHinzufuegen.Name = "chkEbayKategorienImWawiHinzufuegen";
            this.chkEbayKategorienImWawiHinzufuegen.Size = new System.Drawing.Size(214, 17);
            this.chkEbayKategorienImWawiHinzufuegen.TabIndex = 2;
            this.chkEbayKategorienImWawiHinzufuegen.Text = "eBay Kategorien in Warenkategorien anlegen";
            this.chkEbayKategorienImWawiHinzufuegen.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(3, 374);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(221, 17);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "Vorhandene Zuordnungen überschreiben";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons1"))));
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 444);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(439, 42);
            this.cylatroDialogFooter1.TabIndex = 1;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Description";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.HelpImage")));
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(439, 50);
            this.cylatroDialogHeader1.TabIndex = 2;
            this.cylatroDialogHeader1.Text = "Artikel von eBay auf Basis der ausgewählten Kategorie erstellen.";
            this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // ArtikelErstellenDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 486);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.MinimumSize = new System.Drawing.Size(455, 524);
            this.Name = "ArtikelErstellenDialog";
            this.Text = "Bestehende Artikel anhand einer eBay Kategorie herunterladen";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        public ArtikelErstellenDialog()
        {
            this.InitializeComponent();

            // This runs after InitializeComponent, which adds the footer buttons from resources.
            Button buttonOk = this.cylatroDialogFooter1.getButton(cylatroFooterType.eOK);
            buttonOk.TabIndex = 0;
            this.AcceptButton = buttonOk;
            Button buttonCancel = this.cylatroDialogFooter1.getButton(cylatroFooterType.eCancel);
            buttonCancel.TabIndex = 1;
            buttonCancel.DialogResult = DialogResult.Cancel;

            // OK gets no DialogResult of its own, so returning early keeps the dialog open, and
            // only the assignment at the end closes it.
            buttonOk.Click += delegate
                {
                    if (this.WawiKategorienBrowser.IsNoCategorySelected)
                    {
                        cylatroMessageBox.Show("Bitte wählen Sie in der Warenkategorienansicht mindestens eine Kategorie aus.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    // Example: root selected with the check box cleared shows the error and the
                    // dialog stays open; checking the box or picking a subcategory lets it pass.
                    if (this.IsRootCategorySelected && !this.ebayKategorienInWawiIntegrieren)
                    {
                        cylatroMessageBox.Show("Sie müssen entweder in einer Unterkategorie erstellen oder die Option \"eBay Kategorien in die Warenkategorien integrieren\" aktivieren.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    this.DialogResult = DialogResult.OK;
                };
        }

        public cylatroKategorie SelectedKategorie
        {
            get
            {
                return this.WawiKategorienBrowser.SelectedKategorie;
            }
        }

        public bool IsRootCategorySelected
        {
            get
            {
                return this.WawiKategorienBrowser.IsRootCategorySelected;
            }
        }

        /// <summary>
        /// Checked by default, so this is true unless the user clears it.
        /// </summary>
        public bool ebayKategorienInWawiIntegrieren
        {
            get
            {
                return this.chkEbayKategorienImWawiHinzufuegen.Checked;
            }
        }

        /// <summary>
        /// Unchecked by default.
        /// </summary>
        public bool vorhandeneZuordnungenUeberschreiben
        {
            get
            {
                return this.checkBox1.Checked;
            }
        }
    }
}
