namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta;

partial class DpdMetaInsuranceControl
{
    private System.ComponentModel.IContainer components;
    private talteNor.CheckGroupBox cbAdditionalInsurance;
    private System.Windows.Forms.TableLayoutPanel tblAdditionalInsurancePanel;
    private System.Windows.Forms.TextBox txtAdditionalInsuranceDescription;
    private System.Windows.Forms.Label lblAdditionalInsuranceDescription;
    private System.Windows.Forms.TextBox txtAdditionalInsuranceAmount;
    private System.Windows.Forms.Label lblAdditionalInsuranceAmount;
    private System.Windows.Forms.Button btnInsuranceDescription;
    private System.Windows.Forms.Button btnInsuranceAmount;
    private System.Windows.Forms.ToolTip ttInfo;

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
        components = new System.ComponentModel.Container();
        ttInfo = new System.Windows.Forms.ToolTip(components);
        cbAdditionalInsurance = new talteNor.CheckGroupBox();
        tblAdditionalInsurancePanel = new System.Windows.Forms.TableLayoutPanel();
        txtAdditionalInsuranceDescription = new System.Windows.Forms.TextBox();
        lblAdditionalInsuranceDescription = new System.Windows.Forms.Label();
        btnInsuranceDescription = new System.Windows.Forms.Button();
        txtAdditionalInsuranceAmount = new System.Windows.Forms.TextBox();
        lblAdditionalInsuranceAmount = new System.Windows.Forms.Label();
        btnInsuranceAmount = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
        cbAdditionalInsurance.SuspendLayout();
        tblAdditionalInsurancePanel.SuspendLayout();
        SuspendLayout();
        // 
        // cbAdditionalInsurance
        // 
        cbAdditionalInsurance.Controls.Add(tblAdditionalInsurancePanel);
        cbAdditionalInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
        cbAdditionalInsurance.Location = new System.Drawing.Point(0, 0);
        cbAdditionalInsurance.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        cbAdditionalInsurance.Name = "cbAdditionalInsurance";
        cbAdditionalInsurance.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
        cbAdditionalInsurance.Size = new System.Drawing.Size(383, 53);
        cbAdditionalInsurance.TabIndex = 6;
        cbAdditionalInsurance.TabStop = false;
        cbAdditionalInsurance.Text = "Zusatzversicherung";
        // 
        // tblAdditionalInsurancePanel
        // 
        tblAdditionalInsurancePanel.ColumnCount = 3;
        tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
        tblAdditionalInsurancePanel.Controls.Add(lblAdditionalInsuranceDescription, 0, 0);
        tblAdditionalInsurancePanel.Controls.Add(txtAdditionalInsuranceDescription, 1, 0);
        tblAdditionalInsurancePanel.Controls.Add(btnInsuranceDescription, 2, 0);
        tblAdditionalInsurancePanel.Controls.Add(lblAdditionalInsuranceAmount, 0, 1);
        tblAdditionalInsurancePanel.Controls.Add(txtAdditionalInsuranceAmount, 1, 1);
        tblAdditionalInsurancePanel.Controls.Add(btnInsuranceAmount, 2, 1);
        tblAdditionalInsurancePanel.Dock = System.Windows.Forms.DockStyle.Fill;
        tblAdditionalInsurancePanel.Location = new System.Drawing.Point(3, 17);
        tblAdditionalInsurancePanel.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
        tblAdditionalInsurancePanel.Name = "tblAdditionalInsurancePanel";
        tblAdditionalInsurancePanel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
        tblAdditionalInsurancePanel.RowCount = 3;
        tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tblAdditionalInsurancePanel.Size = new System.Drawing.Size(377, 34);
        tblAdditionalInsurancePanel.TabIndex = 1;
        // 
        // btnInsuranceAmount
        // 
        btnInsuranceAmount.Dock = System.Windows.Forms.DockStyle.Fill;
        btnInsuranceAmount.Location = new System.Drawing.Point(450, 3);
        btnInsuranceAmount.Name = "btnInsuranceAmount";
        btnInsuranceAmount.Size = new System.Drawing.Size(34, 20);
        btnInsuranceAmount.TabIndex = 2;
        btnInsuranceAmount.Text = "...";
        btnInsuranceAmount.UseVisualStyleBackColor = true;
        btnInsuranceAmount.Click += new System.EventHandler(btnInsuranceAmount_Click_1);
        // 
        // btnInsuranceDescription
        // 
        btnInsuranceDescription.Dock = System.Windows.Forms.DockStyle.Fill;
        btnInsuranceDescription.Location = new System.Drawing.Point(450, 3);
        btnInsuranceDescription.Name = "btnInsuranceDescription";
        btnInsuranceDescription.Size = new System.Drawing.Size(34, 20);
        btnInsuranceDescription.TabIndex = 2;
        btnInsuranceDescription.Text = "...";
        btnInsuranceDescription.UseVisualStyleBackColor = true;
        btnInsuranceDescription.Click += new System.EventHandler(btnInsuranceDescription_Click_1);
        // 
        // txtAdditionalInsuranceDescription
        // 
        txtAdditionalInsuranceDescription.Dock = System.Windows.Forms.DockStyle.Fill;
        txtAdditionalInsuranceDescription.Location = new System.Drawing.Point(202, 80);
        txtAdditionalInsuranceDescription.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
        txtAdditionalInsuranceDescription.Name = "txtAdditionalInsuranceDescription";
        txtAdditionalInsuranceDescription.Size = new System.Drawing.Size(899, 22);
        txtAdditionalInsuranceDescription.TabIndex = 2;
        // 
        // lblAdditionalInsuranceDescription
        // 
        lblAdditionalInsuranceDescription.AutoSize = true;
        lblAdditionalInsuranceDescription.Dock = System.Windows.Forms.DockStyle.Fill;
        lblAdditionalInsuranceDescription.Location = new System.Drawing.Point(4, 74);
        lblAdditionalInsuranceDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        lblAdditionalInsuranceDescription.Name = "lblAdditionalInsuranceDescription";
        lblAdditionalInsuranceDescription.Size = new System.Drawing.Size(190, 32);
        lblAdditionalInsuranceDescription.TabIndex = 9;
        lblAdditionalInsuranceDescription.Text = "Beschreibung:";
        lblAdditionalInsuranceDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtAdditionalInsuranceAmount
        // 
        txtAdditionalInsuranceAmount.Dock = System.Windows.Forms.DockStyle.Fill;
        txtAdditionalInsuranceAmount.Location = new System.Drawing.Point(202, 80);
        txtAdditionalInsuranceAmount.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
        txtAdditionalInsuranceAmount.Name = "txtAdditionalInsuranceAmount";
        txtAdditionalInsuranceAmount.Size = new System.Drawing.Size(899, 22);
        txtAdditionalInsuranceAmount.TabIndex = 2;
        // 
        // lblAdditionalInsuranceAmount
        // 
        lblAdditionalInsuranceAmount.AutoSize = true;
        lblAdditionalInsuranceAmount.Dock = System.Windows.Forms.DockStyle.Fill;
        lblAdditionalInsuranceAmount.Location = new System.Drawing.Point(4, 74);
        lblAdditionalInsuranceAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        lblAdditionalInsuranceAmount.Name = "lblAdditionalInsuranceAmount";
        lblAdditionalInsuranceAmount.Size = new System.Drawing.Size(190, 32);
        lblAdditionalInsuranceAmount.TabIndex = 9;
        lblAdditionalInsuranceAmount.Text = "Versicherungssumme (€) :";
        lblAdditionalInsuranceAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // DpdMetaInsuranceControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(cbAdditionalInsurance);
        Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        Name = "InsuranceControl";
        Size = new System.Drawing.Size(383, 53);
        ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
        cbAdditionalInsurance.ResumeLayout(false);
        cbAdditionalInsurance.PerformLayout();
        tblAdditionalInsurancePanel.ResumeLayout(false);
        tblAdditionalInsurancePanel.PerformLayout();
        ResumeLayout(false);
    }
}
