namespace melveFen.Forms.Umlagerung
{
    using System.Windows.Forms;

    partial class UmlagerungEditor
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblHeader;
        private Label lblHeaderDescription;
        private Label lblQuellLager;
        private ComboBox cbQuellLager;
        private Label lblZielLager;
        private ComboBox cbZielLager;
        private Label lblVersandart;
        private ComboBox cbVersandart;
        private Label lblFarbe;
        private ComboBox cbFarbe;
        private TextBox txtArtikelSuche;
        private Button btnArtikelSuchen;
        private Button btnArtikelZuordnen;
        private Button btnNeuePosition;
        private Button btnPositionLoeschen;
        private Button btnPositionHoch;
        private Button btnPositionRunter;
        private Button btnEtiketten;
        private Button btnStuecklisteBeibehalten;
        private Button btnAmazonSku;
        private Label lblMenge;
        private NumericUpDown nudMenge;
        private ListView lvPositionen;
        private ColumnHeader colArtNr;
        private ColumnHeader colName;
        private ColumnHeader colMenge;
        private ColumnHeader colBestandQuelle;
        private ColumnHeader colBestandZiel;
        private ColumnHeader colSku;
        private ColumnHeader colFnsku;
        private FlowLayoutPanel pnlFooter;
        private Button btnOk;
        private Button btnAbbrechen;
        private Button btnZwischenspeichern;
        private Button sbUmlagerungTeilenMain;
        private ContextMenuStrip cmsUmlagerungTeilen;
        private ToolStripMenuItem miSplit100;
        private ToolStripMenuItem miSplitLagerbestand;
        private ToolStripMenuItem miSplitFnsku;
        private Button btnEntsperren;
        private Button btnAnlieferungsplan;
        private Button btnFbaVorschlaege;
        private Button btnFbaInventar;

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
            this.components = new System.ComponentModel.Container();
            this.lblHeader = new Label();
            this.lblHeaderDescription = new Label();
            this.lblQuellLager = new Label();
            this.cbQuellLager = new ComboBox();
            this.lblZielLager = new Label();
            this.cbZielLager = new ComboBox();
            this.lblVersandart = new Label();
            this.cbVersandart = new ComboBox();
            this.lblFarbe = new Label();
            this.cbFarbe = new ComboBox();
            this.txtArtikelSuche = new TextBox();
            this.btnArtikelSuchen = new Button();
            this.btnArtikelZuordnen = new Button();
            this.btnNeuePosition = new Button();
            this.btnPositionLoeschen = new Button();
            this.btnPositionHoch = new Button();
            this.btnPositionRunter = new Button();
            this.btnEtiketten = new Button();
            this.btnStuecklisteBeibehalten = new Button();
            this.btnAmazonSku = new Button();
            this.lblMenge = new Label();
            this.nudMenge = new NumericUpDown();
            this.lvPositionen = new ListView();
            this.colArtNr = new ColumnHeader();
            this.colName = new ColumnHeader();
            this.colMenge = new ColumnHeader();
            this.colBestandQuelle = new ColumnHeader();
            this.colBestandZiel = new ColumnHeader();
            this.colSku = new ColumnHeader();
            this.colFnsku = new ColumnHeader();
            this.pnlFooter = new FlowLayoutPanel();
            this.btnOk = new Button();
            this.btnAbbrechen = new Button();
            this.btnZwischenspeichern = new Button();
            this.sbUmlagerungTeilenMain = new Button();
            this.cmsUmlagerungTeilen = new ContextMenuStrip(this.components);
            this.miSplit100 = new ToolStripMenuItem();
            this.miSplitLagerbestand = new ToolStripMenuItem();
            this.miSplitFnsku = new ToolStripMenuItem();
            this.btnEntsperren = new Button();
            this.btnAnlieferungsplan = new Button();
            this.btnFbaVorschlaege = new Button();
            this.btnFbaInventar = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudMenge)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            //
            // lblHeader
            //
            this.lblHeader.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblHeader.Location = new System.Drawing.Point(12, 9);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(860, 24);
            this.lblHeader.Text = Resources.UmlagerungenResources.UmlagerungEditor_InitializeComponent_UmlagerungUmlagerungAnlegenHeader_Text;
            //
            // lblHeaderDescription
            //
            this.lblHeaderDescription.Location = new System.Drawing.Point(12, 34);
            this.lblHeaderDescription.Name = "lblHeaderDescription";
            this.lblHeaderDescription.Size = new System.Drawing.Size(860, 20);
            this.lblHeaderDescription.Text = Resources.UmlagerungenResources.UmlagerungEditor_InitializeComponent_UmlagerungAnlegenHeader_Description;
            //
            // warehouses, shipping method, colour
            //
            this.lblQuellLager.Location = new System.Drawing.Point(12, 66);
            this.lblQuellLager.Name = "lblQuellLager";
            this.lblQuellLager.Size = new System.Drawing.Size(90, 21);
            this.lblQuellLager.Text = "Quelllager:";
            this.cbQuellLager.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbQuellLager.Location = new System.Drawing.Point(105, 63);
            this.cbQuellLager.Name = "cbQuellLager";
            this.cbQuellLager.Size = new System.Drawing.Size(220, 21);
            this.lblZielLager.Location = new System.Drawing.Point(340, 66);
            this.lblZielLager.Name = "lblZielLager";
            this.lblZielLager.Size = new System.Drawing.Size(70, 21);
            this.lblZielLager.Text = "Ziellager:";
            this.cbZielLager.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbZielLager.Location = new System.Drawing.Point(410, 63);
            this.cbZielLager.Name = "cbZielLager";
            this.cbZielLager.Size = new System.Drawing.Size(220, 21);
            this.lblVersandart.Location = new System.Drawing.Point(12, 96);
            this.lblVersandart.Name = "lblVersandart";
            this.lblVersandart.Size = new System.Drawing.Size(90, 21);
            this.lblVersandart.Text = "Versandart:";
            this.cbVersandart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbVersandart.Location = new System.Drawing.Point(105, 93);
            this.cbVersandart.Name = "cbVersandart";
            this.cbVersandart.Size = new System.Drawing.Size(220, 21);
            this.lblFarbe.Location = new System.Drawing.Point(340, 96);
            this.lblFarbe.Name = "lblFarbe";
            this.lblFarbe.Size = new System.Drawing.Size(70, 21);
            this.lblFarbe.Text = "Farbe:";
            this.cbFarbe.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFarbe.Location = new System.Drawing.Point(410, 93);
            this.cbFarbe.Name = "cbFarbe";
            this.cbFarbe.Size = new System.Drawing.Size(220, 21);
            //
            // article search and the positions' buttons
            //
            this.txtArtikelSuche.Location = new System.Drawing.Point(12, 128);
            this.txtArtikelSuche.Name = "txtArtikelSuche";
            this.txtArtikelSuche.Size = new System.Drawing.Size(200, 20);
            this.btnArtikelSuchen.Location = new System.Drawing.Point(218, 126);
            this.btnArtikelSuchen.Name = "btnArtikelSuchen";
            this.btnArtikelSuchen.Size = new System.Drawing.Size(90, 24);
            this.btnArtikelSuchen.Text = "Hinzufügen";
            this.btnArtikelZuordnen.Location = new System.Drawing.Point(312, 126);
            this.btnArtikelZuordnen.Name = "btnArtikelZuordnen";
            this.btnArtikelZuordnen.Size = new System.Drawing.Size(110, 24);
            this.btnArtikelZuordnen.Text = "Artikel suchen…";
            this.btnNeuePosition.Location = new System.Drawing.Point(426, 126);
            this.btnNeuePosition.Name = "btnNeuePosition";
            this.btnNeuePosition.Size = new System.Drawing.Size(100, 24);
            this.btnNeuePosition.Text = "Freiposition";
            this.btnPositionLoeschen.Location = new System.Drawing.Point(530, 126);
            this.btnPositionLoeschen.Name = "btnPositionLoeschen";
            this.btnPositionLoeschen.Size = new System.Drawing.Size(80, 24);
            this.btnPositionLoeschen.Text = "Löschen";
            this.btnPositionHoch.Location = new System.Drawing.Point(614, 126);
            this.btnPositionHoch.Name = "btnPositionHoch";
            this.btnPositionHoch.Size = new System.Drawing.Size(30, 24);
            this.btnPositionHoch.Text = "▲";
            this.btnPositionRunter.Location = new System.Drawing.Point(648, 126);
            this.btnPositionRunter.Name = "btnPositionRunter";
            this.btnPositionRunter.Size = new System.Drawing.Size(30, 24);
            this.btnPositionRunter.Text = "▼";
            this.btnEtiketten.Location = new System.Drawing.Point(682, 126);
            this.btnEtiketten.Name = "btnEtiketten";
            this.btnEtiketten.Size = new System.Drawing.Size(90, 24);
            this.btnEtiketten.Text = "Etiketten";
            this.lblMenge.Location = new System.Drawing.Point(776, 130);
            this.lblMenge.Name = "lblMenge";
            this.lblMenge.Size = new System.Drawing.Size(45, 21);
            this.lblMenge.Text = "Menge:";
            this.nudMenge.DecimalPlaces = 2;
            this.nudMenge.Location = new System.Drawing.Point(822, 127);
            this.nudMenge.Maximum = 9999999M;
            this.nudMenge.Name = "nudMenge";
            this.nudMenge.Size = new System.Drawing.Size(70, 20);
            this.btnStuecklisteBeibehalten.Location = new System.Drawing.Point(12, 156);
            this.btnStuecklisteBeibehalten.Name = "btnStuecklisteBeibehalten";
            this.btnStuecklisteBeibehalten.Size = new System.Drawing.Size(160, 24);
            this.btnStuecklisteBeibehalten.Text = "Stückliste beibehalten";
            this.btnStuecklisteBeibehalten.Visible = false;
            this.btnAmazonSku.Location = new System.Drawing.Point(176, 156);
            this.btnAmazonSku.Name = "btnAmazonSku";
            this.btnAmazonSku.Size = new System.Drawing.Size(160, 24);
            this.btnAmazonSku.Text = "Amazon SKU…";
            this.btnAmazonSku.Visible = false;
            //
            // lvPositionen
            //
            this.colArtNr.Text = "Artikelnummer";
            this.colArtNr.Width = 130;
            this.colName.Text = "Bezeichnung";
            this.colName.Width = 250;
            this.colMenge.Text = "Menge";
            this.colMenge.Width = 70;
            this.colBestandQuelle.Text = "Bestand Quelllager";
            this.colBestandQuelle.Width = 110;
            this.colBestandZiel.Text = "Bestand Ziellager";
            this.colBestandZiel.Width = 110;
            this.colSku.Text = "Amazon SKU";
            this.colSku.Width = 100;
            this.colFnsku.Text = Resources.UmlagerungenResources.UmlagerungEditor_InitializeComponent_FNSKU;
            this.colFnsku.Width = 90;
            this.lvPositionen.Columns.AddRange(new ColumnHeader[] { this.colArtNr, this.colName, this.colMenge, this.colBestandQuelle, this.colBestandZiel, this.colSku, this.colFnsku });
            this.lvPositionen.FullRowSelect = true;
            this.lvPositionen.HideSelection = false;
            this.lvPositionen.LabelEdit = true;
            this.lvPositionen.Location = new System.Drawing.Point(12, 186);
            this.lvPositionen.Name = "lvPositionen";
            this.lvPositionen.Size = new System.Drawing.Size(880, 330);
            this.lvPositionen.View = View.Details;
            //
            // cmsUmlagerungTeilen
            //
            this.miSplit100.Name = "miSplit100";
            this.miSplit100.Text = Resources.UmlagerungenResources.UmlagerungEditor_InitializeComponent_miSplit100_Text;
            this.miSplitLagerbestand.Name = "miSplitLagerbestand";
            this.miSplitLagerbestand.Text = Resources.UmlagerungenResources.UmlagerungEditor_InitializeComponent_miSplitLagerbestand_Text;
            this.miSplitFnsku.Name = "miSplitFnsku";
            this.miSplitFnsku.Text = Resources.UmlagerungenResources.UmlagerungEditor_InitializeComponent_FNSKU;
            this.cmsUmlagerungTeilen.Items.AddRange(new ToolStripItem[] { this.miSplit100, this.miSplitLagerbestand, this.miSplitFnsku });
            this.cmsUmlagerungTeilen.Name = "cmsUmlagerungTeilen";
            //
            // pnlFooter
            //
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(110, 26);
            this.btnOk.Text = Resources.UmlagerungenResources.UmlagerungEditor_ActionUmlagerArtChangedOnRun_OkButton_Text_Umlagern;
            this.btnAbbrechen.DialogResult = DialogResult.Cancel;
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(100, 26);
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnZwischenspeichern.Name = "btnZwischenspeichern";
            this.btnZwischenspeichern.Size = new System.Drawing.Size(120, 26);
            this.btnZwischenspeichern.Text = Resources.UmlagerungenResources.UmlagerungEditor_InitializeLocalizations_Custom3Button_Text_Zurückhalten;
            this.sbUmlagerungTeilenMain.ContextMenuStrip = this.cmsUmlagerungTeilen;
            this.sbUmlagerungTeilenMain.Name = "sbUmlagerungTeilenMain";
            this.sbUmlagerungTeilenMain.Size = new System.Drawing.Size(120, 26);
            this.sbUmlagerungTeilenMain.Text = Resources.UmlagerungenResources.UmlagerungEditor_InitializeComponent_sbUmlagerungTeilenMain_Text;
            this.btnEntsperren.Name = "btnEntsperren";
            this.btnEntsperren.Size = new System.Drawing.Size(110, 26);
            this.btnEntsperren.Text = "Abschließen";
            this.btnAnlieferungsplan.Name = "btnAnlieferungsplan";
            this.btnAnlieferungsplan.Size = new System.Drawing.Size(150, 26);
            this.btnAnlieferungsplan.Text = Resources.UmlagerungenResources.UmlagerungEditor_InitializeLocalizations_Custom1Button_Text_Anlieferungsplan_erstellen;
            this.btnAnlieferungsplan.Visible = false;
            this.btnFbaVorschlaege.Name = "btnFbaVorschlaege";
            this.btnFbaVorschlaege.Size = new System.Drawing.Size(120, 26);
            this.btnFbaVorschlaege.Text = Resources.UmlagerungenResources.UmlagerungEditor_InitializeLocalizations_Custom2Button_Text_Vorschläge_für_FBA_generieren;
            this.btnFbaVorschlaege.Visible = false;
            this.btnFbaInventar.Name = "btnFbaInventar";
            this.btnFbaInventar.Size = new System.Drawing.Size(170, 26);
            this.btnFbaInventar.Text = Resources.UmlagerungenResources.UmlagerungEditor_InitializeLocalizations_Custom4Button_Text_FBA_Inventardaten_direkt_anfordern;
            this.btnFbaInventar.Visible = false;
            this.pnlFooter.Controls.AddRange(new Control[] { this.btnAbbrechen, this.btnOk, this.btnZwischenspeichern, this.sbUmlagerungTeilenMain, this.btnEntsperren, this.btnAnlieferungsplan, this.btnFbaVorschlaege, this.btnFbaInventar });
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.FlowDirection = FlowDirection.RightToLeft;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Padding = new Padding(6);
            this.pnlFooter.Size = new System.Drawing.Size(904, 42);
            //
            // UmlagerungEditor
            //
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(904, 570);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblHeaderDescription);
            this.Controls.Add(this.lblQuellLager);
            this.Controls.Add(this.cbQuellLager);
            this.Controls.Add(this.lblZielLager);
            this.Controls.Add(this.cbZielLager);
            this.Controls.Add(this.lblVersandart);
            this.Controls.Add(this.cbVersandart);
            this.Controls.Add(this.lblFarbe);
            this.Controls.Add(this.cbFarbe);
            this.Controls.Add(this.txtArtikelSuche);
            this.Controls.Add(this.btnArtikelSuchen);
            this.Controls.Add(this.btnArtikelZuordnen);
            this.Controls.Add(this.btnNeuePosition);
            this.Controls.Add(this.btnPositionLoeschen);
            this.Controls.Add(this.btnPositionHoch);
            this.Controls.Add(this.btnPositionRunter);
            this.Controls.Add(this.btnEtiketten);
            this.Controls.Add(this.lblMenge);
            this.Controls.Add(this.nudMenge);
            this.Controls.Add(this.btnStuecklisteBeibehalten);
            this.Controls.Add(this.btnAmazonSku);
            this.Controls.Add(this.lvPositionen);
            this.Controls.Add(this.pnlFooter);
            this.Name = "UmlagerungEditor";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.UmlagerungenResources.UmlagerungEditor_InitializeComponent_Text;
            ((System.ComponentModel.ISupportInitialize)(this.nudMenge)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
