namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL
{
	partial class DhlGkvApi3ShipperAccountControl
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
			this.tblMainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._selectShipperAddressControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL.SelectShipperAddressControl();
			this._bankAccountControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base.DhlGkvApi3BankAccountControl();
			this.gbGeneralData = new System.Windows.Forms.GroupBox();
			this._generelDataControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Shared.GeneralDataControl();
			this.gbEkpManagement = new System.Windows.Forms.GroupBox();
			this.tblEkpManagementPanel = new System.Windows.Forms.TableLayoutPanel();
			this.btnOpenEkpManagement = new System.Windows.Forms.Button();
			this.lblDhlNewCustomerInformationLinkLabel = new System.Windows.Forms.LinkLabel();
			this.gbDhlNewCustomerInformation = new System.Windows.Forms.GroupBox();
			this.tblDhlNewCustomerInformationPanel = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.tblMainLayoutPanel.SuspendLayout();
			this.gbGeneralData.SuspendLayout();
			this.gbEkpManagement.SuspendLayout();
			this.tblEkpManagementPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblMainLayoutPanel
			// 
			this.tblMainLayoutPanel.ColumnCount = 1;
			this.tblMainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblMainLayoutPanel.Controls.Add(this._selectShipperAddressControl, 0, 4);
			this.tblMainLayoutPanel.Controls.Add(this._bankAccountControl, 0, 3);
			this.tblMainLayoutPanel.Controls.Add(this.gbGeneralData, 0, 0);
			this.tblMainLayoutPanel.Controls.Add(this.gbDhlNewCustomerInformation, 0, 1);
			this.tblMainLayoutPanel.Controls.Add(this.gbEkpManagement, 0, 2);
			this.tblMainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblMainLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tblMainLayoutPanel.Margin = new System.Windows.Forms.Padding(4);
			this.tblMainLayoutPanel.Name = "tblMainLayoutPanel";
			this.tblMainLayoutPanel.RowCount = 6;
			this.tblMainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblMainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblMainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblMainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblMainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblMainLayoutPanel.Size = new System.Drawing.Size(751, 950);
			this.tblMainLayoutPanel.TabIndex = 5;
			// 
			// lblDhlNewCustomerInformationLinkLabel
			// 
			this.lblDhlNewCustomerInformationLinkLabel = new System.Windows.Forms.LinkLabel();
			this.lblDhlNewCustomerInformationLinkLabel.Name = "lblDhlNewCustomerInformationLinkLabel";
			this.lblDhlNewCustomerInformationLinkLabel.AutoSize = true;
			this.lblDhlNewCustomerInformationLinkLabel.Text = "Voraussetzung zur Nutzung von DHL in CYLATRO-ShippingLabels ist ein gültiger DHL Geschäftskundenvertrag.Diesen können Sie ab einer Summe von 200 nationalen und/oder internationalen Paketen im Jahr schnell und einfach hier abschließen.";
			this.lblDhlNewCustomerInformationLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DhlNewCustomerInformationLinkLabel_LinkClicked);
			this.lblDhlNewCustomerInformationLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(217, 4);
			this.lblDhlNewCustomerInformationLinkLabel.Visible = true;
			// 
			// _selectShipperAddressControl
			// 
			this._selectShipperAddressControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._selectShipperAddressControl.Location = new System.Drawing.Point(5, 419);
			this._selectShipperAddressControl.Margin = new System.Windows.Forms.Padding(5);
			this._selectShipperAddressControl.Name = "_selectShipperAddressControl";
			this._selectShipperAddressControl.Size = new System.Drawing.Size(741, 283);
			this._selectShipperAddressControl.TabIndex = 5;
			this._selectShipperAddressControl.UsePortalUser = false;
			// 
			// _bankAccountControl
			// 
			this._bankAccountControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._bankAccountControl.Location = new System.Drawing.Point(0, 265);
			this._bankAccountControl.Margin = new System.Windows.Forms.Padding(0);
			this._bankAccountControl.Name = "_bankAccountControl";
			this._bankAccountControl.Size = new System.Drawing.Size(751, 149);
			this._bankAccountControl.TabIndex = 4;
			// 
			// gbGeneralData
			// 
			this.gbGeneralData.Controls.Add(this._generelDataControl);
			this.gbGeneralData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbGeneralData.Location = new System.Drawing.Point(4, 4);
			this.gbGeneralData.Margin = new System.Windows.Forms.Padding(4);
			this.gbGeneralData.Name = "gbGeneralData";
			this.gbGeneralData.Padding = new System.Windows.Forms.Padding(4);
			this.gbGeneralData.Size = new System.Drawing.Size(743, 187);
			this.gbGeneralData.TabIndex = 0;
			this.gbGeneralData.TabStop = false;
			this.gbGeneralData.Text = "Allgemein";
			// 
			// gbDhlNewCustomerInformation
			// 
			this.gbDhlNewCustomerInformation.Controls.Add(this.tblDhlNewCustomerInformationPanel);
			this.gbDhlNewCustomerInformation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbDhlNewCustomerInformation.Location = new System.Drawing.Point(4, 4);
			this.gbDhlNewCustomerInformation.Margin = new System.Windows.Forms.Padding(4);
			this.gbDhlNewCustomerInformation.Name = "gbDhlNewCustomerInformation";
			this.gbDhlNewCustomerInformation.Padding = new System.Windows.Forms.Padding(4);
			this.gbDhlNewCustomerInformation.Size = new System.Drawing.Size(743, 80);
			this.gbDhlNewCustomerInformation.TabIndex = 0;
			this.gbDhlNewCustomerInformation.TabStop = false;
			this.gbDhlNewCustomerInformation.Text = "DHL Neukundeninformationen";
			// 
			// _generelDataControl
			// 
			this._generelDataControl.CanEditConfigName = true;
			this._generelDataControl.CanEditPassword = true;
			this._generelDataControl.CanEditUserName = true;
			this._generelDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._generelDataControl.Location = new System.Drawing.Point(4, 19);
			this._generelDataControl.Margin = new System.Windows.Forms.Padding(0);
			this._generelDataControl.Name = "_generelDataControl";
			this._generelDataControl.Size = new System.Drawing.Size(735, 164);
			this._generelDataControl.TabIndex = 0;
			this._generelDataControl.VersanddienstleisterTypeChanged += new System.EventHandler(this.GenerelDataControl_VersanddienstleisterChanged);
			this._generelDataControl.ShipperAccountTypeChanged += new System.EventHandler(this.GenerelDataControl_ShipperAccountTypeChanged);
			// 
			// gbEkpManagement
			// 
			this.gbEkpManagement.Controls.Add(this.tblEkpManagementPanel);
			this.gbEkpManagement.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbEkpManagement.Location = new System.Drawing.Point(4, 199);
			this.gbEkpManagement.Margin = new System.Windows.Forms.Padding(4);
			this.gbEkpManagement.Name = "gbEkpManagement";
			this.gbEkpManagement.Padding = new System.Windows.Forms.Padding(4);
			this.gbEkpManagement.Size = new System.Drawing.Size(743, 62);
			this.gbEkpManagement.TabIndex = 1;
			this.gbEkpManagement.TabStop = false;
			this.gbEkpManagement.Text = "EKP";
			// 
			// tblEkpManagementPanel
			// 
			this.tblEkpManagementPanel.ColumnCount = 1;
			this.tblEkpManagementPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblEkpManagementPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tblEkpManagementPanel.Controls.Add(this.btnOpenEkpManagement, 0, 0);
			this.tblEkpManagementPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblEkpManagementPanel.Location = new System.Drawing.Point(4, 19);
			this.tblEkpManagementPanel.Margin = new System.Windows.Forms.Padding(4);
			this.tblEkpManagementPanel.Name = "tblEkpManagementPanel";
			this.tblEkpManagementPanel.RowCount = 2;
			this.tblEkpManagementPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEkpManagementPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblEkpManagementPanel.Size = new System.Drawing.Size(735, 39);
			this.tblEkpManagementPanel.TabIndex = 0;
			// 
			// tblDhlNewCustomerInformationPanel
			// 
			this.tblDhlNewCustomerInformationPanel.ColumnCount = 1;
			this.tblDhlNewCustomerInformationPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblDhlNewCustomerInformationPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tblDhlNewCustomerInformationPanel.Controls.Add(this.lblDhlNewCustomerInformationLinkLabel, 0, 0);
			this.tblDhlNewCustomerInformationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblDhlNewCustomerInformationPanel.Location = new System.Drawing.Point(4, 19);
			this.tblDhlNewCustomerInformationPanel.Margin = new System.Windows.Forms.Padding(4);
			this.tblDhlNewCustomerInformationPanel.Name = "tblDhlNewCustomerInformationPanel";
			this.tblDhlNewCustomerInformationPanel.RowCount = 2;
			this.tblDhlNewCustomerInformationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblDhlNewCustomerInformationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblDhlNewCustomerInformationPanel.Size = new System.Drawing.Size(735, 50);
			this.tblDhlNewCustomerInformationPanel.TabIndex = 0;
			// 
			// btnOpenEkpManagement
			// 
			this.btnOpenEkpManagement.AutoSize = true;
			this.btnOpenEkpManagement.Location = new System.Drawing.Point(4, 4);
			this.btnOpenEkpManagement.Margin = new System.Windows.Forms.Padding(4);
			this.btnOpenEkpManagement.Name = "btnOpenEkpManagement";
			this.btnOpenEkpManagement.Size = new System.Drawing.Size(219, 33);
			this.btnOpenEkpManagement.TabIndex = 0;
			this.btnOpenEkpManagement.Text = "EKP-Verwaltung öffnen";
			this.btnOpenEkpManagement.UseVisualStyleBackColor = true;
			this.btnOpenEkpManagement.Click += new System.EventHandler(this.btnOpenEkpManagement_Click);
			// 
			// DhlGkvApi3ShipperAccountControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tblMainLayoutPanel);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "DhlGkvApi3ShipperAccountControl";
			this.Size = new System.Drawing.Size(751, 832);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.tblMainLayoutPanel.ResumeLayout(false);
			this.gbGeneralData.ResumeLayout(false);
			this.gbEkpManagement.ResumeLayout(false);
			this.tblEkpManagementPanel.ResumeLayout(false);
			this.tblEkpManagementPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tblMainLayoutPanel;
		private System.Windows.Forms.GroupBox gbGeneralData;
		private melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Shared.GeneralDataControl _generelDataControl;
		private System.Windows.Forms.GroupBox gbEkpManagement;
		private System.Windows.Forms.TableLayoutPanel tblEkpManagementPanel;
		private System.Windows.Forms.Button btnOpenEkpManagement;
		private melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base.DhlGkvApi3BankAccountControl _bankAccountControl;
		private SelectShipperAddressControl _selectShipperAddressControl;
		private System.Windows.Forms.LinkLabel lblDhlNewCustomerInformationLinkLabel;
		private System.Windows.Forms.GroupBox gbDhlNewCustomerInformation;
		private System.Windows.Forms.TableLayoutPanel tblDhlNewCustomerInformationPanel;
	}
}
