/*
 * Shows orders that have active pick lists in the upper list view and, below it, the pick lists of
 * the one order selected there. The constructor sets up columns, filters, warehouse and status
 * choices, and colours. The SQL FROM clause of both lists is only assigned in refreshData, which
 * it rebuilds from the selected warehouse, so refreshData must run before the orders list can
 * load. Picking exactly one order puts a key filter on the lower list and reloads it.
 * Double-clicks hand the selection to the pick-list tools, and public properties let other code
 * read or preset every filter value.
 */
#region

using System;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;

#endregion

namespace melveFen.Forms.Versand.Picklisten
{
  public partial class PicklistenAuftraege : cylatroForm, IRefreshAble
  {
    /// <summary>
    /// Runs after InitializeComponent because it overwrites designer values: the designer leaves
    /// ListViewID at 0, cylatroObjectType and SQLFrame null, and the summary empty. SQLFrame stays
    /// null here; refreshData assigns it.
    /// </summary>
    public PicklistenAuftraege()
    {
      InitializeComponent();
      // The button starts disabled and only the orders list's SelectedIndexChanged handler enables
      // it. When cylatroOptions.Debug is off it stays hidden, and double-clicking a row does the
      // same job.
      this.b_test.Enabled = false;
      this.b_test.Visible = cylatroOptions.Debug;

      // The label becomes the orders list's SummaryControl, and the string is used as its
      // DataCountSummary format, with {0} as the placeholder.
      this.cylatroListView_Auftraege.SummaryControl = this.labelAnzeige;
      this.cylatroListView_Auftraege.DataCountSummary = "{0} Einträge angezeigt";

      // The order of these four calls sets the combo-box positions that StatusFilter reads and
      // writes. For example, "Teilweise abgeschlossen" sits at index 2 but is created with value
      // 1, so StatusFilter = 2 selects it.
      cylatroFilterComboBoxItem.createFilterItem("", 0, "Alle anzeigen", this.choiceBoxStatus);
      cylatroFilterComboBoxItem.createFilterItem("", 0, "Offen", this.choiceBoxStatus);
      cylatroFilterComboBoxItem.createFilterItem("", 1, "Teilweise abgeschlossen", this.choiceBoxStatus);
      cylatroFilterComboBoxItem.createFilterItem("", 2, "Komplett abgeschlossen", this.choiceBoxStatus);
      // ListView 
      this.cylatroListView_Auftraege.ListViewID = 260;
      // Rows of the orders list are handled as cylatroBestellung objects; the handlers below read
      // their "kBestellung" value through getInt.
      this.cylatroListView_Auftraege.cylatroObjectType = typeof(cylatroBestellung);
      // These extra joins bring pick-list positions, bill-of-materials rows and articles into the
      // orders query, so the article filter can match siArtikelNr, siHAN, siBarcode and siISBN.
      this.cylatroListView_Auftraege.SQLOverFill.Add("LEFT JOIN tPicklPos ON kBestellung = tPicklPos.kBestellung");
      this.cylatroListView_Auftraege.SQLOverFill.Add("LEFT JOIN tStueckliste ON tStueckliste.kArtikel = tPicklPos.kArtikelStueckliste");
      // Because of the OR, an article is joined either as the position's own article or as a
      // component of the position's bill of materials, so one position can give several rows.
      this.cylatroListView_Auftraege.SQLOverFill.Add("LEFT JOIN tArtikel ON tPicklPos.kArtikel = tArtikel.kArtikel OR tStueckliste.kArtikelKomponente = tArtikel.kArtikel");
      // The numeric status values 0, 1 and 2 are shown in this column as the mapped texts.
      cylatroListViewExHeader statusHeader = new cylatroListViewExHeader(2, 1, "Status", "Status");
      statusHeader.ValueMappings.pushValue(0, "offen");
      statusHeader.ValueMappings.pushValue(1, "teilweise abgeschlossen");
      statusHeader.ValueMappings.pushValue(2, "komplett fertig");
      // Both numbers in each header go up by one per column. Columns marked StdVisible = false are
      // hidden by default, and the three "[Kunde]" columns are rounded to 4 places.
      System.Collections.Generic.List<cylatroListViewExHeader> auftraegeHeader = new System.Collections.Generic.List<cylatroListViewExHeader>() {
        new cylatroListViewExHeader(1, 0, "kBestellung", "kBestellung"),
        statusHeader,
        new cylatroListViewExHeader(3, 2, "kPicklCount", "kPicklCount") { StdVisible = false },
        new cylatroListViewExHeader(4, 3, "cBestellNr", "Bestellnummer"),
        new cylatroListViewExHeader(5, 4, "siArtikelNr", "Artikelnummer"),
        new cylatroListViewExHeader(6, 5, "cName", "Kunde") { Size = 150 },
        new cylatroListViewExHeader(7, 6, "cFirma", "Firma") { Size = 150 },
        new cylatroListViewExHeader(8, 7, "cFirma2", "Firma 2") { Size = 150 },
        new cylatroListViewExHeader(9, 8, "cStrasse", "Straße") { Size = 150 },
        new cylatroListViewExHeader(10, 9, "cHausnummer", "Hausnummer") { Size = 150 },
        new cylatroListViewExHeader(11, 10, "cPLZ", "PLZ") { Size = 150 },
        new cylatroListViewExHeader(12, 11, "cOrt", "Ort"),
        new cylatroListViewExHeader(13, 12, "cLand", "Land"),
        new cylatroListViewExHeader(14, 13, "cBestellDatum", "Bestelldatum"),
        new cylatroListViewExHeader(15, 14, "cZeitfenster", "Zeitfenster") { StdVisible = false },
        new cylatroListViewExHeader(16, 15, "anzArtikel", "Anzahl Artikel") { StdVisible=false },
        new cylatroListViewExHeader(17, 16, "anzPicklPos", "Anzahl Artikel (Packliste)") { StdVisible=false },
        new cylatroListViewExHeader(18, 17, "nLagerAnzahl", "Gesamt Artikelbestand lagernd") { Size = 150, StdVisible=false },
        new cylatroListViewExHeader(19, 18, "anzPositionen", "Anzahl Bestellpositionen") { Size = 150, StdVisible=false },
        new cylatroListViewExHeader(20, 19, "anzPicklPositionen", "Anzahl Bestellpositionen (Packliste)") { Size = 150, StdVisible=false },
        new cylatroListViewExHeader(21, 20, "nPicklMenge", "Gesamt Artikelbestand Packliste") { Size = 150,StdVisible=false },
        new cylatroListViewExHeader(22, 21, "fVersenden", "Gesamtgewicht") { Size = 150,StdVisible=false },
        new cylatroListViewExHeader(23, 22, "fArtWeight", "Gesamtgewicht lagernd") { Size = 150,StdVisible=false },
        new cylatroListViewExHeader(24, 23, "fPicklWeight", "Gesamtgewicht Packliste") { Size = 150,StdVisible=false },
        new cylatroListViewExHeader(25, 24, "fArtWeightBezogen", "Gesamtgewicht bezogen") { Size = 150,StdVisible=false },
        new cylatroListViewExHeader(26, 25, "fPicklWeightBezogen", "Gesamtgewicht (Packliste, bezogen)") { Size = 150,StdVisible=false },
        new cylatroListViewExHeader(27, 26, "lieftage", "Lieferdauer (Tage)") { Size = 150,StdVisible=false },
        new cylatroListViewExHeader(28, 27, "versdatumUTC", "Datum als UTC") { Size = 150,StdVisible=false },
        new cylatroListViewExHeader(29, 28, "trackingURL", "Track&Trace URL") { Size = 150,StdVisible=false },
        new cylatroListViewExHeader(30, 29, "nMPS", "MPS Betrag") { Size = 150,StdVisible=false },
        new cylatroListViewExHeader(31, 30, "istkpPreis", "kalk. Gesamteinkaufspreis") { Size = 150,StdVisible=false },
        new cylatroListViewExHeader(32, 31, "sollkpPreis", "Zielmarge") { Size = 150,StdVisible=false },
        new cylatroListViewExHeader(33, 32, "istMarge", "Eingehaltene Marge") { Size = 150,StdVisible=false },
        new cylatroListViewExHeader(34, 33, "istMargeinProz", "Eingehaltene Marge in Prozent") { StdVisible=false },
        new cylatroListViewExHeader(35, 34, "A_gesGewVersandkartoneGeschaetzt", "Geschätztes Gesamtgewicht Pack.") { StdVisible=false },
        new cylatroListViewExHeader(36, 35, "A_gesGewPicklpos", "Gesamtgewicht Picklistenposten") { StdVisible=false },
        new cylatroListViewExHeader(37, 36, "kunde VersandartZahlungsart.fVersandKostenFrei", "[Kunde] Versand frei ab") { RoundHeader=true, RoundAnzahlStellen=4,StdVisible=false }, 
        new cylatroListViewExHeader(38, 37, "kunde VersandartZahlungsart.fNettoNachnahme", "[Kunde] Versand Nachnahme") { RoundHeader = true, RoundAnzahlStellen=4, StdVisible=false },
        new cylatroListViewExHeader(39, 38, "kunde VersandartZahlungsart.fAufpreis", "[Kunde] Aufpreis") { RoundHeader = true, RoundAnzahlStellen=4 ,StdVisible=false},
        new cylatroListViewExHeader(40, 39, "fGesamtgewichtInKlampar", "Gesamtgewicht (in Klampar)") { StdVisible=false, Size = 150 },
        new cylatroListViewExHeader(41, 40, "fVerpackGewicht", "Verpackungsgewicht") { StdVisible=false },
        new cylatroListViewExHeader(42, 41, "fSendungswert", "Sendungswert") { StdVisible=false },
        new cylatroListViewExHeader(43, 42, "MPSfZusatzEigeneKosten", "MPS Eigene Kosten") { StdVisible=false }
      };
      // Unlike the filters below, this one has no control and compares the first LEN('%value%')
      // characters of kBestellung with the value. For example, a value of 12 keeps keys starting
      // with 12.
      this.cylatroListView_Auftraege.addFilter(new cylatroListViewExFilter("Auftragsnummer", "LEFT(kBestellung, LEN('%value%')) = '%value%'") { });
      // This filter is bound to the pick-list number text box and matches tPicklist.cName. It only
      // works because both SQLFrame variants in refreshData join tPicklist.
      cylatroListViewExFilter filter = new cylatroListViewExFilter("Picklistennummer", this.cylatroTextBox_Picklistennummer) { Operation = cylatroListViewExFilterOperation.LIKE };
      filter.addWhereSQL("tPicklist.cName LIKE '%value%'");
      this.cylatroListView_Auftraege.addFilter(filter);
      // The article search checks the article number, siHAN, barcode and ISBN columns. The clauses
      // end in OR so they are joined as alternatives.
      filter = new cylatroListViewExFilter("Artikelnummer", this.cylatroTextBox_Artikelnummer) { Operation = cylatroListViewExFilterOperation.LIKE };
      filter.addWhereSQL("siArtikelNr LIKE 'value%' OR");
      filter.addWhereSQL("siArtikelNr LIKE '%value' OR");
      filter.addWhereSQL("siArtikelNr LIKE '%value%' OR");
      filter.addWhereSQL("siHAN LIKE 'value%' OR");
      filter.addWhereSQL("siHAN LIKE '%value' OR");
      filter.addWhereSQL("siHAN LIKE '%value%' OR");
      filter.addWhereSQL("siBarcode LIKE 'value%' OR");
      filter.addWhereSQL("siBarcode LIKE '%value' OR");
      filter.addWhereSQL("siBarcode LIKE '%value%' OR");
      filter.addWhereSQL("siISBN LIKE 'value%' OR");
      filter.addWhereSQL("siISBN LIKE '%value%' OR");
      this.cylatroListView_Auftraege.addFilter(filter);
      // This is the second filter named "Auftragsnummer"; it is bound to the text box and matches
      // cBestellnummer with LIKE.
      filter = new cylatroListViewExFilter("Auftragsnummer", this.cylatroTextBox_Auftragsnummer) { Operation = cylatroListViewExFilterOperation.LIKE };
      filter.addWhereSQL("cBestellnummer LIKE '%value%'");
      this.cylatroListView_Auftraege.addFilter(filter);
      // The customer search builds two address blocks with trimmed fields joined by spaces and
      // line breaks and matches each one with LIKE. The first block comes from the billing address
      // plus cylatroRechnung and tLand.
      filter = new cylatroListViewExFilter("Kunde", this.cylatroTextBox_Kunde) { Operation = cylatroListViewExFilterOperation.LIKE };
      filter.addWhereSQL(@"(LTRIM(RTRIM(tRechnungAdresse.cVorname)) + ' ' + LTRIM(RTRIM(tRechnungAdresse.cNachname)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tRechnungAdresse.cStrasse)) + ' ' + LTRIM(RTRIM(cylatroRechnung.cHausnummer)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tRechnungAdresse.cPLZ)) + ' ' + LTRIM(RTRIM(tRechnungAdresse.cOrt)) + ' ' + LTRIM(RTRIM(tRechnungAdresse.cBundesland)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tLand.cDeutsch)) + '\r\n\r\n' +
                                                                                             LTRIM(RTRIM(tRechnungAdresse.cMail)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tRechnungAdresse.cTel)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tRechnungAdresse.cFax)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tRechnungAdresse.cKundenNr)) + '\r\n') LIKE '%value%'");
      // The second block is built from the address stored on the order itself, with the comp
      // company columns in front. The aliases tRechnungAdresse, cylatroRechnung, tLand and comp
      // come from the SQLFrame in refreshData, so renaming a join there breaks this filter.
      filter.addWhereSQL(@"(LTRIM(RTRIM(tBestellung.cAbgeholt + tBestellung.cBriefAnrede + comp.cFirma + comp.cFirmazusatz) + ' ' + LTRIM(RTRIM(tBestellung.cVorname)) + ' ' + LTRIM(RTRIM(tBestellung.cNachname)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cAdressZusatz)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cStrasse)) + ' ' + LTRIM(RTRIM(tBestellung.cHausnummer)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cLand)) + ' ' + LTRIM(RTRIM(tBestellung.cPLZ)) + ' ' + LTRIM(RTRIM(tBestellung.cOrt)) + ' ' + LTRIM(RTRIM(tBestellung.cBundesland)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cLand)) + '\r\n\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cMail)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cTel)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cFax)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cKundennummer)) + '\r\n') LIKE '%value%'");
      // The third clause requires at least one of the two trimmed blocks to have a length above
      // zero.
      filter.addWhereSQL(@"LEN(LTRIM(RTRIM(LTRIM(RTRIM(tRechnungAdresse.cVorname)) + ' ' + LTRIM(RTRIM(tRechnungAdresse.cNachname)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tRechnungAdresse.cStrasse)) + ' ' + LTRIM(RTRIM(cylatroRechnung.cHausnummer)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tRechnungAdresse.cPLZ)) + ' ' + LTRIM(RTRIM(tRechnungAdresse.cOrt)) + ' ' + LTRIM(RTRIM(tRechnungAdresse.cBundesland)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tLand.cDeutsch)) + '\r\n\r\n' +
                                                                                             LTRIM(RTRIM(tRechnungAdresse.cMail)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tRechnungAdresse.cTel)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tRechnungAdresse.cFax)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tRechnungAdresse.cKundenNr)) + '\r\n')))>0 OR " +
                                                                                           @"LEN(LTRIM(RTRIM(LTRIM(RTRIM(tBestellung.cAbgeholt + tBestellung.cBriefAnrede + comp.cFirma + comp.cFirmazusatz) + ' ' + LTRIM(RTRIM(tBestellung.cVorname)) + ' ' + LTRIM(RTRIM(tBestellung.cNachname)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cAdressZusatz)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cStrasse)) + ' ' + LTRIM(RTRIM(tBestellung.cHausnummer)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cLand)) + ' ' + LTRIM(RTRIM(tBestellung.cPLZ)) + ' ' + LTRIM(RTRIM(tBestellung.cOrt)) + ' ' + LTRIM(RTRIM(tBestellung.cBundesland)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cLand)) + '\r\n\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cMail)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cTel)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cFax)) + '\r\n' +
                                                                                             LTRIM(RTRIM(tBestellung.cKundennummer)) + '\r\n'))) > 0");
      this.cylatroListView_Auftraege.addFilter(filter);
      // The warehouse and status combo boxes act as filters directly through their selected items.
      this.cylatroListView_Auftraege.addFilter(new cylatroListViewExFilter("Warenlager", this.choiceBoxWarenlager));
      this.cylatroListView_Auftraege.addFilter(new cylatroListViewExFilter("Status", this.choiceBoxStatus));
      // The headers are assigned after all filters are added.
      this.cylatroListView_Auftraege.setListViewHeader(auftraegeHeader);

      // 261 identifies the pick-list view, and the colour rule below passes this same ID.
      this.cylatroListView_Picklisten.ListViewID = 261;

      // Unlike the orders list, the pick-list position join here is an inner JOIN.
      this.cylatroListView_Picklisten.SQLOverFill.Add("JOIN tPicklPos ON tPicklist.kPicklist = tPicklPos.kPicklist");
      this.cylatroListView_Picklisten.SQLOverFill.Add("LEFT JOIN tStueckliste ON tStueckliste.kArtikel = tPicklPos.kArtikelStueckliste");
      // The column name "tPicklist.kPicklist" must match the key that the double-click handler
      // reads with getInt.
      this.cylatroListView_Picklisten.setListViewHeader(new System.Collections.Generic.List<cylatroListViewExHeader>()
      {
        new cylatroListViewExHeader(1, 0, "tPicklist.kPicklist", "Pickliste"),
        new cylatroListViewExHeader(2, 1, "nStatus", "Status"),
        new cylatroListViewExHeader(3, 2, "cHinweis", "Hinweis"),
        new cylatroListViewExHeader(4, 3, "cVerladeTag", "Verladetag")
      });
      // The warehouses are loaded once at construction; adding a warehouse later needs the form to
      // be built again.
      prireTec.classes.solsaTec.cylatroWarenlagerList x = new cylatroWarenlagerList();
      x.getAlleLager();
      // searchbox filter
      this._warenlagerListe.Add(0, cylatroFilterComboBoxItem.createFilterItem("Alle anzeigen", 0, "0", this.choiceBoxWarenlager));
      // Each warehouse is stored under its kWarenLager key so the WarenlagerFilter setter can find
      // the combo-box item. Key 0 is already taken by the "Alle anzeigen" entry, and
      // Dictionary.Add throws ArgumentException on any duplicate key.
      foreach(cylatroWarenlager w in x)
      {
        this._warenlagerListe.Add(w.kWarenLager, cylatroFilterComboBoxItem.createFilterItem(w.cName, w.kWarenLager, "Wird im Warenlagersystem benutzt", this.choiceBoxWarenlager));
      }


      // The pick-list rows are coloured by their nStatus value through three states: Done is
      // green, Reverted is yellow and InProgress is white.
      this.cylatroListView_Picklisten.setListViewColors(new System.Collections.Generic.List<cylatroListViewExColor>()
          {
            new cylatroListViewExColor(1, 0, this.cylatroListView_Picklisten.ListViewID, "nStatus", "State", "") {lSubColors =
            { new cylatroListViewExSubColorObject(1, System.Drawing.Color.LightGreen, "mellaRel.Picklisten_Picklisten.Picklisten_Picklisten_State.Done", "Done"),
              new cylatroListViewExSubColorObject(2, System.Drawing.Color.LightYellow, "mellaRel.Picklisten_Picklisten.Picklisten_Picklisten_State.Reverted", "Reverted"),
              new cylatroListViewExSubColorObject(3, System.Drawing.Color.White, "mellaRel.Picklisten_Picklisten.Picklisten_Picklisten_State.InProgress", "InProgress")} }});
      // Index 0 is the "Alle anzeigen" entry added first above.
      this.choiceBoxStatus.SelectedIndex = 0;
    }

    /// <summary>
    /// Reloads Data in the ListView<br/>
    /// sets the SQLFrame of both ListViews to filter the results based on the selected warehouse
    /// </summary>
    public void refreshData()
    {
      // Index 0 is "Alle anzeigen" and -1 means nothing is selected; both take the unrestricted
      // branch. Any higher index restricts both lists to the selected warehouse.
      if (choiceBoxWarenlager.SelectedIndex > 0)
      {
        // The selected item's Value, which is the warehouse key, goes into the tPicklist join
        // condition. Because tPicklPos and tPicklist are INNER JOINs with bAktiv>0, only orders
        // with at least one active pick-list position appear, and an order can give one row per
        // position.
        this.cylatroListView_Auftraege.SQLFrame = $@"FROM tBestellung (nolock)  
LEFT OUTER JOIN tlfkbestellung lfkB (nolock) ON lfkB.kBestellung=tBestellung.kBestellung
LEFT OUTER JOIN tversand (nolock) ON tversand.kBestellung=tBestellung.kBestellung
INNER JOIN tLand (nolock) ON tBestellung.cLand=tLand.cISO
INNER JOIN tWAehrung (nolock) ON tWaehrung.cIso=tBestellung.cWaehrungISO
INNER JOIN tbestellstatus (nolock) ON tbestellung.kBestellung=tBestellstatus.kBestellung AND tBestellstatus.nGuthabenVerrechnet=0
INNER JOIN tkunde (nolock) ON tBestellung.kKunde=tKunde.kKunde
LEFT JOIN tBenutzer (nolock) ON tBestellung.kBenutzerBearbeitetZuletzt = tBenutzer.kBenutzer
INNER JOIN tRechnungAdresse ( nolock ) ON tBestellung.kRechnungAdresse = tRechnungAdresse.kRechnungAdresse
INNER JOIN tLand tLandRechAdr ( nolock ) ON tLandRechAdr.cISO = tRechnungAdresse.cLand
INNER JOIN cylatroRechnung ON tRechnungAdresse.kRechnungAdresse = CylatroRechnung.kRechnungAdresse AND cylatroRechnung.kBestellung = tBestellung.kBestellung
LEFT JOIN[companySettings].[dbo].comp (nolock) ON comp.cDatabase = tBestellung.cFirma
INNER JOIN tPicklPos ON tBestellung.kBestellung = tPicklPos.kBestellung
INNER JOIN tPicklist ON tPicklist.kPicklist = tPicklPos.kPicklist AND tPicklist.bAktiv>0 AND tPicklist.kWarenLager = '{((cylatroFilterComboBoxItem)choiceBoxWarenlager.SelectedItem).Value}'
LEFT OUTER JOIN tversandart (nolock) ON tBestellung.kVersandArt = tversandart.kVersandart ";
        // The pick-list query gets the same active-and-warehouse condition, so the lower list
        // shows no pick lists from other warehouses.
        this.cylatroListView_Picklisten.SQLFrame = $@"FROM tPicklist
JOIN tPicklPos  ON tPicklist.kPicklist = tPicklPos.kPicklist AND tPicklist.bAktiv>0 AND tPicklist.kWarenLager = '{((cylatroFilterComboBoxItem)choiceBoxWarenlager.SelectedItem).Value}'
LEFT JOIN tStueckliste ON tStueckliste.kArtikel = tPicklPos.kArtikelStueckliste";

      }
      else
      {
        // This frame is the same as the one in the branch above except that the warehouse
        // condition is left out; a change to one frame should be made in the other as well.
        this.cylatroListView_Auftraege.SQLFrame = @"FROM tBestellung (nolock)  
LEFT OUTER JOIN tlfkbestellung lfkB (nolock) ON lfkB.kBestellung=tBestellung.kBestellung
LEFT OUTER JOIN tversand (nolock) ON tversand.kBestellung=tBestellung.kBestellung
INNER JOIN tLand (nolock) ON tBestellung.cLand=tLand.cISO
INNER JOIN tWAehrung (nolock) ON tWaehrung.cIso=tBestellung.cWaehrungISO
INNER JOIN tbestellstatus (nolock) ON tbestellung.kBestellung=tBestellstatus.kBestellung AND tBestellstatus.nGuthabenVerrechnet=0
INNER JOIN tkunde (nolock) ON tBestellung.kKunde=tKunde.kKunde
LEFT JOIN tBenutzer (nolock) ON tBestellung.kBenutzerBearbeitetZuletzt = tBenutzer.kBenutzer
INNER JOIN tRechnungAdresse ( nolock ) ON tBestellung.kRechnungAdresse = tRechnungAdresse.kRechnungAdresse
INNER JOIN tLand tLandRechAdr ( nolock ) ON tLandRechAdr.cISO = tRechnungAdresse.cLand
INNER JOIN cylatroRechnung ON tRechnungAdresse.kRechnungAdresse = CylatroRechnung.kRechnungAdresse AND cylatroRechnung.kBestellung = tBestellung.kBestellung
LEFT JOIN[companySettings].[dbo].comp (nolock) ON comp.cDatabase = tBestellung.cFirma
INNER JOIN tPicklPos ON tBestellung.kBestellung = tPicklPos.kBestellung
INNER JOIN tPicklist ON tPicklist.kPicklist = tPicklPos.kPicklist AND tPicklist.bAktiv>0
LEFT OUTER JOIN tversandart (nolock) ON tBestellung.kVersandArt = tversandart.kVersandart ";
        // Without a warehouse the pick-list frame only keeps the bAktiv>0 condition.
        this.cylatroListView_Picklisten.SQLFrame = @"FROM tPicklist
JOIN tPicklPos  ON tPicklist.kPicklist = tPicklPos.kPicklist AND tPicklist.bAktiv>0
LEFT JOIN tStueckliste ON tStueckliste.kArtikel = tPicklPos.kArtikelStueckliste";
      }

      // Only the orders list is reloaded here. The pick-list list gets the new SQLFrame but
      // reloads only when the order selection changes.
      this.cylatroListView_Auftraege.refreshData(true);


    }

    /// <summary>
    /// This suspends refreshing of the orders list only, not the pick-list list.
    /// </summary>
    public void SuspendListView()
    {
      cylatroListView_Auftraege.SuspendRefreshData();
    }

    /// <summary>
    /// This is the counterpart of SuspendListView and again affects only the orders list.
    /// </summary>
    public void ResumeListView()
    {
      cylatroListView_Auftraege.ResumeRefreshData();
    }

    /// <summary>
    /// The button opens all selected orders in the same way as a double-click on the orders list.
    /// Nothing happens when the selection is empty.
    /// </summary>
    private void B_test_Click(object sender, EventArgs e)
    {
      if (this.cylatroListView_Auftraege.SelectedCYLATROObjects.Any())
      {
        cylatroPicklistenVerwaltungTools.openAuftraege(this.cylatroListView_Auftraege.SelectedCYLATROObjects);
      }
    }


    /// <summary>
    /// A double-click opens all selected orders, not only the row that was clicked.
    /// </summary>
    private void cylatroListView_Auftraege_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (this.cylatroListView_Auftraege.SelectedCYLATROObjects.Any())
      {
        cylatroPicklistenVerwaltungTools.openAuftraege(this.cylatroListView_Auftraege.SelectedCYLATROObjects);
      }
    }

    /// <summary>
    /// Zero or several selected orders clear the lower list. Exactly one order replaces the key
    /// filter and reloads it.
    /// </summary>
    private void cylatroListView_Auftraege_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.b_test.Enabled = this.cylatroListView_Auftraege.SelectedCYLATROObjects.Any();
      if (this.cylatroListView_Auftraege.SelectedCYLATROObjects.Count == 1)
      {
        // ReSharper disable once StringLiteralTypo
        this.cylatroListView_Picklisten.deleteFilter("kBestellbPicklist");
        // For example, an order whose "kBestellung" is 4711 produces the condition
        // tPicklPos.kBestellung = '4711'.
        this.cylatroListView_Picklisten.addFilter(new cylatroListViewExFilter("kBestellbPicklist", string.Format(
        "tPicklPos.kBestellung = '{0}'",
        this.cylatroListView_Auftraege.SelectedCYLATROObjects[0].getInt("kBestellung", false))));
        this.cylatroListView_Picklisten.refreshData(true);
      }
      else
      {
        this.cylatroListView_Picklisten.ClearDataSet();
      }
    }

    /// <summary>
    /// Only the first selected pick list is opened. A key of zero or less shows a message instead.
    /// </summary>
    private void cylatroListView_Picklisten_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (this.cylatroListView_Picklisten.SelectedCYLATROObjects.Any())
      {
        if (this.cylatroListView_Picklisten.SelectedCYLATROObjects[0].getInt("tPicklist.kPicklist", false) > 0)
        {
          cylatroPicklistenVerwaltungTools.openPickliste(this.cylatroListView_Picklisten.SelectedCYLATROObjects[0].getInt("tPicklist.kPicklist", false));
        }
        else
        {
          cylatroMessageBox.Show("Versand EAN-Picking fehlt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }
      }
    }

    /// <summary>
    /// Any change of warehouse rebuilds both SQL frames and reloads the orders list.
    /// </summary>
    private void cylatroChoiceBox_Warenlager_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.refreshData();
    }


    /// <summary>
    /// This property exposes the selected warehouse as its numeric key.
    /// </summary>
    public int WarenlagerFilter
    {
      get
      {
        int x = 0;
        // If Value cannot be parsed, TryParse leaves x at 0, so the result equals the "Alle
        // anzeigen" key.
        int.TryParse(((cylatroFilterComboBoxItem)choiceBoxWarenlager.SelectedItem).Value, out x);
        return x;
      }
      set
      {
        // The value is looked up in the dictionary filled by the constructor. A key that is not in
        // it throws KeyNotFoundException, and 0 selects "Alle anzeigen".
        choiceBoxWarenlager.SelectedItem = _warenlagerListe[value];
      }
    }
    /// <summary>
    /// The getters of the four text filters return Text as it is. When nothing was typed, this can
    /// be the designer's placeholder, such as "...Artikelnummer", which is also the box's
    /// initialValue.
    /// </summary>
    public String ArtikelFilter
    {
      get
      {
        return cylatroTextBox_Artikelnummer.Text;
      }
      set
      {
        // The value is passed to cylatroPicklistenVerwaltungTools.setPropertyValue together with
        // the text box instead of being written to Text directly.
        cylatroPicklistenVerwaltungTools.setPropertyValue(value, cylatroTextBox_Artikelnummer);
      }
    }
    public String AuftragsFilter
    {
      get
      {
        return cylatroTextBox_Auftragsnummer.Text;
      }
      set
      {
        cylatroPicklistenVerwaltungTools.setPropertyValue(value, cylatroTextBox_Auftragsnummer);
      }
    }
    public String PicklistenFilter
    {
      get
      {
        return cylatroTextBox_Picklistennummer.Text;
      }
      set
      {
        cylatroPicklistenVerwaltungTools.setPropertyValue(value, cylatroTextBox_Picklistennummer);
      }
    }
    public String KundenFilter
    {
      get
      {
        return cylatroTextBox_Kunde.Text;
      }
      set
      {
        cylatroPicklistenVerwaltungTools.setPropertyValue(value, cylatroTextBox_Kunde);
      }
    }
    /// <summary>
    /// This is the position in choiceBoxStatus (0 to 3) from the order of the constructor's
    /// createFilterItem calls, not the stored status value.
    /// </summary>
    public int StatusFilter
    {
      get
      {
        return choiceBoxStatus.SelectedIndex;
      }
      set
      {
        choiceBoxStatus.SelectedIndex = value;
      }
    }


  }
}
