namespace melveFen.Forms.Amazon.AmazonBusiness;

partial class AmazonVersandDurchAendern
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

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonVersandDurchAendern));
            cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            grpVersandDurchWaehlen = new System.Windows.Forms.GroupBox();
            tlpVersandDurch = new System.Windows.Forms.TableLayoutPanel();
            _versandDruchAendern1 = new VersandDruchAendern();
            tlpMain.SuspendLayout();
            grpVersandDurchWaehlen.SuspendLayout();
            tlpVersandDurch.SuspendLayout();
            SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            cylatroDialogHeader1.Description = "";
            resources.ApplyResources(cylatroDialogHeader1, "cylatroDialogHeader1");
            cylatroDialogHeader1.HelpText = "Dokumentation";
            cylatroDialogHeader1.HelpUrl = "";
            cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            // 
            // cylatroDialogFooter1
            // 
            cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(cylatroDialogFooter1, "cylatroDialogFooter1");
            cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            // 
            // tlpMain
            // 
            resources.ApplyResources(tlpMain, "tlpMain");
            tlpMain.Controls.Add(grpVersandDurchWaehlen, 0, 0);
            tlpMain.Name = "tlpMain";
            // 
            // grpVersandDurchWaehlen
            // 
            resources.ApplyResources(grpVersandDurchWaehlen, "grpVersandDurchWaehlen");
            tlpMain.SetColumnSpan(grpVersandDurchWaehlen, 2);
            grpVersandDurchWaehlen.Controls.Add(tlpVersandDurch);
            grpVersandDurchWaehlen.Name = "grpVersandDurchWaehlen";
            tlpMain.SetRowSpan(grpVersandDurchWaehlen, 2);
            grpVersandDurchWaehlen.TabStop = false;
            // 
            // tlpVersandDurch
            // 
            resources.ApplyResources(tlpVersandDurch, "tlpVersandDurch");
            tlpVersandDurch.Controls.Add(_versandDruchAendern1, 0, 0);
            tlpVersandDurch.Name = "tlpVersandDurch";
            // 
            // _versandDruchAendern1
            // 
            resources.ApplyResources(_versandDruchAendern1, "_versandDruchAendern1");
            tlpVersandDurch.SetColumnSpan(_versandDruchAendern1, 2);
            _versandDruchAendern1.Name = "_versandDruchAendern1";
            tlpVersandDurch.SetRowSpan(_versandDruchAendern1, 2);
            // 
            // AmazonVersandDurchAendern
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Controls.Add(cylatroDialogFooter1);
            Controls.Add(cylatroDialogHeader1);
            Name = "AmazonVersandDurchAendern";
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            grpVersandDurchWaehlen.ResumeLayout(false);
            grpVersandDurchWaehlen.PerformLayout();
            tlpVersandDurch.ResumeLayout(false);
            tlpVersandDurch.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

    #endregion

    private privaNix.cylatroDialogHeader cylatroDialogHeader1;
    private privaNix.cylatroDialogFooter cylatroDialogFooter1;
    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private System.Windows.Forms.GroupBox grpVersandDurchWaehlen;
    private System.Windows.Forms.TableLayoutPanel tlpVersandDurch;
    private VersandDruchAendern _versandDruchAendern1;
}
