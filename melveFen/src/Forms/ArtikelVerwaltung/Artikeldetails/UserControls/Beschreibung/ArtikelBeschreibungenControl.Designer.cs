namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung
{
    partial class ArtikelBeschreibungenControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBeschreibungen = new System.Windows.Forms.GroupBox();
            this.TLPBeschreibungen = new System.Windows.Forms.TableLayoutPanel();
            this.beschreibungDruckBeschreibungen = new ArtikelDruckbeschreibungenControl();
            this.beschreibungTextWebShopBeschreibungen = new ArtikelWebshopBeschreibungenControl();
            this.artikelSprachePlattformcontrol1 = new ArtikelSprachePlattformControl();
            this.grpBeschreibungen.SuspendLayout();
            this.TLPBeschreibungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBeschreibungen
            // 
            this.grpBeschreibungen.Controls.Add(this.TLPBeschreibungen);
            this.grpBeschreibungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBeschreibungen.Location = new System.Drawing.Point(0, 0);
            this.grpBeschreibungen.Name = "grpBeschreibungen";
            this.grpBeschreibungen.Size = new System.Drawing.Size(900, 508);
            this.grpBeschreibungen.TabIndex = 0;
            this.grpBeschreibungen.TabStop = false;
            this.grpBeschreibungen.Text = "Beschreibungen";
            // 
            // TLPBeschreibungen
            // 
            this.TLPBeschreibungen.ColumnCount = 2;
            this.TLPBeschreibungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.TLPBeschreibungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.TLPBeschreibungen.Controls.Add(this.beschreibungDruckBeschreibungen, 0, 2);
            this.TLPBeschreibungen.Controls.Add(this.beschreibungTextWebShopBeschreibungen, 0, 1);
            this.TLPBeschreibungen.Controls.Add(this.artikelSprachePlattformcontrol1, 1, 0);
            this.TLPBeschreibungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPBeschreibungen.Location = new System.Drawing.Point(3, 16);
            this.TLPBeschreibungen.Name = "TLPBeschreibungen";
            this.TLPBeschreibungen.RowCount = 3;
            this.TLPBeschreibungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPBeschreibungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPBeschreibungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPBeschreibungen.Size = new System.Drawing.Size(894, 489);
            this.TLPBeschreibungen.TabIndex = 0;
            // 
            // beschreibungDruckBeschreibungen
            // 
            this.TLPBeschreibungen.SetColumnSpan(this.beschreibungDruckBeschreibungen, 2);
            this.beschreibungDruckBeschreibungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beschreibungDruckBeschreibungen.Location = new System.Drawing.Point(3, 266);
            this.beschreibungDruckBeschreibungen.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.beschreibungDruckBeschreibungen.Name = "beschreibungDruckBeschreibungen";
            this.beschreibungDruckBeschreibungen.Size = new System.Drawing.Size(888, 220);
            this.beschreibungDruckBeschreibungen.TabIndex = 3;
            // 
            // beschreibungTextWebShopBeschreibungen
            // 
            this.TLPBeschreibungen.SetColumnSpan(this.beschreibungTextWebShopBeschreibungen, 2);
            this.beschreibungTextWebShopBeschreibungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beschreibungTextWebShopBeschreibungen.Location = new System.Drawing.Point(3, 36);
            this.beschreibungTextWebShopBeschreibungen.Name = "beschreibungTextWebShopBeschreibungen";
            this.beschreibungTextWebShopBeschreibungen.Size = new System.Drawing.Size(888, 222);
            this.beschreibungTextWebShopBeschreibungen.TabIndex = 2;
            // 
            // artikelSprachePlattformcontrol1
            // 
            this.artikelSprachePlattformcontrol1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.artikelSprachePlattformcontrol1.Location = new System.Drawing.Point(539, 3);
            this.artikelSprachePlattformcontrol1.Name = "artikelSprachePlattformcontrol1";
            this.artikelSprachePlattformcontrol1.Size = new System.Drawing.Size(352, 27);
            this.artikelSprachePlattformcontrol1.TabIndex = 4;
            // 
            // ArtikelBeschreibungenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBeschreibungen);
            this.Name = "ArtikelBeschreibungenControl";
            this.Size = new System.Drawing.Size(900, 508);
            this.grpBeschreibungen.ResumeLayout(false);
            this.TLPBeschreibungen.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBeschreibungen;
        private System.Windows.Forms.TableLayoutPanel TLPBeschreibungen;
        private ArtikelDruckbeschreibungenControl beschreibungDruckBeschreibungen;
        private ArtikelWebshopBeschreibungenControl beschreibungTextWebShopBeschreibungen;
        private ArtikelSprachePlattformControl artikelSprachePlattformcontrol1;

    }
}
