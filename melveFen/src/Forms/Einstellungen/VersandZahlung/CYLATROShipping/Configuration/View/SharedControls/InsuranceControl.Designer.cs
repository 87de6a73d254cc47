namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;

partial class InsuranceControl
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tblInsurancePanel;
    private System.Windows.Forms.RadioButton rbFixInsuranceValue;
    private System.Windows.Forms.RadioButton rbCalcInsuranceValue;
    private talteNor.NumericTextBox tbInsuranceValue;
    private System.Windows.Forms.Label lblCurrency;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.tblInsurancePanel = new System.Windows.Forms.TableLayoutPanel();
        this.tbInsuranceValue = new talteNor.NumericTextBox();
        this.rbCalcInsuranceValue = new System.Windows.Forms.RadioButton();
        this.rbFixInsuranceValue = new System.Windows.Forms.RadioButton();
        this.lblCurrency = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.tblInsurancePanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // tblInsurancePanel
        // 
        this.tblInsurancePanel.ColumnCount = 4;
        this.tblInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tblInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tblInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tblInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblInsurancePanel.Controls.Add(this.tbInsuranceValue, 1, 0);
        this.tblInsurancePanel.Controls.Add(this.rbCalcInsuranceValue, 0, 1);
        this.tblInsurancePanel.Controls.Add(this.rbFixInsuranceValue, 0, 0);
        this.tblInsurancePanel.Controls.Add(this.lblCurrency, 2, 0);
        this.tblInsurancePanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblInsurancePanel.Location = new System.Drawing.Point(0, 0);
        this.tblInsurancePanel.Name = "tblInsurancePanel";
        this.tblInsurancePanel.RowCount = 3;
        this.tblInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblInsurancePanel.Size = new System.Drawing.Size(325, 50);
        this.tblInsurancePanel.TabIndex = 0;
        // 
        // tbInsuranceValue
        // 
        this.tbInsuranceValue.AllowDecimals = true;
        this.tbInsuranceValue.AllowNegativeValues = false;
        this.tbInsuranceValue.AllowSpace = false;
        this.tbInsuranceValue.DecimalValue = 0M;
        this.tbInsuranceValue.DisabledTextboxIcon = null;
        this.tbInsuranceValue.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbInsuranceValue.DoubleValue = 0D;
        this.tbInsuranceValue.EnabledTextboxIcon = null;
        this.tbInsuranceValue.FormatString = "{0:0.####}";
        this.tbInsuranceValue.IntValue = 0;
        this.tbInsuranceValue.Location = new System.Drawing.Point(146, 3);
        this.tbInsuranceValue.MaxDecimalPlaces = 4;
        this.tbInsuranceValue.Name = "tbInsuranceValue";
        this.tbInsuranceValue.Size = new System.Drawing.Size(137, 20);
        this.tbInsuranceValue.TabIndex = 5;
        this.tbInsuranceValue.Text = "0";
        this.tbInsuranceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbInsuranceValue.Watermark = "";
        // 
        // rbCalcInsuranceValue
        // 
        this.rbCalcInsuranceValue.AutoSize = true;
        this.rbCalcInsuranceValue.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rbCalcInsuranceValue.Location = new System.Drawing.Point(3, 29);
        this.rbCalcInsuranceValue.Name = "rbCalcInsuranceValue";
        this.rbCalcInsuranceValue.Size = new System.Drawing.Size(137, 17);
        this.rbCalcInsuranceValue.TabIndex = 3;
        this.rbCalcInsuranceValue.TabStop = true;
        this.rbCalcInsuranceValue.Text = "Automatisch berechnen";
        this.rbCalcInsuranceValue.UseVisualStyleBackColor = true;
        // 
        // rbFixInsuranceValue
        // 
        this.rbFixInsuranceValue.AutoSize = true;
        this.rbFixInsuranceValue.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rbFixInsuranceValue.Location = new System.Drawing.Point(3, 3);
        this.rbFixInsuranceValue.Name = "rbFixInsuranceValue";
        this.rbFixInsuranceValue.Size = new System.Drawing.Size(137, 20);
        this.rbFixInsuranceValue.TabIndex = 2;
        this.rbFixInsuranceValue.TabStop = true;
        this.rbFixInsuranceValue.Text = "Fester Betrag";
        this.rbFixInsuranceValue.UseVisualStyleBackColor = true;
        // 
        // lblCurrency
        // 
        this.lblCurrency.AutoSize = true;
        this.lblCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblCurrency.Location = new System.Drawing.Point(289, 0);
        this.lblCurrency.Name = "lblCurrency";
        this.lblCurrency.Size = new System.Drawing.Size(29, 26);
        this.lblCurrency.TabIndex = 6;
        this.lblCurrency.Text = "Euro";
        this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // InsuranceControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tblInsurancePanel);
        this.MinimumSize = new System.Drawing.Size(294, 49);
        this.Name = "InsuranceControl";
        this.Size = new System.Drawing.Size(325, 50);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.tblInsurancePanel.ResumeLayout(false);
        this.tblInsurancePanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
