namespace melveFen.Forms.Einstellungen.Globale;

public partial class GlobaleEinstellungenForm
{
    private System.ComponentModel.IContainer components = null;

    private WPF.DialogHeader.DialogHeader Header;
    private System.Windows.Forms.TabControl Marktp;
    private System.Windows.Forms.TabPage DarstellungTabPage;
    private System.Windows.Forms.TabPage artikelTabPage;
    private System.Windows.Forms.Panel ContentContainer;
    private privaNix.cylatroDialogFooter Footer;
    private Darstellung.DarstellungEinstellungenControl darstellungEinstellungenControl;
    private Artikel.ArtikelEinstellungenControl artikelEinstellungenControl;
    private System.Windows.Forms.TabPage ZahlungenTabPage;
    private System.Windows.Forms.TabPage EmailTabPage;
    private E_Mail.MailEinstellungenControl _mailEinstellungenControl;
    private System.Windows.Forms.TabPage DebugTabPage;
    private Debug.DebugEinstellungenControl _debugEinstellungenControl;
    private System.Windows.Forms.TabPage VorgaengeTabPage;
    private Vorgänge.VorgangEinstellungenControl _vorgangEinstellungenControl;
    private Zahlungen.ZahlungEinstellungenControl _zahlungEinstellungenControl;
    private System.Windows.Forms.TabPage tpMarktplätze;
    private Marktplätze.MarktplätzeEinstellungenControl marktplatzEinstellungenControl;
    private System.Windows.Forms.TabPage tpLLEinstellungen;
    private System.Windows.Forms.TabControl tcLLEinstellungen;
    private System.Windows.Forms.TabPage tpAllgemeineEinstellungen;
    private LLEinstellungen.AllgemeineEinstellungen LLAllgemeineEinstellungen;
    private System.Windows.Forms.TabPage tbPDFEinstellungen;
    private LLEinstellungen.PDFEinstellungen LLPdfEinstellungen;
    private System.Windows.Forms.TabPage tpbenutzerVerwaltungEinstellungen;
    private BenutzerVerwaltung.BenutzerVerwaltungControl benutzerVerwaltungControl;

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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobaleEinstellungenForm));
            Header = new WPF.DialogHeader.DialogHeader();
            Marktp = new System.Windows.Forms.TabControl();
            DarstellungTabPage = new System.Windows.Forms.TabPage();
            darstellungEinstellungenControl = new Darstellung.DarstellungEinstellungenControl();
            VorgaengeTabPage = new System.Windows.Forms.TabPage();
            _vorgangEinstellungenControl = new Vorgänge.VorgangEinstellungenControl();
            artikelTabPage = new System.Windows.Forms.TabPage();
            artikelEinstellungenControl = new Artikel.ArtikelEinstellungenControl();
            ZahlungenTabPage = new System.Windows.Forms.TabPage();
            _zahlungEinstellungenControl = new Zahlungen.ZahlungEinstellungenControl();
            EmailTabPage = new System.Windows.Forms.TabPage();
            _mailEinstellungenControl = new E_Mail.MailEinstellungenControl();
            DebugTabPage = new System.Windows.Forms.TabPage();
            _debugEinstellungenControl = new Debug.DebugEinstellungenControl();
            tpMarktplätze = new System.Windows.Forms.TabPage();
            marktplatzEinstellungenControl = new Marktplätze.MarktplätzeEinstellungenControl();
            tpLLEinstellungen = new System.Windows.Forms.TabPage();
            tcLLEinstellungen = new System.Windows.Forms.TabControl();
            tpAllgemeineEinstellungen = new System.Windows.Forms.TabPage();
            LLAllgemeineEinstellungen = new LLEinstellungen.AllgemeineEinstellungen();
            tbPDFEinstellungen = new System.Windows.Forms.TabPage();
            LLPdfEinstellungen = new LLEinstellungen.PDFEinstellungen();
            tpbenutzerVerwaltungEinstellungen = new System.Windows.Forms.TabPage();
            benutzerVerwaltungControl = new BenutzerVerwaltung.BenutzerVerwaltungControl();
            ContentContainer = new System.Windows.Forms.Panel();
            Footer = new privaNix.cylatroDialogFooter();
            Marktp.SuspendLayout();
            DarstellungTabPage.SuspendLayout();
            VorgaengeTabPage.SuspendLayout();
            artikelTabPage.SuspendLayout();
            ZahlungenTabPage.SuspendLayout();
            EmailTabPage.SuspendLayout();
            DebugTabPage.SuspendLayout();
            tpMarktplätze.SuspendLayout();
            tpLLEinstellungen.SuspendLayout();
            tcLLEinstellungen.SuspendLayout();
            tpAllgemeineEinstellungen.SuspendLayout();
            tbPDFEinstellungen.SuspendLayout();
            tpbenutzerVerwaltungEinstellungen.SuspendLayout();
            ContentContainer.SuspendLayout();
            SuspendLayout();
            // 
            // Header
            // 
            Header.Dock = System.Windows.Forms.DockStyle.Top;
            Header.HeaderDescription = "Hier können Sie grundlegende Einstellungen vornehmen, die sich global in Beispiel-Wawi und Beispiel-eazyAuction auswirken.";
            Header.HeaderTitle = "Globale Einstellungen";
            Header.HotlinkTitle = "Dokumentation";
            Header.HotlinkUrl = "https://docs.example/index.php?title=Kategorie:Beispiel-Wawi:Einstellungen:Globale-Einstellungen";
            Header.IconImage = Properties.Resources.jtlicon;
            Header.Location = new System.Drawing.Point(0, 0);
            Header.MaximumSize = new System.Drawing.Size(4000, 50);
            Header.Name = "Header";
            Header.Size = new System.Drawing.Size(905, 50);
            Header.TabIndex = 0;
            // 
            // Marktp
            // 
            Marktp.Controls.Add(DarstellungTabPage);
            Marktp.Controls.Add(VorgaengeTabPage);
            Marktp.Controls.Add(artikelTabPage);
            Marktp.Controls.Add(ZahlungenTabPage);
            Marktp.Controls.Add(EmailTabPage);
            Marktp.Controls.Add(DebugTabPage);
            Marktp.Controls.Add(tpMarktplätze);
            Marktp.Controls.Add(tpLLEinstellungen);
            Marktp.Controls.Add(tpbenutzerVerwaltungEinstellungen);
            Marktp.Dock = System.Windows.Forms.DockStyle.Fill;
            Marktp.Location = new System.Drawing.Point(5, 6);
            Marktp.Margin = new System.Windows.Forms.Padding(5, 6, 7, 5);
            Marktp.Name = "Marktp";
            Marktp.SelectedIndex = 0;
            Marktp.Size = new System.Drawing.Size(893, 483);
            Marktp.TabIndex = 2;
            // 
            // DarstellungTabPage
            // 
            DarstellungTabPage.Controls.Add(darstellungEinstellungenControl);
            DarstellungTabPage.Location = new System.Drawing.Point(4, 22);
            DarstellungTabPage.Name = "DarstellungTabPage";
            DarstellungTabPage.Padding = new System.Windows.Forms.Padding(3);
            DarstellungTabPage.Size = new System.Drawing.Size(885, 457);
            DarstellungTabPage.TabIndex = 0;
            DarstellungTabPage.Text = "Darstellung";
            DarstellungTabPage.UseVisualStyleBackColor = true;
            // 
            // darstellungEinstellungenControl
            // 
            darstellungEinstellungenControl.Dock = System.Windows.Forms.DockStyle.Fill;
            darstellungEinstellungenControl.Location = new System.Drawing.Point(3, 3);
            darstellungEinstellungenControl.Name = "darstellungEinstellungenControl";
            darstellungEinstellungenControl.Size = new System.Drawing.Size(879, 451);
            darstellungEinstellungenControl.TabIndex = 0;
            // 
            // VorgaengeTabPage
            // 
            VorgaengeTabPage.Controls.Add(_vorgangEinstellungenControl);
            VorgaengeTabPage.Location = new System.Drawing.Point(4, 22);
            VorgaengeTabPage.Name = "VorgaengeTabPage";
            VorgaengeTabPage.Size = new System.Drawing.Size(885, 457);
            VorgaengeTabPage.TabIndex = 5;
            VorgaengeTabPage.Text = "Vorgänge";
            VorgaengeTabPage.UseVisualStyleBackColor = true;
            // 
            // _vorgangEinstellungenControl
            // 
            _vorgangEinstellungenControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _vorgangEinstellungenControl.Location = new System.Drawing.Point(0, 0);
            _vorgangEinstellungenControl.Name = "_vorgangEinstellungenControl";
            _vorgangEinstellungenControl.Size = new System.Drawing.Size(885, 457);
            _vorgangEinstellungenControl.TabIndex = 0;
            // 
            // artikelTabPage
            // 
            artikelTabPage.Controls.Add(artikelEinstellungenControl);
            artikelTabPage.Location = new System.Drawing.Point(4, 22);
            artikelTabPage.Name = "artikelTabPage";
            artikelTabPage.Padding = new System.Windows.Forms.Padding(3);
            artikelTabPage.Size = new System.Drawing.Size(885, 457);
            artikelTabPage.TabIndex = 1;
            artikelTabPage.Text = "Artikel";
            artikelTabPage.UseVisualStyleBackColor = true;
            // 
            // artikelEinstellungenControl
            // 
            artikelEinstellungenControl.Dock = System.Windows.Forms.DockStyle.Fill;
            artikelEinstellungenControl.Location = new System.Drawing.Point(3, 3);
            artikelEinstellungenControl.Name = "artikelEinstellungenControl";
            artikelEinstellungenControl.Size = new System.Drawing.Size(879, 451);
            artikelEinstellungenControl.TabIndex = 0;
            // 
            // ZahlungenTabPage
            // 
            ZahlungenTabPage.Controls.Add(_zahlungEinstellungenControl);
            ZahlungenTabPage.Location = new System.Drawing.Point(4, 22);
            ZahlungenTabPage.Name = "ZahlungenTabPage";
            ZahlungenTabPage.Size = new System.Drawing.Size(885, 457);
            ZahlungenTabPage.TabIndex = 2;
            ZahlungenTabPage.Text = "Zahlungen";
            ZahlungenTabPage.UseVisualStyleBackColor = true;
            // 
            // _zahlungEinstellungenControl
            // 
            _zahlungEinstellungenControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _zahlungEinstellungenControl.Location = new System.Drawing.Point(0, 0);
            _zahlungEinstellungenControl.Name = "_zahlungEinstellungenControl";
            _zahlungEinstellungenControl.Size = new System.Drawing.Size(885, 457);
            _zahlungEinstellungenControl.TabIndex = 0;
            // 
            // EmailTabPage
            // 
            EmailTabPage.Controls.Add(_mailEinstellungenControl);
            EmailTabPage.Location = new System.Drawing.Point(4, 22);
            EmailTabPage.Name = "EmailTabPage";
            EmailTabPage.Size = new System.Drawing.Size(885, 457);
            EmailTabPage.TabIndex = 3;
            EmailTabPage.Text = "E-Mail";
            EmailTabPage.UseVisualStyleBackColor = true;
            // 
            // _mailEinstellungenControl
            // 
            _mailEinstellungenControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _mailEinstellungenControl.Location = new System.Drawing.Point(0, 0);
            _mailEinstellungenControl.Name = "_mailEinstellungenControl";
            _mailEinstellungenControl.Size = new System.Drawing.Size(885, 457);
            _mailEinstellungenControl.TabIndex = 0;
            // 
            // DebugTabPage
            // 
            DebugTabPage.Controls.Add(_debugEinstellungenControl);
            DebugTabPage.Location = new System.Drawing.Point(4, 22);
            DebugTabPage.Name = "DebugTabPage";
            DebugTabPage.Size = new System.Drawing.Size(885, 457);
            DebugTabPage.TabIndex = 4;
            DebugTabPage.Text = "Debug";
            DebugTabPage.UseVisualStyleBackColor = true;
            // 
            // _debugEinstellungenControl
            // 
            _debugEinstellungenControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _debugEinstellungenControl.Location = new System.Drawing.Point(0, 0);
            _debugEinstellungenControl.Name = "_debugEinstellungenControl";
            _debugEinstellungenControl.Size = new System.Drawing.Size(885, 457);
            _debugEinstellungenControl.TabIndex = 0;
            // 
            // tpMarktplätze
            // 
            tpMarktplätze.Controls.Add(marktplatzEinstellungenControl);
            tpMarktplätze.Location = new System.Drawing.Point(4, 22);
            tpMarktplätze.Name = "tpMarktplätze";
            tpMarktplätze.Padding = new System.Windows.Forms.Padding(3);
            tpMarktplätze.Size = new System.Drawing.Size(885, 457);
            tpMarktplätze.TabIndex = 7;
            tpMarktplätze.Text = "Marktplätze";
            tpMarktplätze.UseVisualStyleBackColor = true;
            // 
            // marktplatzEinstellungenControl
            // 
            marktplatzEinstellungenControl.AutoSize = true;
            marktplatzEinstellungenControl.Dock = System.Windows.Forms.DockStyle.Fill;
            marktplatzEinstellungenControl.Location = new System.Drawing.Point(3, 3);
            marktplatzEinstellungenControl.Name = "marktplatzEinstellungenControl";
            marktplatzEinstellungenControl.Size = new System.Drawing.Size(879, 451);
            marktplatzEinstellungenControl.TabIndex = 0;
            // 
            // tpLLEinstellungen
            // 
            tpLLEinstellungen.Controls.Add(tcLLEinstellungen);
            tpLLEinstellungen.Location = new System.Drawing.Point(4, 22);
            tpLLEinstellungen.Name = "tpLLEinstellungen";
            tpLLEinstellungen.Padding = new System.Windows.Forms.Padding(3);
            tpLLEinstellungen.Size = new System.Drawing.Size(885, 457);
            tpLLEinstellungen.TabIndex = 8;
            tpLLEinstellungen.Text = "List & Label Einstellungen";
            tpLLEinstellungen.UseVisualStyleBackColor = true;
            // 
            // tcLLEinstellungen
            // 
            tcLLEinstellungen.Controls.Add(tpAllgemeineEinstellungen);
            tcLLEinstellungen.Controls.Add(tbPDFEinstellungen);
            tcLLEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            tcLLEinstellungen.Location = new System.Drawing.Point(3, 3);
            tcLLEinstellungen.Name = "tcLLEinstellungen";
            tcLLEinstellungen.SelectedIndex = 0;
            tcLLEinstellungen.Size = new System.Drawing.Size(879, 451);
            tcLLEinstellungen.TabIndex = 1;
            // 
            // tpAllgemeineEinstellungen
            // 
            tpAllgemeineEinstellungen.Controls.Add(LLAllgemeineEinstellungen);
            tpAllgemeineEinstellungen.Location = new System.Drawing.Point(4, 22);
            tpAllgemeineEinstellungen.Name = "tpAllgemeineEinstellungen";
            tpAllgemeineEinstellungen.Padding = new System.Windows.Forms.Padding(3);
            tpAllgemeineEinstellungen.Size = new System.Drawing.Size(871, 425);
            tpAllgemeineEinstellungen.TabIndex = 0;
            tpAllgemeineEinstellungen.Text = "Allgemeine Einstellungen";
            tpAllgemeineEinstellungen.UseVisualStyleBackColor = true;
            // 
            // LLAllgemeineEinstellungen
            // 
            LLAllgemeineEinstellungen.AutoSize = true;
            LLAllgemeineEinstellungen.DataSource = null;
            LLAllgemeineEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            LLAllgemeineEinstellungen.Location = new System.Drawing.Point(3, 3);
            LLAllgemeineEinstellungen.Name = "LLAllgemeineEinstellungen";
            LLAllgemeineEinstellungen.Size = new System.Drawing.Size(865, 419);
            LLAllgemeineEinstellungen.TabIndex = 0;
            // 
            // tbPDFEinstellungen
            // 
            tbPDFEinstellungen.Controls.Add(LLPdfEinstellungen);
            tbPDFEinstellungen.Location = new System.Drawing.Point(4, 22);
            tbPDFEinstellungen.Name = "tbPDFEinstellungen";
            tbPDFEinstellungen.Padding = new System.Windows.Forms.Padding(3);
            tbPDFEinstellungen.Size = new System.Drawing.Size(178, 42);
            tbPDFEinstellungen.TabIndex = 1;
            tbPDFEinstellungen.Text = "PDF-Einstellungen";
            tbPDFEinstellungen.UseVisualStyleBackColor = true;
            // 
            // LLPdfEinstellungen
            // 
            LLPdfEinstellungen.AutoSize = true;
            LLPdfEinstellungen.DataSource = null;
            LLPdfEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            LLPdfEinstellungen.Location = new System.Drawing.Point(3, 3);
            LLPdfEinstellungen.Name = "LLPdfEinstellungen";
            LLPdfEinstellungen.Size = new System.Drawing.Size(172, 36);
            LLPdfEinstellungen.TabIndex = 0;
            // 
            // tpbenutzerVerwaltungEinstellungen
            // 
            tpbenutzerVerwaltungEinstellungen.Controls.Add(benutzerVerwaltungControl);
            tpbenutzerVerwaltungEinstellungen.Location = new System.Drawing.Point(4, 22);
            tpbenutzerVerwaltungEinstellungen.Name = "tpbenutzerVerwaltungEinstellungen";
            tpbenutzerVerwaltungEinstellungen.Size = new System.Drawing.Size(885, 457);
            tpbenutzerVerwaltungEinstellungen.TabIndex = 10;
            tpbenutzerVerwaltungEinstellungen.Text = "Benutzerverwaltung";
            tpbenutzerVerwaltungEinstellungen.UseVisualStyleBackColor = true;
            // 
            // ContentContainer
            // 
            ContentContainer.Controls.Add(Marktp);
            ContentContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            ContentContainer.Location = new System.Drawing.Point(0, 50);
            ContentContainer.Name = "ContentContainer";
            ContentContainer.Padding = new System.Windows.Forms.Padding(5, 6, 7, 5);
            ContentContainer.Size = new System.Drawing.Size(905, 494);
            ContentContainer.TabIndex = 3;
            // 
            // Footer
            // 
            Footer.BackColor = System.Drawing.SystemColors.Control;
            Footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            Footer.Location = new System.Drawing.Point(0, 544);
            Footer.Name = "Footer";
            Footer.Size = new System.Drawing.Size(905, 42);
            Footer.TabIndex = 4;
            Footer.Text = "cylatroDialogFooter1";
            // 
            // GlobaleEinstellungenForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(905, 586);
            Controls.Add(ContentContainer);
            Controls.Add(Header);
            Controls.Add(Footer);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new System.Drawing.Size(970, 550);
            Name = "GlobaleEinstellungenForm";
            Text = "Admin: Global";
            Marktp.ResumeLayout(false);
            DarstellungTabPage.ResumeLayout(false);
            VorgaengeTabPage.ResumeLayout(false);
            artikelTabPage.ResumeLayout(false);
            ZahlungenTabPage.ResumeLayout(false);
            EmailTabPage.ResumeLayout(false);
            DebugTabPage.ResumeLayout(false);
            tpMarktplätze.ResumeLayout(false);
            tpMarktplätze.PerformLayout();
            tpLLEinstellungen.ResumeLayout(false);
            tcLLEinstellungen.ResumeLayout(false);
            tpAllgemeineEinstellungen.ResumeLayout(false);
            tpAllgemeineEinstellungen.PerformLayout();
            tbPDFEinstellungen.ResumeLayout(false);
            tbPDFEinstellungen.PerformLayout();
            tpbenutzerVerwaltungEinstellungen.ResumeLayout(false);
            tpbenutzerVerwaltungEinstellungen.PerformLayout();
            ContentContainer.ResumeLayout(false);
            ResumeLayout(false);
        }

    #endregion
}
