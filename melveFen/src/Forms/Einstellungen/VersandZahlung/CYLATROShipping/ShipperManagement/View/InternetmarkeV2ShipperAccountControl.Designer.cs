namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View;

partial class InternetmarkeV2ShipperAccountControl
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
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

    #region Component Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this._selectShipperAddressControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Shared.SelectShipperAddressControl();
        this.gbGeneralData = new System.Windows.Forms.GroupBox();
        this._generalDataControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Shared.GeneralDataControl();
        this.gbInternetmarkeSpecificData = new System.Windows.Forms.GroupBox();
        this.tblInternetmarkeSpecificData = new System.Windows.Forms.TableLayoutPanel();
        this.lblEkp = new System.Windows.Forms.Label();
        this.tbEkp = new System.Windows.Forms.TextBox();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.tableLayoutPanel1.SuspendLayout();
        this.gbGeneralData.SuspendLayout();
        this.gbInternetmarkeSpecificData.SuspendLayout();
        this.tblInternetmarkeSpecificData.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this._selectShipperAddressControl, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.gbGeneralData, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.gbInternetmarkeSpecificData, 0, 1);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(0, 457);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 4;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(588, 457);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // _selectShipperAddressControl
        // 
        this._selectShipperAddressControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this._selectShipperAddressControl.Location = new System.Drawing.Point(0, 206);
        this._selectShipperAddressControl.Margin = new System.Windows.Forms.Padding(0);
        this._selectShipperAddressControl.Name = "_selectShipperAddressControl";
        this._selectShipperAddressControl.Size = new System.Drawing.Size(588, 231);
        this._selectShipperAddressControl.TabIndex = 1;
        // 
        // gbGeneralData
        // 
        this.gbGeneralData.Controls.Add(this._generalDataControl);
        this.gbGeneralData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbGeneralData.Location = new System.Drawing.Point(0, 0);
        this.gbGeneralData.Margin = new System.Windows.Forms.Padding(0);
        this.gbGeneralData.Name = "gbGeneralData";
        this.gbGeneralData.Size = new System.Drawing.Size(588, 152);
        this.gbGeneralData.TabIndex = 2;
        this.gbGeneralData.TabStop = false;
        this.gbGeneralData.Text = "Allgemein";
        // 
        // _generalDataControl
        // 
        this._generalDataControl.CanEditConfigName = true;
        this._generalDataControl.CanEditPassword = true;
        this._generalDataControl.CanEditUserName = true;
        this._generalDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this._generalDataControl.Location = new System.Drawing.Point(3, 16);
        this._generalDataControl.Margin = new System.Windows.Forms.Padding(0);
        this._generalDataControl.Name = "_generalDataControl";
        this._generalDataControl.Size = new System.Drawing.Size(582, 133);
        this._generalDataControl.TabIndex = 0;
        this._generalDataControl.VersanddienstleisterTypeChanged += this.GenerelDataControl_VersanddienstleisterChanged;
        this._generalDataControl.ShipperAccountTypeChanged += this.GenerelDataControl_ShipperAccountTypeChanged;
        // 
        // gbInternetmarkeSpecificData
        // 
        this.gbInternetmarkeSpecificData.Controls.Add(this.tblInternetmarkeSpecificData);
        this.gbInternetmarkeSpecificData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbInternetmarkeSpecificData.Location = new System.Drawing.Point(3, 155);
        this.gbInternetmarkeSpecificData.Name = "gbInternetmarkeSpecificData";
        this.gbInternetmarkeSpecificData.Size = new System.Drawing.Size(582, 48);
        this.gbInternetmarkeSpecificData.TabIndex = 3;
        this.gbInternetmarkeSpecificData.TabStop = false;
        this.gbInternetmarkeSpecificData.Text = "Internetmarke-spezifische Daten";
        // 
        // tblInternetmarkeSpecificData
        // 
        this.tblInternetmarkeSpecificData.ColumnCount = 2;
        this.tblInternetmarkeSpecificData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
        this.tblInternetmarkeSpecificData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblInternetmarkeSpecificData.Controls.Add(this.lblEkp, 0, 0);
        this.tblInternetmarkeSpecificData.Controls.Add(this.tbEkp, 1, 0);
        this.tblInternetmarkeSpecificData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblInternetmarkeSpecificData.Location = new System.Drawing.Point(3, 16);
        this.tblInternetmarkeSpecificData.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
        this.tblInternetmarkeSpecificData.Name = "tblInternetmarkeSpecificData";
        this.tblInternetmarkeSpecificData.RowCount = 2;
        this.tblInternetmarkeSpecificData.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblInternetmarkeSpecificData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblInternetmarkeSpecificData.Size = new System.Drawing.Size(576, 29);
        this.tblInternetmarkeSpecificData.TabIndex = 4;
        // 
        // lblEkp
        // 
        this.lblEkp.AutoSize = true;
        this.lblEkp.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblEkp.Location = new System.Drawing.Point(3, 0);
        this.lblEkp.Name = "lblEkp";
        this.lblEkp.Size = new System.Drawing.Size(116, 26);
        this.lblEkp.TabIndex = 0;
        this.lblEkp.Text = "EKP:";
        this.lblEkp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbEkp
        // 
        this.tbEkp.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbEkp.Location = new System.Drawing.Point(125, 3);
        this.tbEkp.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
        this.tbEkp.Name = "tbEkp";
        this.tbEkp.Size = new System.Drawing.Size(451, 20);
        this.tbEkp.TabIndex = 1;
        // 
        // InternetmarkeV2ShipperAccountControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "InternetmarkeShipperAccountControl";
        this.Size = new System.Drawing.Size(588, 449);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.gbGeneralData.ResumeLayout(false);
        this.gbInternetmarkeSpecificData.ResumeLayout(false);
        this.tblInternetmarkeSpecificData.ResumeLayout(false);
        this.tblInternetmarkeSpecificData.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private Shared.GeneralDataControl _generalDataControl;
    private Shared.SelectShipperAddressControl _selectShipperAddressControl;
    private System.Windows.Forms.GroupBox gbGeneralData;
    private System.Windows.Forms.GroupBox gbInternetmarkeSpecificData;
    private System.Windows.Forms.TableLayoutPanel tblInternetmarkeSpecificData;
    private System.Windows.Forms.Label lblEkp;
    private System.Windows.Forms.TextBox tbEkp;
}
