namespace melveFen.Forms.TorveTo.Forms.Logbuch
{
    partial class DetailsControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grbAllgemein = new System.Windows.Forms.GroupBox();
            this.tlpAllgemein = new System.Windows.Forms.TableLayoutPanel();
            this.lblDatum = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLogLevel = new System.Windows.Forms.Label();
            this.lblAufgabenTyp = new System.Windows.Forms.Label();
            this.lblDatumWert = new System.Windows.Forms.Label();
            this.lblLogLevelWert = new System.Windows.Forms.Label();
            this.grbMeldung = new System.Windows.Forms.GroupBox();
            this.tblAufgabe = new System.Windows.Forms.TableLayoutPanel();
            this.txtMeldung = new System.Windows.Forms.TextBox();
            this.lblMeldungVonWert = new System.Windows.Forms.Label();
            this.lblMeldungVon = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.grbAllgemein.SuspendLayout();
            this.tlpAllgemein.SuspendLayout();
            this.grbMeldung.SuspendLayout();
            this.tblAufgabe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel1.Controls.Add(this.grbAllgemein, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grbMeldung, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(2180, 336);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // grbAllgemein
            // 
            this.grbAllgemein.Controls.Add(this.tlpAllgemein);
            this.grbAllgemein.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbAllgemein.Location = new System.Drawing.Point(4, 4);
            this.grbAllgemein.Margin = new System.Windows.Forms.Padding(4);
            this.grbAllgemein.Name = "grbAllgemein";
            this.grbAllgemein.Padding = new System.Windows.Forms.Padding(4);
            this.grbAllgemein.Size = new System.Drawing.Size(755, 328);
            this.grbAllgemein.TabIndex = 0;
            this.grbAllgemein.TabStop = false;
            this.grbAllgemein.Text = "Allgemein";
            // 
            // tlpAllgemein
            // 
            this.tlpAllgemein.ColumnCount = 4;
            this.tlpAllgemein.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAllgemein.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAllgemein.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAllgemein.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAllgemein.Controls.Add(this.lblDatum, 0, 0);
            this.tlpAllgemein.Controls.Add(this.label2, 2, 1);
            this.tlpAllgemein.Controls.Add(this.lblLogLevel, 0, 1);
            this.tlpAllgemein.Controls.Add(this.lblAufgabenTyp, 2, 0);
            this.tlpAllgemein.Controls.Add(this.lblDatumWert, 1, 0);
            this.tlpAllgemein.Controls.Add(this.lblLogLevelWert, 1, 1);
            this.tlpAllgemein.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAllgemein.Location = new System.Drawing.Point(4, 19);
            this.tlpAllgemein.Margin = new System.Windows.Forms.Padding(0);
            this.tlpAllgemein.Name = "tlpAllgemein";
            this.tlpAllgemein.RowCount = 3;
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpAllgemein.Size = new System.Drawing.Size(747, 305);
            this.tlpAllgemein.TabIndex = 0;
            // 
            // lblDatum
            // 
            this.lblDatum.AutoSize = true;
            this.lblDatum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDatum.Location = new System.Drawing.Point(8, 0);
            this.lblDatum.Margin = new System.Windows.Forms.Padding(8, 0, 4, 0);
            this.lblDatum.Name = "lblDatum";
            this.lblDatum.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblDatum.Size = new System.Drawing.Size(70, 21);
            this.lblDatum.TabIndex = 0;
            this.lblDatum.Text = "Datum:";
            this.lblDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(363, 21);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.label2.Size = new System.Drawing.Size(102, 21);
            this.label2.TabIndex = 1;
            this.label2.Text = "Aufgaben-ID:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLogLevel
            // 
            this.lblLogLevel.AutoSize = true;
            this.lblLogLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogLevel.Location = new System.Drawing.Point(8, 21);
            this.lblLogLevel.Margin = new System.Windows.Forms.Padding(8, 0, 4, 0);
            this.lblLogLevel.Name = "lblLogLevel";
            this.lblLogLevel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblLogLevel.Size = new System.Drawing.Size(70, 21);
            this.lblLogLevel.TabIndex = 1;
            this.lblLogLevel.Text = "LogLevel:";
            this.lblLogLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAufgabenTyp
            // 
            this.lblAufgabenTyp.AutoSize = true;
            this.lblAufgabenTyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAufgabenTyp.Location = new System.Drawing.Point(363, 0);
            this.lblAufgabenTyp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAufgabenTyp.Name = "lblAufgabenTyp";
            this.lblAufgabenTyp.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblAufgabenTyp.Size = new System.Drawing.Size(102, 21);
            this.lblAufgabenTyp.TabIndex = 0;
            this.lblAufgabenTyp.Text = "Aufgaben-Typ:";
            this.lblAufgabenTyp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDatumWert
            // 
            this.lblDatumWert.AutoSize = true;
            this.lblDatumWert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDatumWert.Location = new System.Drawing.Point(86, 0);
            this.lblDatumWert.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDatumWert.Name = "lblDatumWert";
            this.lblDatumWert.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblDatumWert.Size = new System.Drawing.Size(269, 21);
            this.lblDatumWert.TabIndex = 0;
            this.lblDatumWert.Text = "01.01.2001";
            this.lblDatumWert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLogLevelWert
            // 
            this.lblLogLevelWert.AutoSize = true;
            this.lblLogLevelWert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogLevelWert.Location = new System.Drawing.Point(86, 21);
            this.lblLogLevelWert.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLogLevelWert.Name = "lblLogLevelWert";
            this.lblLogLevelWert.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblLogLevelWert.Size = new System.Drawing.Size(269, 21);
            this.lblLogLevelWert.TabIndex = 1;
            this.lblLogLevelWert.Text = "Debug";
            this.lblLogLevelWert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grbMeldung
            // 
            this.grbMeldung.Controls.Add(this.tblAufgabe);
            this.grbMeldung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbMeldung.Location = new System.Drawing.Point(767, 4);
            this.grbMeldung.Margin = new System.Windows.Forms.Padding(4);
            this.grbMeldung.Name = "grbMeldung";
            this.grbMeldung.Padding = new System.Windows.Forms.Padding(4);
            this.grbMeldung.Size = new System.Drawing.Size(1409, 328);
            this.grbMeldung.TabIndex = 0;
            this.grbMeldung.TabStop = false;
            this.grbMeldung.Text = "Meldung";
            // 
            // tblAufgabe
            // 
            this.tblAufgabe.ColumnCount = 2;
            this.tblAufgabe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAufgabe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAufgabe.Controls.Add(this.txtMeldung, 0, 1);
            this.tblAufgabe.Controls.Add(this.lblMeldungVonWert, 1, 0);
            this.tblAufgabe.Controls.Add(this.lblMeldungVon, 0, 0);
            this.tblAufgabe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAufgabe.Location = new System.Drawing.Point(4, 19);
            this.tblAufgabe.Margin = new System.Windows.Forms.Padding(4);
            this.tblAufgabe.Name = "tblAufgabe";
            this.tblAufgabe.RowCount = 2;
            this.tblAufgabe.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAufgabe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAufgabe.Size = new System.Drawing.Size(1401, 305);
            this.tblAufgabe.TabIndex = 0;
            // 
            // txtMeldung
            // 
            this.txtMeldung.BackColor = System.Drawing.Color.White;
            this.tblAufgabe.SetColumnSpan(this.txtMeldung, 2);
            this.txtMeldung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMeldung.Location = new System.Drawing.Point(4, 25);
            this.txtMeldung.Margin = new System.Windows.Forms.Padding(4);
            this.txtMeldung.Multiline = true;
            this.txtMeldung.Name = "txtMeldung";
            this.txtMeldung.ReadOnly = true;
            this.txtMeldung.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMeldung.Size = new System.Drawing.Size(1393, 276);
            this.txtMeldung.TabIndex = 2;
            // 
            // lblMeldungVonWert
            // 
            this.lblMeldungVonWert.AutoSize = true;
            this.lblMeldungVonWert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMeldungVonWert.Location = new System.Drawing.Point(197, 0);
            this.lblMeldungVonWert.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMeldungVonWert.Name = "lblMeldungVonWert";
            this.lblMeldungVonWert.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblMeldungVonWert.Size = new System.Drawing.Size(1200, 21);
            this.lblMeldungVonWert.TabIndex = 1;
            this.lblMeldungVonWert.Text = "Wawi";
            this.lblMeldungVonWert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMeldungVon
            // 
            this.lblMeldungVon.AutoSize = true;
            this.lblMeldungVon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMeldungVon.Location = new System.Drawing.Point(8, 0);
            this.lblMeldungVon.Margin = new System.Windows.Forms.Padding(8, 0, 4, 0);
            this.lblMeldungVon.Name = "lblMeldungVon";
            this.lblMeldungVon.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblMeldungVon.Size = new System.Drawing.Size(181, 21);
            this.lblMeldungVon.TabIndex = 1;
            this.lblMeldungVon.Text = "Meldung wurde erstellt von:";
            this.lblMeldungVon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // DetailsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "DetailsControl";
            this.Size = new System.Drawing.Size(2180, 336);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grbAllgemein.ResumeLayout(false);
            this.tlpAllgemein.ResumeLayout(false);
            this.tlpAllgemein.PerformLayout();
            this.grbMeldung.ResumeLayout(false);
            this.tblAufgabe.ResumeLayout(false);
            this.tblAufgabe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grbAllgemein;
        private System.Windows.Forms.GroupBox grbMeldung;
        private System.Windows.Forms.TableLayoutPanel tlpAllgemein;
        private System.Windows.Forms.Label lblDatum;
        private System.Windows.Forms.Label lblLogLevel;
        private System.Windows.Forms.Label lblMeldungVon;
        private System.Windows.Forms.Label lblDatumWert;
        private System.Windows.Forms.Label lblLogLevelWert;
        private System.Windows.Forms.Label lblMeldungVonWert;
        private System.Windows.Forms.TextBox txtMeldung;
        private System.Windows.Forms.TableLayoutPanel tblAufgabe;
        private System.Windows.Forms.Label lblAufgabenTyp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
