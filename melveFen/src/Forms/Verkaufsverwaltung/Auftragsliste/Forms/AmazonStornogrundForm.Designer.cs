using System.ComponentModel;
using System.Windows.Forms;
using talteNor.Binding;
using prireTec.classes.solsaTec;
using privaNix;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms
{
    public partial class AmazonStornogrundForm : talteNor.cylatroForm.cylatroForm
    {
        private ComboBoxEnumBinder<cylatroPf_amazon_bestellung_stornoBase.CancelReason> cbStornogrund;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private cylatroDialogHeader jDHmainHeader;
        private cylatroDialogFooter jDFmain;
        private GroupBox gbStornogrund;
        private ComboBox cbStornogrundWerte;
        private Label lStornogrund;
        private CheckBox cbFuerAlle;

        /// <summary>
        /// Der Designer unterstützt diese Methode nicht. Ändern Sie den Inhalt dieser Methode nicht mit dem Code-Editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonStornogrundForm));
            this.jDHmainHeader = new cylatroDialogHeader();
            this.jDFmain = new cylatroDialogFooter();
            this.gbStornogrund = new System.Windows.Forms.GroupBox();
            this.cbStornogrundWerte = new System.Windows.Forms.ComboBox();
            this.lStornogrund = new System.Windows.Forms.Label();
            this.cbFuerAlle = new System.Windows.Forms.CheckBox();
            this.gbStornogrund.SuspendLayout();
            this.SuspendLayout();
            // 
            // jDHmainHeader
            // 
            this.jDHmainHeader.BackColor = System.Drawing.Color.White;
            this.jDHmainHeader.Description = "Geben Sie den Grund an, warum Sie den Auftrag stornieren möchten.";
            this.jDHmainHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.jDHmainHeader.HelpText = "";
            this.jDHmainHeader.HelpUrl = "";
            this.jDHmainHeader.Location = new System.Drawing.Point(0, 0);
            this.jDHmainHeader.Margin = new System.Windows.Forms.Padding(0);
            this.jDHmainHeader.Name = "jDHmainHeader";
            this.jDHmainHeader.Size = new System.Drawing.Size(374, 50);
            this.jDHmainHeader.TabIndex = 0;
            this.jDHmainHeader.Text = "Amazon Stornieren";
            this.jDHmainHeader.HelpText = "";
            // 
            // jDFmain
            // 
            this.jDFmain.BackColor = System.Drawing.SystemColors.Control;
            this.jDFmain.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("jDFmain.Buttons"))));
            this.jDFmain.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("jDFmain.Buttons1"))));
            this.jDFmain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.jDFmain.Location = new System.Drawing.Point(0, 151);
            this.jDFmain.Name = "cylatroDialogFooter1";
            this.jDFmain.Size = new System.Drawing.Size(374, 42);
            this.jDFmain.TabIndex = 1;
            this.jDFmain.Text = "cylatroDialogFooter1";
            // 
            // gbStornogrund
            // 
            this.gbStornogrund.Controls.Add(this.cbFuerAlle);
            this.gbStornogrund.Controls.Add(this.cbStornogrundWerte);
            this.gbStornogrund.Controls.Add(this.lStornogrund);
            this.gbStornogrund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbStornogrund.Location = new System.Drawing.Point(0, 50);
            this.gbStornogrund.Name = "gbStornogrund";
            this.gbStornogrund.Size = new System.Drawing.Size(374, 101);
            this.gbStornogrund.TabIndex = 4;
            this.gbStornogrund.TabStop = false;
            this.gbStornogrund.Text = "Stornogrund";
            // 
            // cbStornogrundWerte
            // 
            this.cbStornogrundWerte.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbStornogrundWerte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStornogrundWerte.FormattingEnabled = true;
            this.cbStornogrundWerte.Location = new System.Drawing.Point(15, 39);
            this.cbStornogrundWerte.Name = "cbStornogrundWerte";
            this.cbStornogrundWerte.Size = new System.Drawing.Size(347, 21);
            this.cbStornogrundWerte.TabIndex = 1;
            // 
            // lStornogrund
            // 
            this.lStornogrund.AutoSize = true;
            this.lStornogrund.Location = new System.Drawing.Point(12, 18);
            this.lStornogrund.Name = "lStornogrund";
            this.lStornogrund.Size = new System.Drawing.Size(291, 13);
            this.lStornogrund.TabIndex = 0;
            this.lStornogrund.Text = "Geben Sie an, warum Sie den Auftrag stornieren möchten.";
            // 
            // cbFuerAlle
            // 
            this.cbFuerAlle.AutoSize = true;
            this.cbFuerAlle.Location = new System.Drawing.Point(15, 71);
            this.cbFuerAlle.Name = "cbFuerAlle";
            this.cbFuerAlle.Size = new System.Drawing.Size(257, 17);
            this.cbFuerAlle.TabIndex = 2;
            this.cbFuerAlle.Text = "Diesen Stornogrund auf alle ausgewählten Aufträge anwenden?";
            this.cbFuerAlle.UseVisualStyleBackColor = true;
            // 
            // AmazonStornogrundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 193);
            this.Controls.Add(this.gbStornogrund);
            this.Controls.Add(this.jDFmain);
            this.Controls.Add(this.jDHmainHeader);
            this.MinimumSize = new System.Drawing.Size(390, 232);
            this.Name = "AmazonStornogrundForm";
            this.Text = "Amazon Stornieren";
            this.gbStornogrund.ResumeLayout(false);
            this.gbStornogrund.PerformLayout();
            this.ResumeLayout(false);

        }

        #region Vom Windows Form-Designer generierter Code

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
        #endregion
    }
}
