namespace melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls.Sitzungen
{
    partial class LogsitzungFilterControl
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            lblZeitraum = new System.Windows.Forms.Label();
            lblStatus = new System.Windows.Forms.Label();
            cmbZeitraum = new System.Windows.Forms.ComboBox();
            cmbStatus = new System.Windows.Forms.ComboBox();
            lblDarstelungstyp = new System.Windows.Forms.Label();
            cmbDarstellungstyp = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            tlpMain.SuspendLayout();
            SuspendLayout();
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.Controls.Add(lblZeitraum, 0, 1);
            tlpMain.Controls.Add(lblStatus, 0, 2);
            tlpMain.Controls.Add(cmbZeitraum, 1, 1);
            tlpMain.Controls.Add(cmbStatus, 1, 2);
            tlpMain.Controls.Add(lblDarstelungstyp, 0, 0);
            tlpMain.Controls.Add(cmbDarstellungstyp, 1, 0);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Margin = new System.Windows.Forms.Padding(4);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 4;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.Size = new System.Drawing.Size(200, 185);
            tlpMain.TabIndex = 0;
            // 
            // lblZeitraum
            // 
            lblZeitraum.AutoSize = true;
            lblZeitraum.Dock = System.Windows.Forms.DockStyle.Fill;
            lblZeitraum.Location = new System.Drawing.Point(4, 30);
            lblZeitraum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblZeitraum.Name = "lblZeitraum";
            lblZeitraum.Size = new System.Drawing.Size(68, 32);
            lblZeitraum.TabIndex = 0;
            lblZeitraum.Text = "Zeitraum:";
            lblZeitraum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            lblStatus.Location = new System.Drawing.Point(4, 62);
            lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(68, 32);
            lblStatus.TabIndex = 2;
            lblStatus.Text = "Status:";
            lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbZeitraum
            // 
            cmbZeitraum.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbZeitraum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbZeitraum.FormattingEnabled = true;
            cmbZeitraum.Location = new System.Drawing.Point(80, 34);
            cmbZeitraum.Margin = new System.Windows.Forms.Padding(4);
            cmbZeitraum.Name = "cmbZeitraum";
            cmbZeitraum.Size = new System.Drawing.Size(116, 24);
            cmbZeitraum.TabIndex = 1;
            // 
            // cmbStatus
            // 
            cmbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbStatus.FormattingEnabled = true;
            cmbStatus.Location = new System.Drawing.Point(80, 66);
            cmbStatus.Margin = new System.Windows.Forms.Padding(4);
            cmbStatus.Name = "cmbStatus";
            cmbStatus.Size = new System.Drawing.Size(116, 24);
            cmbStatus.TabIndex = 3;
            // 
            // lblDarstelungstyp
            // 
            lblDarstelungstyp.AutoSize = true;
            lblDarstelungstyp.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDarstelungstyp.Location = new System.Drawing.Point(3, 0);
            lblDarstelungstyp.Name = "lblDarstelungstyp";
            lblDarstelungstyp.Size = new System.Drawing.Size(70, 30);
            lblDarstelungstyp.TabIndex = 4;
            lblDarstelungstyp.Text = "Filtertyp:";
            lblDarstelungstyp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDarstellungstyp
            // 
            cmbDarstellungstyp.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbDarstellungstyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDarstellungstyp.FormattingEnabled = true;
            cmbDarstellungstyp.Location = new System.Drawing.Point(79, 3);
            cmbDarstellungstyp.Name = "cmbDarstellungstyp";
            cmbDarstellungstyp.Size = new System.Drawing.Size(118, 24);
            cmbDarstellungstyp.TabIndex = 5;
            // 
            // LogsitzungFilterControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "LogsitzungFilterControl";
            Size = new System.Drawing.Size(200, 185);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblZeitraum;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cmbZeitraum;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label lblDarstelungstyp;
        private System.Windows.Forms.ComboBox cmbDarstellungstyp;
    }
}
