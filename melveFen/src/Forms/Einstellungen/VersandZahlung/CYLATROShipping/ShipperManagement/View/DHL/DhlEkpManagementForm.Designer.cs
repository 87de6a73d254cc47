namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL;

partial class DhlEkpManagementForm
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

  #region Vom Windows Form-Designer generierter Code

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DhlEkpManagementForm));
      this.header = new privaNix.cylatroDialogHeader();
      this.footer = new privaNix.cylatroDialogFooter();
      this.tblMainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.ekpControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL.
                      DhlEkpManagementControl();
      this.tblMainLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // header
      // 
      this.header.Description = "Hier können Sie CYLATRO-ShippingLabels mit Ihren Benutzerkonten bei Versanddienstleistern verknüpfen und Ihre Absenderdaten zentral steuern.";
      resources.ApplyResources(this.header, "header");
      this.header.HelpText = "Dokumentation";
      this.header.HelpUrl = "http://docs-link.example/p2kdj";
      this.header.Name = "header";
      // 
      // footer
      // 
      this.footer.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.footer, "footer");
      this.footer.Name = "footer";
      // 
      // tblMainLayoutPanel
      // 
      resources.ApplyResources(this.tblMainLayoutPanel, "tblMainLayoutPanel");
      this.tblMainLayoutPanel.Controls.Add(this.ekpControl, 0, 0);
      this.tblMainLayoutPanel.Name = "tblMainLayoutPanel";
      // 
      // ekpControl
      // 
      resources.ApplyResources(this.ekpControl, "ekpControl");
      this.ekpControl.Name = "ekpControl";
      // 
      // DhlEkpManagementForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tblMainLayoutPanel);
      this.Controls.Add(this.footer);
      this.Controls.Add(this.header);
      this.Name = "DhlEkpManagementForm";
      this.tblMainLayoutPanel.ResumeLayout(false);
      this.tblMainLayoutPanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
  }

  #endregion
    private System.Windows.Forms.TableLayoutPanel tblMainLayoutPanel;
    private DhlEkpManagementControl ekpControl;
    private privaNix.cylatroDialogHeader header;
    private privaNix.cylatroDialogFooter footer;
}
