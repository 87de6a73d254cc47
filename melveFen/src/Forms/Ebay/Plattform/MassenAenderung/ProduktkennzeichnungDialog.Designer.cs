namespace melveFen.Forms.Ebay.Plattform.MassenAenderung
{
    partial class ProduktkennzeichnungDialog
    {
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProduktkennzeichnungDialog));
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.ebayProduktkennzeichnungControl1 = new melveFen.Forms.Ebay.Modules.EbayProduktkennzeichnungControl();
            this.SuspendLayout();
            //
            // cylatroDialogFooter1
            //
            ((System.Windows.Forms.Control)this.cylatroDialogFooter1).BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject(Resources.Gtng4kKMEx65i9OL_e("ZMdj9bSLdaEeN/E+Dq7lXJMbu3Spmq2Ge6b+x5xQGdI=")))));
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject(Resources.Gtng4kKMEx65i9OL_e("gv0YrzvsEDqFpU7oHFjLwUC1jC72Dq2nPePwv4DKxTA=")))));
            ((System.Windows.Forms.Control)this.cylatroDialogFooter1).Dock = System.Windows.Forms.DockStyle.Bottom;
            ((System.Windows.Forms.Control)this.cylatroDialogFooter1).Location = new System.Drawing.Point(0, 95);
            ((System.Windows.Forms.Control)this.cylatroDialogFooter1).Name = Resources.Gtng4kKMEx65i9OL_e("+VkH3GdcSWQJlRZjv8mxOpg4LtwUJvunkXeteRX2HX0=");
            ((System.Windows.Forms.Control)this.cylatroDialogFooter1).Size = new System.Drawing.Size(344, 42);
            ((System.Windows.Forms.Control)this.cylatroDialogFooter1).TabIndex = 2;
            ((System.Windows.Forms.Control)this.cylatroDialogFooter1).Text = Resources.Gtng4kKMEx65i9OL_e("2fUjuCADdx1MYAHGHh5ucA==");
            //
            // cylatroDialogHeader1
            //
            ((System.Windows.Forms.Control)this.cylatroDialogHeader1).BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "";
            ((System.Windows.Forms.Control)this.cylatroDialogHeader1).Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            ((System.Windows.Forms.Control)this.cylatroDialogHeader1).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)this.cylatroDialogHeader1).Margin = new System.Windows.Forms.Padding(0);
            ((System.Windows.Forms.Control)this.cylatroDialogHeader1).Name = Resources.Gtng4kKMEx65i9OL_e("MvqxGyKFgVEij1RekehFyXBRXubzVQ2QQV4VtzR9M24=");
            ((System.Windows.Forms.Control)this.cylatroDialogHeader1).Size = new System.Drawing.Size(344, 50);
            ((System.Windows.Forms.Control)this.cylatroDialogHeader1).TabIndex = 0;
            ((System.Windows.Forms.Control)this.cylatroDialogHeader1).Text = Resources.Gtng4kKMEx65i9OL_e("QzOoVjqkzBycg7acQkw0Z7k0VcGXIe+Cyle/xs6iNlo=");
            this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject(Resources.Gtng4kKMEx65i9OL_e("QAsbrUTUGgxgY2VH5Nnut3YP+5nIYek5mxokQGZG4fw="))));
            this.cylatroDialogHeader1.TextResourceName = "";
            //
            // ebayProduktkennzeichnungControl1
            //
            ((System.Windows.Forms.Control)this.ebayProduktkennzeichnungControl1).AutoSize = true;
            this.ebayProduktkennzeichnungControl1.DataSource = (prireTec.Ebay.ProduktKennzeichnungsFelder)0;
            ((System.Windows.Forms.Control)this.ebayProduktkennzeichnungControl1).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)this.ebayProduktkennzeichnungControl1).Location = new System.Drawing.Point(0, 50);
            ((System.Windows.Forms.Control)this.ebayProduktkennzeichnungControl1).Name = Resources.Gtng4kKMEx65i9OL_e("VzCrw3NW1oXshQch+HUz/BiCTdl2DwAX17LO6eFKO/g=");
            ((System.Windows.Forms.Control)this.ebayProduktkennzeichnungControl1).Size = new System.Drawing.Size(344, 45);
            ((System.Windows.Forms.Control)this.ebayProduktkennzeichnungControl1).TabIndex = 1;
            //
            // ProduktkennzeichnungDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 137);
            this.Controls.Add(this.ebayProduktkennzeichnungControl1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.MinimumSize = new System.Drawing.Size(360, 175);
            this.Name = Resources.Gtng4kKMEx65i9OL_e("9CsHW7+CbAI/Jwdu7K5Xk6Zezqi3uGq0O0MjyDLqxi4=");
            this.Text = Resources.Gtng4kKMEx65i9OL_e("BsuXDroaTvVOQaMiJJ7mdgW5Ia5kxg3u9SK831ZauZ0=");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private melveFen.Forms.Ebay.Modules.EbayProduktkennzeichnungControl ebayProduktkennzeichnungControl1;
    }
}
