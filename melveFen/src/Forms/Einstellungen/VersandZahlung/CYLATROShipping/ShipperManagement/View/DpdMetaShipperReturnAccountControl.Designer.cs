namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View
{
    partial class DpdMetaShipperReturnAccountControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblAccountPanel;
        private System.Windows.Forms.GroupBox gbBasicSettings;
        private Shared.GeneralDataControl _generalDataControl;
        private System.Windows.Forms.GroupBox gbDpdMetaSpecificData;
        private System.Windows.Forms.TableLayoutPanel tblDpdMetaSpecificData;
        private System.Windows.Forms.Label lblBuUnit;
        private System.Windows.Forms.TextBox tbBunit;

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
        #region Webcomponent Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblAccountPanel = new System.Windows.Forms.TableLayoutPanel();
            this.gbDpdMetaSpecificData = new System.Windows.Forms.GroupBox();
            this.tblDpdMetaSpecificData = new System.Windows.Forms.TableLayoutPanel();
            this.lblBuUnit = new System.Windows.Forms.Label();
            this.tbBunit = new System.Windows.Forms.TextBox();
            this.gbBasicSettings = new System.Windows.Forms.GroupBox();
            this._generalDataControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Shared.GeneralDataControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tblAccountPanel.SuspendLayout();
            this.gbDpdMetaSpecificData.SuspendLayout();
            this.tblDpdMetaSpecificData.SuspendLayout();
            this.gbBasicSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblAccountPanel
            // 
            this.tblAccountPanel.ColumnCount = 1;
            this.tblAccountPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAccountPanel.Controls.Add(this.gbBasicSettings, 0, 0);
            this.tblAccountPanel.Controls.Add(this.gbDpdMetaSpecificData, 0, 1);
            this.tblAccountPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblAccountPanel.Location = new System.Drawing.Point(0, 0);
            this.tblAccountPanel.Name = "tblAccountPanel";
            this.tblAccountPanel.RowCount = 6;
            this.tblAccountPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccountPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccountPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccountPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccountPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccountPanel.Size = new System.Drawing.Size(522, 600);
            this.tblAccountPanel.TabIndex = 0;
            // 
            // gbDpdMetaSpecificData
            // 
            this.gbDpdMetaSpecificData.Controls.Add(this.tblDpdMetaSpecificData);
            this.gbDpdMetaSpecificData.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDpdMetaSpecificData.Location = new System.Drawing.Point(3, 162);
            this.gbDpdMetaSpecificData.Name = "gbDpdMetaSpecificData";
            this.gbDpdMetaSpecificData.Size = new System.Drawing.Size(516, 50);
            this.gbDpdMetaSpecificData.TabIndex = 1;
            this.gbDpdMetaSpecificData.TabStop = false;
            this.gbDpdMetaSpecificData.Text = "Business Unit";
            // 
            // tblDpdMetaSpecificData
            // 
            this.tblDpdMetaSpecificData.ColumnCount = 2;
            this.tblDpdMetaSpecificData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblDpdMetaSpecificData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDpdMetaSpecificData.Controls.Add(this.lblBuUnit, 0, 0);
            this.tblDpdMetaSpecificData.Controls.Add(this.tbBunit, 1, 0);
            this.tblDpdMetaSpecificData.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblDpdMetaSpecificData.Location = new System.Drawing.Point(3, 16);
            this.tblDpdMetaSpecificData.Name = "tblDpdMetaSpecificData";
            this.tblDpdMetaSpecificData.RowCount = 3;
            this.tblDpdMetaSpecificData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDpdMetaSpecificData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDpdMetaSpecificData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDpdMetaSpecificData.Size = new System.Drawing.Size(510, 30);
            this.tblDpdMetaSpecificData.TabIndex = 0;
            // 
            // lblBuUnit
            // 
            this.lblBuUnit.AutoSize = true;
            this.lblBuUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBuUnit.Location = new System.Drawing.Point(3, 26);
            this.lblBuUnit.Name = "lblBuUnit";
            this.lblBuUnit.Size = new System.Drawing.Size(119, 26);
            this.lblBuUnit.TabIndex = 2;
            this.lblBuUnit.Text = "Business Unit:";
            this.lblBuUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBunit
            // 
            this.tbBunit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBunit.Location = new System.Drawing.Point(128, 29);
            this.tbBunit.Name = "tbBunit";
            this.tbBunit.Size = new System.Drawing.Size(379, 20);
            this.tbBunit.TabIndex = 1;
            // 
            // gbBasicSettings
            // 
            this.gbBasicSettings.Controls.Add(this._generalDataControl);
            this.gbBasicSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbBasicSettings.Location = new System.Drawing.Point(3, 3);
            this.gbBasicSettings.Name = "gbBasicSettings";
            this.gbBasicSettings.Size = new System.Drawing.Size(516, 153);
            this.gbBasicSettings.TabIndex = 0;
            this.gbBasicSettings.TabStop = false;
            this.gbBasicSettings.Text = "Allgemein";
            // 
            // _generalDataControl
            // 
            this._generalDataControl.CanEditConfigName = true;
            this._generalDataControl.CanEditPassword = true;
            this._generalDataControl.CanEditUserName = true;
            this._generalDataControl.Dock = System.Windows.Forms.DockStyle.Top;
            this._generalDataControl.Location = new System.Drawing.Point(3, 16);
            this._generalDataControl.Margin = new System.Windows.Forms.Padding(0);
            this._generalDataControl.Name = "_generalDataControl";
            this._generalDataControl.Size = new System.Drawing.Size(510, 134);
            this._generalDataControl.TabIndex = 0;
            this._generalDataControl.VersanddienstleisterTypeChanged += new System.EventHandler(this._generalDataControl_VersanddienstleisterTypeChanged);
            this._generalDataControl.ShipperAccountTypeChanged += _generalDataControl_ShipperAccountTypeChanged;
            // 
            // DpdMetaShipperAccountControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblAccountPanel);
            this.MinimumSize = new System.Drawing.Size(522, 214);
            this.Name = "DpdMetaShipperAccountControl";
            this.Size = new System.Drawing.Size(522, 479);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tblAccountPanel.ResumeLayout(false);
            this.gbDpdMetaSpecificData.ResumeLayout(false);
            this.tblDpdMetaSpecificData.ResumeLayout(false);
            this.tblDpdMetaSpecificData.PerformLayout();
            this.gbBasicSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
