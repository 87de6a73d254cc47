namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.ChallengeResponse;

partial class ChallengeResponseForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChallengeResponseForm));
        this.Header = new privaNix.cylatroDialogHeader();
        this.Footer = new privaNix.cylatroDialogFooter();
        this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
        this.lblTan = new System.Windows.Forms.Label();
        this.tbTan = new System.Windows.Forms.TextBox();
        this.gbPhotoTan = new System.Windows.Forms.GroupBox();
        this.pbPhotoTan = new System.Windows.Forms.PictureBox();
        this.tlpMain.SuspendLayout();
        this.gbPhotoTan.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbPhotoTan)).BeginInit();
        this.SuspendLayout();
        // 
        // Header
        // 
        resources.ApplyResources(this.Header, "Header");
        this.Header.Description = "Ihr XS2A-Bankzugang erfordert die Eingabe einer TAN.";
        this.Header.HelpText = "Dokumentation";
        this.Header.HelpUrl = null;
        this.Header.Name = "Header";
        // 
        // Footer
        // 
        this.Footer.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.Footer, "Footer");
        this.Footer.Name = "Footer";
        // 
        // tlpMain
        // 
        resources.ApplyResources(this.tlpMain, "tlpMain");
        this.tlpMain.Controls.Add(this.lblTan, 0, 1);
        this.tlpMain.Controls.Add(this.tbTan, 1, 1);
        this.tlpMain.Controls.Add(this.gbPhotoTan, 0, 0);
        this.tlpMain.Name = "tlpMain";
        // 
        // lblTan
        // 
        resources.ApplyResources(this.lblTan, "lblTan");
        this.lblTan.Name = "lblTan";
        // 
        // tbTan
        // 
        resources.ApplyResources(this.tbTan, "tbTan");
        this.tbTan.Name = "tbTan";
        this.tbTan.UseSystemPasswordChar = true;
        // 
        // gbPhotoTan
        // 
        resources.ApplyResources(this.gbPhotoTan, "gbPhotoTan");
        this.tlpMain.SetColumnSpan(this.gbPhotoTan, 3);
        this.gbPhotoTan.Controls.Add(this.pbPhotoTan);
        this.gbPhotoTan.Name = "gbPhotoTan";
        this.gbPhotoTan.TabStop = false;
        // 
        // pbPhotoTan
        // 
        resources.ApplyResources(this.pbPhotoTan, "pbPhotoTan");
        this.pbPhotoTan.Name = "pbPhotoTan";
        this.pbPhotoTan.TabStop = false;
        // 
        // ChallengeResponseForm
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tlpMain);
        this.Controls.Add(this.Footer);
        this.Controls.Add(this.Header);
        this.Name = "ChallengeResponseForm";
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.gbPhotoTan.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pbPhotoTan)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private privaNix.cylatroDialogHeader Header;
    private privaNix.cylatroDialogFooter Footer;
    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private System.Windows.Forms.Label lblTan;
    private System.Windows.Forms.TextBox tbTan;
    private System.Windows.Forms.GroupBox gbPhotoTan;
    private System.Windows.Forms.PictureBox pbPhotoTan;
}
