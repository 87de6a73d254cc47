using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Shared;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View;

public partial class DpdMetaShipperAccountControl
{
    private IContainer? components;
    private TableLayoutPanel? tblAccountPanel;
    private GroupBox? gbBasicSettings;
    private GeneralDataControl? _generalDataControl;
    private GroupBox? gbDpdMetaSpecificData;
    private TableLayoutPanel? tblDpdMetaSpecificData;
    private Label? lblBuUnit;
    private TextBox? tbBunit;
    private SelectShipperAddressControl? selectShipperAddressControl;
    private GroupBox? gbCod;
    private TableLayoutPanel? tableLayoutPanel3;
    private Label? lblBankAccountOwner;
    private Label? lblBankName;
    private Label? lblIban;
    private Label? lblBic;
    private TextBox? tbBankAccountOwner;
    private TextBox? tbBankName;
    private TextBox? tbIban;
    private TextBox? tbBic;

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
        tblAccountPanel = new TableLayoutPanel();
        gbDpdMetaSpecificData = new GroupBox();
        tblDpdMetaSpecificData = new TableLayoutPanel();
        lblBuUnit = new Label();
        tbBunit = new TextBox();
        gbBasicSettings = new GroupBox();
        selectShipperAddressControl = new SelectShipperAddressControl();
        _generalDataControl = new GeneralDataControl();
        gbCod = new GroupBox();
        tableLayoutPanel3 = new TableLayoutPanel();
        lblBankAccountOwner = new Label();
        lblBankName = new Label();
        lblIban = new Label();
        lblBic = new Label();
        tbBankAccountOwner = new TextBox();
        tbBankName = new TextBox();
        tbIban = new TextBox();
        tbBic = new TextBox();
        ((ISupportInitialize)errorProvider1).BeginInit();
        tblAccountPanel.SuspendLayout();
        gbDpdMetaSpecificData.SuspendLayout();
        tblDpdMetaSpecificData.SuspendLayout();
        gbBasicSettings.SuspendLayout();
        gbCod.ResumeLayout(false);
        tableLayoutPanel3.ResumeLayout(false);
        tableLayoutPanel3.PerformLayout();
        SuspendLayout();
        // 
        // tblAccountPanel
        // 
        tblAccountPanel.ColumnCount = 1;
        tblAccountPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblAccountPanel.Controls.Add(gbBasicSettings, 0, 0);
        tblAccountPanel.Controls.Add(gbDpdMetaSpecificData, 0, 1);
        tblAccountPanel.Controls.Add(gbCod, 0, 3);
        tblAccountPanel.Controls.Add(selectShipperAddressControl, 0, 4);
        tblAccountPanel.Dock = DockStyle.Fill;
        tblAccountPanel.Location = new Point(0, 0);
        tblAccountPanel.Name = "tblAccountPanel";
        tblAccountPanel.RowCount = 6;
        tblAccountPanel.RowStyles.Add(new RowStyle());
        tblAccountPanel.RowStyles.Add(new RowStyle());
        tblAccountPanel.RowStyles.Add(new RowStyle());
        tblAccountPanel.RowStyles.Add(new RowStyle());
        tblAccountPanel.RowStyles.Add(new RowStyle());
        tblAccountPanel.Size = new Size(522, 600);
        tblAccountPanel.TabIndex = 0;
        // 
        // tableLayoutPanel3
        // 
        tableLayoutPanel3.ColumnCount = 2;
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel3.Controls.Add(lblBankAccountOwner, 0, 0);
        tableLayoutPanel3.Controls.Add(lblBankName, 0, 1);
        tableLayoutPanel3.Controls.Add(lblIban, 0, 2);
        tableLayoutPanel3.Controls.Add(lblBic, 0, 3);
        tableLayoutPanel3.Controls.Add(tbBankAccountOwner, 1, 0);
        tableLayoutPanel3.Controls.Add(tbBankName, 1, 1);
        tableLayoutPanel3.Controls.Add(tbIban, 1, 2);
        tableLayoutPanel3.Controls.Add(tbBic, 1, 3);
        tableLayoutPanel3.Dock = DockStyle.Fill;
        tableLayoutPanel3.Location = new Point(3, 16);
        tableLayoutPanel3.Name = "tableLayoutPanel3";
        tableLayoutPanel3.RowCount = 5;
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel3.Size = new Size(358, 250);
        tableLayoutPanel3.TabIndex = 0;
        // 
        // lblBankAccountOwner
        // 
        lblBankAccountOwner.AutoSize = true;
        lblBankAccountOwner.Dock = DockStyle.Fill;
        lblBankAccountOwner.Location = new Point(3, 0);
        lblBankAccountOwner.Name = "lblBankAccountOwner";
        lblBankAccountOwner.Size = new Size(114, 26);
        lblBankAccountOwner.TabIndex = 1;
        lblBankAccountOwner.Text = "Kontoinhaber:";
        lblBankAccountOwner.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblBankName
        // 
        lblBankName.AutoSize = true;
        lblBankName.Dock = DockStyle.Fill;
        lblBankName.Location = new Point(3, 26);
        lblBankName.Name = "lblBankName";
        lblBankName.Size = new Size(114, 26);
        lblBankName.TabIndex = 2;
        lblBankName.Text = "Bankname:";
        lblBankName.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblIban
        // 
        lblIban.AutoSize = true;
        lblIban.Dock = DockStyle.Fill;
        lblIban.Location = new Point(3, 52);
        lblIban.Name = "lblIban";
        lblIban.Size = new Size(114, 26);
        lblIban.TabIndex = 3;
        lblIban.Text = "IBAN:";
        lblIban.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblBic
        // 
        lblBic.AutoSize = true;
        lblBic.Dock = DockStyle.Fill;
        lblBic.Location = new Point(3, 78);
        lblBic.Name = "lblBic";
        lblBic.Size = new Size(114, 26);
        lblBic.TabIndex = 4;
        lblBic.Text = "BIC:";
        lblBic.TextAlign = ContentAlignment.MiddleRight;
        // 
        // tbBankAccountOwner
        // 
        tbBankAccountOwner.Dock = DockStyle.Fill;
        tbBankAccountOwner.Location = new Point(123, 3);
        tbBankAccountOwner.Name = "tbBankAccountOwner";
        tbBankAccountOwner.Size = new Size(232, 20);
        tbBankAccountOwner.TabIndex = 6;
        // 
        // tbBankName
        // 
        tbBankName.Dock = DockStyle.Fill;
        tbBankName.Location = new Point(123, 29);
        tbBankName.Name = "tbBankName";
        tbBankName.Size = new Size(232, 20);
        tbBankName.TabIndex = 7;
        // 
        // tbIban
        // 
        tbIban.Dock = DockStyle.Fill;
        tbIban.Location = new Point(123, 55);
        tbIban.Name = "tbIban";
        tbIban.Size = new Size(232, 20);
        tbIban.TabIndex = 8;
        // 
        // tbBic
        // 
        tbBic.Dock = DockStyle.Fill;
        tbBic.Location = new Point(123, 81);
        tbBic.Name = "tbBic";
        tbBic.Size = new Size(232, 20);
        tbBic.TabIndex = 9;
        // 
        // gbCod
        // 
        gbCod.Controls.Add(tableLayoutPanel3);
        gbCod.Dock = DockStyle.Fill;
        gbCod.Location = new Point(3, 3);
        gbCod.Name = "gbCod";
        gbCod.Size = new Size(516, 130);
        gbCod.TabIndex = 0;
        gbCod.TabStop = false;
        gbCod.Text = "Nachnahme";
        // 
        // selectShipperAddressControl
        // 
        selectShipperAddressControl.Dock = DockStyle.Fill;
        selectShipperAddressControl.Location = new Point(3, 240);
        selectShipperAddressControl.Name = "selectShipperAddressControl";
        selectShipperAddressControl.Size = new Size(516, 250);
        selectShipperAddressControl.TabIndex = 2;
        // 
        // gbDpdMetaSpecificData
        // 
        gbDpdMetaSpecificData.Controls.Add(tblDpdMetaSpecificData);
        gbDpdMetaSpecificData.Dock = DockStyle.Fill;
        gbDpdMetaSpecificData.Location = new Point(3, 162);
        gbDpdMetaSpecificData.Name = "gbDpdMetaSpecificData";
        gbDpdMetaSpecificData.Size = new Size(516, 50);
        gbDpdMetaSpecificData.TabIndex = 1;
        gbDpdMetaSpecificData.TabStop = false;
        gbDpdMetaSpecificData.Text = "Business Unit";
        // 
        // tblDpdMetaSpecificData
        // 
        tblDpdMetaSpecificData.ColumnCount = 2;
        tblDpdMetaSpecificData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
        tblDpdMetaSpecificData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblDpdMetaSpecificData.Controls.Add(lblBuUnit, 0, 0);
        tblDpdMetaSpecificData.Controls.Add(tbBunit, 1, 0);
        tblDpdMetaSpecificData.Dock = DockStyle.Fill;
        tblDpdMetaSpecificData.Location = new Point(3, 16);
        tblDpdMetaSpecificData.Name = "tblDpdMetaSpecificData";
        tblDpdMetaSpecificData.RowCount = 3;
        tblDpdMetaSpecificData.RowStyles.Add(new RowStyle());
        tblDpdMetaSpecificData.RowStyles.Add(new RowStyle());
        tblDpdMetaSpecificData.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblDpdMetaSpecificData.Size = new Size(510, 30);
        tblDpdMetaSpecificData.TabIndex = 0;
        // 
        // lblBuUnit
        // 
        lblBuUnit.AutoSize = true;
        lblBuUnit.Dock = DockStyle.Fill;
        lblBuUnit.Location = new Point(3, 26);
        lblBuUnit.Name = "lblBuUnit";
        lblBuUnit.Size = new Size(119, 26);
        lblBuUnit.TabIndex = 2;
        lblBuUnit.Text = "Business Unit:";
        lblBuUnit.TextAlign = ContentAlignment.MiddleRight;
        // 
        // tbBunit
        // 
        tbBunit.Dock = DockStyle.Fill;
        tbBunit.Location = new Point(128, 29);
        tbBunit.Name = "tbBunit";
        tbBunit.Size = new Size(379, 20);
        tbBunit.TabIndex = 1;
        // 
        // gbBasicSettings
        // 
        gbBasicSettings.Controls.Add(_generalDataControl);
        gbBasicSettings.Dock = DockStyle.Fill;
        gbBasicSettings.Location = new Point(3, 3);
        gbBasicSettings.Name = "gbBasicSettings";
        gbBasicSettings.Size = new Size(516, 153);
        gbBasicSettings.TabIndex = 0;
        gbBasicSettings.TabStop = false;
        gbBasicSettings.Text = "Allgemein";
        // 
        // _generalDataControl
        // 
        _generalDataControl.CanEditConfigName = true;
        _generalDataControl.CanEditPassword = true;
        _generalDataControl.CanEditUserName = true;
        _generalDataControl.Dock = DockStyle.Fill;
        _generalDataControl.Location = new Point(3, 16);
        _generalDataControl.Margin = new Padding(0);
        _generalDataControl.Name = "_generalDataControl";
        _generalDataControl.Size = new Size(510, 134);
        _generalDataControl.TabIndex = 0;
        _generalDataControl.VersanddienstleisterTypeChanged += new EventHandler(_generalDataControl_VersanddienstleisterTypeChanged);
        _generalDataControl.ShipperAccountTypeChanged += new EventHandler(_generalDataControl_ShipperAccountTypeChanged);
        // 
        // DpdMetaShipperAccountControl
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tblAccountPanel);
        MinimumSize = new Size(522, 214);
        Name = "DpdMetaShipperAccountControl";
        Size = new Size(522, 479);
        ((ISupportInitialize)errorProvider1).EndInit();
        tblAccountPanel.ResumeLayout(false);
        gbDpdMetaSpecificData.ResumeLayout(false);
        tblDpdMetaSpecificData.ResumeLayout(false);
        tblDpdMetaSpecificData.PerformLayout();
        gbBasicSettings.ResumeLayout(false);
        ResumeLayout(false);
    }
}
