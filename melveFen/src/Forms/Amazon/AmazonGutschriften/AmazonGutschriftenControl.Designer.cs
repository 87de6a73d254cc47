namespace melveFen.Forms.Amazon.AmazonGutschriften
{
    partial class AmazonGutschriftenControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            amazonGutschriftenView1 = new AmazonGutschriftenView();
            SuspendLayout();
            // 
            // amazonGutschriftenView1
            // 
            amazonGutschriftenView1.Dock = System.Windows.Forms.DockStyle.Fill;
            amazonGutschriftenView1.Location = new System.Drawing.Point(0, 0);
            amazonGutschriftenView1.Name = "amazonGutschriftenView1";
            amazonGutschriftenView1.Size = new System.Drawing.Size(1002, 470);
            amazonGutschriftenView1.TabIndex = 0;
            amazonGutschriftenView1.ZeitraumModus = prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral.AmazonZeitraum.ZeitraumModus.Tag;
            // 
            // AmazonGutschriftenControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(amazonGutschriftenView1);
            Name = "AmazonGutschriftenControl";
            Size = new System.Drawing.Size(1002, 470);
            ResumeLayout(false);
        }

        #endregion

        private AmazonGutschriftenView amazonGutschriftenView1;
    }
}
