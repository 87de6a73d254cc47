namespace melveFen.Forms.Ausgabe.Einstellungen
{
    partial class AusgabeEinstellungenAuswahlMailenControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;
        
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.tlpMain = new global::System.Windows.Forms.TableLayoutPanel();
            this.lblBcc = new global::System.Windows.Forms.Label();
            this.lblSignieren = new global::System.Windows.Forms.Label();
            this.cmbSignieren = new global::System.Windows.Forms.ComboBox();
            this.tbBcc = new global::System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            this.separator1 = new global::privaNix.Separator();
            this.cbIstAktiv = new global::System.Windows.Forms.CheckBox();
            this.errorProvider1 = new global::System.Windows.Forms.ErrorProvider(this.components);
            this.lblVorlagenset = new global::System.Windows.Forms.Label();
            this.cmbVorlagenset = new global::System.Windows.Forms.ComboBox();
            this.tlpMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpMain.Controls.Add(this.lblBcc, 1, 2);
            this.tlpMain.Controls.Add(this.lblSignieren, 1, 3);
            this.tlpMain.Controls.Add(this.cmbSignieren, 2, 3);
            this.tlpMain.Controls.Add(this.tbBcc, 2, 2);
            this.tlpMain.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tlpMain.Controls.Add(this.lblVorlagenset, 1, 1);
            this.tlpMain.Controls.Add(this.cmbVorlagenset, 2, 1);
            this.tlpMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new global::System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new global::System.Drawing.Size(400, 110);
            this.tlpMain.TabIndex = 0;
            // 
            // lblBcc
            // 
            this.lblBcc.AutoSize = true;
            this.lblBcc.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblBcc.Location = new global::System.Drawing.Point(20, 50);
            this.lblBcc.Name = "lblBcc";
            this.lblBcc.Size = new global::System.Drawing.Size(104, 26);
            this.lblBcc.TabIndex = 1;
            this.lblBcc.Text = "Blindkopie (BCC):";
            this.lblBcc.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSignieren
            // 
            this.lblSignieren.AutoSize = true;
            this.lblSignieren.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblSignieren.Location = new global::System.Drawing.Point(20, 76);
            this.lblSignieren.Name = "lblSignieren";
            this.lblSignieren.Size = new global::System.Drawing.Size(104, 27);
            this.lblSignieren.TabIndex = 2;
            this.lblSignieren.Text = "Signieren:";
            this.lblSignieren.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSignieren
            // 
            this.tlpMain.SetColumnSpan(this.cmbSignieren, 2);
            this.cmbSignieren.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.cmbSignieren.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSignieren.FormattingEnabled = true;
            this.cmbSignieren.Location = new global::System.Drawing.Point(130, 79);
            this.cmbSignieren.Name = "cmbSignieren";
            this.cmbSignieren.Size = new global::System.Drawing.Size(267, 21);
            this.cmbSignieren.TabIndex = 3;
            // 
            // tbBcc
            // 
            this.tlpMain.SetColumnSpan(this.tbBcc, 2);
            this.tbBcc.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tbBcc.Location = new global::System.Drawing.Point(130, 53);
            this.tbBcc.Name = "tbBcc";
            this.tbBcc.Size = new global::System.Drawing.Size(267, 20);
            this.tbBcc.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tlpMain.SetColumnSpan(this.tableLayoutPanel1, 5);
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.separator1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbIstAktiv, 0, 0);
            this.tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new global::System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new global::System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.Size = new global::System.Drawing.Size(400, 23);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // separator1
            // 
            this.separator1.AutoSize = true;
            this.separator1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.separator1.Location = new global::System.Drawing.Point(63, 0);
            this.separator1.Margin = new global::System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Size = new global::System.Drawing.Size(337, 23);
            this.separator1.TabIndex = 2;
            // 
            // cbIstAktiv
            // 
            this.cbIstAktiv.AutoSize = true;
            this.cbIstAktiv.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.cbIstAktiv.Location = new global::System.Drawing.Point(3, 3);
            this.cbIstAktiv.Name = "cbIstAktiv";
            this.cbIstAktiv.Size = new global::System.Drawing.Size(57, 17);
            this.cbIstAktiv.TabIndex = 0;
            this.cbIstAktiv.Text = "&Mailen";
            this.cbIstAktiv.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblVorlagenset
            // 
            this.lblVorlagenset.AutoSize = true;
            this.lblVorlagenset.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.lblVorlagenset.Location = new global::System.Drawing.Point(58, 23);
            this.lblVorlagenset.Name = "lblVorlagenset";
            this.lblVorlagenset.Size = new global::System.Drawing.Size(66, 27);
            this.lblVorlagenset.TabIndex = 7;
            this.lblVorlagenset.Text = "Vorlagenset:";
            this.lblVorlagenset.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbVorlagenset
            // 
            this.tlpMain.SetColumnSpan(this.cmbVorlagenset, 2);
            this.cmbVorlagenset.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.cmbVorlagenset.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVorlagenset.FormattingEnabled = true;
            this.cmbVorlagenset.Location = new global::System.Drawing.Point(130, 26);
            this.cmbVorlagenset.Name = "cmbVorlagenset";
            this.cmbVorlagenset.Size = new global::System.Drawing.Size(267, 21);
            this.cmbVorlagenset.TabIndex = 8;
            // 
            // AusgabeEinstellungenAuswahlMailenControl
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "AusgabeEinstellungenMailenControl";
            this.Size = new global::System.Drawing.Size(400, 110);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private global::System.Windows.Forms.TableLayoutPanel tlpMain;
        private global::System.Windows.Forms.Label lblBcc;
        private global::System.Windows.Forms.Label lblSignieren;
        private global::System.Windows.Forms.ComboBox cmbSignieren;
        private global::System.Windows.Forms.TextBox tbBcc;
        private global::System.Windows.Forms.ErrorProvider errorProvider1;
        private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private global::System.Windows.Forms.CheckBox cbIstAktiv;
        private global::privaNix.Separator separator1;
        private global::System.Windows.Forms.Label lblVorlagenset;
        private global::System.Windows.Forms.ComboBox cmbVorlagenset;
    }
}
