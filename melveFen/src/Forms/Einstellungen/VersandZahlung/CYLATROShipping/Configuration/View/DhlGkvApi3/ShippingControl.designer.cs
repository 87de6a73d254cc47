#nullable disable
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3;

partial class ShippingControl
{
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
        this.tpProduct = new System.Windows.Forms.TabPage();
        this.productControl = new ProductControl();
        this.tpRetoure = new System.Windows.Forms.TabPage();
        this.tpGeneral = new System.Windows.Forms.TabPage();
        this.generalDataControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3.GeneralControl();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.retourenControl = new RetourenControl();
        ((System.ComponentModel.ISupportInitialize) (this.errorProvider1)).BeginInit();
        this.tpProduct.SuspendLayout();
        this.tpGeneral.SuspendLayout();
        this.tabControl1.SuspendLayout();
        this.SuspendLayout();
        // 
        // tpRetoure
        // 
        this.tpRetoure.Controls.Add(this.retourenControl);
        this.tpRetoure.Location = new System.Drawing.Point(4, 22);
        this.tpRetoure.Name = "tpRetoure";
        this.tpRetoure.Padding = new System.Windows.Forms.Padding(3);
        this.tpRetoure.Size = new System.Drawing.Size(755, 624);
        this.tpRetoure.TabIndex = 0;
        this.tpRetoure.Text = "Retoure";
        // 
        // retourenControl
        // 
        this.retourenControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.retourenControl.Location = new System.Drawing.Point(3, 3);
        this.retourenControl.Margin = new System.Windows.Forms.Padding(2);
        this.retourenControl.Name = "retourenControl";
        this.retourenControl.Size = new System.Drawing.Size(749, 618);
        this.retourenControl.TabIndex = 0;
        // 
        // tpProduct
        // 
        this.tpProduct.Controls.Add(this.productControl);
        this.tpProduct.Location = new System.Drawing.Point(4, 22);
        this.tpProduct.Name = "tpProduct";
        this.tpProduct.Padding = new System.Windows.Forms.Padding(3);
        this.tpProduct.Size = new System.Drawing.Size(755, 624);
        this.tpProduct.TabIndex = 0;
        this.tpProduct.Text = "Produkt";
        // 
        // productControl
        // 
        this.productControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.productControl.Location = new System.Drawing.Point(3, 3);
        this.productControl.Margin = new System.Windows.Forms.Padding(2);
        this.productControl.Name = "productControl";
        this.productControl.Size = new System.Drawing.Size(749, 618);
        this.productControl.TabIndex = 0;
        // 
        // tpGeneral
        // 
        this.tpGeneral.Controls.Add(this.generalDataControl);
        this.tpGeneral.Location = new System.Drawing.Point(4, 22);
        this.tpGeneral.Name = "tpGeneral";
        this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
        this.tpGeneral.Size = new System.Drawing.Size(755, 634);
        this.tpGeneral.TabIndex = 0;
        this.tpGeneral.Text = "Allgemein";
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
        // ShippingControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tabControl1);
        this.Name = "ShippingControl";
        this.Size = new System.Drawing.Size(763, 770);
        ((System.ComponentModel.ISupportInitialize) (this.errorProvider1)).EndInit();
        this.tpProduct.ResumeLayout(false);
        this.tpGeneral.ResumeLayout(false);
        this.tpRetoure.ResumeLayout(false);
        this.tabControl1.ResumeLayout(false);
        this.ResumeLayout(false);
        
    }

    private System.ComponentModel.IContainer components;
    private GeneralControl generalDataControl;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tpProduct;
    private ProductControl productControl;
    private System.Windows.Forms.TabPage tpRetoure;
    private RetourenControl retourenControl;
    private System.Windows.Forms.TabPage tpGeneral;
}
