namespace CYLATRO.Database.Updater.Forms.Controls
{
    partial class UpdateInfoControl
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
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutUpdateinfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblHinweis = new System.Windows.Forms.Label();
            this.lblAktualisierung = new System.Windows.Forms.Label();
            this.lblAnzahl = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblAnzahlAnzeige = new System.Windows.Forms.Label();
            this.lblDatenbank = new System.Windows.Forms.Label();
            this.lblDatenbankName = new System.Windows.Forms.Label();
            this.lblArtAnzeige = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tBoxSqlDetails = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDetails = new System.Windows.Forms.Button();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnFehlerlogsAnzeigen = new System.Windows.Forms.Button();
            this.lblProgressMessage = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutUpdateinfo.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutUpdateinfo
            // 
            this.tableLayoutUpdateinfo.AutoSize = true;
            this.tableLayoutUpdateinfo.ColumnCount = 3;
            this.tableLayoutUpdateinfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutUpdateinfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutUpdateinfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutUpdateinfo.Controls.Add(this.lblHinweis, 1, 5);
            this.tableLayoutUpdateinfo.Controls.Add(this.lblAktualisierung, 0, 3);
            this.tableLayoutUpdateinfo.Controls.Add(this.lblAnzahl, 0, 2);
            this.tableLayoutUpdateinfo.Controls.Add(this.lblVersion, 1, 3);
            this.tableLayoutUpdateinfo.Controls.Add(this.lblAnzahlAnzeige, 1, 2);
            this.tableLayoutUpdateinfo.Controls.Add(this.lblDatenbank, 0, 1);
            this.tableLayoutUpdateinfo.Controls.Add(this.lblDatenbankName, 1, 1);
            this.tableLayoutUpdateinfo.Controls.Add(this.lblArtAnzeige, 0, 0);
            this.tableLayoutUpdateinfo.Controls.Add(this.progressBar1, 1, 6);
            this.tableLayoutUpdateinfo.Controls.Add(this.tBoxSqlDetails, 0, 9);
            this.tableLayoutUpdateinfo.Controls.Add(this.tableLayoutPanel3, 0, 8);
            this.tableLayoutUpdateinfo.Controls.Add(this.tableLayoutPanel4, 2, 8);
            this.tableLayoutUpdateinfo.Controls.Add(this.lblProgressMessage, 1, 7);
            this.tableLayoutUpdateinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutUpdateinfo.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutUpdateinfo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutUpdateinfo.Name = "tableLayoutUpdateinfo";
            this.tableLayoutUpdateinfo.RowCount = 10;
            this.tableLayoutUpdateinfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutUpdateinfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutUpdateinfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutUpdateinfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutUpdateinfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutUpdateinfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutUpdateinfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutUpdateinfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutUpdateinfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutUpdateinfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutUpdateinfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutUpdateinfo.Size = new System.Drawing.Size(1601, 366);
            this.tableLayoutUpdateinfo.TabIndex = 0;
            // 
            // lblHinweis
            // 
            this.lblHinweis.AutoSize = true;
            this.tableLayoutUpdateinfo.SetColumnSpan(this.lblHinweis, 2);
            this.lblHinweis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHinweis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHinweis.Location = new System.Drawing.Point(189, 69);
            this.lblHinweis.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHinweis.MinimumSize = new System.Drawing.Size(0, 37);
            this.lblHinweis.Name = "lblHinweis";
            this.lblHinweis.Size = new System.Drawing.Size(1408, 37);
            this.lblHinweis.TabIndex = 10;
            this.lblHinweis.Text = "-";
            // 
            // lblAktualisierung
            // 
            this.lblAktualisierung.AutoSize = true;
            this.lblAktualisierung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAktualisierung.Location = new System.Drawing.Point(4, 52);
            this.lblAktualisierung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAktualisierung.Name = "lblAktualisierung";
            this.lblAktualisierung.Size = new System.Drawing.Size(177, 17);
            this.lblAktualisierung.TabIndex = 8;
            this.lblAktualisierung.Text = "Aktualisierung auf Version:";
            this.lblAktualisierung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnzahl
            // 
            this.lblAnzahl.AutoSize = true;
            this.lblAnzahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnzahl.Location = new System.Drawing.Point(4, 35);
            this.lblAnzahl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAnzahl.Name = "lblAnzahl";
            this.lblAnzahl.Size = new System.Drawing.Size(177, 17);
            this.lblAnzahl.TabIndex = 3;
            this.lblAnzahl.Text = "Anzahl Torsatorn:";
            this.lblAnzahl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVersion.Location = new System.Drawing.Point(189, 52);
            this.lblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(13, 17);
            this.lblVersion.TabIndex = 9;
            this.lblVersion.Text = "-";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnzahlAnzeige
            // 
            this.lblAnzahlAnzeige.AutoSize = true;
            this.lblAnzahlAnzeige.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnzahlAnzeige.Location = new System.Drawing.Point(189, 35);
            this.lblAnzahlAnzeige.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAnzahlAnzeige.Name = "lblAnzahlAnzeige";
            this.lblAnzahlAnzeige.Size = new System.Drawing.Size(13, 17);
            this.lblAnzahlAnzeige.TabIndex = 5;
            this.lblAnzahlAnzeige.Text = "-";
            this.lblAnzahlAnzeige.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDatenbank
            // 
            this.lblDatenbank.AutoSize = true;
            this.lblDatenbank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDatenbank.Location = new System.Drawing.Point(4, 18);
            this.lblDatenbank.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDatenbank.Name = "lblDatenbank";
            this.lblDatenbank.Size = new System.Drawing.Size(177, 17);
            this.lblDatenbank.TabIndex = 1;
            this.lblDatenbank.Text = "Mandant:";
            this.lblDatenbank.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDatenbankName
            // 
            this.lblDatenbankName.AutoSize = true;
            this.lblDatenbankName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDatenbankName.Location = new System.Drawing.Point(189, 18);
            this.lblDatenbankName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDatenbankName.Name = "lblDatenbankName";
            this.lblDatenbankName.Size = new System.Drawing.Size(13, 17);
            this.lblDatenbankName.TabIndex = 2;
            this.lblDatenbankName.Text = "-";
            this.lblDatenbankName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblArtAnzeige
            // 
            this.lblArtAnzeige.AutoSize = true;
            this.tableLayoutUpdateinfo.SetColumnSpan(this.lblArtAnzeige, 2);
            this.lblArtAnzeige.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblArtAnzeige.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArtAnzeige.Location = new System.Drawing.Point(4, 0);
            this.lblArtAnzeige.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblArtAnzeige.Name = "lblArtAnzeige";
            this.lblArtAnzeige.Size = new System.Drawing.Size(198, 18);
            this.lblArtAnzeige.TabIndex = 16;
            this.lblArtAnzeige.Text = "-";
            this.lblArtAnzeige.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutUpdateinfo.SetColumnSpan(this.progressBar1, 2);
            this.progressBar1.Location = new System.Drawing.Point(189, 110);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1408, 30);
            this.progressBar1.TabIndex = 0;
            // 
            // tBoxSqlDetails
            // 
            this.tBoxSqlDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutUpdateinfo.SetColumnSpan(this.tBoxSqlDetails, 3);
            this.tBoxSqlDetails.Location = new System.Drawing.Point(4, 215);
            this.tBoxSqlDetails.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tBoxSqlDetails.Multiline = true;
            this.tBoxSqlDetails.Name = "tBoxSqlDetails";
            this.tBoxSqlDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tBoxSqlDetails.Size = new System.Drawing.Size(1593, 107);
            this.tBoxSqlDetails.TabIndex = 18;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.btnDetails, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(4, 166);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(177, 41);
            this.tableLayoutPanel3.TabIndex = 19;
            // 
            // btnDetails
            // 
            this.btnDetails.AutoSize = true;
            this.btnDetails.Location = new System.Drawing.Point(4, 4);
            this.btnDetails.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(164, 33);
            this.btnDetails.TabIndex = 19;
            this.btnDetails.Text = "Details anzeigen";
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.btnFehlerlogsAnzeigen, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(210, 166);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1387, 41);
            this.tableLayoutPanel4.TabIndex = 20;
            // 
            // btnFehlerlogsAnzeigen
            // 
            this.btnFehlerlogsAnzeigen.Enabled = false;
            this.btnFehlerlogsAnzeigen.Location = new System.Drawing.Point(1246, 4);
            this.btnFehlerlogsAnzeigen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnFehlerlogsAnzeigen.Name = "btnFehlerlogsAnzeigen";
            this.btnFehlerlogsAnzeigen.Size = new System.Drawing.Size(137, 28);
            this.btnFehlerlogsAnzeigen.TabIndex = 14;
            this.btnFehlerlogsAnzeigen.Text = "Fehler anzeigen";
            this.btnFehlerlogsAnzeigen.UseVisualStyleBackColor = true;
            // 
            // lblProgressMessage
            // 
            this.lblProgressMessage.AutoSize = true;
            this.tableLayoutUpdateinfo.SetColumnSpan(this.lblProgressMessage, 2);
            this.lblProgressMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProgressMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressMessage.Location = new System.Drawing.Point(189, 144);
            this.lblProgressMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProgressMessage.Name = "lblProgressMessage";
            this.lblProgressMessage.Size = new System.Drawing.Size(1408, 18);
            this.lblProgressMessage.TabIndex = 21;
            this.lblProgressMessage.Text = "-";
            this.lblProgressMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // UpdateInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutUpdateinfo);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "UpdateInfoControl";
            this.Size = new System.Drawing.Size(1601, 366);
            this.tableLayoutUpdateinfo.ResumeLayout(false);
            this.tableLayoutUpdateinfo.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutUpdateinfo;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblDatenbank;
        private System.Windows.Forms.Label lblDatenbankName;
        private System.Windows.Forms.Label lblAnzahl;
        private System.Windows.Forms.Label lblAnzahlAnzeige;
        private System.Windows.Forms.Label lblAktualisierung;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.Label lblArtAnzeige;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TextBox tBoxSqlDetails;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btnDetails;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button btnFehlerlogsAnzeigen;
        private System.Windows.Forms.Label lblProgressMessage;
    }
}
