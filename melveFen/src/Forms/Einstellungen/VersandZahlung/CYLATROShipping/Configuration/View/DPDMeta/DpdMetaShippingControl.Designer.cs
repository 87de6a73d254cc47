namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta;

public partial class DpdMetaShippingControl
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
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required setup method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.tpGeneral = new System.Windows.Forms.TabPage();
        this.tpProduct = new System.Windows.Forms.TabPage();
        this.tpRetoure = new System.Windows.Forms.TabPage();
        this.productControl = new DpdMetaProductControl();
        this.generalDataControl = new DpdMetaGeneralControl();
        this.retoureControl = new DpdMetaRetoureControl();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.pnlProductScroll = new System.Windows.Forms.Panel();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.tpProduct.SuspendLayout();
        this.tpGeneral.SuspendLayout();
        this.tpRetoure.SuspendLayout();
        this.tabControl1.SuspendLayout();
        this.SuspendLayout();
        // 
        // tpProduct
        // 
        this.tpProduct.Controls.Add(this.pnlProductScroll);
        this.tpProduct.Location = new System.Drawing.Point(4, 22);
        this.tpProduct.Name = "tpProduct";
        this.tpProduct.Padding = new System.Windows.Forms.Padding(3);
        this.tpProduct.Size = new System.Drawing.Size(755, 800);
        this.tpProduct.TabIndex = 0;
        this.tpProduct.Text = "Produkt";
        this.tpProduct.UseVisualStyleBackColor = true;
        // 
        // pnlProductScroll
        // 
        this.pnlProductScroll.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlProductScroll.AutoScroll = true;
        this.pnlProductScroll.AutoSize = true;
        // 
        // productControl
        // 
        this.productControl.Dock = System.Windows.Forms.DockStyle.Top;
        this.productControl.Margin = new System.Windows.Forms.Padding(2);
        this.productControl.Name = "productControl";
        this.productControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.productControl.MinimumSize = new System.Drawing.Size(0, 1120);
        this.pnlProductScroll.Controls.Add(this.productControl);
        // 
        // tpRetoure
        // 
        this.tpRetoure.Controls.Add(this.retoureControl);
        this.tpRetoure.Location = new System.Drawing.Point(4, 22);
        this.tpRetoure.Name = "tpRetoure";
        this.tpRetoure.Padding = new System.Windows.Forms.Padding(3);
        this.tpRetoure.Size = new System.Drawing.Size(755, 634);
        this.tpRetoure.TabIndex = 1;
        this.tpRetoure.Text = "Retoure";
        this.tpRetoure.UseVisualStyleBackColor = true;
        // 
        // retoureControl
        // 
        this.retoureControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.retoureControl.Location = new System.Drawing.Point(3, 3);
        this.retoureControl.Margin = new System.Windows.Forms.Padding(2);
        this.retoureControl.Name = "retoureControl";
        this.retoureControl.Size = new System.Drawing.Size(749, 628);
        this.retoureControl.TabIndex = 0;
        // 
        // tpGeneral
        // 
        this.tpGeneral.Controls.Add(this.generalDataControl);
        this.tpGeneral.Location = new System.Drawing.Point(4, 22);
        this.tpGeneral.Name = "tpGeneral";
        this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
        this.tpGeneral.Size = new System.Drawing.Size(755, 634);
        this.tpGeneral.TabIndex = 2;
        this.tpGeneral.Text = "Allgemein";
        this.tpGeneral.UseVisualStyleBackColor = true;
        // 
        // generalDataControl
        // 
        this.generalDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.generalDataControl.Location = new System.Drawing.Point(3, 3);
        this.generalDataControl.Margin = new System.Windows.Forms.Padding(4);
        this.generalDataControl.Name = "generalDataControl";
        this.generalDataControl.Size = new System.Drawing.Size(749, 628);
        this.generalDataControl.TabIndex = 0;
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tpGeneral);
        this.tabControl1.Controls.Add(this.tpProduct);
        this.tabControl1.Controls.Add(this.tpRetoure);
        this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl1.Location = new System.Drawing.Point(0, 0);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(763, 660);
        this.tabControl1.TabIndex = 1;
        // 
        // DpdMetaShippingControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tabControl1);
        this.Name = "DpdMetaShippingControl";
        this.Size = new System.Drawing.Size(763, 770);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.tpProduct.ResumeLayout(false);
        this.tpGeneral.ResumeLayout(false);
        this.tpRetoure.ResumeLayout(false);
        this.tabControl1.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TabPage tpGeneral;
    private System.Windows.Forms.TabPage tpProduct;
    private System.Windows.Forms.TabPage tpRetoure;
    private DpdMetaGeneralControl generalDataControl;
    private DpdMetaProductControl productControl;
    private DpdMetaRetoureControl retoureControl;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.Panel pnlProductScroll;
}
