namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.DPD
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class DpdShippingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DpdShippingForm));
            this.footer = new privaNix.cylatroDialogFooter();
            this.dpdShippingControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.DPD.DpdShippingControl();
            this.header = new melveFen.WPF.DialogHeader.DialogHeader();
            this.SuspendLayout();
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.SystemColors.Control;
			this.footer.Buttons.Add((privaNix.cylatroFooterItem)(resources.GetObject("footer.Buttons")));
			this.footer.Buttons.Add((privaNix.cylatroFooterItem)(resources.GetObject("footer.Buttons1")));
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 378);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(800, 36);
            this.footer.TabIndex = 2;
            this.footer.Text = "cylatroDialogFooter1";
            // 
            // dpdShippingControl
            // 
            this.dpdShippingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dpdShippingControl.Location = new System.Drawing.Point(0, 50);
            this.dpdShippingControl.Name = "dpdShippingControl";
            this.dpdShippingControl.Size = new System.Drawing.Size(800, 328);
            this.dpdShippingControl.TabIndex = 0;
            // 
            // header
            // 
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.HeaderDescription = "Konfigurieren Sie mit welchen Einstellungen die Pakete an den DPD Cloud Service g" +
    "emeldet werden.";
            this.header.HeaderTitle = "DPD Cloud Service Einstellungen für {0}";
            this.header.HotlinkTitle = "Dokumentation";
            this.header.HotlinkUrl = "http://docs.example/wiki/Logistikerverwaltung";
            this.header.IconImage = melveFen.Properties.Resources.jtlicon;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.MaximumSize = new System.Drawing.Size(4000, 50);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(800, 50);
            this.header.TabIndex = 4;
            // 
            // DpdShippingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 414);
            this.Controls.Add(this.dpdShippingControl);
            this.Controls.Add(this.header);
            this.Controls.Add(this.footer);
            this.MaximumSize = new System.Drawing.Size(816, 452);
            this.MinimumSize = new System.Drawing.Size(816, 452);
            this.Name = "DpdShippingForm";
            this.Text = "DPD Cloud Service";
            this.ResumeLayout(false);

        }

        #endregion

        private DpdShippingControl dpdShippingControl;
        private melveFen.WPF.DialogHeader.DialogHeader header;
        private privaNix.cylatroDialogFooter footer;
    }
}
