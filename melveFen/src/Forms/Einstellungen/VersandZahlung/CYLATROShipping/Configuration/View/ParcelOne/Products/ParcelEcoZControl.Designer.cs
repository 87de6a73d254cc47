using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products;

partial class ParcelEcoZControl
{
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
        this.tblProductSettingsPanel = new System.Windows.Forms.TableLayoutPanel();
        this.gbDeliveryOptions = new System.Windows.Forms.GroupBox();
        this.tblDeliveryOptionsPanel = new System.Windows.Forms.TableLayoutPanel();
        this.cbSmallAndLight = new System.Windows.Forms.CheckBox();
        this.cbxPackageElimination = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.tblProductSettingsPanel.SuspendLayout();
        this.gbDeliveryOptions.SuspendLayout();
        this.tblDeliveryOptionsPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // tblProductSettingsPanel
        // 
        this.tblProductSettingsPanel.ColumnCount = 1;
        this.tblProductSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblProductSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tblProductSettingsPanel.Controls.Add(this.gbDeliveryOptions, 0, 0);
        this.tblProductSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblProductSettingsPanel.Location = new System.Drawing.Point(0, 0);
        this.tblProductSettingsPanel.Name = "tblProductSettingsPanel";
        this.tblProductSettingsPanel.RowCount = 4;
        this.tblProductSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblProductSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblProductSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblProductSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblProductSettingsPanel.Size = new System.Drawing.Size(831, 94);
        this.tblProductSettingsPanel.TabIndex = 0;
        // 
        // gbDeliveryOptions
        // 
        this.gbDeliveryOptions.Controls.Add(this.tblDeliveryOptionsPanel);
        this.gbDeliveryOptions.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbDeliveryOptions.Location = new System.Drawing.Point(4, 4);
        this.gbDeliveryOptions.Margin = new System.Windows.Forms.Padding(4);
        this.gbDeliveryOptions.Name = "gbDeliveryOptions";
        this.gbDeliveryOptions.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.gbDeliveryOptions.Size = new System.Drawing.Size(823, 51);
        this.gbDeliveryOptions.TabIndex = 1;
        this.gbDeliveryOptions.TabStop = false;
        this.gbDeliveryOptions.Text = "Zustelloptionen";
        // 
        // tblDeliveryOptionsPanel
        // 
        this.tblDeliveryOptionsPanel.ColumnCount = 2;
        this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tblDeliveryOptionsPanel.Controls.Add(this.cbSmallAndLight, 1, 0);
        this.tblDeliveryOptionsPanel.Controls.Add(this.cbxPackageElimination, 0, 0);
        this.tblDeliveryOptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblDeliveryOptionsPanel.Location = new System.Drawing.Point(3, 17);
        this.tblDeliveryOptionsPanel.Margin = new System.Windows.Forms.Padding(4);
        this.tblDeliveryOptionsPanel.Name = "tblDeliveryOptionsPanel";
        this.tblDeliveryOptionsPanel.RowCount = 3;
        this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblDeliveryOptionsPanel.Size = new System.Drawing.Size(817, 32);
        this.tblDeliveryOptionsPanel.TabIndex = 0;
        // 
        // cbSmallAndLight
        // 
        this.cbSmallAndLight.AutoSize = true;
        this.cbSmallAndLight.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbSmallAndLight.Location = new System.Drawing.Point(180, 4);
        this.cbSmallAndLight.Margin = new System.Windows.Forms.Padding(4);
        this.cbSmallAndLight.Name = "cbSmallAndLight";
        this.cbSmallAndLight.Size = new System.Drawing.Size(633, 21);
        this.cbSmallAndLight.TabIndex = 3;
        this.cbSmallAndLight.Text = "Small and Light";
        this.cbSmallAndLight.UseVisualStyleBackColor = true;
        // 
        // cbxPackageElimination
        // 
        this.cbxPackageElimination.AutoSize = true;
        this.cbxPackageElimination.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbxPackageElimination.Location = new System.Drawing.Point(4, 4);
        this.cbxPackageElimination.Margin = new System.Windows.Forms.Padding(4);
        this.cbxPackageElimination.Name = "cbxPackageElimination";
        this.cbxPackageElimination.Size = new System.Drawing.Size(168, 21);
        this.cbxPackageElimination.TabIndex = 1;
        this.cbxPackageElimination.Text = "Sendungsvernichtung";
        this.cbxPackageElimination.UseVisualStyleBackColor = true;
        // 
        // ParcelEcoZControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tblProductSettingsPanel);
        this.Name = "EcoControl";
        this.Size = new System.Drawing.Size(831, 94);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.tblProductSettingsPanel.ResumeLayout(false);
        this.gbDeliveryOptions.ResumeLayout(false);
        this.tblDeliveryOptionsPanel.ResumeLayout(false);
        this.tblDeliveryOptionsPanel.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tblProductSettingsPanel;
    private System.Windows.Forms.GroupBox gbDeliveryOptions;
    private System.Windows.Forms.TableLayoutPanel tblDeliveryOptionsPanel;
    private System.Windows.Forms.CheckBox cbxPackageElimination;
    private System.Windows.Forms.CheckBox cbSmallAndLight;
}
