namespace melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls.Sitzungen
{
    partial class LogsitzungSelectorControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The shared entry control has no parent to dispose it while no session is shown.
                _logeintragControl.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode vcsAbgleichNode = new System.Windows.Forms.TreeNode("VCS/IDU-Abgleich");
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tvMain = new privaNix.MasterDetailTreeView();
            this.tvStatusIcons = new System.Windows.Forms.ImageList(this.components);
            this.ctrlFilter = new LogsitzungFilterControl();
            this.gbAktuelleSitzung = new System.Windows.Forms.GroupBox();
            this.tlpSitzungsdetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblSitzungZeitraum = new System.Windows.Forms.Label();
            this.lblSitzungName = new System.Windows.Forms.Label();
            this.lblSitzungDurchgeführt = new System.Windows.Forms.Label();
            this.lblSitzungDurchgeführtAuf = new System.Windows.Forms.Label();
            this.lblSitzungErgebnis = new System.Windows.Forms.Label();
            this.tlpMain.SuspendLayout();
            this.gbAktuelleSitzung.SuspendLayout();
            this.tlpSitzungsdetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tvMain, 0, 1);
            this.tlpMain.Controls.Add(this.ctrlFilter, 0, 0);
            this.tlpMain.Controls.Add(this.gbAktuelleSitzung, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tlpMain.Size = new System.Drawing.Size(382, 656);
            this.tlpMain.TabIndex = 0;
            // 
            // tvMain
            // 
            this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMain.ImageIndex = 0;
            this.tvMain.ImageList = this.tvStatusIcons;
            this.tvMain.Location = new System.Drawing.Point(3, 63);
            this.tvMain.Name = "tvMain";
            vcsAbgleichNode.Name = "tnVCSAbgleich";
            vcsAbgleichNode.Text = "VCS/IDU-Abgleich";
            this.tvMain.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            vcsAbgleichNode});
            this.tvMain.SelectedImageIndex = 0;
            this.tvMain.Size = new System.Drawing.Size(376, 340);
            this.tvMain.TabIndex = 0;
            // 
            // tvStatusIcons
            // 
            this.tvStatusIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ctrlFilter
            // 
            this.ctrlFilter.AutoSize = true;
            this.ctrlFilter.DataSource = null;
            this.ctrlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlFilter.Location = new System.Drawing.Point(3, 3);
            this.ctrlFilter.Name = "ctrlFilter";
            this.ctrlFilter.Size = new System.Drawing.Size(376, 54);
            this.ctrlFilter.TabIndex = 1;
            // 
            // gbAktuelleSitzung
            // 
            this.gbAktuelleSitzung.AutoSize = true;
            this.gbAktuelleSitzung.Controls.Add(this.tlpSitzungsdetails);
            this.gbAktuelleSitzung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAktuelleSitzung.Location = new System.Drawing.Point(3, 409);
            this.gbAktuelleSitzung.Name = "gbAktuelleSitzung";
            this.gbAktuelleSitzung.Size = new System.Drawing.Size(376, 244);
            this.gbAktuelleSitzung.TabIndex = 2;
            this.gbAktuelleSitzung.TabStop = false;
            this.gbAktuelleSitzung.Text = "Gewählte Sitzung";
            // 
            // tlpSitzungsdetails
            // 
            this.tlpSitzungsdetails.ColumnCount = 1;
            this.tlpSitzungsdetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSitzungsdetails.Controls.Add(this.lblSitzungZeitraum, 0, 1);
            this.tlpSitzungsdetails.Controls.Add(this.lblSitzungName, 0, 0);
            this.tlpSitzungsdetails.Controls.Add(this.lblSitzungDurchgeführt, 0, 2);
            this.tlpSitzungsdetails.Controls.Add(this.lblSitzungDurchgeführtAuf, 0, 3);
            this.tlpSitzungsdetails.Controls.Add(this.lblSitzungErgebnis, 0, 4);
            this.tlpSitzungsdetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSitzungsdetails.Location = new System.Drawing.Point(3, 16);
            this.tlpSitzungsdetails.Name = "tlpSitzungsdetails";
            this.tlpSitzungsdetails.RowCount = 7;
            this.tlpSitzungsdetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSitzungsdetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSitzungsdetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSitzungsdetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSitzungsdetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSitzungsdetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSitzungsdetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSitzungsdetails.Size = new System.Drawing.Size(370, 225);
            this.tlpSitzungsdetails.TabIndex = 0;
            // 
            // lblSitzungZeitraum
            // 
            this.lblSitzungZeitraum.AutoSize = true;
            this.lblSitzungZeitraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSitzungZeitraum.Location = new System.Drawing.Point(3, 31);
            this.lblSitzungZeitraum.Name = "lblSitzungZeitraum";
            this.lblSitzungZeitraum.Size = new System.Drawing.Size(364, 13);
            this.lblSitzungZeitraum.TabIndex = 0;
            this.lblSitzungZeitraum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSitzungName
            // 
            this.lblSitzungName.AutoSize = true;
            this.lblSitzungName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSitzungName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSitzungName.Location = new System.Drawing.Point(3, 12);
            this.lblSitzungName.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.lblSitzungName.Name = "lblSitzungName";
            this.lblSitzungName.Size = new System.Drawing.Size(364, 13);
            this.lblSitzungName.TabIndex = 1;
            this.lblSitzungName.Text = "Keine Sitzung gewählt";
            this.lblSitzungName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSitzungDurchgeführt
            // 
            this.lblSitzungDurchgeführt.AutoSize = true;
            this.lblSitzungDurchgeführt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSitzungDurchgeführt.Location = new System.Drawing.Point(3, 44);
            this.lblSitzungDurchgeführt.Name = "lblSitzungDurchgeführt";
            this.lblSitzungDurchgeführt.Size = new System.Drawing.Size(364, 13);
            this.lblSitzungDurchgeführt.TabIndex = 2;
            // 
            // lblSitzungDurchgeführtAuf
            // 
            this.lblSitzungDurchgeführtAuf.AutoSize = true;
            this.lblSitzungDurchgeführtAuf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSitzungDurchgeführtAuf.Location = new System.Drawing.Point(3, 57);
            this.lblSitzungDurchgeführtAuf.Name = "lblSitzungDurchgeführtAuf";
            this.lblSitzungDurchgeführtAuf.Size = new System.Drawing.Size(364, 13);
            this.lblSitzungDurchgeführtAuf.TabIndex = 3;
            this.lblSitzungDurchgeführtAuf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSitzungErgebnis
            // 
            this.lblSitzungErgebnis.AutoSize = true;
            this.lblSitzungErgebnis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSitzungErgebnis.Location = new System.Drawing.Point(3, 70);
            this.lblSitzungErgebnis.Name = "lblSitzungErgebnis";
            this.lblSitzungErgebnis.Size = new System.Drawing.Size(364, 13);
            this.lblSitzungErgebnis.TabIndex = 7;
            this.lblSitzungErgebnis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LogsitzungSelectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "LogsitzungSelectorControl";
            this.Size = new System.Drawing.Size(382, 656);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbAktuelleSitzung.ResumeLayout(false);
            this.tlpSitzungsdetails.ResumeLayout(false);
            this.tlpSitzungsdetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private privaNix.MasterDetailTreeView tvMain;
        private LogsitzungFilterControl ctrlFilter;
        private System.Windows.Forms.GroupBox gbAktuelleSitzung;
        private System.Windows.Forms.TableLayoutPanel tlpSitzungsdetails;
        private System.Windows.Forms.Label lblSitzungZeitraum;
        private System.Windows.Forms.Label lblSitzungName;
        private System.Windows.Forms.Label lblSitzungDurchgeführt;
        private System.Windows.Forms.Label lblSitzungDurchgeführtAuf;
        private System.Windows.Forms.Label lblSitzungErgebnis;
        private System.Windows.Forms.ImageList tvStatusIcons;
    }
}
