namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung
{
    public partial class ArtikelDruckbeschreibungenControl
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
            this.grbDruckbeschreibungen = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDruckname = new System.Windows.Forms.Label();
            this.lblDruckBeschreibung = new System.Windows.Forms.Label();
            this.txtDruckname = new System.Windows.Forms.TextBox();
            this.txtDruckbeschreibung = new System.Windows.Forms.TextBox();
            this.grbDruckbeschreibungen.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbDruckbeschreibungen
            // 
            this.grbDruckbeschreibungen.AutoSize = true;
            this.grbDruckbeschreibungen.Controls.Add(this.tableLayoutPanel1);
            this.grbDruckbeschreibungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbDruckbeschreibungen.Location = new System.Drawing.Point(0, 0);
            this.grbDruckbeschreibungen.Name = "grbDruckbeschreibungen";
            this.grbDruckbeschreibungen.Size = new System.Drawing.Size(553, 185);
            this.grbDruckbeschreibungen.TabIndex = 0;
            this.grbDruckbeschreibungen.TabStop = false;
            this.grbDruckbeschreibungen.Text = "Druckbeschreibung";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblDruckname, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDruckBeschreibung, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtDruckname, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtDruckbeschreibung, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(547, 166);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblDruckname
            // 
            this.lblDruckname.AutoSize = true;
            this.lblDruckname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDruckname.Location = new System.Drawing.Point(3, 0);
            this.lblDruckname.Name = "lblDruckname";
            this.lblDruckname.Size = new System.Drawing.Size(95, 54);
            this.lblDruckname.TabIndex = 0;
            this.lblDruckname.Text = "Artikel Druckname";
            // 
            // lblDruckBeschreibung
            // 
            this.lblDruckBeschreibung.AutoSize = true;
            this.lblDruckBeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDruckBeschreibung.Location = new System.Drawing.Point(3, 64);
            this.lblDruckBeschreibung.Name = "lblDruckBeschreibung";
            this.lblDruckBeschreibung.Size = new System.Drawing.Size(95, 102);
            this.lblDruckBeschreibung.TabIndex = 1;
            this.lblDruckBeschreibung.Text = "Artikel Druckbeschreibung";
            // 
            // txtDruckname
            // 
            this.txtDruckname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDruckname.Location = new System.Drawing.Point(104, 3);
            this.txtDruckname.Multiline = true;
            this.txtDruckname.Name = "txtDruckname";
            this.txtDruckname.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDruckname.Size = new System.Drawing.Size(440, 48);
            this.txtDruckname.TabIndex = 1;
            // 
            // txtDruckbeschreibung
            // 
            this.txtDruckbeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDruckbeschreibung.Location = new System.Drawing.Point(104, 67);
            this.txtDruckbeschreibung.Multiline = true;
            this.txtDruckbeschreibung.Name = "txtDruckbeschreibung";
            this.txtDruckbeschreibung.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDruckbeschreibung.Size = new System.Drawing.Size(440, 96);
            this.txtDruckbeschreibung.TabIndex = 2;
            // 
            // ArtikelDruckbeschreibungenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbDruckbeschreibungen);
            this.Name = "ArtikelDruckbeschreibungenControl";
            this.Size = new System.Drawing.Size(553, 185);
            this.grbDruckbeschreibungen.ResumeLayout(false);
            this.grbDruckbeschreibungen.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private global::System.Windows.Forms.GroupBox grbDruckbeschreibungen;
        private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private global::System.Windows.Forms.Label lblDruckname;
        private global::System.Windows.Forms.Label lblDruckBeschreibung;
        private global::System.Windows.Forms.TextBox txtDruckname;
        private global::System.Windows.Forms.TextBox txtDruckbeschreibung;
    }
}
