using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.HermesHsi;

partial class HermesHsiDeliveryOptionsControl
{
    private IContainer components;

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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            tblDeliveryOptionsPanel = new TableLayoutPanel();
            gbMeasurement = new GroupBox();
            tblMeasurementPanel = new TableLayoutPanel();
            tbHeight = new talteNor.NumericTextBox();
            tbWidth = new talteNor.NumericTextBox();
            tbLength = new talteNor.NumericTextBox();
            lblMeasurementUnit = new Label();
            lblLength = new Label();
            lblPackageClass = new Label();
            lblHeight = new Label();
            lblWidth = new Label();
            cbPackageClass = new ComboBox();
            gbAdditionalSettings = new GroupBox();
            tblAdditionalOptionsPanel = new TableLayoutPanel();
            cbBulkfreight = new CheckBox();
            cbExpress = new CheckBox();
            cbNoNeighbour = new CheckBox();
            cbEveningDelivery = new CheckBox();
            cbLimitedQuantity = new CheckBox();
            cbCompactParcel = new CheckBox();
            ((ISupportInitialize)errorProvider1).BeginInit();
            tblDeliveryOptionsPanel.SuspendLayout();
            gbMeasurement.SuspendLayout();
            tblMeasurementPanel.SuspendLayout();
            gbAdditionalSettings.SuspendLayout();
            tblAdditionalOptionsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // tblDeliveryOptionsPanel
            // 
            tblDeliveryOptionsPanel.ColumnCount = 1;
            tblDeliveryOptionsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblDeliveryOptionsPanel.Controls.Add(gbMeasurement, 0, 0);
            tblDeliveryOptionsPanel.Controls.Add(gbAdditionalSettings, 0, 1);
            tblDeliveryOptionsPanel.Dock = DockStyle.Fill;
            tblDeliveryOptionsPanel.Location = new Point(0, 0);
            tblDeliveryOptionsPanel.Name = "tblDeliveryOptionsPanel";
            tblDeliveryOptionsPanel.RowCount = 3;
            tblDeliveryOptionsPanel.RowStyles.Add(new RowStyle());
            tblDeliveryOptionsPanel.RowStyles.Add(new RowStyle());
            tblDeliveryOptionsPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblDeliveryOptionsPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblDeliveryOptionsPanel.Size = new Size(587, 257);
            tblDeliveryOptionsPanel.TabIndex = 0;
            // 
            // gbMeasurement
            // 
            gbMeasurement.Controls.Add(tblMeasurementPanel);
            gbMeasurement.Dock = DockStyle.Fill;
            gbMeasurement.Location = new Point(3, 3);
            gbMeasurement.Name = "gbMeasurement";
            gbMeasurement.Size = new Size(581, 75);
            gbMeasurement.TabIndex = 0;
            gbMeasurement.TabStop = false;
            gbMeasurement.Text = "Größe und Paketklasse";
            // 
            // tblMeasurementPanel
            // 
            tblMeasurementPanel.ColumnCount = 7;
            tblMeasurementPanel.ColumnStyles.Add(new ColumnStyle());
            tblMeasurementPanel.ColumnStyles.Add(new ColumnStyle());
            tblMeasurementPanel.ColumnStyles.Add(new ColumnStyle());
            tblMeasurementPanel.ColumnStyles.Add(new ColumnStyle());
            tblMeasurementPanel.ColumnStyles.Add(new ColumnStyle());
            tblMeasurementPanel.ColumnStyles.Add(new ColumnStyle());
            tblMeasurementPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMeasurementPanel.Controls.Add(tbHeight, 5, 0);
            tblMeasurementPanel.Controls.Add(tbWidth, 3, 0);
            tblMeasurementPanel.Controls.Add(tbLength, 1, 0);
            tblMeasurementPanel.Controls.Add(lblMeasurementUnit, 6, 0);
            tblMeasurementPanel.Controls.Add(lblLength, 0, 0);
            tblMeasurementPanel.Controls.Add(lblPackageClass, 0, 1);
            tblMeasurementPanel.Controls.Add(lblHeight, 4, 0);
            tblMeasurementPanel.Controls.Add(lblWidth, 2, 0);
            tblMeasurementPanel.Controls.Add(cbPackageClass, 1, 1);
            tblMeasurementPanel.Dock = DockStyle.Fill;
            tblMeasurementPanel.Location = new Point(3, 16);
            tblMeasurementPanel.Name = "tblMeasurementPanel";
            tblMeasurementPanel.RowCount = 3;
            tblMeasurementPanel.RowStyles.Add(new RowStyle());
            tblMeasurementPanel.RowStyles.Add(new RowStyle());
            tblMeasurementPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMeasurementPanel.Size = new Size(575, 56);
            tblMeasurementPanel.TabIndex = 1;
            // 
            // tbHeight
            // 
            tbHeight.AllowDecimals = true;
            tbHeight.AllowNegativeValues = false;
            tbHeight.AllowSpace = false;
            tbHeight.DecimalValue = 0M;
            tbHeight.DisabledTextboxIcon = null;
            tbHeight.Dock = DockStyle.Fill;
            tbHeight.DoubleValue = 0D;
            tbHeight.EnabledTextboxIcon = null;
            tbHeight.FormatString = "{0:0.####}";
            tbHeight.IntValue = 0;
            tbHeight.Location = new Point(416, 3);
            tbHeight.MaxDecimalPlaces = 4;
            tbHeight.Name = "tbHeight";
            tbHeight.Size = new Size(121, 20);
            tbHeight.TabIndex = 2;
            tbHeight.Text = "0";
            tbHeight.TextAlign = HorizontalAlignment.Right;
            tbHeight.Watermark = "";
            // 
            // tbWidth
            // 
            tbWidth.AllowDecimals = true;
            tbWidth.AllowNegativeValues = false;
            tbWidth.AllowSpace = false;
            tbWidth.DecimalValue = 0M;
            tbWidth.DisabledTextboxIcon = null;
            tbWidth.Dock = DockStyle.Fill;
            tbWidth.DoubleValue = 0D;
            tbWidth.EnabledTextboxIcon = null;
            tbWidth.FormatString = "{0:0.####}";
            tbWidth.IntValue = 0;
            tbWidth.Location = new Point(247, 3);
            tbWidth.MaxDecimalPlaces = 4;
            tbWidth.Name = "tbWidth";
            tbWidth.Size = new Size(121, 20);
            tbWidth.TabIndex = 1;
            tbWidth.Text = "0";
            tbWidth.TextAlign = HorizontalAlignment.Right;
            tbWidth.Watermark = "";
            // 
            // tbLength
            // 
            tbLength.AllowDecimals = true;
            tbLength.AllowNegativeValues = false;
            tbLength.AllowSpace = false;
            tbLength.DecimalValue = 0M;
            tbLength.DisabledTextboxIcon = null;
            tbLength.Dock = DockStyle.Fill;
            tbLength.DoubleValue = 0D;
            tbLength.EnabledTextboxIcon = null;
            tbLength.FormatString = "{0:0.####}";
            tbLength.IntValue = 0;
            tbLength.Location = new Point(77, 3);
            tbLength.MaxDecimalPlaces = 4;
            tbLength.Name = "tbLength";
            tbLength.Size = new Size(121, 20);
            tbLength.TabIndex = 0;
            tbLength.Text = "0";
            tbLength.TextAlign = HorizontalAlignment.Right;
            tbLength.Watermark = "";
            // 
            // lblMeasurementUnit
            // 
            lblMeasurementUnit.AutoSize = true;
            lblMeasurementUnit.Dock = DockStyle.Fill;
            lblMeasurementUnit.Location = new Point(543, 0);
            lblMeasurementUnit.Name = "lblMeasurementUnit";
            lblMeasurementUnit.Size = new Size(29, 26);
            lblMeasurementUnit.TabIndex = 7;
            lblMeasurementUnit.Text = "cm";
            lblMeasurementUnit.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblLength
            // 
            lblLength.AutoSize = true;
            lblLength.Dock = DockStyle.Fill;
            lblLength.Location = new Point(3, 0);
            lblLength.Name = "lblLength";
            lblLength.Size = new Size(68, 26);
            lblLength.TabIndex = 1;
            lblLength.Text = "Länge:";
            lblLength.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblPackageClass
            // 
            lblPackageClass.AutoSize = true;
            lblPackageClass.Dock = DockStyle.Fill;
            lblPackageClass.Location = new Point(3, 26);
            lblPackageClass.Name = "lblPackageClass";
            lblPackageClass.Size = new Size(68, 27);
            lblPackageClass.TabIndex = 4;
            lblPackageClass.Text = "Paketklasse:";
            lblPackageClass.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblHeight
            // 
            lblHeight.AutoSize = true;
            lblHeight.Dock = DockStyle.Fill;
            lblHeight.Location = new Point(374, 0);
            lblHeight.Name = "lblHeight";
            lblHeight.Size = new Size(36, 26);
            lblHeight.TabIndex = 3;
            lblHeight.Text = "Höhe:";
            lblHeight.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblWidth
            // 
            lblWidth.AutoSize = true;
            lblWidth.Dock = DockStyle.Fill;
            lblWidth.Location = new Point(204, 0);
            lblWidth.Name = "lblWidth";
            lblWidth.Size = new Size(37, 26);
            lblWidth.TabIndex = 2;
            lblWidth.Text = "Breite:";
            lblWidth.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbPackageClass
            // 
            cbPackageClass.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPackageClass.FormattingEnabled = true;
            cbPackageClass.Location = new Point(77, 29);
            cbPackageClass.Name = "cbPackageClass";
            cbPackageClass.Size = new Size(121, 21);
            cbPackageClass.TabIndex = 3;
            // 
            // gbAdditionalSettings
            // 
            gbAdditionalSettings.Controls.Add(tblAdditionalOptionsPanel);
            gbAdditionalSettings.Dock = DockStyle.Fill;
            gbAdditionalSettings.Location = new Point(3, 84);
            gbAdditionalSettings.Name = "gbAdditionalSettings";
            gbAdditionalSettings.Size = new Size(581, 170);
            gbAdditionalSettings.TabIndex = 2;
            gbAdditionalSettings.TabStop = false;
            gbAdditionalSettings.Text = "Zusätzliche Optionen";
            // 
            // tblAdditionalOptionsPanel
            // 
            tblAdditionalOptionsPanel.ColumnCount = 3;
            tblAdditionalOptionsPanel.ColumnStyles.Add(new ColumnStyle());
            tblAdditionalOptionsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblAdditionalOptionsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            tblAdditionalOptionsPanel.Controls.Add(cbBulkfreight, 1, 2);
            tblAdditionalOptionsPanel.Controls.Add(cbExpress, 1, 1);
            tblAdditionalOptionsPanel.Controls.Add(cbNoNeighbour, 1, 0);
            tblAdditionalOptionsPanel.Controls.Add(cbEveningDelivery, 1, 3);
            tblAdditionalOptionsPanel.Controls.Add(cbLimitedQuantity, 1, 4);
            tblAdditionalOptionsPanel.Controls.Add(cbCompactParcel, 1, 5);
            tblAdditionalOptionsPanel.Dock = DockStyle.Fill;
            tblAdditionalOptionsPanel.Location = new Point(3, 16);
            tblAdditionalOptionsPanel.Name = "tblAdditionalOptionsPanel";
            tblAdditionalOptionsPanel.RowCount = 6;
            tblAdditionalOptionsPanel.RowStyles.Add(new RowStyle());
            tblAdditionalOptionsPanel.RowStyles.Add(new RowStyle());
            tblAdditionalOptionsPanel.RowStyles.Add(new RowStyle());
            tblAdditionalOptionsPanel.RowStyles.Add(new RowStyle());
            tblAdditionalOptionsPanel.RowStyles.Add(new RowStyle());
            tblAdditionalOptionsPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblAdditionalOptionsPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblAdditionalOptionsPanel.Size = new Size(575, 151);
            tblAdditionalOptionsPanel.TabIndex = 0;
            // 
            // cbBulkfreight
            // 
            cbBulkfreight.AutoSize = true;
            cbBulkfreight.Location = new Point(3, 49);
            cbBulkfreight.Name = "cbBulkfreight";
            cbBulkfreight.Size = new Size(66, 17);
            cbBulkfreight.TabIndex = 5;
            cbBulkfreight.Text = "Sperrgut";
            cbBulkfreight.UseVisualStyleBackColor = true;
            // 
            // cbExpress
            // 
            cbExpress.AutoSize = true;
            cbExpress.Location = new Point(3, 26);
            cbExpress.Name = "cbExpress";
            cbExpress.Size = new Size(63, 17);
            cbExpress.TabIndex = 3;
            cbExpress.Text = "Express";
            cbExpress.UseVisualStyleBackColor = true;
            // 
            // cbNoNeighbour
            // 
            cbNoNeighbour.AutoSize = true;
            cbNoNeighbour.Location = new Point(3, 3);
            cbNoNeighbour.Name = "cbNoNeighbour";
            cbNoNeighbour.Size = new Size(171, 17);
            cbNoNeighbour.TabIndex = 2;
            cbNoNeighbour.Text = "Nicht beim Nachbarn abgeben";
            cbNoNeighbour.UseVisualStyleBackColor = true;
            // 
            // cbEveningDelivery
            // 
            cbEveningDelivery.AutoSize = true;
            cbEveningDelivery.Location = new Point(3, 72);
            cbEveningDelivery.Name = "cbEveningDelivery";
            cbEveningDelivery.Size = new Size(118, 17);
            cbEveningDelivery.TabIndex = 6;
            cbEveningDelivery.Text = "Feierabend-Service";
            cbEveningDelivery.UseVisualStyleBackColor = true;
            // 
            // cbLimitedQuantity
            // 
            cbLimitedQuantity.AutoSize = true;
            cbLimitedQuantity.Location = new Point(4, 96);
            cbLimitedQuantity.Margin = new Padding(4);
            cbLimitedQuantity.Name = "cbLimitedQuantity";
            cbLimitedQuantity.Size = new Size(112, 17);
            cbLimitedQuantity.TabIndex = 7;
            cbLimitedQuantity.Text = "Gefahrgut-Service";
            cbLimitedQuantity.UseVisualStyleBackColor = true;
            // 
            // cbCompactParcel
            // 
            cbCompactParcel.AutoSize = true;
            cbCompactParcel.Location = new Point(4, 121);
            cbCompactParcel.Margin = new Padding(4);
            cbCompactParcel.Name = "cbCompactParcel";
            cbCompactParcel.Size = new Size(137, 1);
            cbCompactParcel.TabIndex = 8;
            cbCompactParcel.Text = "CompactParcel-Service";
            cbCompactParcel.UseVisualStyleBackColor = true;
            // 
            // HermesHsiDeliveryOptionsControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tblDeliveryOptionsPanel);
            Name = "HermesHsiDeliveryOptionsControl";
            Size = new Size(587, 260);
            ((ISupportInitialize)errorProvider1).EndInit();
            tblDeliveryOptionsPanel.ResumeLayout(false);
            gbMeasurement.ResumeLayout(false);
            tblMeasurementPanel.ResumeLayout(false);
            tblMeasurementPanel.PerformLayout();
            gbAdditionalSettings.ResumeLayout(false);
            tblAdditionalOptionsPanel.ResumeLayout(false);
            tblAdditionalOptionsPanel.PerformLayout();
            ResumeLayout(false);
        }

        private TableLayoutPanel tblDeliveryOptionsPanel;
        private GroupBox gbMeasurement;
        private TableLayoutPanel tblMeasurementPanel;
        private Label lblLength;
        private Label lblPackageClass;
        private Label lblHeight;
        private Label lblWidth;
        private Label lblMeasurementUnit;
        private ComboBox cbPackageClass;
        private GroupBox gbAdditionalSettings;
        private TableLayoutPanel tblAdditionalOptionsPanel;
        private CheckBox cbNoNeighbour;
        private CheckBox cbExpress;
        private talteNor.NumericTextBox tbHeight;
        private talteNor.NumericTextBox tbWidth;
        private talteNor.NumericTextBox tbLength;
        private CheckBox cbBulkfreight;
        private CheckBox cbEveningDelivery;
        private CheckBox cbLimitedQuantity;
        private CheckBox cbCompactParcel;
    }
