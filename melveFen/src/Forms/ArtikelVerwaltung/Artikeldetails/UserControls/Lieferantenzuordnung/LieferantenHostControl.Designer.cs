namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Lieferantenzuordnung {
    partial class LieferantenHostControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.wpfContentHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // wpfContentHost
            // 
            this.wpfContentHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wpfContentHost.Location = new System.Drawing.Point(0, 0);
            this.wpfContentHost.Name = "wpfContentHost";
            this.wpfContentHost.Size = new System.Drawing.Size(150, 150);
            this.wpfContentHost.TabIndex = 0;
            this.wpfContentHost.Text = "elementHost1";
            this.wpfContentHost.Child = null;
            // 
            // LieferantenHostControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wpfContentHost);
            this.Name = "LieferantenHostControl";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Integration.ElementHost wpfContentHost;
    }
}
