using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL;

partial class Dhlgkvapi4ShipperAccountControl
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
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        tblMainLayoutPanel = new TableLayoutPanel();
            _selectShipperAddressControl = new SelectShipperAddressControl();
            _bankAccountControl = new Base.DhlGkvApi4BankAccountControl();
        gbGeneralData = new GroupBox();
        _generelDataControl = new Shared.GeneralDataControl();
        gbEkpManagement = new GroupBox();
        tblEkpManagementPanel = new TableLayoutPanel();
        btnOpenEkpManagement = new Button();
            lblDhlNewCustomerInformationLinkLabel = new LinkLabel();
            gbDhlNewCustomerInformation = new GroupBox();
            tblDhlNewCustomerInformationPanel = new TableLayoutPanel();
            ((ISupportInitialize)errorProvider1).BeginInit();
        tblMainLayoutPanel.SuspendLayout();
        gbGeneralData.SuspendLayout();
        gbEkpManagement.SuspendLayout();
        tblEkpManagementPanel.SuspendLayout();
        SuspendLayout();
        // 
        // tblMainLayoutPanel
        // 
        tblMainLayoutPanel.ColumnCount = 1;
        tblMainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMainLayoutPanel.Controls.Add(_selectShipperAddressControl, 0, 4);
            tblMainLayoutPanel.Controls.Add(_bankAccountControl, 0, 3);
            tblMainLayoutPanel.Controls.Add(gbGeneralData, 0, 0);
            tblMainLayoutPanel.Controls.Add(gbDhlNewCustomerInformation, 0, 1);
            tblMainLayoutPanel.Controls.Add(gbEkpManagement, 0, 2);
        tblMainLayoutPanel.Dock = DockStyle.Fill;
        tblMainLayoutPanel.Location = new System.Drawing.Point(0, 0);
        tblMainLayoutPanel.Margin = new Padding(4, 4, 4, 4);
        tblMainLayoutPanel.Name = "tblMainLayoutPanel";
        tblMainLayoutPanel.RowCount = 6;
        tblMainLayoutPanel.RowStyles.Add(new RowStyle());
        tblMainLayoutPanel.RowStyles.Add(new RowStyle());
        tblMainLayoutPanel.RowStyles.Add(new RowStyle());
        tblMainLayoutPanel.RowStyles.Add(new RowStyle());
        tblMainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblMainLayoutPanel.Size = new System.Drawing.Size(751, 950);
            tblMainLayoutPanel.TabIndex = 5;
        // 
            // lblDhlNewCustomerInformationLinkLabel
            // 
            lblDhlNewCustomerInformationLinkLabel = new LinkLabel();
            lblDhlNewCustomerInformationLinkLabel.Name = "lblDhlNewCustomerInformationLinkLabel";
            lblDhlNewCustomerInformationLinkLabel.AutoSize = true;
            lblDhlNewCustomerInformationLinkLabel.Text = "Voraussetzung zur Nutzung von DHL in CYLATRO-ShippingLabels ist ein gültiger DHL Geschäftskundenvertrag.Diesen können Sie ab einer Summe von 200 nationalen und/oder internationalen Paketen im Jahr schnell und einfach hier abschließen.";
            lblDhlNewCustomerInformationLinkLabel.LinkClicked += DhlNewCustomerInformationLinkLabel_LinkClicked;
            lblDhlNewCustomerInformationLinkLabel.LinkArea = new LinkArea(213, 4);
            lblDhlNewCustomerInformationLinkLabel.Visible = true;
        // 
            // _selectShipperAddressControl
            // 
            _selectShipperAddressControl.Dock = DockStyle.Fill;
            _selectShipperAddressControl.Location = new System.Drawing.Point(5, 419);
            _selectShipperAddressControl.Margin = new Padding(5);
            _selectShipperAddressControl.Name = "_selectShipperAddressControl";
            _selectShipperAddressControl.Size = new System.Drawing.Size(741, 283);
            _selectShipperAddressControl.TabIndex = 5;
            _selectShipperAddressControl.UsePortalUser = false;
        // 
            // _bankAccountControl
            // 
            _bankAccountControl.Dock = DockStyle.Fill;
            _bankAccountControl.Location = new System.Drawing.Point(0, 265);
            _bankAccountControl.Margin = new Padding(0, 0, 0, 0);
            _bankAccountControl.Name = "_bankAccountControl";
            _bankAccountControl.Size = new System.Drawing.Size(751, 149);
            _bankAccountControl.TabIndex = 4;
        // 
        // gbGeneralData
        // 
        gbGeneralData.Controls.Add(_generelDataControl);
        gbGeneralData.Dock = DockStyle.Fill;
        gbGeneralData.Location = new System.Drawing.Point(4, 4);
        gbGeneralData.Margin = new Padding(4, 4, 4, 4);
        gbGeneralData.Name = "gbGeneralData";
        gbGeneralData.Padding = new Padding(4, 4, 4, 4);
        gbGeneralData.Size = new System.Drawing.Size(743, 187);
        gbGeneralData.TabIndex = 0;
        gbGeneralData.TabStop = false;
        gbGeneralData.Text = "Allgemein";
        // 
            // gbDhlNewCustomerInformation
            // 
            gbDhlNewCustomerInformation.Controls.Add(tblDhlNewCustomerInformationPanel);
            gbDhlNewCustomerInformation.Dock = DockStyle.Fill;
            gbDhlNewCustomerInformation.Location = new System.Drawing.Point(4, 4);
            gbDhlNewCustomerInformation.Margin = new Padding(4, 4, 4, 4);
            gbDhlNewCustomerInformation.Name = "gbDhlNewCustomerInformation";
            gbDhlNewCustomerInformation.Padding = new Padding(4, 4, 4, 4);
            gbDhlNewCustomerInformation.Size = new System.Drawing.Size(743, 80);
            gbDhlNewCustomerInformation.TabIndex = 0;
            gbDhlNewCustomerInformation.TabStop = false;
            gbDhlNewCustomerInformation.Text = "DHL Neukundeninformationen";
        // 
        // _generelDataControl
        // 
        _generelDataControl.CanEditConfigName = true;
        _generelDataControl.CanEditPassword = true;
        _generelDataControl.CanEditUserName = true;
        _generelDataControl.Dock = DockStyle.Fill;
        _generelDataControl.Location = new System.Drawing.Point(4, 19);
        _generelDataControl.Margin = new Padding(0, 0, 0, 0);
        _generelDataControl.Name = "_generelDataControl";
        _generelDataControl.Size = new System.Drawing.Size(735, 164);
        _generelDataControl.TabIndex = 0;
        _generelDataControl.VersanddienstleisterTypeChanged += GenerelDataControl_VersanddienstleisterChanged;
        _generelDataControl.ShipperAccountTypeChanged += GenerelDataControl_ShipperAccountTypeChanged;
        // 
        // gbEkpManagement
        // 
        gbEkpManagement.Controls.Add(tblEkpManagementPanel);
        gbEkpManagement.Dock = DockStyle.Fill;
        gbEkpManagement.Location = new System.Drawing.Point(4, 199);
        gbEkpManagement.Margin = new Padding(4, 4, 4, 4);
        gbEkpManagement.Name = "gbEkpManagement";
        gbEkpManagement.Padding = new Padding(4, 4, 4, 4);
        gbEkpManagement.Size = new System.Drawing.Size(743, 62);
        gbEkpManagement.TabIndex = 1;
        gbEkpManagement.TabStop = false;
        gbEkpManagement.Text = "EKP";
        // 
        // tblEkpManagementPanel
        // 
        tblEkpManagementPanel.ColumnCount = 1;
        tblEkpManagementPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblEkpManagementPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
        tblEkpManagementPanel.Controls.Add(btnOpenEkpManagement, 0, 0);
        tblEkpManagementPanel.Dock = DockStyle.Fill;
        tblEkpManagementPanel.Location = new System.Drawing.Point(4, 19);
        tblEkpManagementPanel.Margin = new Padding(4, 4, 4, 4);
        tblEkpManagementPanel.Name = "tblEkpManagementPanel";
        tblEkpManagementPanel.RowCount = 2;
        tblEkpManagementPanel.RowStyles.Add(new RowStyle());
        tblEkpManagementPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblEkpManagementPanel.Size = new System.Drawing.Size(735, 39);
        tblEkpManagementPanel.TabIndex = 0;
        // 
            // tblDhlNewCustomerInformationPanel
            // 
            tblDhlNewCustomerInformationPanel.ColumnCount = 1;
            tblDhlNewCustomerInformationPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblDhlNewCustomerInformationPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tblDhlNewCustomerInformationPanel.Controls.Add(lblDhlNewCustomerInformationLinkLabel, 0, 0);
            tblDhlNewCustomerInformationPanel.Dock = DockStyle.Fill;
            tblDhlNewCustomerInformationPanel.Location = new System.Drawing.Point(4, 19);
            tblDhlNewCustomerInformationPanel.Margin = new Padding(4);
            tblDhlNewCustomerInformationPanel.Name = "tblDhlNewCustomerInformationPanel";
            tblDhlNewCustomerInformationPanel.RowCount = 2;
            tblDhlNewCustomerInformationPanel.RowStyles.Add(new RowStyle());
            tblDhlNewCustomerInformationPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblDhlNewCustomerInformationPanel.Size = new System.Drawing.Size(735, 50);
            tblDhlNewCustomerInformationPanel.TabIndex = 0;
        // 
        // btnOpenEkpManagement
        // 
            btnOpenEkpManagement.AutoSize = true;
        btnOpenEkpManagement.Location = new System.Drawing.Point(4, 4);
        btnOpenEkpManagement.Margin = new Padding(4, 4, 4, 4);
        btnOpenEkpManagement.Name = "btnOpenEkpManagement";
        btnOpenEkpManagement.Size = new System.Drawing.Size(219, 33);
        btnOpenEkpManagement.TabIndex = 0;
        btnOpenEkpManagement.Text = "EKP-Verwaltung öffnen";
            btnOpenEkpManagement.UseVisualStyleBackColor = true;
            btnOpenEkpManagement.Click += btnOpenEkpManagement_Click;
        // 
        // DhlGkvApi4ShipperAccountControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tblMainLayoutPanel);
        Margin = new Padding(4, 4, 4, 4);
            Name = "DhlGkvApi4ShipperAccountControl";
            Size = new System.Drawing.Size(751, 832);
        ((ISupportInitialize)errorProvider1).EndInit();
        tblMainLayoutPanel.ResumeLayout(false);
        gbGeneralData.ResumeLayout(false);
        gbEkpManagement.ResumeLayout(false);
        tblEkpManagementPanel.ResumeLayout(false);
        tblEkpManagementPanel.PerformLayout();
        ResumeLayout(false);
    }

    #endregion

    private TableLayoutPanel tblMainLayoutPanel;
    private GroupBox gbGeneralData;
    private Shared.GeneralDataControl _generelDataControl;
    private GroupBox gbEkpManagement;
    private TableLayoutPanel tblEkpManagementPanel;
    private Button btnOpenEkpManagement;
    private Base.DhlGkvApi4BankAccountControl _bankAccountControl;
    private SelectShipperAddressControl _selectShipperAddressControl;
    private LinkLabel lblDhlNewCustomerInformationLinkLabel;
    private GroupBox gbDhlNewCustomerInformation;
    private TableLayoutPanel tblDhlNewCustomerInformationPanel;
}
