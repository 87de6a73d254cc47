namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
	partial class ArtikelAllgemeinUserControl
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
			this.components = new System.ComponentModel.Container();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.artikelKategorienUserControl = new melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein.ArtikelKategorienUserControl();
			this.grbArtikelstatus = new System.Windows.Forms.GroupBox();
			this.cboArtikelstatus = new System.Windows.Forms.ComboBox();
			this.artikelLagerSonstigesControl = new melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein.ArtikelLagerSonstigesControl();
			this.artikelDatenControl = new melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein.ArtikelDatenControl();
			this.artikelKundengruppenUserControl = new melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein.ArtikelKundengruppenUserControl();
			this.artikelWebShopAktivUserControl = new melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein.ArtikelWebShopAktivUserControl();
			this.artikelLieferDetailsUserControl = new melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein.ArtikelLieferDetailsUserControl();
			this._artikelBestandsuebersichtControl = new melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein.ArtikelBestandsuebersichtControl();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.tlpMain.SuspendLayout();
			this.grbArtikelstatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// tlpMain
			// 
			this.tlpMain.ColumnCount = 3;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tlpMain.Controls.Add(this.artikelKategorienUserControl, 1, 0);
			this.tlpMain.Controls.Add(this.grbArtikelstatus, 1, 1);
			this.tlpMain.Controls.Add(this.artikelLagerSonstigesControl, 0, 3);
			this.tlpMain.Controls.Add(this.artikelDatenControl, 0, 0);
			this.tlpMain.Controls.Add(this.artikelKundengruppenUserControl, 0, 2);
			this.tlpMain.Controls.Add(this.artikelWebShopAktivUserControl, 2, 3);
			this.tlpMain.Controls.Add(this.artikelLieferDetailsUserControl, 1, 4);
			this.tlpMain.Controls.Add(this._artikelBestandsuebersichtControl, 1, 3);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 6;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.Size = new System.Drawing.Size(946, 619);
			this.tlpMain.TabIndex = 0;
			// 
			// artikelKategorienUserControl
			// 
			this.artikelKategorienUserControl.AutoSize = true;
			this.artikelKategorienUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.artikelKategorienUserControl.Location = new System.Drawing.Point(742, 3);
			this.artikelKategorienUserControl.Name = "artikelKategorienUserControl";
			this.artikelKategorienUserControl.Size = new System.Drawing.Size(201, 141);
			this.artikelKategorienUserControl.TabIndex = 1;
			// 
			// grbArtikelstatus
			// 
			this.grbArtikelstatus.AutoSize = true;
			this.grbArtikelstatus.Controls.Add(this.cboArtikelstatus);
			this.grbArtikelstatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grbArtikelstatus.Location = new System.Drawing.Point(742, 150);
			this.grbArtikelstatus.Name = "grbArtikelstatus";
			this.grbArtikelstatus.Size = new System.Drawing.Size(201, 44);
			this.grbArtikelstatus.TabIndex = 3;
			this.grbArtikelstatus.TabStop = false;
			this.grbArtikelstatus.Text = "Artikelstatus";
			// 
			// cboArtikelstatus
			// 
			this.cboArtikelstatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cboArtikelstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboArtikelstatus.FormattingEnabled = true;
			this.cboArtikelstatus.Location = new System.Drawing.Point(3, 16);
			this.cboArtikelstatus.Name = "cboArtikelstatus";
			this.cboArtikelstatus.Size = new System.Drawing.Size(195, 21);
			this.cboArtikelstatus.TabIndex = 0;
			// 
			// artikelLagerSonstigesControl
			// 
			this.artikelLagerSonstigesControl.AutoSize = true;
			this.artikelLagerSonstigesControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.artikelLagerSonstigesControl.Location = new System.Drawing.Point(3, 428);
			this.artikelLagerSonstigesControl.Name = "artikelLagerSonstigesControl";
			this.tlpMain.SetRowSpan(this.artikelLagerSonstigesControl, 2);
			this.artikelLagerSonstigesControl.Size = new System.Drawing.Size(423, 188);
			this.artikelLagerSonstigesControl.TabIndex = 5;
			// 
			// artikelDatenControl
			// 
			this.artikelDatenControl.AutoSize = true;
			this.tlpMain.SetColumnSpan(this.artikelDatenControl, 2);
			this.artikelDatenControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.artikelDatenControl.Location = new System.Drawing.Point(0, 0);
			this.artikelDatenControl.Margin = new System.Windows.Forms.Padding(0);
			this.artikelDatenControl.Name = "artikelDatenControl";
			this.tlpMain.SetRowSpan(this.artikelDatenControl, 2);
			this.artikelDatenControl.Size = new System.Drawing.Size(739, 197);
			this.artikelDatenControl.TabIndex = 2;
			// 
			// artikelKundengruppenUserControl
			// 
			this.artikelKundengruppenUserControl.AutoSize = true;
			this.tlpMain.SetColumnSpan(this.artikelKundengruppenUserControl, 3);
			this.artikelKundengruppenUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.artikelKundengruppenUserControl.Location = new System.Drawing.Point(0, 197);
			this.artikelKundengruppenUserControl.Margin = new System.Windows.Forms.Padding(0);
			this.artikelKundengruppenUserControl.Name = "artikelKundengruppenUserControl";
			this.artikelKundengruppenUserControl.Size = new System.Drawing.Size(946, 228);
			this.artikelKundengruppenUserControl.TabIndex = 4;
			// 
			// artikelWebShopAktivUserControl
			// 
			this.artikelWebShopAktivUserControl.AutoSize = true;
			this.artikelWebShopAktivUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.artikelWebShopAktivUserControl.Location = new System.Drawing.Point(742, 428);
			this.artikelWebShopAktivUserControl.Name = "artikelWebShopAktivUserControl";
			this.tlpMain.SetRowSpan(this.artikelWebShopAktivUserControl, 2);
			this.artikelWebShopAktivUserControl.Size = new System.Drawing.Size(201, 188);
			this.artikelWebShopAktivUserControl.TabIndex = 6;
			// 
			// ArtikelLieferDetailsUserControl
			// 
			this.artikelLieferDetailsUserControl.AutoSize = true;
			this.artikelLieferDetailsUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.artikelLieferDetailsUserControl.Location = new System.Drawing.Point(432, 518);
			this.artikelLieferDetailsUserControl.Name = "artikelLieferDetailsUserControl";
			this.artikelLieferDetailsUserControl.Size = new System.Drawing.Size(304, 98);
			this.artikelLieferDetailsUserControl.TabIndex = 7;
			// 
			// _artikelBestandsuebersichtControl
			// 
			this._artikelBestandsuebersichtControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._artikelBestandsuebersichtControl.Location = new System.Drawing.Point(432, 428);
			this._artikelBestandsuebersichtControl.Name = "_artikelBestandsuebersichtControl";
			this._artikelBestandsuebersichtControl.Size = new System.Drawing.Size(304, 84);
			this._artikelBestandsuebersichtControl.TabIndex = 8;
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			// 
			// ArtikelAllgemeinUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.tlpMain);
			this.Name = "ArtikelAllgemeinUserControl";
			this.Size = new System.Drawing.Size(946, 619);
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.grbArtikelstatus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private ArtikelDatenControl artikelDatenControl;
		private ArtikelKundengruppenUserControl artikelKundengruppenUserControl;
		private ArtikelLagerSonstigesControl artikelLagerSonstigesControl;
		private ArtikelWebShopAktivUserControl artikelWebShopAktivUserControl;
		private ArtikelKategorienUserControl artikelKategorienUserControl;
		private System.Windows.Forms.GroupBox grbArtikelstatus;
		private System.Windows.Forms.ComboBox cboArtikelstatus;
		private ArtikelLieferDetailsUserControl artikelLieferDetailsUserControl;
		private ArtikelBestandsuebersichtControl _artikelBestandsuebersichtControl;
		private System.Windows.Forms.ErrorProvider _errorProvider;
	}
}
