using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta;

/// <summary>
/// Partial class representing the designer code for the DPD Meta Product control.
/// Contains the components and designer layout logic.
/// </summary>
public partial class DpdMetaProductControl
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tblMainPanel;
    private System.Windows.Forms.GroupBox gbProductSelection;
    private System.Windows.Forms.TableLayoutPanel tblProductSelectionPanel;
    private System.Windows.Forms.ComboBox cbProduct;
    private System.Windows.Forms.ComboBox cbLabelSize;
    private System.Windows.Forms.Label lblProduct;
    private System.Windows.Forms.Label lblLabelSize;
    private System.Windows.Forms.TableLayoutPanel tblProductSettingsContainerPanel;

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

    #region Component Initialization

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.tblMainPanel = new System.Windows.Forms.TableLayoutPanel();
        this.tblProductSettingsContainerPanel = new System.Windows.Forms.TableLayoutPanel();
        this.gbProductSelection = new System.Windows.Forms.GroupBox();
        this.tblProductSelectionPanel = new System.Windows.Forms.TableLayoutPanel();
        this.lblProduct = new System.Windows.Forms.Label();
        this.cbProduct = new System.Windows.Forms.ComboBox();
        this.cbLabelSize = new System.Windows.Forms.ComboBox();
        this.lblLabelSize = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.tblMainPanel.SuspendLayout();
        this.gbProductSelection.SuspendLayout();
        this.tblProductSelectionPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // tblMainPanel
        // 
        this.tblMainPanel.ColumnCount = 1;
        this.tblMainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblMainPanel.Controls.Add(this.tblProductSettingsContainerPanel, 0, 1);
        this.tblMainPanel.Controls.Add(this.gbProductSelection, 0, 0);
        this.tblMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblMainPanel.Location = new System.Drawing.Point(0, 0);
        this.tblMainPanel.Margin = new System.Windows.Forms.Padding(2);
        this.tblMainPanel.Name = "tblMainPanel";
        this.tblMainPanel.RowCount = 2;
        this.tblMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblMainPanel.Size = new System.Drawing.Size(736, 200);
        this.tblMainPanel.TabIndex = 0;
        // 
        // tblProductSettingsContainerPanel
        // 
        this.tblProductSettingsContainerPanel.ColumnCount = 1;
        this.tblProductSettingsContainerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tblProductSettingsContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblProductSettingsContainerPanel.Location = new System.Drawing.Point(2, 79);
        this.tblProductSettingsContainerPanel.Margin = new System.Windows.Forms.Padding(2);
        this.tblProductSettingsContainerPanel.Name = "tblProductSettingsContainerPanel";
        this.tblProductSettingsContainerPanel.RowCount = 1;
        this.tblProductSettingsContainerPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tblProductSettingsContainerPanel.Size = new System.Drawing.Size(732, 342);
        this.tblProductSettingsContainerPanel.TabIndex = 1;
        // 
        // gbProductSelection
        // 
        this.gbProductSelection.Controls.Add(this.tblProductSelectionPanel);
        this.gbProductSelection.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbProductSelection.Location = new System.Drawing.Point(2, 2);
        this.gbProductSelection.Margin = new System.Windows.Forms.Padding(2);
        this.gbProductSelection.Name = "gbProductSelection";
        this.gbProductSelection.Padding = new System.Windows.Forms.Padding(2);
        this.gbProductSelection.Size = new System.Drawing.Size(732, 70);
        this.gbProductSelection.TabIndex = 0;
        this.gbProductSelection.TabStop = false;
        this.gbProductSelection.Text = "Versandprodukt wählen";
        // 
        // tblProductSelectionPanel
        // 
        this.tblProductSelectionPanel.ColumnCount = 3;
        this.tblProductSelectionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tblProductSelectionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblProductSelectionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
        this.tblProductSelectionPanel.Controls.Add(this.lblProduct, 0, 0);
        this.tblProductSelectionPanel.Controls.Add(this.cbProduct, 1, 0);
        this.tblProductSelectionPanel.Controls.Add(this.lblLabelSize, 0, 1);
        this.tblProductSelectionPanel.Controls.Add(this.cbLabelSize, 1, 1);
        this.tblProductSelectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblProductSelectionPanel.Location = new System.Drawing.Point(2, 15);
        this.tblProductSelectionPanel.Margin = new System.Windows.Forms.Padding(2);
        this.tblProductSelectionPanel.Name = "tblProductSelectionPanel";
        this.tblProductSelectionPanel.RowCount = 3;
        this.tblProductSelectionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblProductSelectionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblProductSelectionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblProductSelectionPanel.Size = new System.Drawing.Size(728, 70);
        this.tblProductSelectionPanel.TabIndex = 0;
        // 
        // lblProduct
        // 
        this.lblProduct.AutoSize = true;
        this.lblProduct.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblProduct.Location = new System.Drawing.Point(2, 0);
        this.lblProduct.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.lblProduct.Name = "lblProduct";
        this.lblProduct.Size = new System.Drawing.Size(110, 25);
        this.lblProduct.TabIndex = 1;
        this.lblProduct.Text = "Produkt:";
        this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cbProduct
        // 
        this.tblProductSelectionPanel.SetColumnSpan(this.cbProduct, 2);
        this.cbProduct.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbProduct.FormattingEnabled = true;
        this.cbProduct.Location = new System.Drawing.Point(116, 2);
        this.cbProduct.Margin = new System.Windows.Forms.Padding(2);
        this.cbProduct.Name = "cbProduct";
        this.cbProduct.Size = new System.Drawing.Size(610, 21);
        this.cbProduct.TabIndex = 1;
        // 
        // lblLabelSize
        // 
        this.lblLabelSize.AutoSize = true;
        this.lblLabelSize.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblLabelSize.Location = new System.Drawing.Point(2, 0);
        this.lblLabelSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.lblLabelSize.Name = "lblLabelSize";
        this.lblLabelSize.Size = new System.Drawing.Size(110, 25);
        this.lblLabelSize.TabIndex = 1;
        this.lblLabelSize.Text = "Label Größe:";
        this.lblLabelSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cbLabelSize
        // 
        this.tblProductSelectionPanel.SetColumnSpan(this.cbLabelSize, 2);
        this.cbLabelSize.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbLabelSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbLabelSize.FormattingEnabled = true;
        this.cbLabelSize.Location = new System.Drawing.Point(116, 2);
        this.cbLabelSize.Margin = new System.Windows.Forms.Padding(2);
        this.cbLabelSize.Name = "cbLabelSize";
        this.cbLabelSize.Size = new System.Drawing.Size(610, 21);
        this.cbLabelSize.TabIndex = 1;
        // 
        // ProductControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tblMainPanel);
        this.Margin = new System.Windows.Forms.Padding(2);
        this.Name = "ProductControl";
        this.Size = new System.Drawing.Size(736, 200);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.tblMainPanel.ResumeLayout(false);
        this.gbProductSelection.ResumeLayout(false);
        this.tblProductSelectionPanel.ResumeLayout(false);
        this.tblProductSelectionPanel.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion
}
