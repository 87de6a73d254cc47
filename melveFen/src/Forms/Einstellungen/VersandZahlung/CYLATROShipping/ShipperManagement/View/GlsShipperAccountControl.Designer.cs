namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View
{
    partial class GlsShipperAccountControl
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
            tblAccountPanel = new System.Windows.Forms.TableLayoutPanel();
            selectShipperAddressControl = new Shared.SelectShipperAddressControl();
            gbGlsSpecificData = new System.Windows.Forms.GroupBox();
            tblGlsSpecificData = new System.Windows.Forms.TableLayoutPanel();
            lblContactId = new System.Windows.Forms.Label();
            tbContactId = new System.Windows.Forms.TextBox();
            lblCustomerId = new System.Windows.Forms.Label();
            tbCustomerId = new System.Windows.Forms.TextBox();
            gbBasicSettings = new System.Windows.Forms.GroupBox();
            _generalDataControl = new Shared.GeneralDataControl();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            tblAccountPanel.SuspendLayout();
            gbGlsSpecificData.SuspendLayout();
            tblGlsSpecificData.SuspendLayout();
            gbBasicSettings.SuspendLayout();
            SuspendLayout();
            // 
            // tblAccountPanel
            // 
            tblAccountPanel.ColumnCount = 1;
            tblAccountPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblAccountPanel.Controls.Add(selectShipperAddressControl, 0, 2);
            tblAccountPanel.Controls.Add(gbGlsSpecificData, 0, 1);
            tblAccountPanel.Controls.Add(gbBasicSettings, 0, 0);
            tblAccountPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tblAccountPanel.Location = new System.Drawing.Point(0, 0);
            tblAccountPanel.Name = "tblAccountPanel";
            tblAccountPanel.RowCount = 4;
            tblAccountPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblAccountPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblAccountPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblAccountPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblAccountPanel.Size = new System.Drawing.Size(522, 479);
            tblAccountPanel.TabIndex = 0;
            // 
            // selectShipperAddressControl
            // 
            selectShipperAddressControl.Dock = System.Windows.Forms.DockStyle.Fill;
            selectShipperAddressControl.Location = new System.Drawing.Point(3, 240);
            selectShipperAddressControl.Name = "selectShipperAddressControl";
            selectShipperAddressControl.Size = new System.Drawing.Size(516, 231);
            selectShipperAddressControl.TabIndex = 2;
            // 
            // gbGlsSpecificData
            // 
            gbGlsSpecificData.Controls.Add(tblGlsSpecificData);
            gbGlsSpecificData.Dock = System.Windows.Forms.DockStyle.Fill;
            gbGlsSpecificData.Location = new System.Drawing.Point(3, 162);
            gbGlsSpecificData.Name = "gbGlsSpecificData";
            gbGlsSpecificData.Size = new System.Drawing.Size(516, 72);
            gbGlsSpecificData.TabIndex = 1;
            gbGlsSpecificData.TabStop = false;
            gbGlsSpecificData.Text = "GLS-spezifische Daten";
            // 
            // tblGlsSpecificData
            // 
            tblGlsSpecificData.ColumnCount = 2;
            tblGlsSpecificData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            tblGlsSpecificData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblGlsSpecificData.Controls.Add(lblContactId, 0, 1);
            tblGlsSpecificData.Controls.Add(tbContactId, 0, 1);
            tblGlsSpecificData.Controls.Add(lblCustomerId, 0, 0);
            tblGlsSpecificData.Controls.Add(tbCustomerId, 1, 0);
            tblGlsSpecificData.Dock = System.Windows.Forms.DockStyle.Fill;
            tblGlsSpecificData.Location = new System.Drawing.Point(3, 16);
            tblGlsSpecificData.Name = "tblGlsSpecificData";
            tblGlsSpecificData.RowCount = 3;
            tblGlsSpecificData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblGlsSpecificData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblGlsSpecificData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tblGlsSpecificData.Size = new System.Drawing.Size(510, 53);
            tblGlsSpecificData.TabIndex = 0;
            // 
            // lblContactId
            // 
            lblContactId.AutoSize = true;
            lblContactId.Dock = System.Windows.Forms.DockStyle.Fill;
            lblContactId.Location = new System.Drawing.Point(3, 26);
            lblContactId.Name = "lblContactId";
            lblContactId.Size = new System.Drawing.Size(119, 26);
            lblContactId.TabIndex = 2;
            lblContactId.Text = "Contact-ID:";
            lblContactId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbContactId
            // 
            tbContactId.Dock = System.Windows.Forms.DockStyle.Fill;
            tbContactId.Location = new System.Drawing.Point(128, 29);
            tbContactId.Name = "tbContactId";
            tbContactId.Size = new System.Drawing.Size(379, 20);
            tbContactId.TabIndex = 1;
            // 
            // lblCustomerId
            // 
            lblCustomerId.AutoSize = true;
            lblCustomerId.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCustomerId.Location = new System.Drawing.Point(3, 0);
            lblCustomerId.Name = "lblCustomerId";
            lblCustomerId.Size = new System.Drawing.Size(119, 26);
            lblCustomerId.TabIndex = 0;
            lblCustomerId.Text = "Customer-ID:";
            lblCustomerId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCustomerId
            // 
            tbCustomerId.Dock = System.Windows.Forms.DockStyle.Fill;
            tbCustomerId.Location = new System.Drawing.Point(128, 3);
            tbCustomerId.Name = "tbCustomerId";
            tbCustomerId.Size = new System.Drawing.Size(379, 20);
            tbCustomerId.TabIndex = 0;
            // 
            // gbBasicSettings
            // 
            gbBasicSettings.Controls.Add(_generalDataControl);
            gbBasicSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            gbBasicSettings.Location = new System.Drawing.Point(3, 3);
            gbBasicSettings.Name = "gbBasicSettings";
            gbBasicSettings.Size = new System.Drawing.Size(516, 153);
            gbBasicSettings.TabIndex = 0;
            gbBasicSettings.TabStop = false;
            gbBasicSettings.Text = "Allgemein";
            // 
            // _generalDataControl
            // 
            _generalDataControl.CanEditConfigName = true;
            _generalDataControl.CanEditPassword = true;
            _generalDataControl.CanEditUserName = true;
            _generalDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _generalDataControl.Location = new System.Drawing.Point(3, 16);
            _generalDataControl.Margin = new System.Windows.Forms.Padding(0);
            _generalDataControl.Name = "_generalDataControl";
            _generalDataControl.Size = new System.Drawing.Size(510, 134);
            _generalDataControl.TabIndex = 0;
            _generalDataControl.VersanddienstleisterTypeChanged += _generalDataControl_VersanddienstleisterTypeChanged;
            _generalDataControl.ShipperAccountTypeChanged += _generalDataControl_ShipperAccountTypeChanged;
            // 
            // GlsShipperAccountControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tblAccountPanel);
            MinimumSize = new System.Drawing.Size(522, 214);
            Name = "GlsShipperAccountControl";
            Size = new System.Drawing.Size(522, 479);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            tblAccountPanel.ResumeLayout(false);
            gbGlsSpecificData.ResumeLayout(false);
            tblGlsSpecificData.ResumeLayout(false);
            tblGlsSpecificData.PerformLayout();
            gbBasicSettings.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblAccountPanel;
        private System.Windows.Forms.GroupBox gbBasicSettings;
        private Shared.GeneralDataControl _generalDataControl;
        private System.Windows.Forms.GroupBox gbGlsSpecificData;
        private System.Windows.Forms.TableLayoutPanel tblGlsSpecificData;
        private System.Windows.Forms.Label lblCustomerId;
        private System.Windows.Forms.TextBox tbCustomerId;
        private Shared.SelectShipperAddressControl selectShipperAddressControl;
        private System.Windows.Forms.Label lblContactId;
        private System.Windows.Forms.TextBox tbContactId;
    }
}
