using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;
using talteNor;

namespace melveFen.Forms.Einkauf
{
    public class LieferantenBestellungMahnungDrucken : talteNor.cylatroForm.cylatroForm
    {
        #region Windows Form-Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LieferantenBestellungMahnungDrucken));
            this.cbVorlage = new talteNor.cylatroComboBoxAmazon();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cbDrucken = new privaNix.cylatroCheckBox();
            this.cbMailen = new privaNix.cylatroCheckBox();
            this.cbFax = new privaNix.cylatroCheckBox();
            this.SuspendLayout();
            // 
            // cbVorlage
            // 
            this.cbVorlage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbVorlage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVorlage.Filter = null;
            this.cbVorlage.FormattingEnabled = true;
            this.cbVorlage.ItemHeight = 17;
            this.cbVorlage.Location = new System.Drawing.Point(12, 56);
            this.cbVorlage.Name = "cbVorlage";
            this.cbVorlage.Size = new System.Drawing.Size(427, 23);
            this.cbVorlage.TabIndex = 1;
            this.cbVorlage.SelectedIndexChanged += new System.EventHandler(this.cbVorlage_SelectedIndexChanged);
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Hier können Sie die Druckvorlage auswählen";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(451, 50);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "Druckvorlage für die Rückstandserinnerung auswählen";
            this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnClose.Location = new System.Drawing.Point(349, 85);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnPrint.Location = new System.Drawing.Point(253, 85);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 23);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "&OK";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // cbDrucken
            // 
            this.cbDrucken.AutoSize = true;
            this.cbDrucken.Location = new System.Drawing.Point(12, 89);
            this.cbDrucken.Name = "cbDrucken";
            this.cbDrucken.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.Database;
            this.cbDrucken.Size = new System.Drawing.Size(67, 17);
            this.cbDrucken.TabIndex = 3;
            this.cbDrucken.Text = "Drucken";
            this.cbDrucken.UseVisualStyleBackColor = true;
            // 
            // cbMailen
            // 
            this.cbMailen.AutoSize = true;
            this.cbMailen.Location = new System.Drawing.Point(92, 89);
            this.cbMailen.Name = "cbMailen";
            this.cbMailen.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.Database;
            this.cbMailen.Size = new System.Drawing.Size(55, 17);
            this.cbMailen.TabIndex = 4;
            this.cbMailen.Text = "E-Mail";
            this.cbMailen.UseVisualStyleBackColor = true;
            // 
            // cbFax
            // 
            this.cbFax.AutoSize = true;
            this.cbFax.Location = new System.Drawing.Point(166, 89);
            this.cbFax.Name = "cbFax";
            this.cbFax.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.Database;
            this.cbFax.Size = new System.Drawing.Size(43, 17);
            this.cbFax.TabIndex = 5;
            this.cbFax.Text = "Fax";
            this.cbFax.UseVisualStyleBackColor = true;
            // 
            // LieferantenBestellungMahnungDrucken
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 118);
            this.ControlBox = false;
            this.Controls.Add(this.cbFax);
            this.Controls.Add(this.cbMailen);
            this.Controls.Add(this.cbDrucken);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cbVorlage);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.MaximumSize = new System.Drawing.Size(467, 156);
            this.MinimumSize = new System.Drawing.Size(467, 156);
            this.Name = "LieferantenBestellungMahnungDrucken";
            this.Text = "Rückstandserinnerung drucken";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public int kLLVorlage
        {
            get { return kDruckVorlage; }
        }

        public LieferantenBestellungMahnungDrucken(int kSprache)
        {
            InitializeComponent();
            this.cbVorlage.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.Bestellungen_Erinnerung, kSprache.ToString());
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            if (cbDrucken.Checked || cbFax.Checked || cbMailen.Checked || cylatroMessageBox.Show("Es wurde keine Art der Versendung ausgewählt (Druck, E-Mail, Fax). Dadurch wird nur die Rückstandserinnerung im Bereich 'Rückstandserinnerungen' erzeugt, welche später versendet werden kann.\r\nMöchten Sie fortfahren?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void cbVorlage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cylatroComboBoxItemAmazon item = (cylatroComboBoxItemAmazon)cbVorlage.SelectedItem;
            if (item.ValueObject != null)
                kDruckVorlage = ((prireTec.classes.solsaTec.cylatroDruckvorlage)item.ValueObject).kLLVorlage;
        }

        public bool Drucken
        {
            get { return cbDrucken.Checked; }
        }

        public bool Mailen
        {
            get { return cbMailen.Checked; }
        }

        public bool Faxen
        {
            get { return cbFax.Checked; }
        }

        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private talteNor.cylatroComboBoxAmazon cbVorlage;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnPrint;
        private privaNix.cylatroCheckBox cbDrucken;
        private privaNix.cylatroCheckBox cbMailen;
        private privaNix.cylatroCheckBox cbFax;
        private int kDruckVorlage;
    }
}
