namespace melveFen.Forms.Einstellungen.Globale.Ausgabe
{
	partial class AusgabeEinstellungenControl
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
			if (disposing)
				components?.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AusgabeEinstellungenControl));
			this.errorProvider = new System.Windows.Forms.ErrorProvider(components);
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.gbKleinunternehmer = new System.Windows.Forms.GroupBox();
			this.tlpKleinunternehmer = new System.Windows.Forms.TableLayoutPanel();
			this.cbKleinunternehmer = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.gbPdfAusgabe = new System.Windows.Forms.GroupBox();
			this.gbDeprecated = new System.Windows.Forms.GroupBox();
			this.tlpPdfAusgabe = new System.Windows.Forms.TableLayoutPanel();
			this.tlpVeraltet = new System.Windows.Forms.TableLayoutPanel();
			this.lblVeralteteFormulareInfo = new System.Windows.Forms.Label();
			this.cbVeraltetNettoPreiseBenutzen = new System.Windows.Forms.CheckBox();
			this.txtVeraltetIGLText = new System.Windows.Forms.TextBox();
			this.txtVeraltetUstFreiText = new System.Windows.Forms.TextBox();
			this.txtVeraltetReverseChargeText = new System.Windows.Forms.TextBox();
			this.txtVeraltetZahlungszielText = new System.Windows.Forms.TextBox();
			this.lblVeraltetIGLText = new System.Windows.Forms.Label();
			this.lblVeraltetUstFreiText = new System.Windows.Forms.Label();
			this.lblVeraltetReverseChargeText = new System.Windows.Forms.Label();
			this.lblVeraltetZahlungszielText = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.tlpMain.SuspendLayout();
			this.gbKleinunternehmer.SuspendLayout();
			this.tlpKleinunternehmer.SuspendLayout();
			this.gbPdfAusgabe.SuspendLayout();
			this.gbDeprecated.SuspendLayout();
			this.tlpVeraltet.SuspendLayout();
			this.SuspendLayout();
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// tlpMain
			// 
			this.tlpMain.AutoSize = true;
			this.tlpMain.ColumnCount = 2;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpMain.Controls.Add(this.gbKleinunternehmer, 0, 0);
			this.tlpMain.Controls.Add(this.gbPdfAusgabe, 0, 1);
			this.tlpMain.Controls.Add(this.gbDeprecated, 1, 1);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 3;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMain.Size = new System.Drawing.Size(725, 580);
			this.tlpMain.TabIndex = 0;
			// 
			// gbKleinunternehmer
			// 
			this.tlpMain.SetColumnSpan(this.gbKleinunternehmer, 2);
			this.gbKleinunternehmer.AutoSize = true;
			this.gbKleinunternehmer.Controls.Add(this.tlpKleinunternehmer);
			this.gbKleinunternehmer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbKleinunternehmer.Location = new System.Drawing.Point(3, 3);
			this.gbKleinunternehmer.Name = "gbKleinunternehmer";
			this.gbKleinunternehmer.Size = new System.Drawing.Size(719, 82);
			this.gbKleinunternehmer.TabIndex = 0;
			this.gbKleinunternehmer.TabStop = false;
			this.gbKleinunternehmer.Text = "Kleinunternehmer-Regelung";
			// 
			// tlpKleinunternehmer
			// 
			this.tlpKleinunternehmer.AutoSize = true;
			this.tlpKleinunternehmer.ColumnCount = 1;
			this.tlpKleinunternehmer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpKleinunternehmer.Controls.Add(this.cbKleinunternehmer, 0, 1);
			this.tlpKleinunternehmer.Controls.Add(this.label1, 0, 0);
			this.tlpKleinunternehmer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpKleinunternehmer.Location = new System.Drawing.Point(3, 16);
			this.tlpKleinunternehmer.Name = "tlpKleinunternehmer";
			this.tlpKleinunternehmer.RowCount = 2;
			this.tlpKleinunternehmer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tlpKleinunternehmer.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpKleinunternehmer.Size = new System.Drawing.Size(713, 63);
			this.tlpKleinunternehmer.TabIndex = 0;
			// 
			// cbKleinunternehmer
			// 
			this.cbKleinunternehmer.AutoSize = true;
			this.cbKleinunternehmer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbKleinunternehmer.Location = new System.Drawing.Point(20, 43);
			this.cbKleinunternehmer.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
			this.cbKleinunternehmer.Name = "cbKleinunternehmer";
			this.cbKleinunternehmer.Size = new System.Drawing.Size(690, 17);
			this.cbKleinunternehmer.TabIndex = 1;
			this.cbKleinunternehmer.Text = "Formulare entsprechend für Kleinunternehmer ausgeben (keine MwSt ausweisen)";
			this.cbKleinunternehmer.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(707, 40);
			this.label1.TabIndex = 2;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// gbPdfAusgabe
			// 
			this.gbPdfAusgabe.Controls.Add(this.tlpPdfAusgabe);
			this.gbPdfAusgabe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbPdfAusgabe.Location = new System.Drawing.Point(3, 91);
			this.gbPdfAusgabe.Name = "gbPdfAusgabe";
			this.gbPdfAusgabe.Size = new System.Drawing.Size(356, 466);
			this.gbPdfAusgabe.TabIndex = 1;
			this.gbPdfAusgabe.TabStop = false;
			this.gbPdfAusgabe.Text = "PDF-Ausgabe";
			// 
			// gbDeprecated
			// 
			this.gbDeprecated.Controls.Add(this.tlpVeraltet);
			this.gbDeprecated.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbDeprecated.Location = new System.Drawing.Point(365, 91);
			this.gbDeprecated.Name = "gbDeprecated";
			this.gbDeprecated.Size = new System.Drawing.Size(357, 466);
			this.gbDeprecated.TabIndex = 2;
			this.gbDeprecated.TabStop = false;
			this.gbDeprecated.Text = "Einstellungen für Formulare vor CYLATRO-Wawi 1.4";
			// 
			// tlpPdfAusgabe
			// 
			this.tlpPdfAusgabe.AutoSize = true;
			this.tlpPdfAusgabe.ColumnCount = 2;
			this.tlpPdfAusgabe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpPdfAusgabe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpPdfAusgabe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpPdfAusgabe.Location = new System.Drawing.Point(3, 16);
			this.tlpPdfAusgabe.Name = "tlpPdfAusgabe";
			this.tlpPdfAusgabe.RowCount = 2;
			this.tlpPdfAusgabe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpPdfAusgabe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpPdfAusgabe.Size = new System.Drawing.Size(350, 447);
			this.tlpPdfAusgabe.TabIndex = 0;
			// 
			// tlpVeraltet
			// 
			this.tlpVeraltet.AutoSize = true;
			this.tlpVeraltet.ColumnCount = 2;
			this.tlpVeraltet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpVeraltet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpVeraltet.Controls.Add(this.lblVeralteteFormulareInfo, 0, 0);
			this.tlpVeraltet.Controls.Add(this.cbVeraltetNettoPreiseBenutzen, 0, 1);
			this.tlpVeraltet.Controls.Add(this.txtVeraltetIGLText, 1, 2);
			this.tlpVeraltet.Controls.Add(this.txtVeraltetUstFreiText, 1, 3);
			this.tlpVeraltet.Controls.Add(this.txtVeraltetReverseChargeText, 1, 4);
			this.tlpVeraltet.Controls.Add(this.txtVeraltetZahlungszielText, 1, 5);
			this.tlpVeraltet.Controls.Add(this.lblVeraltetIGLText, 0, 2);
			this.tlpVeraltet.Controls.Add(this.lblVeraltetUstFreiText, 0, 3);
			this.tlpVeraltet.Controls.Add(this.lblVeraltetReverseChargeText, 0, 4);
			this.tlpVeraltet.Controls.Add(this.lblVeraltetZahlungszielText, 0, 5);
			this.tlpVeraltet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpVeraltet.Location = new System.Drawing.Point(3, 16);
			this.tlpVeraltet.Name = "tlpVeraltet";
			this.tlpVeraltet.RowCount = 6;
			this.tlpVeraltet.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpVeraltet.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpVeraltet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpVeraltet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpVeraltet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpVeraltet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpVeraltet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpVeraltet.Size = new System.Drawing.Size(351, 447);
			this.tlpVeraltet.TabIndex = 0;
			// 
			// lblVeralteteFormulareInfo
			// 
			this.lblVeralteteFormulareInfo.AutoSize = true;
			this.tlpVeraltet.SetColumnSpan(this.lblVeralteteFormulareInfo, 2);
			this.lblVeralteteFormulareInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblVeralteteFormulareInfo.Location = new System.Drawing.Point(3, 0);
			this.lblVeralteteFormulareInfo.Name = "lblVeralteteFormulareInfo";
			this.lblVeralteteFormulareInfo.Size = new System.Drawing.Size(345, 52);
			this.lblVeralteteFormulareInfo.TabIndex = 0;
			this.lblVeralteteFormulareInfo.Text = "Mit der CYLATRO-Wawi Version 1.4 wurde die Formularverwaltung überarbeitet. Die in die" +
				"sem Bereich angebotenen Optionen gelten nur für Vorlagen, die mit einer CYLATRO-Wawi" +
				"-Version vor 1.4 angelegt worden sind.";
			// 
			// cbVeraltetNettoPreiseBenutzen
			// 
			this.cbVeraltetNettoPreiseBenutzen.AutoSize = true;
			this.tlpVeraltet.SetColumnSpan(this.cbVeraltetNettoPreiseBenutzen, 2);
			this.cbVeraltetNettoPreiseBenutzen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbVeraltetNettoPreiseBenutzen.Location = new System.Drawing.Point(3, 55);
			this.cbVeraltetNettoPreiseBenutzen.Name = "cbVeraltetNettoPreiseBenutzen";
			this.cbVeraltetNettoPreiseBenutzen.Size = new System.Drawing.Size(345, 17);
			this.cbVeraltetNettoPreiseBenutzen.TabIndex = 1;
			this.cbVeraltetNettoPreiseBenutzen.Text = "Preisangaben in Netto";
			this.cbVeraltetNettoPreiseBenutzen.UseVisualStyleBackColor = true;
			// 
			// txtVeraltetIGLText
			// 
			this.txtVeraltetIGLText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtVeraltetIGLText.Location = new System.Drawing.Point(102, 78);
			this.txtVeraltetIGLText.Multiline = true;
			this.txtVeraltetIGLText.Name = "txtVeraltetIGLText";
			this.txtVeraltetIGLText.Size = new System.Drawing.Size(246, 87);
			this.txtVeraltetIGLText.TabIndex = 2;
			// 
			// txtVeraltetUstFreiText
			// 
			this.txtVeraltetUstFreiText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtVeraltetUstFreiText.Location = new System.Drawing.Point(102, 171);
			this.txtVeraltetUstFreiText.Multiline = true;
			this.txtVeraltetUstFreiText.Name = "txtVeraltetUstFreiText";
			this.txtVeraltetUstFreiText.Size = new System.Drawing.Size(246, 87);
			this.txtVeraltetUstFreiText.TabIndex = 3;
			// 
			// txtVeraltetReverseChargeText
			// 
			this.txtVeraltetReverseChargeText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtVeraltetReverseChargeText.Location = new System.Drawing.Point(102, 264);
			this.txtVeraltetReverseChargeText.Multiline = true;
			this.txtVeraltetReverseChargeText.Name = "txtVeraltetReverseChargeText";
			this.txtVeraltetReverseChargeText.Size = new System.Drawing.Size(246, 87);
			this.txtVeraltetReverseChargeText.TabIndex = 4;
			// 
			// txtVeraltetZahlungszielText
			// 
			this.txtVeraltetZahlungszielText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtVeraltetZahlungszielText.Location = new System.Drawing.Point(102, 357);
			this.txtVeraltetZahlungszielText.Multiline = true;
			this.txtVeraltetZahlungszielText.Name = "txtVeraltetZahlungszielText";
			this.txtVeraltetZahlungszielText.Size = new System.Drawing.Size(246, 87);
			this.txtVeraltetZahlungszielText.TabIndex = 5;
			// 
			// lblVeraltetIGLText
			// 
			this.lblVeraltetIGLText.AutoSize = true;
			this.lblVeraltetIGLText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblVeraltetIGLText.Location = new System.Drawing.Point(3, 75);
			this.lblVeraltetIGLText.Name = "lblVeraltetIGLText";
			this.lblVeraltetIGLText.Size = new System.Drawing.Size(93, 93);
			this.lblVeraltetIGLText.TabIndex = 6;
			this.lblVeraltetIGLText.Text = "IGL-Text:";
			// 
			// lblVeraltetUstFreiText
			// 
			this.lblVeraltetUstFreiText.AutoSize = true;
			this.lblVeraltetUstFreiText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblVeraltetUstFreiText.Location = new System.Drawing.Point(3, 168);
			this.lblVeraltetUstFreiText.Name = "lblVeraltetUstFreiText";
			this.lblVeraltetUstFreiText.Size = new System.Drawing.Size(93, 93);
			this.lblVeraltetUstFreiText.TabIndex = 7;
			this.lblVeraltetUstFreiText.Text = "Ust.Frei-Text:";
			// 
			// lblVeraltetReverseChargeText
			// 
			this.lblVeraltetReverseChargeText.AutoSize = true;
			this.lblVeraltetReverseChargeText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblVeraltetReverseChargeText.Location = new System.Drawing.Point(3, 261);
			this.lblVeraltetReverseChargeText.Name = "lblVeraltetReverseChargeText";
			this.lblVeraltetReverseChargeText.Size = new System.Drawing.Size(93, 93);
			this.lblVeraltetReverseChargeText.TabIndex = 8;
			this.lblVeraltetReverseChargeText.Text = "Reverse-Charge-\r\nVerfahren-Text:";
			// 
			// lblVeraltetZahlungszielText
			// 
			this.lblVeraltetZahlungszielText.AutoSize = true;
			this.lblVeraltetZahlungszielText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblVeraltetZahlungszielText.Location = new System.Drawing.Point(3, 354);
			this.lblVeraltetZahlungszielText.Name = "lblVeraltetZahlungszielText";
			this.lblVeraltetZahlungszielText.Size = new System.Drawing.Size(93, 93);
			this.lblVeraltetZahlungszielText.TabIndex = 9;
			this.lblVeraltetZahlungszielText.Text = "Zahlungsziel-Text:\r\n<T> - Tage\r\n<D> - Datum";
			// 
			// AusgabeEinstellungenControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tlpMain);
			this.Name = "AusgabeEinstellungenControl";
			this.Size = new System.Drawing.Size(725, 580);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.gbKleinunternehmer.ResumeLayout(false);
			this.gbKleinunternehmer.PerformLayout();
			this.tlpKleinunternehmer.ResumeLayout(false);
			this.tlpKleinunternehmer.PerformLayout();
			this.gbPdfAusgabe.ResumeLayout(false);
			this.gbPdfAusgabe.PerformLayout();
			this.gbDeprecated.ResumeLayout(false);
			this.gbDeprecated.PerformLayout();
			this.tlpVeraltet.ResumeLayout(false);
			this.tlpVeraltet.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private System.Windows.Forms.GroupBox gbKleinunternehmer;
		private System.Windows.Forms.TableLayoutPanel tlpKleinunternehmer;
		private System.Windows.Forms.CheckBox cbKleinunternehmer;
		private System.Windows.Forms.GroupBox gbPdfAusgabe;
		private System.Windows.Forms.TableLayoutPanel tlpPdfAusgabe;
		private System.Windows.Forms.GroupBox gbDeprecated;
		private System.Windows.Forms.TableLayoutPanel tlpVeraltet;
		private System.Windows.Forms.Label lblVeralteteFormulareInfo;
		private System.Windows.Forms.CheckBox cbVeraltetNettoPreiseBenutzen;
		private System.Windows.Forms.TextBox txtVeraltetIGLText;
		private System.Windows.Forms.TextBox txtVeraltetUstFreiText;
		private System.Windows.Forms.TextBox txtVeraltetReverseChargeText;
		private System.Windows.Forms.TextBox txtVeraltetZahlungszielText;
		private System.Windows.Forms.Label lblVeraltetIGLText;
		private System.Windows.Forms.Label lblVeraltetUstFreiText;
		private System.Windows.Forms.Label lblVeraltetReverseChargeText;
		private System.Windows.Forms.Label lblVeraltetZahlungszielText;
		private System.Windows.Forms.Label label1;
	}
}
