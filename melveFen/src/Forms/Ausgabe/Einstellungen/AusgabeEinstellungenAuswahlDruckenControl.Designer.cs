namespace melveFen.Forms.Ausgabe.Einstellungen
{
   sealed partial class AusgabeEinstellungenAuswahlDruckenControl
   {
      /// <summary>
      /// Erforderliche Designervariable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.TableLayoutPanel tlpMain;
      private System.Windows.Forms.Label lblFormular;
      private System.Windows.Forms.ComboBox cmbFormular;
      private System.Windows.Forms.Label lblDrucker1;
      private System.Windows.Forms.Label lblDrucker2;
      private System.Windows.Forms.ComboBox cmbDrucker1;
      private System.Windows.Forms.ComboBox cmbDrucker2;
      private System.Windows.Forms.Label lblKopien1;
      private System.Windows.Forms.Label lblKopien2;
      private System.Windows.Forms.NumericUpDown nudKopien1;
      private System.Windows.Forms.NumericUpDown nudKopien2;
      private System.Windows.Forms.ErrorProvider errorProvider1;
      private System.Windows.Forms.Button btnVorschau;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private System.Windows.Forms.CheckBox cbAktivieren;
      private privaNix.Separator separator1;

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
         this.components = new System.ComponentModel.Container();
         this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
         this.btnVorschau = new System.Windows.Forms.Button();
         this.lblFormular = new System.Windows.Forms.Label();
         this.cmbFormular = new System.Windows.Forms.ComboBox();
         this.lblDrucker1 = new System.Windows.Forms.Label();
         this.lblDrucker2 = new System.Windows.Forms.Label();
         this.cmbDrucker1 = new System.Windows.Forms.ComboBox();
         this.cmbDrucker2 = new System.Windows.Forms.ComboBox();
         this.lblKopien1 = new System.Windows.Forms.Label();
         this.lblKopien2 = new System.Windows.Forms.Label();
         this.nudKopien1 = new System.Windows.Forms.NumericUpDown();
         this.nudKopien2 = new System.Windows.Forms.NumericUpDown();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.cbAktivieren = new System.Windows.Forms.CheckBox();
         this.separator1 = new privaNix.Separator();
         this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
         this.tlpMain.SuspendLayout();
         ((global::System.ComponentModel.ISupportInitialize)(this.nudKopien1)).BeginInit();
         ((global::System.ComponentModel.ISupportInitialize)(this.nudKopien2)).BeginInit();
         this.tableLayoutPanel1.SuspendLayout();
         ((global::System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
         this.SuspendLayout();
         // 
         // tlpMain
         // 
         this.tlpMain.AutoSize = true;
         this.tlpMain.ColumnCount = 5;
         this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
         this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
         this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
         this.tlpMain.Controls.Add(this.btnVorschau, 4, 1);
         this.tlpMain.Controls.Add(this.lblFormular, 1, 1);
         this.tlpMain.Controls.Add(this.cmbFormular, 2, 2);
         this.tlpMain.Controls.Add(this.lblDrucker1, 1, 4);
         this.tlpMain.Controls.Add(this.lblDrucker2, 1, 7);
         this.tlpMain.Controls.Add(this.cmbDrucker1, 2, 4);
         this.tlpMain.Controls.Add(this.cmbDrucker2, 2, 7);
         this.tlpMain.Controls.Add(this.lblKopien1, 3, 4);
         this.tlpMain.Controls.Add(this.lblKopien2, 3, 7);
         this.tlpMain.Controls.Add(this.nudKopien1, 4, 5);
         this.tlpMain.Controls.Add(this.nudKopien2, 4, 8);
         this.tlpMain.Controls.Add(this.tableLayoutPanel1, 0, 0);
         this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tlpMain.Location = new System.Drawing.Point(0, 0);
         this.tlpMain.Name = "tlpMain";
         this.tlpMain.RowCount = 10;
         this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tlpMain.Size = new System.Drawing.Size(420, 109);
         this.tlpMain.TabIndex = 0;
         // 
         // btnVorschau
         // 
         this.btnVorschau.AutoSize = true;
         this.btnVorschau.Dock = System.Windows.Forms.DockStyle.Fill;
         this.btnVorschau.Location = new System.Drawing.Point(342, 26);
         this.btnVorschau.Name = "btnVorschau";
         this.tlpMain.SetRowSpan(this.btnVorschau, 3);
         this.btnVorschau.Size = new System.Drawing.Size(75, 23);
         this.btnVorschau.TabIndex = 0;
         this.btnVorschau.Text = "Vorschau";
         this.btnVorschau.UseVisualStyleBackColor = true;
         // 
         // lblFormular
         // 
         this.lblFormular.AutoSize = true;
         this.lblFormular.Dock = System.Windows.Forms.DockStyle.Fill;
         this.lblFormular.Location = new System.Drawing.Point(20, 23);
         this.lblFormular.Name = "lblFormular";
         this.tlpMain.SetRowSpan(this.lblFormular, 3);
         this.lblFormular.Size = new System.Drawing.Size(104, 29);
         this.lblFormular.TabIndex = 1;
         this.lblFormular.Text = "&Vorlagenset:";
         this.lblFormular.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // cmbFormular
         // 
         this.tlpMain.SetColumnSpan(this.cmbFormular, 2);
         this.cmbFormular.Dock = System.Windows.Forms.DockStyle.Fill;
         this.cmbFormular.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbFormular.FormattingEnabled = true;
         this.cmbFormular.Location = new System.Drawing.Point(130, 27);
         this.cmbFormular.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.cmbFormular.Name = "cmbFormular";
         this.cmbFormular.Size = new System.Drawing.Size(206, 21);
         this.cmbFormular.TabIndex = 2;
         // 
         // lblDrucker1
         // 
         this.lblDrucker1.AutoSize = true;
         this.lblDrucker1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.lblDrucker1.Location = new System.Drawing.Point(20, 52);
         this.lblDrucker1.Name = "lblDrucker1";
         this.tlpMain.SetRowSpan(this.lblDrucker1, 3);
         this.lblDrucker1.Size = new System.Drawing.Size(104, 27);
         this.lblDrucker1.TabIndex = 3;
         this.lblDrucker1.Text = "Drucker #&1:";
         this.lblDrucker1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // lblDrucker2
         // 
         this.lblDrucker2.AutoSize = true;
         this.lblDrucker2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.lblDrucker2.Location = new System.Drawing.Point(20, 79);
         this.lblDrucker2.Name = "lblDrucker2";
         this.tlpMain.SetRowSpan(this.lblDrucker2, 3);
         this.lblDrucker2.Size = new System.Drawing.Size(104, 30);
         this.lblDrucker2.TabIndex = 7;
         this.lblDrucker2.Text = "Drucker #&2:";
         this.lblDrucker2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // cmbDrucker1
         // 
         this.cmbDrucker1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.cmbDrucker1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbDrucker1.FormattingEnabled = true;
         this.cmbDrucker1.Location = new System.Drawing.Point(130, 55);
         this.cmbDrucker1.Name = "cmbDrucker1";
         this.tlpMain.SetRowSpan(this.cmbDrucker1, 3);
         this.cmbDrucker1.Size = new System.Drawing.Size(132, 21);
         this.cmbDrucker1.TabIndex = 4;
         // 
         // cmbDrucker2
         // 
         this.cmbDrucker2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.cmbDrucker2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbDrucker2.FormattingEnabled = true;
         this.cmbDrucker2.Location = new System.Drawing.Point(130, 82);
         this.cmbDrucker2.Name = "cmbDrucker2";
         this.tlpMain.SetRowSpan(this.cmbDrucker2, 3);
         this.cmbDrucker2.Size = new System.Drawing.Size(132, 21);
         this.cmbDrucker2.TabIndex = 8;
         // 
         // lblKopien1
         // 
         this.lblKopien1.AutoSize = true;
         this.lblKopien1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.lblKopien1.Location = new System.Drawing.Point(277, 52);
         this.lblKopien1.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
         this.lblKopien1.Name = "lblKopien1";
         this.tlpMain.SetRowSpan(this.lblKopien1, 3);
         this.lblKopien1.Size = new System.Drawing.Size(59, 27);
         this.lblKopien1.TabIndex = 5;
         this.lblKopien1.Text = "E&xemplare:";
         this.lblKopien1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // lblKopien2
         // 
         this.lblKopien2.AutoSize = true;
         this.lblKopien2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.lblKopien2.Location = new System.Drawing.Point(277, 79);
         this.lblKopien2.Margin = new System.Windows.Forms.Padding(12, 0, 3, 0);
         this.lblKopien2.Name = "lblKopien2";
         this.tlpMain.SetRowSpan(this.lblKopien2, 3);
         this.lblKopien2.Size = new System.Drawing.Size(59, 30);
         this.lblKopien2.TabIndex = 9;
         this.lblKopien2.Text = "Ex&emplare:";
         this.lblKopien2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // nudKopien1
         // 
         this.nudKopien1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.nudKopien1.Location = new System.Drawing.Point(342, 55);
         this.nudKopien1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.nudKopien1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
         this.nudKopien1.Name = "nudKopien1";
         this.nudKopien1.Size = new System.Drawing.Size(75, 20);
         this.nudKopien1.TabIndex = 6;
         // 
         // nudKopien2
         // 
         this.nudKopien2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.nudKopien2.Location = new System.Drawing.Point(342, 82);
         this.nudKopien2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.nudKopien2.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
         this.nudKopien2.Name = "nudKopien2";
         this.nudKopien2.Size = new System.Drawing.Size(75, 20);
         this.nudKopien2.TabIndex = 10;
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.AutoSize = true;
         this.tableLayoutPanel1.ColumnCount = 2;
         this.tlpMain.SetColumnSpan(this.tableLayoutPanel1, 5);
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.Controls.Add(this.cbAktivieren, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.separator1, 1, 0);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 1;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.Size = new System.Drawing.Size(420, 23);
         this.tableLayoutPanel1.TabIndex = 11;
         // 
         // cbAktivieren
         // 
         this.cbAktivieren.AutoSize = true;
         this.cbAktivieren.Location = new System.Drawing.Point(3, 3);
         this.cbAktivieren.Name = "cbAktivieren";
         this.cbAktivieren.Size = new System.Drawing.Size(67, 17);
         this.cbAktivieren.TabIndex = 0;
         this.cbAktivieren.Text = "&Drucken";
         this.cbAktivieren.UseVisualStyleBackColor = true;
         // 
         // separator1
         // 
         this.separator1.AutoSize = true;
         this.separator1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.separator1.Location = new System.Drawing.Point(73, 0);
         this.separator1.Margin = new System.Windows.Forms.Padding(0);
         this.separator1.Name = "separator1";
         this.separator1.Size = new System.Drawing.Size(347, 23);
         this.separator1.TabIndex = 1;
         // 
         // errorProvider1
         // 
         this.errorProvider1.ContainerControl = this;
         // 
         // AusgabeEinstellungenDruckenControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoSize = true;
         this.Controls.Add(this.tlpMain);
         this.Name = "AusgabeEinstellungenDruckenControl";
         this.Size = new System.Drawing.Size(420, 109);
         this.tlpMain.ResumeLayout(false);
         this.tlpMain.PerformLayout();
         ((global::System.ComponentModel.ISupportInitialize)(this.nudKopien1)).EndInit();
         ((global::System.ComponentModel.ISupportInitialize)(this.nudKopien2)).EndInit();
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel1.PerformLayout();
         ((global::System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion
   }
}
