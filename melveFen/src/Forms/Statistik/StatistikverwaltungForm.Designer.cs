using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.Statistik
{
  public partial class StatistikverwaltungForm : System.Windows.Forms.Form
  {
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatistikverwaltungForm));
      this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
      this.btnAuswertungStarten = new System.Windows.Forms.Button();
      this.gbAuswertung = new privaNix.cylatroGroupBox();
      this.tlpChart = new System.Windows.Forms.TableLayoutPanel();
      this.pnChartOptions = new System.Windows.Forms.Panel();
      this.btnVor = new privaNix.cylatroIconButton();
      this.btnZurueck = new privaNix.cylatroIconButton();
      this.btnHelp = new privaNix.cylatroIconButton();
      this.btnDrucken = new privaNix.cylatroIconButton();
      this.btnSpeichern = new privaNix.cylatroIconButton();
      this.btnVollbild = new privaNix.cylatroIconButton();
      this.pnChart = new System.Windows.Forms.Panel();
      this.tlpVorlagenUndTypen = new System.Windows.Forms.TableLayoutPanel();
      this.tlpVorlagenUndTypenLinks = new System.Windows.Forms.TableLayoutPanel();
      this.pnAuswertungstypen = new System.Windows.Forms.Panel();
      this.gbCYLATROOrdner = new System.Windows.Forms.GroupBox();
      this.tvTyp = new System.Windows.Forms.TreeView();
      this.pnEigeneOrdner = new System.Windows.Forms.Panel();
      this.gbEigeneOrdner = new System.Windows.Forms.GroupBox();
      this.tvOrdner = new System.Windows.Forms.TreeView();
      this.pnVorlagen = new System.Windows.Forms.Panel();
      this.gbVorlagen = new System.Windows.Forms.GroupBox();
      this.tvVorlagen = new System.Windows.Forms.TreeView();
      this.pnEinstellungen = new System.Windows.Forms.Panel();
      this.tcEinstellungen = new talteNor.Statistik.cylatroStatistikTabControl();
      this.tpAllgemein = new System.Windows.Forms.TabPage();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.gbFilterkriterum = new System.Windows.Forms.GroupBox();
      this.cbBrutto = new System.Windows.Forms.CheckBox();
      this.nudTop = new System.Windows.Forms.NumericUpDown();
      this.lblTop = new privaNix.cylatroLabel();
      this.lblSeries = new System.Windows.Forms.Label();
      this.lblType = new System.Windows.Forms.Label();
      this.cbSeries = new talteNor.cylatroComboBoxExt();
      this.cbX = new talteNor.cylatroComboBoxExt();
      this.gbZeitraum = new System.Windows.Forms.GroupBox();
      this.tbTill = new System.Windows.Forms.DateTimePicker();
      this.lblTill = new System.Windows.Forms.Label();
      this.lblFrom = new System.Windows.Forms.Label();
      this.lblTime = new System.Windows.Forms.Label();
      this.tbFrom = new System.Windows.Forms.DateTimePicker();
      this.cbTime = new talteNor.cylatroComboBoxExt();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.btnExport = new privaNix.SplitButton(this.components);
      this.cmsExport = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.splitButton1 = new privaNix.SplitButton(this.components);
      this.cmsVorlageExportieren = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiVorlageSpeichern = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiVorlageImportieren = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiVorlageExportieren = new System.Windows.Forms.ToolStripMenuItem();
      this.btnResetFilter = new System.Windows.Forms.Button();
      this.tpZusammenfassung = new System.Windows.Forms.TabPage();
      this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
      this.gbZusammenfassung = new System.Windows.Forms.GroupBox();
      this.tbZusammenfassung = new talteNor.MultilineTextBox();
      this.tpBestellung = new System.Windows.Forms.TabPage();
      this.tcBestellung = new talteNor.Statistik.cylatroStatistikTabControl();
      this.tpFirmen = new System.Windows.Forms.TabPage();
      this.gbFirma = new System.Windows.Forms.GroupBox();
      this.clbFirmen = new System.Windows.Forms.CheckedListBox();
      this.lblFirmaAuswahl = new System.Windows.Forms.Label();
      this.rbFirmaAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbFirmaNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbFirmaAlle = new System.Windows.Forms.RadioButton();
      this.tpShops = new System.Windows.Forms.TabPage();
      this.gbShops = new System.Windows.Forms.GroupBox();
      this.clbShops = new System.Windows.Forms.CheckedListBox();
      this.lblShopsAuswahl = new System.Windows.Forms.Label();
      this.rbShopsAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbShopsNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbShopsAlle = new System.Windows.Forms.RadioButton();
      this.tpPlattformen = new System.Windows.Forms.TabPage();
      this.gbPlattformen = new System.Windows.Forms.GroupBox();
      this.clbPlattformen = new System.Windows.Forms.CheckedListBox();
      this.lblPlattformenAuswahl = new System.Windows.Forms.Label();
      this.rbPlattformenAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbPlattformenNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbPlattformenAlle = new System.Windows.Forms.RadioButton();
      this.tpSprachen = new System.Windows.Forms.TabPage();
      this.gbSprachen = new System.Windows.Forms.GroupBox();
      this.clbSprachen = new System.Windows.Forms.CheckedListBox();
      this.lblSprachenAuswahl = new System.Windows.Forms.Label();
      this.rbSprachenAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbSprachenNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbSprachenAlle = new System.Windows.Forms.RadioButton();
      this.tpZahlungsarten = new System.Windows.Forms.TabPage();
      this.gbZahlungsarten = new System.Windows.Forms.GroupBox();
      this.clbZahlungsarten = new System.Windows.Forms.CheckedListBox();
      this.lblZahlungsartenAuswahl = new System.Windows.Forms.Label();
      this.rbZahlungsartenAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbZahlungsartenNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbZahlungsartenAlle = new System.Windows.Forms.RadioButton();
      this.tpVersandarten = new System.Windows.Forms.TabPage();
      this.gbVersandarten = new System.Windows.Forms.GroupBox();
      this.clbVersandarten = new System.Windows.Forms.CheckedListBox();
      this.lblVersandartAuswahl = new System.Windows.Forms.Label();
      this.rbVersandartAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbVersandartNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbVersandartAlle = new System.Windows.Forms.RadioButton();
      this.tpFarbkodierungen = new System.Windows.Forms.TabPage();
      this.gbFarbkodierungen = new System.Windows.Forms.GroupBox();
      this.clbFarbkodierungen = new System.Windows.Forms.CheckedListBox();
      this.lblFarbkodierungenAuswahl = new System.Windows.Forms.Label();
      this.rbFarbkodierungenAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbFarbkodierungenNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbFarbkodierungenAlle = new System.Windows.Forms.RadioButton();
      this.tpPositionstypen = new System.Windows.Forms.TabPage();
      this.gbPositionstypen = new System.Windows.Forms.GroupBox();
      this.clbPositionstypen = new System.Windows.Forms.CheckedListBox();
      this.lblPositionstypenAuswahl = new System.Windows.Forms.Label();
      this.rbPositionstypenAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbPositionstypenNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbPositionstypenAlle = new System.Windows.Forms.RadioButton();
      this.tpBenutzer = new System.Windows.Forms.TabPage();
      this.gbBenutzer = new System.Windows.Forms.GroupBox();
      this.clbBenutzer = new System.Windows.Forms.CheckedListBox();
      this.lblBenutzerAuswahl = new System.Windows.Forms.Label();
      this.rbBenutzerAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbBenutzerNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbBenutzerAlle = new System.Windows.Forms.RadioButton();
      this.tpEbayAccounts = new System.Windows.Forms.TabPage();
      this.gbEbayAccounts = new System.Windows.Forms.GroupBox();
      this.clbEbayAccounts = new System.Windows.Forms.CheckedListBox();
      this.lblEbayAccountsAuswahl = new System.Windows.Forms.Label();
      this.rbEbayAccountsAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbEbayAccountsNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbEbayAccountsAlle = new System.Windows.Forms.RadioButton();
      this.tpAmazonAccounts = new System.Windows.Forms.TabPage();
      this.gbAmazonAccounts = new System.Windows.Forms.GroupBox();
      this.clbAmazonAccounts = new System.Windows.Forms.CheckedListBox();
      this.lblAmazonAccountsAuswahl = new System.Windows.Forms.Label();
      this.rbAmazonAccountsAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbAmazonAccountsNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbAmazonAccountsAlle = new System.Windows.Forms.RadioButton();
      this.tpEinkauf = new System.Windows.Forms.TabPage();
      this.tcEinkauf = new talteNor.Statistik.cylatroStatistikTabControl();
      this.tpEinkaufLieferanten = new System.Windows.Forms.TabPage();
      this.gbEinkaufLieferanten = new System.Windows.Forms.GroupBox();
      this.clbEinkaufLieferanten = new System.Windows.Forms.CheckedListBox();
      this.lblEinkaufLieferantenAuswahl = new System.Windows.Forms.Label();
      this.rbEinkaufLieferantenAuswahlAusschliessen = new System.Windows.Forms.RadioButton();
      this.rbEinkaufLieferantenNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbEinkaufLieferantenAlle = new System.Windows.Forms.RadioButton();
      this.tpEinkaufLaeger = new System.Windows.Forms.TabPage();
      this.gbEinkaufLaeger = new System.Windows.Forms.GroupBox();
      this.clbEinkaufLaeger = new System.Windows.Forms.CheckedListBox();
      this.lblEinkaufLaegerAuswahl = new System.Windows.Forms.Label();
      this.rbEinkaufLaegerAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbEinkaufLaegerNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbEinkaufLaegerAlle = new System.Windows.Forms.RadioButton();
      this.tpEinkaufFirmen = new System.Windows.Forms.TabPage();
      this.gbEinkaufFirmen = new System.Windows.Forms.GroupBox();
      this.clbEinkaufFirmen = new System.Windows.Forms.CheckedListBox();
      this.lblEinkaufFirmenAuswahl = new System.Windows.Forms.Label();
      this.rbEinkaufFirmenAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbEinkaufFirmenNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbEinkaufFirmenAlle = new System.Windows.Forms.RadioButton();
      this.tpEinkaufStatusse = new System.Windows.Forms.TabPage();
      this.gbEinkaufStatus = new System.Windows.Forms.GroupBox();
      this.clbEinkaufStatus = new System.Windows.Forms.CheckedListBox();
      this.lblEinkaufStatusAuswahl = new System.Windows.Forms.Label();
      this.rbEinkaufStatusAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbEinkaufStatusNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbEinkaufStatusAlle = new System.Windows.Forms.RadioButton();
      this.tpEinkaufSprachen = new System.Windows.Forms.TabPage();
      this.gbEinkaufSprachen = new System.Windows.Forms.GroupBox();
      this.clbEinkaufSprachen = new System.Windows.Forms.CheckedListBox();
      this.lblEinkaufSprachenAuswahl = new System.Windows.Forms.Label();
      this.rbEinkaufSprachenAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbEinkaufSprachenNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbEinkaufSprachenAlle = new System.Windows.Forms.RadioButton();
      this.tpEinkaufBenutzer = new System.Windows.Forms.TabPage();
      this.gbEinkaufBenutzer = new System.Windows.Forms.GroupBox();
      this.clbEinkaufBenutzer = new System.Windows.Forms.CheckedListBox();
      this.lblEinkaufBenutzerAuswahl = new System.Windows.Forms.Label();
      this.rbEinkaufBenutzerAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbEinkaufBenutzerNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbEinkaufBenutzerAlle = new System.Windows.Forms.RadioButton();
      this.tpKunden = new System.Windows.Forms.TabPage();
      this.tcKunden = new talteNor.Statistik.cylatroStatistikTabControl();
      this.tpKundenauswahl = new System.Windows.Forms.TabPage();
      this.gbKundenAuswahl = new System.Windows.Forms.GroupBox();
      this.lvKundenAuswahl = new talteNor.cylatroListViewEx.cylatroListViewEx();
      this.btnKundenAuswahlDeleteAll = new System.Windows.Forms.Button();
      this.btnKundenAuswahlDelete = new System.Windows.Forms.Button();
      this.rbKundenAuswahlAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbKundenAuswahlNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbKundenAuswahlAlle = new System.Windows.Forms.RadioButton();
      this.btnKundenAuswahlAuswahl = new System.Windows.Forms.Button();
      this.tpKundengruppen = new System.Windows.Forms.TabPage();
      this.gbKundenGruppen = new System.Windows.Forms.GroupBox();
      this.clbKundenGruppen = new System.Windows.Forms.CheckedListBox();
      this.lblKundengruppenAuswahl = new System.Windows.Forms.Label();
      this.rbKundenGruppenAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbKundenGruppenNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbKundenGruppenAlle = new System.Windows.Forms.RadioButton();
      this.tpKundenkategorien = new System.Windows.Forms.TabPage();
      this.gbKundenKategorien = new System.Windows.Forms.GroupBox();
      this.clbKundenKategorien = new System.Windows.Forms.CheckedListBox();
      this.lblKundenKategorienAuswahl = new System.Windows.Forms.Label();
      this.rbKundenKategorienAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbKundenKategorienNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbKundenKategorienAlle = new System.Windows.Forms.RadioButton();
      this.tpLieferadresse = new System.Windows.Forms.TabPage();
      this.gbLieferadresseLand = new System.Windows.Forms.GroupBox();
      this.clbLieferadresseLaender = new System.Windows.Forms.CheckedListBox();
      this.lblLieferadresseLaenderAuswahl = new System.Windows.Forms.Label();
      this.rbLieferadresseLandAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbLieferadresseLandNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbLieferadresseLandAlle = new System.Windows.Forms.RadioButton();
      this.tpRechnungsadresse = new System.Windows.Forms.TabPage();
      this.gbRechnungsadresseLand = new System.Windows.Forms.GroupBox();
      this.clbRechnungsadresseLaender = new System.Windows.Forms.CheckedListBox();
      this.lblRechnungsadresseLaenderAuswahl = new System.Windows.Forms.Label();
      this.rbRechnungsadresseLandAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbRechnungsadresseLandNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbRechnungsadresseLandAlle = new System.Windows.Forms.RadioButton();
      this.tpArtikel = new System.Windows.Forms.TabPage();
      this.tcArtikel = new talteNor.Statistik.cylatroStatistikTabControl();
      this.tpArtikelAuswahl = new System.Windows.Forms.TabPage();
      this.gbArtikelAuswahl = new System.Windows.Forms.GroupBox();
      this.lvArtikelAuswahl = new talteNor.cylatroListViewEx.cylatroListViewEx();
      this.btnArtikelAuswahlDeleteAll = new System.Windows.Forms.Button();
      this.btnArtikelAuswahlDelete = new System.Windows.Forms.Button();
      this.rbArtikelAuswahlAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbArtikelAuswahlNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbArtikelAuswahlAlle = new System.Windows.Forms.RadioButton();
      this.btnArtikelAuswahlAuswahl = new System.Windows.Forms.Button();
      this.tpWarengruppen = new System.Windows.Forms.TabPage();
      this.gbWarengruppen = new System.Windows.Forms.GroupBox();
      this.clbWarengruppen = new System.Windows.Forms.CheckedListBox();
      this.lblWarengruppenAuswahl = new System.Windows.Forms.Label();
      this.rbWarengruppenAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbWarengruppenNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbWarengruppenAlle = new System.Windows.Forms.RadioButton();
      this.tpHersteller = new System.Windows.Forms.TabPage();
      this.gbHersteller = new System.Windows.Forms.GroupBox();
      this.clbHersteller = new System.Windows.Forms.CheckedListBox();
      this.lblHerstellerAuswahl = new System.Windows.Forms.Label();
      this.rbHerstellerAuswahlAusschließen = new System.Windows.Forms.RadioButton();
      this.rbHerstellerNurAuswahl = new System.Windows.Forms.RadioButton();
      this.rbHerstellerAlle = new System.Windows.Forms.RadioButton();
      this.tpArtikeltyp = new System.Windows.Forms.TabPage();
      this.gbArtikeltyp = new System.Windows.Forms.GroupBox();
      this.rbArtikeltypAuswahlKeineStuecklisteAlle = new System.Windows.Forms.RadioButton();
      this.rbArtikeltypAuswahlNurStueckliste = new System.Windows.Forms.RadioButton();
      this.rbArtikeltypAuswahlAlle = new System.Windows.Forms.RadioButton();
      this.tpArtikelzustand = new System.Windows.Forms.TabPage();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.clbArtikelzustände = new System.Windows.Forms.CheckedListBox();
      this.label1 = new System.Windows.Forms.Label();
      this.rbAusgewählteArtikelzuständeIgnorieren = new System.Windows.Forms.RadioButton();
      this.rbNurAusgewählteArtikelzuständeBerücksichtigen = new System.Windows.Forms.RadioButton();
      this.rbAlleArtikelzuständeBerücksichtigen = new System.Windows.Forms.RadioButton();
      this.tpDarstellung = new System.Windows.Forms.TabPage();
      this.btnResetChartEinstellungen = new System.Windows.Forms.Button();
      this.tcDarstellung = new talteNor.Statistik.cylatroStatistikTabControl();
      this.tpDarstellungAllgemein = new System.Windows.Forms.TabPage();
      this.gbTabellarischeAuswertung = new System.Windows.Forms.GroupBox();
      this.cbDurchschnittswerteAnzeigen = new System.Windows.Forms.CheckBox();
      this.cbGesamtWerteAnzeigen = new System.Windows.Forms.CheckBox();
      this.gbFarben = new System.Windows.Forms.GroupBox();
      this.trbTransparenz = new System.Windows.Forms.TrackBar();
      this.cbTransparent = new System.Windows.Forms.CheckBox();
      this.cbTabelleEinfaerben = new System.Windows.Forms.CheckBox();
      this.gbDiagramm = new System.Windows.Forms.GroupBox();
      this.cbShowCylinders = new System.Windows.Forms.CheckBox();
      this.trbLinienBreite = new System.Windows.Forms.TrackBar();
      this.lblLinienBreite = new privaNix.cylatroLabel();
      this.cbShowTrendLine = new System.Windows.Forms.CheckBox();
      this.cbDiagrammTyp = new talteNor.cylatroComboBoxExt();
      this.lblDiagrammTyp = new System.Windows.Forms.Label();
      this.tpDarstellung3d = new System.Windows.Forms.TabPage();
      this.gbSonstige = new System.Windows.Forms.GroupBox();
      this.trbPerspektive = new System.Windows.Forms.TrackBar();
      this.lblPerspektive = new privaNix.cylatroLabel();
      this.gbTiefen = new System.Windows.Forms.GroupBox();
      this.trbTiefenKoordinaten = new System.Windows.Forms.TrackBar();
      this.trbTiefenGraph = new System.Windows.Forms.TrackBar();
      this.lblTiefenKoordinaten = new privaNix.cylatroLabel();
      this.lblTiefenGraph = new privaNix.cylatroLabel();
      this.gbRotation = new System.Windows.Forms.GroupBox();
      this.trbRotationHorizontal = new System.Windows.Forms.TrackBar();
      this.trbRotationVertikal = new System.Windows.Forms.TrackBar();
      this.lblRotationVertikal = new System.Windows.Forms.Label();
      this.lblRotationHorizontal = new System.Windows.Forms.Label();
      this.cb3dAktivieren = new System.Windows.Forms.CheckBox();
      this.pnListView = new System.Windows.Forms.Panel();
      this.lvSeries = new talteNor.cylatroListViewEx.cylatroListViewEx();
      this.cmsStatistikExport = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiCSVExport = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiXMLExport = new System.Windows.Forms.ToolStripMenuItem();
      this.tlpMain.SuspendLayout();
      this.gbAuswertung.SuspendLayout();
      this.tlpChart.SuspendLayout();
      this.pnChartOptions.SuspendLayout();
      this.tlpVorlagenUndTypen.SuspendLayout();
      this.tlpVorlagenUndTypenLinks.SuspendLayout();
      this.pnAuswertungstypen.SuspendLayout();
      this.gbCYLATROOrdner.SuspendLayout();
      this.pnEigeneOrdner.SuspendLayout();
      this.gbEigeneOrdner.SuspendLayout();
      this.pnVorlagen.SuspendLayout();
      this.gbVorlagen.SuspendLayout();
      this.pnEinstellungen.SuspendLayout();
      this.tcEinstellungen.SuspendLayout();
      this.tpAllgemein.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.gbFilterkriterum.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudTop)).BeginInit();
      this.gbZeitraum.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      this.cmsExport.SuspendLayout();
      this.cmsVorlageExportieren.SuspendLayout();
      this.tpZusammenfassung.SuspendLayout();
      this.tableLayoutPanel4.SuspendLayout();
      this.gbZusammenfassung.SuspendLayout();
      this.tpBestellung.SuspendLayout();
      this.tcBestellung.SuspendLayout();
      this.tpFirmen.SuspendLayout();
      this.gbFirma.SuspendLayout();
      this.tpShops.SuspendLayout();
      this.gbShops.SuspendLayout();
      this.tpPlattformen.SuspendLayout();
      this.gbPlattformen.SuspendLayout();
      this.tpSprachen.SuspendLayout();
      this.gbSprachen.SuspendLayout();
      this.tpZahlungsarten.SuspendLayout();
      this.gbZahlungsarten.SuspendLayout();
      this.tpVersandarten.SuspendLayout();
      this.gbVersandarten.SuspendLayout();
      this.tpFarbkodierungen.SuspendLayout();
      this.gbFarbkodierungen.SuspendLayout();
      this.tpPositionstypen.SuspendLayout();
      this.gbPositionstypen.SuspendLayout();
      this.tpBenutzer.SuspendLayout();
      this.gbBenutzer.SuspendLayout();
      this.tpEbayAccounts.SuspendLayout();
      this.gbEbayAccounts.SuspendLayout();
      this.tpAmazonAccounts.SuspendLayout();
      this.gbAmazonAccounts.SuspendLayout();
      this.tpEinkauf.SuspendLayout();
      this.tcEinkauf.SuspendLayout();
      this.tpEinkaufLieferanten.SuspendLayout();
      this.gbEinkaufLieferanten.SuspendLayout();
      this.tpEinkaufLaeger.SuspendLayout();
      this.gbEinkaufLaeger.SuspendLayout();
      this.tpEinkaufFirmen.SuspendLayout();
      this.gbEinkaufFirmen.SuspendLayout();
      this.tpEinkaufStatusse.SuspendLayout();
      this.gbEinkaufStatus.SuspendLayout();
      this.tpEinkaufSprachen.SuspendLayout();
      this.gbEinkaufSprachen.SuspendLayout();
      this.tpEinkaufBenutzer.SuspendLayout();
      this.gbEinkaufBenutzer.SuspendLayout();
      this.tpKunden.SuspendLayout();
      this.tcKunden.SuspendLayout();
      this.tpKundenauswahl.SuspendLayout();
      this.gbKundenAuswahl.SuspendLayout();
      this.tpKundengruppen.SuspendLayout();
      this.gbKundenGruppen.SuspendLayout();
      this.tpKundenkategorien.SuspendLayout();
      this.gbKundenKategorien.SuspendLayout();
      this.tpLieferadresse.SuspendLayout();
      this.gbLieferadresseLand.SuspendLayout();
      this.tpRechnungsadresse.SuspendLayout();
      this.gbRechnungsadresseLand.SuspendLayout();
      this.tpArtikel.SuspendLayout();
      this.tcArtikel.SuspendLayout();
      this.tpArtikelAuswahl.SuspendLayout();
      this.gbArtikelAuswahl.SuspendLayout();
      this.tpWarengruppen.SuspendLayout();
      this.gbWarengruppen.SuspendLayout();
      this.tpHersteller.SuspendLayout();
      this.gbHersteller.SuspendLayout();
      this.tpArtikeltyp.SuspendLayout();
      this.gbArtikeltyp.SuspendLayout();
      this.tpArtikelzustand.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.tpDarstellung.SuspendLayout();
      this.tcDarstellung.SuspendLayout();
      this.tpDarstellungAllgemein.SuspendLayout();
      this.gbTabellarischeAuswertung.SuspendLayout();
      this.gbFarben.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trbTransparenz)).BeginInit();
      this.gbDiagramm.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trbLinienBreite)).BeginInit();
      this.tpDarstellung3d.SuspendLayout();
      this.gbSonstige.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trbPerspektive)).BeginInit();
      this.gbTiefen.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trbTiefenKoordinaten)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trbTiefenGraph)).BeginInit();
      this.gbRotation.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trbRotationHorizontal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trbRotationVertikal)).BeginInit();
      this.pnListView.SuspendLayout();
      this.cmsStatistikExport.SuspendLayout();
      this.SuspendLayout();
      // 
      // tlpMain
      // 
      this.tlpMain.ColumnCount = 2;
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
      this.tlpMain.Controls.Add(this.btnAuswertungStarten, 1, 2);
      this.tlpMain.Controls.Add(this.gbAuswertung, 1, 0);
      this.tlpMain.Controls.Add(this.tlpVorlagenUndTypen, 0, 0);
      this.tlpMain.Controls.Add(this.pnEinstellungen, 0, 1);
      this.tlpMain.Controls.Add(this.pnListView, 1, 1);
      this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpMain.Location = new System.Drawing.Point(0, 0);
      this.tlpMain.Name = "tlpMain";
      this.tlpMain.RowCount = 3;
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpMain.Size = new System.Drawing.Size(1235, 882);
      this.tlpMain.TabIndex = 2;
      // 
      // btnAuswertungStarten
      // 
      this.btnAuswertungStarten.BackColor = System.Drawing.SystemColors.Control;
      this.btnAuswertungStarten.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnAuswertungStarten.Enabled = false;
      this.btnAuswertungStarten.Location = new System.Drawing.Point(1075, 855);
      this.btnAuswertungStarten.Name = "btnAuswertungStarten";
      this.btnAuswertungStarten.Size = new System.Drawing.Size(157, 24);
      this.btnAuswertungStarten.TabIndex = 17;
      this.btnAuswertungStarten.Text = "A&uswertung starten";
      this.btnAuswertungStarten.UseVisualStyleBackColor = true;
      this.btnAuswertungStarten.Click += new System.EventHandler(this.btnAuswertungStarten_Click);
      // 
      // gbAuswertung
      // 
      this.gbAuswertung.Controls.Add(this.tlpChart);
      this.gbAuswertung.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbAuswertung.Location = new System.Drawing.Point(434, 2);
      this.gbAuswertung.Margin = new System.Windows.Forms.Padding(2);
      this.gbAuswertung.Name = "gbAuswertung";
      this.gbAuswertung.OverlayBackColor = System.Drawing.Color.Black;
      this.gbAuswertung.OverlayOpacity = 50;
      this.gbAuswertung.OverlayVisible = false;
      this.gbAuswertung.Padding = new System.Windows.Forms.Padding(2);
      this.gbAuswertung.Size = new System.Drawing.Size(799, 422);
      this.gbAuswertung.TabIndex = 8;
      this.gbAuswertung.TabStop = false;
      this.gbAuswertung.Text = "Auswertung";
      // 
      // tlpChart
      // 
      this.tlpChart.ColumnCount = 2;
      this.tlpChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.tlpChart.Controls.Add(this.pnChartOptions, 1, 0);
      this.tlpChart.Controls.Add(this.pnChart, 0, 0);
      this.tlpChart.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpChart.Location = new System.Drawing.Point(2, 15);
      this.tlpChart.Name = "tlpChart";
      this.tlpChart.RowCount = 1;
      this.tlpChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpChart.Size = new System.Drawing.Size(795, 405);
      this.tlpChart.TabIndex = 8;
      // 
      // pnChartOptions
      // 
      this.pnChartOptions.Controls.Add(this.btnVor);
      this.pnChartOptions.Controls.Add(this.btnZurueck);
      this.pnChartOptions.Controls.Add(this.btnHelp);
      this.pnChartOptions.Controls.Add(this.btnDrucken);
      this.pnChartOptions.Controls.Add(this.btnSpeichern);
      this.pnChartOptions.Controls.Add(this.btnVollbild);
      this.pnChartOptions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnChartOptions.Location = new System.Drawing.Point(763, 3);
      this.pnChartOptions.Name = "pnChartOptions";
      this.pnChartOptions.Size = new System.Drawing.Size(29, 399);
      this.pnChartOptions.TabIndex = 0;
      // 
      // btnVor
      // 
      this.btnVor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnVor.Enabled = false;
      this.btnVor.Image = ((System.Drawing.Image)(resources.GetObject("btnVor.Image")));
      this.btnVor.Location = new System.Drawing.Point(0, 368);
      this.btnVor.Margin = new System.Windows.Forms.Padding(2);
      this.btnVor.Name = "btnVor";
      this.btnVor.Size = new System.Drawing.Size(27, 29);
      this.btnVor.TabIndex = 12;
      this.btnVor.ToolTip = "Zeigt die nächste Auswertung an.";
      this.btnVor.UseVisualStyleBackColor = true;
      this.btnVor.Click += new System.EventHandler(this.btnVor_Click);
      // 
      // btnZurueck
      // 
      this.btnZurueck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnZurueck.Enabled = false;
      this.btnZurueck.Image = ((System.Drawing.Image)(resources.GetObject("btnZurueck.Image")));
      this.btnZurueck.Location = new System.Drawing.Point(0, 335);
      this.btnZurueck.Margin = new System.Windows.Forms.Padding(2);
      this.btnZurueck.Name = "btnZurueck";
      this.btnZurueck.Size = new System.Drawing.Size(27, 29);
      this.btnZurueck.TabIndex = 13;
      this.btnZurueck.ToolTip = "Zeigt die vorherige Auswertung an.";
      this.btnZurueck.UseVisualStyleBackColor = true;
      this.btnZurueck.Click += new System.EventHandler(this.btnZurueck_Click);
      // 
      // btnHelp
      // 
      this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
      this.btnHelp.Location = new System.Drawing.Point(0, 0);
      this.btnHelp.Margin = new System.Windows.Forms.Padding(2);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(27, 29);
      this.btnHelp.TabIndex = 8;
      this.btnHelp.ToolTip = "Dient zur Anzeige der Hilfe im CYLATRO Wiki.";
      this.btnHelp.UseVisualStyleBackColor = true;
      // 
      // btnDrucken
      // 
      this.btnDrucken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDrucken.Enabled = false;
      this.btnDrucken.Image = ((System.Drawing.Image)(resources.GetObject("btnDrucken.Image")));
      this.btnDrucken.Location = new System.Drawing.Point(0, 99);
      this.btnDrucken.Margin = new System.Windows.Forms.Padding(2);
      this.btnDrucken.Name = "btnDrucken";
      this.btnDrucken.Size = new System.Drawing.Size(27, 29);
      this.btnDrucken.TabIndex = 11;
      this.btnDrucken.ToolTip = "Dient zum Druck der grafischen Auswertung.";
      this.btnDrucken.UseVisualStyleBackColor = true;
      this.btnDrucken.Click += new System.EventHandler(this.btnDrucken_Click);
      // 
      // btnSpeichern
      // 
      this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSpeichern.Enabled = false;
      this.btnSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("btnSpeichern.Image")));
      this.btnSpeichern.Location = new System.Drawing.Point(0, 66);
      this.btnSpeichern.Margin = new System.Windows.Forms.Padding(2);
      this.btnSpeichern.Name = "btnSpeichern";
      this.btnSpeichern.Size = new System.Drawing.Size(27, 29);
      this.btnSpeichern.TabIndex = 10;
      this.btnSpeichern.ToolTip = "Dient zum Speichern der grafischen Auswertung als Bild.";
      this.btnSpeichern.UseVisualStyleBackColor = true;
      this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
      // 
      // btnVollbild
      // 
      this.btnVollbild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnVollbild.Enabled = false;
      this.btnVollbild.Image = ((System.Drawing.Image)(resources.GetObject("btnVollbild.Image")));
      this.btnVollbild.Location = new System.Drawing.Point(0, 33);
      this.btnVollbild.Margin = new System.Windows.Forms.Padding(2);
      this.btnVollbild.Name = "btnVollbild";
      this.btnVollbild.Size = new System.Drawing.Size(27, 29);
      this.btnVollbild.TabIndex = 9;
      this.btnVollbild.ToolTip = "Dient zur Anzeige der grafischen Auswertung in einem neuen Fenster.";
      this.btnVollbild.UseVisualStyleBackColor = true;
      this.btnVollbild.Click += new System.EventHandler(this.btnVollbild_Click);
      // 
      // pnChart
      // 
      this.pnChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnChart.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnChart.Location = new System.Drawing.Point(3, 3);
      this.pnChart.Name = "pnChart";
      this.pnChart.Size = new System.Drawing.Size(754, 399);
      this.pnChart.TabIndex = 1;
      // 
      // tlpVorlagenUndTypen
      // 
      this.tlpVorlagenUndTypen.ColumnCount = 2;
      this.tlpVorlagenUndTypen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
      this.tlpVorlagenUndTypen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
      this.tlpVorlagenUndTypen.Controls.Add(this.tlpVorlagenUndTypenLinks, 0, 0);
      this.tlpVorlagenUndTypen.Controls.Add(this.pnVorlagen, 1, 0);
      this.tlpVorlagenUndTypen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpVorlagenUndTypen.Location = new System.Drawing.Point(3, 3);
      this.tlpVorlagenUndTypen.Name = "tlpVorlagenUndTypen";
      this.tlpVorlagenUndTypen.RowCount = 1;
      this.tlpVorlagenUndTypen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpVorlagenUndTypen.Size = new System.Drawing.Size(426, 420);
      this.tlpVorlagenUndTypen.TabIndex = 0;
      // 
      // tlpVorlagenUndTypenLinks
      // 
      this.tlpVorlagenUndTypenLinks.ColumnCount = 1;
      this.tlpVorlagenUndTypenLinks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpVorlagenUndTypenLinks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpVorlagenUndTypenLinks.Controls.Add(this.pnAuswertungstypen, 0, 0);
      this.tlpVorlagenUndTypenLinks.Controls.Add(this.pnEigeneOrdner, 0, 1);
      this.tlpVorlagenUndTypenLinks.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpVorlagenUndTypenLinks.Location = new System.Drawing.Point(3, 3);
      this.tlpVorlagenUndTypenLinks.Name = "tlpVorlagenUndTypenLinks";
      this.tlpVorlagenUndTypenLinks.RowCount = 2;
      this.tlpVorlagenUndTypenLinks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpVorlagenUndTypenLinks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpVorlagenUndTypenLinks.Size = new System.Drawing.Size(153, 414);
      this.tlpVorlagenUndTypenLinks.TabIndex = 0;
      // 
      // pnAuswertungstypen
      // 
      this.pnAuswertungstypen.Controls.Add(this.gbCYLATROOrdner);
      this.pnAuswertungstypen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnAuswertungstypen.Location = new System.Drawing.Point(3, 3);
      this.pnAuswertungstypen.Name = "pnAuswertungstypen";
      this.pnAuswertungstypen.Size = new System.Drawing.Size(147, 201);
      this.pnAuswertungstypen.TabIndex = 0;
      // 
      // gbCYLATROOrdner
      // 
      this.gbCYLATROOrdner.Controls.Add(this.tvTyp);
      this.gbCYLATROOrdner.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbCYLATROOrdner.Location = new System.Drawing.Point(0, 0);
      this.gbCYLATROOrdner.Name = "gbCYLATROOrdner";
      this.gbCYLATROOrdner.Size = new System.Drawing.Size(147, 201);
      this.gbCYLATROOrdner.TabIndex = 0;
      this.gbCYLATROOrdner.TabStop = false;
      this.gbCYLATROOrdner.Text = "CYLATRO Auswertungstypen";
      // 
      // tvTyp
      // 
      this.tvTyp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tvTyp.Location = new System.Drawing.Point(3, 16);
      this.tvTyp.Margin = new System.Windows.Forms.Padding(2);
      this.tvTyp.Name = "tvTyp";
      this.tvTyp.Size = new System.Drawing.Size(141, 182);
      this.tvTyp.TabIndex = 0;
      this.tvTyp.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTyp_AfterSelect);
      this.tvTyp.Click += new System.EventHandler(this.tvTyp_Click);
      // 
      // pnEigeneOrdner
      // 
      this.pnEigeneOrdner.Controls.Add(this.gbEigeneOrdner);
      this.pnEigeneOrdner.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnEigeneOrdner.Location = new System.Drawing.Point(3, 210);
      this.pnEigeneOrdner.Name = "pnEigeneOrdner";
      this.pnEigeneOrdner.Size = new System.Drawing.Size(147, 201);
      this.pnEigeneOrdner.TabIndex = 1;
      // 
      // gbEigeneOrdner
      // 
      this.gbEigeneOrdner.Controls.Add(this.tvOrdner);
      this.gbEigeneOrdner.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbEigeneOrdner.Location = new System.Drawing.Point(0, 0);
      this.gbEigeneOrdner.Name = "gbEigeneOrdner";
      this.gbEigeneOrdner.Size = new System.Drawing.Size(147, 201);
      this.gbEigeneOrdner.TabIndex = 0;
      this.gbEigeneOrdner.TabStop = false;
      this.gbEigeneOrdner.Text = "Eigene Ordner";
      // 
      // tvOrdner
      // 
      this.tvOrdner.AllowDrop = true;
      this.tvOrdner.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tvOrdner.HideSelection = false;
      this.tvOrdner.Location = new System.Drawing.Point(3, 16);
      this.tvOrdner.Name = "tvOrdner";
      this.tvOrdner.Size = new System.Drawing.Size(141, 182);
      this.tvOrdner.TabIndex = 6;
      this.tvOrdner.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvOrdner_AfterExpand);
      this.tvOrdner.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvOrdner_AfterSelect);
      this.tvOrdner.Click += new System.EventHandler(this.tvOrdner_Click);
      this.tvOrdner.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvOrdner_DragDrop);
      this.tvOrdner.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvOrdner_DragEnter);
      this.tvOrdner.DragOver += new System.Windows.Forms.DragEventHandler(this.tvOrdner_DragOver);
      // 
      // pnVorlagen
      // 
      this.pnVorlagen.Controls.Add(this.gbVorlagen);
      this.pnVorlagen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnVorlagen.Location = new System.Drawing.Point(162, 3);
      this.pnVorlagen.Name = "pnVorlagen";
      this.pnVorlagen.Size = new System.Drawing.Size(261, 414);
      this.pnVorlagen.TabIndex = 1;
      // 
      // gbVorlagen
      // 
      this.gbVorlagen.Controls.Add(this.tvVorlagen);
      this.gbVorlagen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbVorlagen.Location = new System.Drawing.Point(0, 0);
      this.gbVorlagen.Name = "gbVorlagen";
      this.gbVorlagen.Size = new System.Drawing.Size(261, 414);
      this.gbVorlagen.TabIndex = 0;
      this.gbVorlagen.TabStop = false;
      this.gbVorlagen.Text = "Vorlagen:";
      // 
      // tvVorlagen
      // 
      this.tvVorlagen.AllowDrop = true;
      this.tvVorlagen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tvVorlagen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tvVorlagen.FullRowSelect = true;
      this.tvVorlagen.ItemHeight = 20;
      this.tvVorlagen.Location = new System.Drawing.Point(3, 16);
      this.tvVorlagen.Name = "tvVorlagen";
      this.tvVorlagen.ShowLines = false;
      this.tvVorlagen.Size = new System.Drawing.Size(255, 395);
      this.tvVorlagen.TabIndex = 4;
      this.tvVorlagen.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvVorlagen_ItemDrag);
      this.tvVorlagen.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvVorlagen_AfterSelect);
      this.tvVorlagen.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvVorlagen_DragDrop);
      this.tvVorlagen.DragOver += new System.Windows.Forms.DragEventHandler(this.tvVorlagen_DragOver);
      // 
      // pnEinstellungen
      // 
      this.pnEinstellungen.Controls.Add(this.tcEinstellungen);
      this.pnEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnEinstellungen.Location = new System.Drawing.Point(3, 429);
      this.pnEinstellungen.Name = "pnEinstellungen";
      this.pnEinstellungen.Size = new System.Drawing.Size(426, 420);
      this.pnEinstellungen.TabIndex = 9;
      // 
      // tcEinstellungen
      // 
      this.tcEinstellungen.Controls.Add(this.tpAllgemein);
      this.tcEinstellungen.Controls.Add(this.tpZusammenfassung);
      this.tcEinstellungen.Controls.Add(this.tpBestellung);
      this.tcEinstellungen.Controls.Add(this.tpEinkauf);
      this.tcEinstellungen.Controls.Add(this.tpKunden);
      this.tcEinstellungen.Controls.Add(this.tpArtikel);
      this.tcEinstellungen.Controls.Add(this.tpDarstellung);
      this.tcEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tcEinstellungen.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
      this.tcEinstellungen.Location = new System.Drawing.Point(0, 0);
      this.tcEinstellungen.Margin = new System.Windows.Forms.Padding(2);
      this.tcEinstellungen.Name = "tcEinstellungen";
      this.tcEinstellungen.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(201)))), ((int)(((byte)(228)))));
      this.tcEinstellungen.SelectedIndex = 0;
      this.tcEinstellungen.Size = new System.Drawing.Size(426, 420);
      this.tcEinstellungen.TabIndex = 0;
      this.tcEinstellungen.TextColor = System.Drawing.Color.Black;
      this.tcEinstellungen.TextHoverColor = System.Drawing.Color.Black;
      this.tcEinstellungen.TextSelectedColor = System.Drawing.Color.Black;
      this.tcEinstellungen.Resize += new System.EventHandler(this.tcEinstellungen_Resize);
      // 
      // tpAllgemein
      // 
      this.tpAllgemein.Controls.Add(this.tableLayoutPanel2);
      this.tpAllgemein.Location = new System.Drawing.Point(4, 22);
      this.tpAllgemein.Name = "tpAllgemein";
      this.tpAllgemein.Padding = new System.Windows.Forms.Padding(3);
      this.tpAllgemein.Size = new System.Drawing.Size(418, 394);
      this.tpAllgemein.TabIndex = 7;
      this.tpAllgemein.Text = "Allgemein";
      this.tpAllgemein.UseVisualStyleBackColor = true;
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.ColumnCount = 1;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel2.Controls.Add(this.gbFilterkriterum, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.gbZeitraum, 0, 1);
      this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 3);
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 4;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.Size = new System.Drawing.Size(412, 388);
      this.tableLayoutPanel2.TabIndex = 0;
      // 
      // gbFilterkriterum
      // 
      this.gbFilterkriterum.Controls.Add(this.cbBrutto);
      this.gbFilterkriterum.Controls.Add(this.nudTop);
      this.gbFilterkriterum.Controls.Add(this.lblTop);
      this.gbFilterkriterum.Controls.Add(this.lblSeries);
      this.gbFilterkriterum.Controls.Add(this.lblType);
      this.gbFilterkriterum.Controls.Add(this.cbSeries);
      this.gbFilterkriterum.Controls.Add(this.cbX);
      this.gbFilterkriterum.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbFilterkriterum.Location = new System.Drawing.Point(3, 3);
      this.gbFilterkriterum.Name = "gbFilterkriterum";
      this.gbFilterkriterum.Size = new System.Drawing.Size(406, 105);
      this.gbFilterkriterum.TabIndex = 5;
      this.gbFilterkriterum.TabStop = false;
      this.gbFilterkriterum.Text = "Filterkriterium";
      // 
      // cbBrutto
      // 
      this.cbBrutto.AutoSize = true;
      this.cbBrutto.Location = new System.Drawing.Point(9, 73);
      this.cbBrutto.Name = "cbBrutto";
      this.cbBrutto.Size = new System.Drawing.Size(106, 17);
      this.cbBrutto.TabIndex = 10;
      this.cbBrutto.Text = "Brutto (mit MwSt)";
      this.cbBrutto.UseVisualStyleBackColor = true;
      // 
      // nudTop
      // 
      this.nudTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nudTop.Enabled = false;
      this.nudTop.Location = new System.Drawing.Point(242, 72);
      this.nudTop.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
      this.nudTop.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudTop.Name = "nudTop";
      this.nudTop.Size = new System.Drawing.Size(155, 20);
      this.nudTop.TabIndex = 9;
      this.nudTop.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudTop.ValueChanged += new System.EventHandler(this.nudTop_ValueChanged);
      // 
      // lblTop
      // 
      this.lblTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblTop.AutoSize = true;
      this.lblTop.BorderColor = System.Drawing.Color.Transparent;
      this.lblTop.BorderWidth = 0;
      this.lblTop.Enabled = false;
      this.lblTop.ForeColor = System.Drawing.Color.Black;
      this.lblTop.FromColor = System.Drawing.Color.Transparent;
      this.lblTop.Location = new System.Drawing.Point(204, 73);
      this.lblTop.Name = "lblTop";
      this.lblTop.OrangeBox = false;
      this.lblTop.Size = new System.Drawing.Size(29, 13);
      this.lblTop.TabIndex = 8;
      this.lblTop.Text = "Top:";
      this.lblTop.ToColor = System.Drawing.Color.Transparent;
      // 
      // lblSeries
      // 
      this.lblSeries.AutoSize = true;
      this.lblSeries.Location = new System.Drawing.Point(6, 48);
      this.lblSeries.Name = "lblSeries";
      this.lblSeries.Size = new System.Drawing.Size(89, 13);
      this.lblSeries.TabIndex = 7;
      this.lblSeries.Text = "Auffächern nach:";
      // 
      // lblType
      // 
      this.lblType.AutoSize = true;
      this.lblType.Location = new System.Drawing.Point(6, 22);
      this.lblType.Name = "lblType";
      this.lblType.Size = new System.Drawing.Size(117, 13);
      this.lblType.TabIndex = 6;
      this.lblType.Text = "#Auswertungstyp# pro:";
      // 
      // cbSeries
      // 
      this.cbSeries.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbSeries.FormattingEnabled = true;
      this.cbSeries.Location = new System.Drawing.Point(207, 45);
      this.cbSeries.Name = "cbSeries";
      this.cbSeries.Size = new System.Drawing.Size(190, 21);
      this.cbSeries.TabIndex = 5;
      this.cbSeries.SelectedIndexChanged += new System.EventHandler(this.cbSeries_SelectedIndexChanged);
      // 
      // cbX
      // 
      this.cbX.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cbX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbX.FormattingEnabled = true;
      this.cbX.Location = new System.Drawing.Point(207, 18);
      this.cbX.Name = "cbX";
      this.cbX.Size = new System.Drawing.Size(190, 21);
      this.cbX.TabIndex = 4;
      this.cbX.SelectedIndexChanged += new System.EventHandler(this.cbX_SelectedIndexChanged);
      // 
      // gbZeitraum
      // 
      this.gbZeitraum.Controls.Add(this.tbTill);
      this.gbZeitraum.Controls.Add(this.lblTill);
      this.gbZeitraum.Controls.Add(this.lblFrom);
      this.gbZeitraum.Controls.Add(this.lblTime);
      this.gbZeitraum.Controls.Add(this.tbFrom);
      this.gbZeitraum.Controls.Add(this.cbTime);
      this.gbZeitraum.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbZeitraum.Location = new System.Drawing.Point(3, 114);
      this.gbZeitraum.Name = "gbZeitraum";
      this.gbZeitraum.Size = new System.Drawing.Size(406, 105);
      this.gbZeitraum.TabIndex = 6;
      this.gbZeitraum.TabStop = false;
      this.gbZeitraum.Text = "Zeitraum";
      // 
      // tbTill
      // 
      this.tbTill.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.tbTill.BackColor = System.Drawing.Color.White;
      this.tbTill.ForeColor = System.Drawing.Color.Black;
      this.tbTill.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.tbTill.Location = new System.Drawing.Point(207, 71);
      this.tbTill.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.tbTill.Name = "tbTill";
      this.tbTill.Size = new System.Drawing.Size(190, 20);
      this.tbTill.TabIndex = 5;
      this.tbTill.ValueChanged += new System.EventHandler(this.tbTill_ValueChanged);
      this.tbTill.Validated += new System.EventHandler(this.tbTill_Validated);
      // 
      // lblTill
      // 
      this.lblTill.AutoSize = true;
      this.lblTill.Location = new System.Drawing.Point(6, 74);
      this.lblTill.Name = "lblTill";
      this.lblTill.Size = new System.Drawing.Size(24, 13);
      this.lblTill.TabIndex = 4;
      this.lblTill.Text = "Bis:";
      // 
      // lblFrom
      // 
      this.lblFrom.AutoSize = true;
      this.lblFrom.Location = new System.Drawing.Point(6, 48);
      this.lblFrom.Name = "lblFrom";
      this.lblFrom.Size = new System.Drawing.Size(29, 13);
      this.lblFrom.TabIndex = 3;
      this.lblFrom.Text = "Von:";
      // 
      // lblTime
      // 
      this.lblTime.AutoSize = true;
      this.lblTime.Location = new System.Drawing.Point(6, 22);
      this.lblTime.Name = "lblTime";
      this.lblTime.Size = new System.Drawing.Size(81, 13);
      this.lblTime.TabIndex = 2;
      this.lblTime.Text = "Einschränkung:";
      // 
      // tbFrom
      // 
      this.tbFrom.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.tbFrom.BackColor = System.Drawing.Color.White;
      this.tbFrom.ForeColor = System.Drawing.Color.Black;
      this.tbFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.tbFrom.Location = new System.Drawing.Point(207, 45);
      this.tbFrom.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.tbFrom.Name = "tbFrom";
      this.tbFrom.Size = new System.Drawing.Size(190, 20);
      this.tbFrom.TabIndex = 1;
      this.tbFrom.ValueChanged += new System.EventHandler(this.tbFrom_ValueChanged);
      this.tbFrom.Validated += new System.EventHandler(this.tbFrom_Validated);
      // 
      // cbTime
      // 
      this.cbTime.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbTime.FormattingEnabled = true;
      this.cbTime.Location = new System.Drawing.Point(207, 18);
      this.cbTime.Name = "cbTime";
      this.cbTime.Size = new System.Drawing.Size(190, 21);
      this.cbTime.TabIndex = 0;
      this.cbTime.SelectedIndexChanged += new System.EventHandler(this.cbTime_SelectedIndexChanged);
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.ColumnCount = 3;
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
      this.tableLayoutPanel3.Controls.Add(this.btnExport, 2, 0);
      this.tableLayoutPanel3.Controls.Add(this.splitButton1, 1, 0);
      this.tableLayoutPanel3.Controls.Add(this.btnResetFilter, 0, 0);
      this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 225);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 2;
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.Size = new System.Drawing.Size(406, 160);
      this.tableLayoutPanel3.TabIndex = 8;
      // 
      // btnExport
      // 
      this.btnExport.AutoSize = true;
      this.btnExport.ContextMenuStrip = cmsExport;
      InitializeComponentPart2();
      InitializeComponentPart3();
      InitializeComponentPart4();
      InitializeComponentPart5();
    }

    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private System.Windows.Forms.Button btnAuswertungStarten;
    private privaNix.cylatroGroupBox gbAuswertung;
    private System.Windows.Forms.TableLayoutPanel tlpChart;
    private System.Windows.Forms.Panel pnChartOptions;
    private privaNix.cylatroIconButton btnVor;
    private privaNix.cylatroIconButton btnZurueck;
    private privaNix.cylatroIconButton btnHelp;
    private privaNix.cylatroIconButton btnDrucken;
    private privaNix.cylatroIconButton btnSpeichern;
    private privaNix.cylatroIconButton btnVollbild;
    private System.Windows.Forms.Panel pnChart;
    private System.Windows.Forms.TableLayoutPanel tlpVorlagenUndTypen;
    private System.Windows.Forms.TableLayoutPanel tlpVorlagenUndTypenLinks;
    private System.Windows.Forms.Panel pnAuswertungstypen;
    private System.Windows.Forms.GroupBox gbCYLATROOrdner;
    private System.Windows.Forms.TreeView tvTyp;
    private System.Windows.Forms.Panel pnEigeneOrdner;
    private System.Windows.Forms.GroupBox gbEigeneOrdner;
    private System.Windows.Forms.TreeView tvOrdner;
    private System.Windows.Forms.Panel pnVorlagen;
    private System.Windows.Forms.GroupBox gbVorlagen;
    private System.Windows.Forms.TreeView tvVorlagen;
    private System.Windows.Forms.Panel pnEinstellungen;
    private talteNor.Statistik.cylatroStatistikTabControl tcEinstellungen;
    private System.Windows.Forms.TabPage tpAllgemein;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.GroupBox gbFilterkriterum;
    private System.Windows.Forms.CheckBox cbBrutto;
    private System.Windows.Forms.NumericUpDown nudTop;
    private privaNix.cylatroLabel lblTop;
    private System.Windows.Forms.Label lblSeries;
    private System.Windows.Forms.Label lblType;
    private talteNor.cylatroComboBoxExt cbSeries;
    private talteNor.cylatroComboBoxExt cbX;
    private System.Windows.Forms.GroupBox gbZeitraum;
    private System.Windows.Forms.DateTimePicker tbTill;
    private System.Windows.Forms.Label lblTill;
    private System.Windows.Forms.Label lblFrom;
    private System.Windows.Forms.Label lblTime;
    private System.Windows.Forms.DateTimePicker tbFrom;
    private talteNor.cylatroComboBoxExt cbTime;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private privaNix.SplitButton btnExport;
    private System.Windows.Forms.ContextMenuStrip cmsExport;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
    private privaNix.SplitButton splitButton1;
    private System.Windows.Forms.ContextMenuStrip cmsVorlageExportieren;
    private System.Windows.Forms.ToolStripMenuItem tsmiVorlageSpeichern;
    private System.Windows.Forms.ToolStripMenuItem tsmiVorlageImportieren;
    private System.Windows.Forms.ToolStripMenuItem tsmiVorlageExportieren;
    private System.Windows.Forms.Button btnResetFilter;
    private System.Windows.Forms.TabPage tpZusammenfassung;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private System.Windows.Forms.GroupBox gbZusammenfassung;
    private talteNor.MultilineTextBox tbZusammenfassung;
    private System.Windows.Forms.TabPage tpBestellung;
    private talteNor.Statistik.cylatroStatistikTabControl tcBestellung;
    private System.Windows.Forms.TabPage tpFirmen;
    private System.Windows.Forms.GroupBox gbFirma;
    private System.Windows.Forms.CheckedListBox clbFirmen;
    private System.Windows.Forms.Label lblFirmaAuswahl;
    private System.Windows.Forms.RadioButton rbFirmaAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbFirmaNurAuswahl;
    private System.Windows.Forms.RadioButton rbFirmaAlle;
    private System.Windows.Forms.TabPage tpShops;
    private System.Windows.Forms.GroupBox gbShops;
    private System.Windows.Forms.CheckedListBox clbShops;
    private System.Windows.Forms.Label lblShopsAuswahl;
    private System.Windows.Forms.RadioButton rbShopsAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbShopsNurAuswahl;
    private System.Windows.Forms.RadioButton rbShopsAlle;
    private System.Windows.Forms.TabPage tpPlattformen;
    private System.Windows.Forms.GroupBox gbPlattformen;
    private System.Windows.Forms.CheckedListBox clbPlattformen;
    private System.Windows.Forms.Label lblPlattformenAuswahl;
    private System.Windows.Forms.RadioButton rbPlattformenAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbPlattformenNurAuswahl;
    private System.Windows.Forms.RadioButton rbPlattformenAlle;
    private System.Windows.Forms.TabPage tpSprachen;
    private System.Windows.Forms.GroupBox gbSprachen;
    private System.Windows.Forms.CheckedListBox clbSprachen;
    private System.Windows.Forms.Label lblSprachenAuswahl;
    private System.Windows.Forms.RadioButton rbSprachenAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbSprachenNurAuswahl;
    private System.Windows.Forms.RadioButton rbSprachenAlle;
    private System.Windows.Forms.TabPage tpZahlungsarten;
    private System.Windows.Forms.GroupBox gbZahlungsarten;
    private System.Windows.Forms.CheckedListBox clbZahlungsarten;
    private System.Windows.Forms.Label lblZahlungsartenAuswahl;
    private System.Windows.Forms.RadioButton rbZahlungsartenAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbZahlungsartenNurAuswahl;
    private System.Windows.Forms.RadioButton rbZahlungsartenAlle;
    private System.Windows.Forms.TabPage tpVersandarten;
    private System.Windows.Forms.GroupBox gbVersandarten;
    private System.Windows.Forms.CheckedListBox clbVersandarten;
    private System.Windows.Forms.Label lblVersandartAuswahl;
    private System.Windows.Forms.RadioButton rbVersandartAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbVersandartNurAuswahl;
    private System.Windows.Forms.RadioButton rbVersandartAlle;
    private System.Windows.Forms.TabPage tpFarbkodierungen;
    private System.Windows.Forms.GroupBox gbFarbkodierungen;
    private System.Windows.Forms.CheckedListBox clbFarbkodierungen;
    private System.Windows.Forms.Label lblFarbkodierungenAuswahl;
    private System.Windows.Forms.RadioButton rbFarbkodierungenAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbFarbkodierungenNurAuswahl;
    private System.Windows.Forms.RadioButton rbFarbkodierungenAlle;
    private System.Windows.Forms.TabPage tpPositionstypen;
    private System.Windows.Forms.GroupBox gbPositionstypen;
    private System.Windows.Forms.CheckedListBox clbPositionstypen;
    private System.Windows.Forms.Label lblPositionstypenAuswahl;
    private System.Windows.Forms.RadioButton rbPositionstypenAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbPositionstypenNurAuswahl;
    private System.Windows.Forms.RadioButton rbPositionstypenAlle;
    private System.Windows.Forms.TabPage tpBenutzer;
    private System.Windows.Forms.GroupBox gbBenutzer;
    private System.Windows.Forms.CheckedListBox clbBenutzer;
    private System.Windows.Forms.Label lblBenutzerAuswahl;
    private System.Windows.Forms.RadioButton rbBenutzerAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbBenutzerNurAuswahl;
    private System.Windows.Forms.RadioButton rbBenutzerAlle;
    private System.Windows.Forms.TabPage tpEbayAccounts;
    private System.Windows.Forms.GroupBox gbEbayAccounts;
    private System.Windows.Forms.CheckedListBox clbEbayAccounts;
    private System.Windows.Forms.Label lblEbayAccountsAuswahl;
    private System.Windows.Forms.RadioButton rbEbayAccountsAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbEbayAccountsNurAuswahl;
    private System.Windows.Forms.RadioButton rbEbayAccountsAlle;
    private System.Windows.Forms.TabPage tpAmazonAccounts;
    private System.Windows.Forms.GroupBox gbAmazonAccounts;
    private System.Windows.Forms.CheckedListBox clbAmazonAccounts;
    private System.Windows.Forms.Label lblAmazonAccountsAuswahl;
    private System.Windows.Forms.RadioButton rbAmazonAccountsAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbAmazonAccountsNurAuswahl;
    private System.Windows.Forms.RadioButton rbAmazonAccountsAlle;
    private System.Windows.Forms.TabPage tpEinkauf;
    private talteNor.Statistik.cylatroStatistikTabControl tcEinkauf;
    private System.Windows.Forms.TabPage tpEinkaufLieferanten;
    private System.Windows.Forms.GroupBox gbEinkaufLieferanten;
    private System.Windows.Forms.CheckedListBox clbEinkaufLieferanten;
    private System.Windows.Forms.Label lblEinkaufLieferantenAuswahl;
    private System.Windows.Forms.RadioButton rbEinkaufLieferantenAuswahlAusschliessen;
    private System.Windows.Forms.RadioButton rbEinkaufLieferantenNurAuswahl;
    private System.Windows.Forms.RadioButton rbEinkaufLieferantenAlle;
    private System.Windows.Forms.TabPage tpEinkaufLaeger;
    private System.Windows.Forms.GroupBox gbEinkaufLaeger;
    private System.Windows.Forms.CheckedListBox clbEinkaufLaeger;
    private System.Windows.Forms.Label lblEinkaufLaegerAuswahl;
    private System.Windows.Forms.RadioButton rbEinkaufLaegerAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbEinkaufLaegerNurAuswahl;
    private System.Windows.Forms.RadioButton rbEinkaufLaegerAlle;
    private System.Windows.Forms.TabPage tpEinkaufFirmen;
    private System.Windows.Forms.GroupBox gbEinkaufFirmen;
    private System.Windows.Forms.CheckedListBox clbEinkaufFirmen;
    private System.Windows.Forms.Label lblEinkaufFirmenAuswahl;
    private System.Windows.Forms.RadioButton rbEinkaufFirmenAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbEinkaufFirmenNurAuswahl;
    private System.Windows.Forms.RadioButton rbEinkaufFirmenAlle;
    private System.Windows.Forms.TabPage tpEinkaufStatusse;
    private System.Windows.Forms.GroupBox gbEinkaufStatus;
    private System.Windows.Forms.CheckedListBox clbEinkaufStatus;
    private System.Windows.Forms.Label lblEinkaufStatusAuswahl;
    private System.Windows.Forms.RadioButton rbEinkaufStatusAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbEinkaufStatusNurAuswahl;
    private System.Windows.Forms.RadioButton rbEinkaufStatusAlle;
    private System.Windows.Forms.TabPage tpEinkaufSprachen;
    private System.Windows.Forms.GroupBox gbEinkaufSprachen;
    private System.Windows.Forms.CheckedListBox clbEinkaufSprachen;
    private System.Windows.Forms.Label lblEinkaufSprachenAuswahl;
    private System.Windows.Forms.RadioButton rbEinkaufSprachenAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbEinkaufSprachenNurAuswahl;
    private System.Windows.Forms.RadioButton rbEinkaufSprachenAlle;
    private System.Windows.Forms.TabPage tpEinkaufBenutzer;
    private System.Windows.Forms.GroupBox gbEinkaufBenutzer;
    private System.Windows.Forms.CheckedListBox clbEinkaufBenutzer;
    private System.Windows.Forms.Label lblEinkaufBenutzerAuswahl;
    private System.Windows.Forms.RadioButton rbEinkaufBenutzerAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbEinkaufBenutzerNurAuswahl;
    private System.Windows.Forms.RadioButton rbEinkaufBenutzerAlle;
    private System.Windows.Forms.TabPage tpKunden;
    private talteNor.Statistik.cylatroStatistikTabControl tcKunden;
    private System.Windows.Forms.TabPage tpKundenauswahl;
    private System.Windows.Forms.GroupBox gbKundenAuswahl;
    private talteNor.cylatroListViewEx.cylatroListViewEx lvKundenAuswahl;
    private System.Windows.Forms.Button btnKundenAuswahlDeleteAll;
    private System.Windows.Forms.Button btnKundenAuswahlDelete;
    private System.Windows.Forms.RadioButton rbKundenAuswahlAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbKundenAuswahlNurAuswahl;
    private System.Windows.Forms.RadioButton rbKundenAuswahlAlle;
    private System.Windows.Forms.Button btnKundenAuswahlAuswahl;
    private System.Windows.Forms.TabPage tpKundengruppen;
    private System.Windows.Forms.GroupBox gbKundenGruppen;
    private System.Windows.Forms.CheckedListBox clbKundenGruppen;
    private System.Windows.Forms.Label lblKundengruppenAuswahl;
    private System.Windows.Forms.RadioButton rbKundenGruppenAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbKundenGruppenNurAuswahl;
    private System.Windows.Forms.RadioButton rbKundenGruppenAlle;
    private System.Windows.Forms.TabPage tpKundenkategorien;
    private System.Windows.Forms.GroupBox gbKundenKategorien;
    private System.Windows.Forms.CheckedListBox clbKundenKategorien;
    private System.Windows.Forms.Label lblKundenKategorienAuswahl;
    private System.Windows.Forms.RadioButton rbKundenKategorienAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbKundenKategorienNurAuswahl;
    private System.Windows.Forms.RadioButton rbKundenKategorienAlle;
    private System.Windows.Forms.TabPage tpLieferadresse;
    private System.Windows.Forms.GroupBox gbLieferadresseLand;
    private System.Windows.Forms.CheckedListBox clbLieferadresseLaender;
    private System.Windows.Forms.Label lblLieferadresseLaenderAuswahl;
    private System.Windows.Forms.RadioButton rbLieferadresseLandAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbLieferadresseLandNurAuswahl;
    private System.Windows.Forms.RadioButton rbLieferadresseLandAlle;
    private System.Windows.Forms.TabPage tpRechnungsadresse;
    private System.Windows.Forms.GroupBox gbRechnungsadresseLand;
    private System.Windows.Forms.CheckedListBox clbRechnungsadresseLaender;
    private System.Windows.Forms.Label lblRechnungsadresseLaenderAuswahl;
    private System.Windows.Forms.RadioButton rbRechnungsadresseLandAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbRechnungsadresseLandNurAuswahl;
    private System.Windows.Forms.RadioButton rbRechnungsadresseLandAlle;
    private System.Windows.Forms.TabPage tpArtikel;
    private talteNor.Statistik.cylatroStatistikTabControl tcArtikel;
    private System.Windows.Forms.TabPage tpArtikelAuswahl;
    private System.Windows.Forms.GroupBox gbArtikelAuswahl;
    private talteNor.cylatroListViewEx.cylatroListViewEx lvArtikelAuswahl;
    private System.Windows.Forms.Button btnArtikelAuswahlDeleteAll;
    private System.Windows.Forms.Button btnArtikelAuswahlDelete;
    private System.Windows.Forms.RadioButton rbArtikelAuswahlAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbArtikelAuswahlNurAuswahl;
    private System.Windows.Forms.RadioButton rbArtikelAuswahlAlle;
    private System.Windows.Forms.Button btnArtikelAuswahlAuswahl;
    private System.Windows.Forms.TabPage tpWarengruppen;
    private System.Windows.Forms.GroupBox gbWarengruppen;
    private System.Windows.Forms.CheckedListBox clbWarengruppen;
    private System.Windows.Forms.Label lblWarengruppenAuswahl;
    private System.Windows.Forms.RadioButton rbWarengruppenAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbWarengruppenNurAuswahl;
    private System.Windows.Forms.RadioButton rbWarengruppenAlle;
    private System.Windows.Forms.TabPage tpHersteller;
    private System.Windows.Forms.GroupBox gbHersteller;
    private System.Windows.Forms.CheckedListBox clbHersteller;
    private System.Windows.Forms.Label lblHerstellerAuswahl;
    private System.Windows.Forms.RadioButton rbHerstellerAuswahlAusschließen;
    private System.Windows.Forms.RadioButton rbHerstellerNurAuswahl;
    private System.Windows.Forms.RadioButton rbHerstellerAlle;
    private System.Windows.Forms.TabPage tpArtikeltyp;
    private System.Windows.Forms.GroupBox gbArtikeltyp;
    private System.Windows.Forms.RadioButton rbArtikeltypAuswahlKeineStuecklisteAlle;
    private System.Windows.Forms.RadioButton rbArtikeltypAuswahlNurStueckliste;
    private System.Windows.Forms.RadioButton rbArtikeltypAuswahlAlle;
    private System.Windows.Forms.TabPage tpArtikelzustand;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckedListBox clbArtikelzustände;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.RadioButton rbAusgewählteArtikelzuständeIgnorieren;
    private System.Windows.Forms.RadioButton rbNurAusgewählteArtikelzuständeBerücksichtigen;
    private System.Windows.Forms.RadioButton rbAlleArtikelzuständeBerücksichtigen;
    private System.Windows.Forms.TabPage tpDarstellung;
    private System.Windows.Forms.Button btnResetChartEinstellungen;
    private talteNor.Statistik.cylatroStatistikTabControl tcDarstellung;
    private System.Windows.Forms.TabPage tpDarstellungAllgemein;
    private System.Windows.Forms.GroupBox gbTabellarischeAuswertung;
    private System.Windows.Forms.CheckBox cbDurchschnittswerteAnzeigen;
    private System.Windows.Forms.CheckBox cbGesamtWerteAnzeigen;
    private System.Windows.Forms.GroupBox gbFarben;
    private System.Windows.Forms.TrackBar trbTransparenz;
    private System.Windows.Forms.CheckBox cbTransparent;
    private System.Windows.Forms.CheckBox cbTabelleEinfaerben;
    private System.Windows.Forms.GroupBox gbDiagramm;
    private System.Windows.Forms.CheckBox cbShowCylinders;
    private System.Windows.Forms.TrackBar trbLinienBreite;
    private privaNix.cylatroLabel lblLinienBreite;
    private System.Windows.Forms.CheckBox cbShowTrendLine;
    private talteNor.cylatroComboBoxExt cbDiagrammTyp;
    private System.Windows.Forms.Label lblDiagrammTyp;
    private System.Windows.Forms.TabPage tpDarstellung3d;
    private System.Windows.Forms.GroupBox gbSonstige;
    private System.Windows.Forms.TrackBar trbPerspektive;
    private privaNix.cylatroLabel lblPerspektive;
    private System.Windows.Forms.GroupBox gbTiefen;
    private System.Windows.Forms.TrackBar trbTiefenKoordinaten;
    private System.Windows.Forms.TrackBar trbTiefenGraph;
    private privaNix.cylatroLabel lblTiefenKoordinaten;
    private privaNix.cylatroLabel lblTiefenGraph;
    private System.Windows.Forms.GroupBox gbRotation;
    private System.Windows.Forms.TrackBar trbRotationHorizontal;
    private System.Windows.Forms.TrackBar trbRotationVertikal;
    private System.Windows.Forms.Label lblRotationVertikal;
    private System.Windows.Forms.Label lblRotationHorizontal;
    private System.Windows.Forms.CheckBox cb3dAktivieren;
    private System.Windows.Forms.Panel pnListView;
    private talteNor.cylatroListViewEx.cylatroListViewEx lvSeries;
    private System.Windows.Forms.ContextMenuStrip cmsStatistikExport;
    private System.Windows.Forms.ToolStripMenuItem tsmiCSVExport;
    private System.Windows.Forms.ToolStripMenuItem tsmiXMLExport;
  }
}
