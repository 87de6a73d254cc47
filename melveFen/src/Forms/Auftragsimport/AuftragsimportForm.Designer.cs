namespace melveFen.Forms.Auftragsimport;

partial class AuftragsimportForm
{
    private System.ComponentModel.IContainer? components = null;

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
        this.lblTitel = new System.Windows.Forms.Label();
        this.lblBeschreibung = new System.Windows.Forms.Label();
        this.lblDatei = new System.Windows.Forms.Label();
        this.tbDatei = new System.Windows.Forms.TextBox();
        this.btnSuchen = new System.Windows.Forms.Button();
        this.lblFirma = new System.Windows.Forms.Label();
        this.cbFirma = new System.Windows.Forms.ComboBox();
        this.chkKundendaten = new System.Windows.Forms.CheckBox();
        this.chkRechnungen = new System.Windows.Forms.CheckBox();
        this.chkRechnungenDrucken = new System.Windows.Forms.CheckBox();
        this.chkLagerNichtAnpassen = new System.Windows.Forms.CheckBox();
        this.chkIdentischeNichtImportieren = new System.Windows.Forms.CheckBox();
        this.lblDetails = new System.Windows.Forms.Label();
        this.tbDetails = new System.Windows.Forms.TextBox();
        this.pbFortschritt = new System.Windows.Forms.ProgressBar();
        this.btnFehler = new System.Windows.Forms.Button();
        this.btnImport = new System.Windows.Forms.Button();
        this.SuspendLayout();
        this.lblTitel.Location = new System.Drawing.Point(12, 9);
        this.lblTitel.Name = "lblTitel";
        this.lblTitel.Size = new System.Drawing.Size(560, 20);
        this.lblTitel.TabIndex = 0;
        this.lblBeschreibung.Location = new System.Drawing.Point(12, 32);
        this.lblBeschreibung.Name = "lblBeschreibung";
        this.lblBeschreibung.Size = new System.Drawing.Size(560, 20);
        this.lblBeschreibung.TabIndex = 1;
        this.lblDatei.Location = new System.Drawing.Point(12, 86);
        this.lblDatei.Name = "lblDatei";
        this.lblDatei.Size = new System.Drawing.Size(100, 20);
        this.lblDatei.TabIndex = 3;
        this.tbDatei.Location = new System.Drawing.Point(120, 84);
        this.tbDatei.Name = "tbDatei";
        this.tbDatei.Size = new System.Drawing.Size(400, 22);
        this.tbDatei.TabIndex = 4;
        this.btnSuchen.Location = new System.Drawing.Point(526, 83);
        this.btnSuchen.Name = "btnSuchen";
        this.btnSuchen.Size = new System.Drawing.Size(46, 24);
        this.btnSuchen.TabIndex = 5;
        this.lblFirma.Location = new System.Drawing.Point(12, 116);
        this.lblFirma.Name = "lblFirma";
        this.lblFirma.Size = new System.Drawing.Size(100, 20);
        this.lblFirma.TabIndex = 6;
        this.cbFirma.Location = new System.Drawing.Point(120, 113);
        this.cbFirma.Name = "cbFirma";
        this.cbFirma.Size = new System.Drawing.Size(452, 22);
        this.cbFirma.TabIndex = 7;
        this.chkKundendaten.Location = new System.Drawing.Point(120, 144);
        this.chkKundendaten.Name = "chkKundendaten";
        this.chkKundendaten.Size = new System.Drawing.Size(452, 20);
        this.chkKundendaten.TabIndex = 8;
        this.chkRechnungen.Location = new System.Drawing.Point(120, 168);
        this.chkRechnungen.Name = "chkRechnungen";
        this.chkRechnungen.Size = new System.Drawing.Size(452, 20);
        this.chkRechnungen.TabIndex = 9;
        this.chkRechnungenDrucken.Location = new System.Drawing.Point(140, 192);
        this.chkRechnungenDrucken.Name = "chkRechnungenDrucken";
        this.chkRechnungenDrucken.Size = new System.Drawing.Size(432, 20);
        this.chkRechnungenDrucken.TabIndex = 10;
        this.chkLagerNichtAnpassen.Location = new System.Drawing.Point(120, 216);
        this.chkLagerNichtAnpassen.Name = "chkLagerNichtAnpassen";
        this.chkLagerNichtAnpassen.Size = new System.Drawing.Size(452, 20);
        this.chkLagerNichtAnpassen.TabIndex = 11;
        this.chkIdentischeNichtImportieren.Location = new System.Drawing.Point(120, 240);
        this.chkIdentischeNichtImportieren.Name = "chkIdentischeNichtImportieren";
        this.chkIdentischeNichtImportieren.Size = new System.Drawing.Size(452, 20);
        this.chkIdentischeNichtImportieren.TabIndex = 12;
        this.lblDetails.Location = new System.Drawing.Point(12, 272);
        this.lblDetails.Name = "lblDetails";
        this.lblDetails.Size = new System.Drawing.Size(100, 20);
        this.lblDetails.TabIndex = 13;
        this.tbDetails.Location = new System.Drawing.Point(12, 294);
        this.tbDetails.Name = "tbDetails";
        this.tbDetails.Size = new System.Drawing.Size(560, 150);
        this.tbDetails.TabIndex = 14;
        this.pbFortschritt.Location = new System.Drawing.Point(12, 452);
        this.pbFortschritt.Name = "pbFortschritt";
        this.pbFortschritt.Size = new System.Drawing.Size(560, 18);
        this.pbFortschritt.TabIndex = 15;
        this.btnFehler.Location = new System.Drawing.Point(12, 480);
        this.btnFehler.Name = "btnFehler";
        this.btnFehler.Size = new System.Drawing.Size(140, 26);
        this.btnFehler.TabIndex = 16;
        this.btnImport.Location = new System.Drawing.Point(432, 480);
        this.btnImport.Name = "btnImport";
        this.btnImport.Size = new System.Drawing.Size(140, 26);
        this.btnImport.TabIndex = 17;
        this.lblTitel.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.tbDatei.ReadOnly = true;
        this.cbFirma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.tbDetails.Multiline = true;
        this.tbDetails.ReadOnly = true;
        this.tbDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.ClientSize = new System.Drawing.Size(584, 518);
        this.Controls.Add(this.lblTitel);
        this.Controls.Add(this.lblBeschreibung);
        this.Controls.Add(this.lblDatei);
        this.Controls.Add(this.tbDatei);
        this.Controls.Add(this.btnSuchen);
        this.Controls.Add(this.lblFirma);
        this.Controls.Add(this.cbFirma);
        this.Controls.Add(this.chkKundendaten);
        this.Controls.Add(this.chkRechnungen);
        this.Controls.Add(this.chkRechnungenDrucken);
        this.Controls.Add(this.chkLagerNichtAnpassen);
        this.Controls.Add(this.chkIdentischeNichtImportieren);
        this.Controls.Add(this.lblDetails);
        this.Controls.Add(this.tbDetails);
        this.Controls.Add(this.pbFortschritt);
        this.Controls.Add(this.btnFehler);
        this.Controls.Add(this.btnImport);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AuftragsimportForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.Label lblTitel;
    private System.Windows.Forms.Label lblBeschreibung;
    private System.Windows.Forms.Label lblDatei;
    private System.Windows.Forms.TextBox tbDatei;
    private System.Windows.Forms.Button btnSuchen;
    private System.Windows.Forms.Label lblFirma;
    private System.Windows.Forms.ComboBox cbFirma;
    private System.Windows.Forms.CheckBox chkKundendaten;
    private System.Windows.Forms.CheckBox chkRechnungen;
    private System.Windows.Forms.CheckBox chkRechnungenDrucken;
    private System.Windows.Forms.CheckBox chkLagerNichtAnpassen;
    private System.Windows.Forms.CheckBox chkIdentischeNichtImportieren;
    private System.Windows.Forms.Label lblDetails;
    private System.Windows.Forms.TextBox tbDetails;
    private System.Windows.Forms.ProgressBar pbFortschritt;
    private System.Windows.Forms.Button btnFehler;
    private System.Windows.Forms.Button btnImport;
}

