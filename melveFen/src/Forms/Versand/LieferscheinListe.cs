/*
 * Shows delivery notes in an upper list view and the positions of the one selected note in a lower
 * list, and offers the shipping actions on them: marking as shipped, resetting and deleting,
 * exporting shipping addresses, importing shipping data, and opening the order or an article. The
 * constructor sets up the SQL fragments, columns and colour rules, then hands over to
 * prepareFilterCombobox. That method rebuilds every filter from scratch and reloads, and it runs
 * again each time showDones is toggled. The status field is set once in the constructor and read
 * by prepareFilterCombobox to force a mode filter. Every selection change goes through
 * GetSelectedLieferscheinNr, which yields a key only for a single selected row. Handlers that
 * change data then call refreshVersandverwaltung to update an enclosing Versandverwaltung.
 */
using melveFen.Classes;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models;

namespace melveFen.Forms.Versand
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    using melveFen.Classes.License;
    using static melveFen.Classes.License.Config;
    using privaNix;
    using talteNor;
    using talteNor.cylatroForm;
    using talteNor.cylatroListViewEx;
    using prireTec;
    using lormeDor;
    using mellaRel.StructsAndEnums;
    using melveFen.Classes.CppConnector;
    using melveFen.Forms.Ausgabe.Controls;
    using melveFen.Forms.Versand.Auslieferungsprozess;
    using melveFen.Forms.Versand.Lieferschein;
    using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Inventur;
    using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;
    using melveFen.Forms.WawiSettings;

    public partial class LieferscheinListe : cylatroForm, IRefreshAble
    {
        /// <summary>
        /// The constructor turns each value into a pair of list view IDs, and prepareFilterCombobox
        /// turns Offen, Teilversendet and Gesendet into a hidden mode combo with a fixed index.
        /// </summary>
        public enum VersandLieferscheinListeStatus
        {
            /// <summary>
            /// The constructor's default value. Together with any value the switch in
            /// prepareFilterCombobox does not name, it leaves the mode combo visible on its
            /// unfiltered first item.
            /// </summary>
            Alle,
            Offen,
            Teilversendet,
            Gesendet
        }

        /// <summary>
        /// The status picks the list view IDs and the forced mode filter. It is stored before
        /// prepareFilterCombobox runs, which reads it.
        /// </summary>
        public LieferscheinListe(LieferscheinListe.VersandLieferscheinListeStatus oStatus = VersandLieferscheinListeStatus.Alle)
        {
            // Must run first, because every statement below reads or configures controls created
            // by the designer code.
            this.InitializeComponent();
            this.status = oStatus;

            // Without article rights, double-click and the context menu on positions are both
            // disabled.
            this.toolStripMenuItem1.Enabled = cylatroRechteVerwaltung.DarfAuftragBearbeiten;
            if (!cylatroRechteVerwaltung.DarfArtikelBearbeiten)
            {
                this.cylatroListViewEx_LieferscheinListeLieferscheinposition.MouseDoubleClick -= this.ContextMenuViewDoubleClick;
                this.toolStripMenuItemOpenArtikel.Enabled = false;
            }

            // These locals are reused for both lists. The header list variable is reassigned
            // further down for the positions list, after the upper list has received its headers.
            List<cylatroListViewExHeader> cylatroListViewExHeaders;
            cylatroListViewExHeader cylatroListViewExHeader;
            cylatroBenutzerList jbenutzerlist;
            List<cylatroListViewExColor> cylatroListViewExColors;
            cylatroListViewExColor cylatroListViewExColor;

            // Each status gets its own pair of list view IDs, so column layout and colours are
            // kept apart per status; a value outside the switch leaves both IDs at 0.
            switch (oStatus)
            {
                case VersandLieferscheinListeStatus.Alle:
                    this.cylatroListViewEx_LieferscheinList.ListViewID = 272;
                    this.cylatroListViewEx_LieferscheinListeLieferscheinposition.ListViewID = 275;
                    break;
                case VersandLieferscheinListeStatus.Offen:
                    this.cylatroListViewEx_LieferscheinList.ListViewID = 273;
                    this.cylatroListViewEx_LieferscheinListeLieferscheinposition.ListViewID = 276;
                    break;
                case VersandLieferscheinListeStatus.Gesendet:
                    this.cylatroListViewEx_LieferscheinList.ListViewID = 274;
                    this.cylatroListViewEx_LieferscheinListeLieferscheinposition.ListViewID = 277;
                    break;
                case VersandLieferscheinListeStatus.Teilversendet:
                    this.cylatroListViewEx_LieferscheinList.ListViewID = 314;
                    this.cylatroListViewEx_LieferscheinListeLieferscheinposition.ListViewID = 315;
                    break;
            }
            this.cylatroListViewEx_LieferscheinList.HelpButton = this.buttonHilfe;
            this.cylatroListViewEx_LieferscheinList.HelpURL = "https://help.example/versand/";
            // The reset handler casts the selected objects to cylatroLieferschein, so the row type
            // set here and those casts must match.
            this.cylatroListViewEx_LieferscheinList.cylatroObjectType = typeof(cylatroLieferschein);
            // The 'versendet' column reads 'divider' when the summed position quantity is 0 and
            // 'offen' otherwise; the colour rules key on 'divider'.
            this.cylatroListViewEx_LieferscheinList.SQLOverFill.Add(
                "\r\n Case When Sum(PE.nAnzahl) = 0 Then 'divider' Else 'offen' End as versendet,\r\n(Select Sum(dbo.tLiefLiefschein.nAnzahl) From dbo.tLiefLiefschein Where Datalength(dbo.tLiefLiefschein.cUploadOrt) = 0  And tLiefLiefschein.kLieferschein = dbo.tLieferschein.kLieferschein) as additional,"); 
            // Produces dVersendet from the latest shipment date, written as a style-104 date
            // (dd.mm.yyyy) followed by the time. When no shipment row exists, the text is the bold
            // placeholder instead. It also pulls the first 'lieferdatum' attribute of the note,
            // cast to DateTime.
            this.cylatroListViewEx_LieferscheinList.SQLOverFill.Add(
                "\r\nCase when Max(dbo.[dbo.tVersand(f)].dVersendet) is null then '<strong>&lt;kein Datum&gt;</strong>' else CONVERT(VARCHAR(10),Max(dbo.[dbo.tVersand(f)].dVersendet),104) +' ' + CONVERT(VARCHAR(11),MAX(dbo.[dbo.tVersand(f)].dVersendet),14) end AS dVersendet, MAX(tVersand.tSteuercode) AS tSteuercode, (SELECT top 1 CAST(cValue as DateTime) lieferdatum FROM dbo.tattribut WHERE tattribut.cName = 'lieferdatum' and tattribut.kKey =  tlieferschein.kLieferschein and tattribut.nObjekt = 2),"); 
            // statusProtokoll sums only upload-log rows with an empty cUploadOrt, and only for the
            // highest kVersand of the note. A row with a NULL cUploadOrt has a NULL DATALENGTH, so
            // it fails the = 0 test and is not counted.
            this.cylatroListViewEx_LieferscheinList.SQLOverFill.Add(
                "\r\ndbo.fLieferscheinAnzahl(dbo.tLieferschein.kLieferschein,1,1) as anzahl, \r\n(Select Sum(VDL.nAnzahl) From dbo.tVersanduploadlog VDL Where Datalength(VDL.cUploadOrt) = 0 And VDL.kVersand = Max(dbo.[dbo.tVersand(f)].kVersand)) as statusProtokoll,"); 
            // This fragment ends without a trailing comma and the next two begin with one, so the
            // column list stays valid only while they keep this order.
            this.cylatroListViewEx_LieferscheinList.SQLOverFill.Add(
                "\r\n'' as abholmodus, '' as versender, ''\r\n as kVersender, dbo.tVersand.kVersandart "); 
            // Gives '0' only when the first 'tag-abgeholt' value is an empty string. If the note
            // has no such attribute at all, the subquery yields NULL, NULL = '' is not true, and
            // the result is '1'.
            this.cylatroListViewEx_LieferscheinList.SQLOverFill.Add(
                "\r\n,CASE WHEN (\r\n\tSELECT top 1 cValue\r\n\tFROM dbo.tAttribut\r\n\twhere dbo.tAttribut.nObjekt = 2 and dbo.tAttribut.cName = 'tag-abgeholt' and dbo.tAttribut.kKey = dbo.tLieferschein.kLieferschein) = '' Then '0' Else '1' END\r\n\tAS 'abgeholt'"); 
            // COUNT(cBarCode) skips packages whose barcode is NULL, so the count can be lower than
            // the number of package rows of the note.
            this.cylatroListViewEx_LieferscheinList.SQLOverFill.Add(
                "\r\n,(SELECT COUNT(cBarCode) From dbo.tVersandPaket WHERE dbo.tVersandPaket.kLieferschein = tLieferschein.kLieferschein) As 'Pakete'"); 

            // The 'null' column computed here is 'done' when cAbgeholt is 'Y' and the summed
            // quantity is 0, 'deliver' when it is 'Y' and above 0, and 'divider' otherwise; the
            // colour rules below match on these literal values.
            this.cylatroListViewEx_LieferscheinList.SQLFrame =
                "\r\n     Case \r\nWhen (cAbgeholt = 'Y' AND Sum(undefined) = 0) Then 'done' \r\nWhen ( cAbgeholt = 'Y' AND Sum(undefined) > 0 ) Then 'deliver' \r\nELSE 'divider' END as 'null',  dbo.tLieferschein.kLieferschein as kLieferschein, undefined  \r\n            \r\n        FROM\r\n            dbo.tLieferschein";
            // One header object is created per column and added to the list. The same variable is
            // reused, so each property set below applies to the header created just before it.
            cylatroListViewExHeaders = new List<cylatroListViewExHeader>();
            cylatroListViewExHeader = new cylatroListViewExHeader(1, 0, "Bestellnr.", "Externe Auftragsnummer");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(3, 0, "Lieferscheinnr.", "Lieferscheinnummer");
            cylatroListViewExHeader.StdOrderBy = OrderBy.SortierungAbsteigend;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            // The format inserts the constant 2, so the tooltip always reads "... Positionen (von
            // 2)".
            cylatroListViewExHeader = new cylatroListViewExHeader(4, 0, "Positionen", string.Format("Anzahl der offenen (ungesendeten) Positionen (von {0})", 2));
            // The only header of the upper list with SqlAggregation set.
            cylatroListViewExHeader.SqlAggregation = true;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            // From here on, most headers pass an SQL expression with an alias in brackets as their
            // column text rather than a plain column name.
            cylatroListViewExHeader = new cylatroListViewExHeader(24, 0, "cAuftragKundennr. AS [Vertriebskostenrechnungsnummer]", "Vertriebskostenrechnungsnummer");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(40, 0, "cLogistikEmpfaengerFirma AS [Packstation Firma]", "Firma des Packstationsempfängers");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(41, 0, "cLogistikEmpfaengerNachname AS [Packstation Empfängername]", "Name des Packstationsempfängers");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(42, 0, "cLogistikEmpfaengerPackstation AS [Packstation Nr]", "Nummer der Packstation an der die Sendung abgeholt werden soll");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(43, 0, "cLogistikEmpfaengerPostfilialnummer AS [Postfiliale Nr.]", "Nummer der Postfiliale in der die Sendung abgeholt werden soll");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(44, 0, "cLogistikEmpfaengerPostnummer AS [Postnummer Empfänger]", "Postnummer des Sendungsempfängers");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(45, 0, "cLogistikEmpfaengerNummer AS [Endkundennummer]", "Endkundennummer des Sendungsempfängers");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(46, 0, "cLogistikSenderPostnummer AS [Postnummer Sender]", "Postnummer des Sendungssenders");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(47, 0, "cLogistikSenderNummer AS [Endkundennummer Sender]", "Endkundennummer des Sendungssenders");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            // kBenutzer is cast to varchar so its values are strings and can match the mapping
            // keys built from kBenutzer.ToString() below.
            cylatroListViewExHeader = new cylatroListViewExHeader(25, 0, "Cast(kBenutzer as varchar(50)) AS kBenutzer", "Benutzer");
            jbenutzerlist = new cylatroBenutzerList();
            // The user list is loaded once, at construction. Users created later get no name
            // mapping until the form is built again.
            jbenutzerlist.getAllObjects();
            cylatroListViewExHeader.ValueMappings = new cylatroListViewExHeaderValueMapping();
            foreach (cylatroBenutzer benutzer in jbenutzerlist)
            {
                // For a user with key 3, the value "3" in this column maps to that user's cName.
                cylatroListViewExHeader.ValueMappings.pushValue(benutzer.kBenutzer.ToString(), benutzer.cName);
            }
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(26, 0, "Gedruckt", "Lieferschein in Druckliste übernommen");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            // The column text 'versendet' matches the alias produced by the first SQLOverFill
            // fragment. The colour rules below test that column even though it is hidden by
            // default.
            cylatroListViewExHeader = new cylatroListViewExHeader(12, 0, "versendet", "Versanddatum");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(27, 0, "tLieferschein.cIdentCode AS [Identifikationscode]", "Identifikationscode");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(28, 0, "cLogistikEmpfaengerAnrede AS [Anrede]", "Anrede der Zielanschrift");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(29, 0, "cLogistikEmpfaengerTitel AS [Titel]", "Titel der Zielanschrift");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(30, 0, "cLogistikEmpfaengerFirma AS [Firma]", "Firmname der Zielanschrift");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(31, 0, "cLogistikEmpfaengerVorname AS [Vorname]", "Vorname der Zielanschrift");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(32, 0, "cLogistikEmpfaengerNachname AS [Nachname]", "Nachname der Zielanschrift");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(33, 0, "cLogistikEmpfaengerStrasse AS [Strasse]", "Straße der Zielanschrift");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(34, 0, "cLogistikEmpfaengerHausnummer AS [Hausnummer]", "Hausnummer der Zielanschrift");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(35, 0, "cLogistikEmpfaengerStrassenzusatz AS [Adresszusatz]", "Adresszusatz der Zielanschrift");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(36, 0, "cLogistikEmpfaengerPLZ AS [PLZ]", "PLZ der Zielanschrift");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(37, 0, "cLogistikEmpfaengerOrt AS [Ort]", "Ort der Zielanschrift");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(38, 0, "cLogistikEmpfaengerBundesland AS [Bundesland]", "Bundesland der Zielanschrift");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(39, 0, "cLogistikEmpfaengerLand AS [Lieferland]", "Name des Landes der Zielanschrift");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(48, 0, "cLogistikEmpfaengerIso AS [Lieferland ISO]", "ISO Ländercode des Landes der Zielanschrift");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(49, 0, "cLogistikEmpfaengerISO2 AS [Lieferland ISO2]", "ISO-3166 siebenstelliger Ländercode des Landes der Zielanschrift");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(50, 0, "cLogistikEmpfaengerEkp AS [EKP]", "Interner Kürzel für Transportunternehmen");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(22, 0, "dLogistikAbholung AS [Abholdatum]", "Datum der letzen Paketabholung");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(11, 0, "gedruckt", "Gedruckt");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(10, 0, "cOrderNumber", "Bestellnr.");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(9, 0, "dErstellt", "Erstellt");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(23, 0, "cByr AS 'Ist WMS'", "WMS Kennzeichen");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(20, 0, "cFibu", "FIBU");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(19, 0, "0 AS Abgeholt", "Abgeholt");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(21, 0, "0 AS [Anzahl Pakete]", "Anzahl Pakete");
            cylatroListViewExHeader.StdVisible = false;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            // Registers all headers collected above at once; the header objects changed after
            // being added are the same instances that are registered here.
            this.cylatroListViewEx_LieferscheinList.setListViewHeader(cylatroListViewExHeaders);

            cylatroListViewExColors = new List<cylatroListViewExColor>();
            // The rule is tied to the ListViewID chosen in the status switch, so that switch must
            // run before this point; each status therefore keeps its own colour settings.
            cylatroListViewExColor = new cylatroListViewExColor(1, 0, this.cylatroListViewEx_LieferscheinList.ListViewID, "Verursacher", "Offen", "");
            // Sub-colours match column values exactly, so the strings 'divider' and 'deliver' must
            // stay in step with the CASE expressions in SQLFrame and SQLOverFill.
            cylatroListViewExColor.lSubColors.Add(new cylatroListViewExSubColorObject(1, System.Drawing.Color.LightYellow, "versendet", "divider"));
            cylatroListViewExColor.lSubColors.Add(new cylatroListViewExSubColorObject(2, System.Drawing.Color.LightBlue, "null", "divider"));
            cylatroListViewExColors.Add(cylatroListViewExColor);
            // The second rule mirrors the first with the value 'deliver', which SQLFrame and
            // SQLOverFill produce for notes marked as picked up that still have an open quantity.
            cylatroListViewExColor = new cylatroListViewExColor(2, 1, this.cylatroListViewEx_LieferscheinList.ListViewID, "Erfasst", "Teilversendet", "");
            cylatroListViewExColor.lSubColors.Add(new cylatroListViewExSubColorObject(1, System.Drawing.Color.LightGreen, "versendet", "deliver"));
            cylatroListViewExColor.lSubColors.Add(new cylatroListViewExSubColorObject(2, System.Drawing.Color.LightCyan, "null", "deliver"));
            cylatroListViewExColors.Add(cylatroListViewExColor);
            this.cylatroListViewEx_LieferscheinList.setListViewColors(cylatroListViewExColors);

            // ValueSelected is set before InitFilter, so the date filter starts from the current
            // moment and targets tVersand.dVersendet under the name "versDatum".
            this.cylatroListViewExFilterDateTime.ValueSelected = DateTime.Now;
            this.cylatroListViewExFilterDateTime.InitFilter("versDatum", "tVersand.dVersendet");
            this.cylatroListViewEx_LieferscheinList.addFilter(this.cylatroListViewExFilterDateTime.Filter);

            // Runs after the status, the ListViewIDs and the date filter are in place, because it
            // reads the status and re-adds that same date filter object.
            this.prepareFilterCombobox();

            this.cylatroListViewEx_LieferscheinList.SummaryControl = this.versandLieferscheinListe_HittaAnzahl;
            this.cylatroListViewEx_LieferscheinList.DataCountSummary = "1 Lieferschein wird angezeigt|x Lieferscheine werden angezeigt. (gesamt: y)";

            // This reload happens after SummaryControl and DataCountSummary are set; the reload at
            // the end of prepareFilterCombobox ran without them.
            this.cylatroListViewEx_LieferscheinList.refreshData(false);

            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.SettingsColumnAvailable = SettingsColumn.None;

            // The positions list gets no SQL. Its rows are supplied directly by setDataObjectList
            // in refreshLieferscheinPositionen.
            cylatroListViewExHeaders = new List<cylatroListViewExHeader>();
            cylatroListViewExHeader = new cylatroListViewExHeader(1, 0, "Artikelnr.", "Artikelnummer");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(2, 1, "Bezeichnung", "Artikelbezeichnung");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(3, 4, "Versendet", "Versanddatum der Position");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(4, 2, "Anzahl", "Gelieferte Menge");
            // The quantity column is marked for rounding, with 4 as its digit count.
            cylatroListViewExHeader.RoundHeader = true;
            cylatroListViewExHeader.RoundAnzahlStellen = 4;
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            cylatroListViewExHeader = new cylatroListViewExHeader(5, 3, "Einheit", "Mengeneinheit");
            cylatroListViewExHeaders.Add(cylatroListViewExHeader);
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.setListViewHeader(cylatroListViewExHeaders);
        }

        /// <summary>
        /// Rebuilds the filter set in a fixed order: date, mode combo, four text filters, shipping
        /// type combo and, when showDones is unchecked, the open-notes filter. It then reloads the
        /// list. It is called from the constructor and from showDonesCheckedChanged.
        /// </summary>
        private void prepareFilterCombobox()
        {
            // Clears every filter before adding them again, because this method also runs on each
            // toggle of showDones; without the reset, filters would pile up.
            this.cylatroListViewEx_LieferscheinList.resetFilterList();
            // The date filter is added again because resetFilterList also drops the one the
            // constructor added.
            this.cylatroListViewEx_LieferscheinList.addFilter(this.cylatroListViewExFilterDateTime.Filter);

            //
            // Versandmodusfilter füllen
            //
            List<cylatroFilterComboBoxItem> lCYLATROFilterComboItems = new List<cylatroFilterComboBoxItem>();
            lCYLATROFilterComboItems = new List<cylatroFilterComboBoxItem>();
            // The order of these items is load-bearing: the status switch below picks items by
            // index.
            lCYLATROFilterComboItems.Add(new cylatroFilterComboBoxItem("Versandmodus", "Manchen Sie sich keine Filter zunutze."));
            lCYLATROFilterComboItems.Add(new cylatroFilterComboBoxItem("Abholbereit", "Nur Lieferscheine, die für Versand markiert, aber noch nicht versendet sind."));
            // The open quantity is the sum of tLiefLiefschein rows with an empty cUploadOrt. A
            // note with no such rows gets a NULL sum, 0 < NULL is not true, and the note is
            // excluded.
            lCYLATROFilterComboItems[lCYLATROFilterComboItems.Count - 1].AddSQLWhere("AND cAbgeholt = 'Y' and 0 < (Select Sum(dbo.tLiefLiefschein.nAnzahl) From dbo.tLiefLiefschein Where Datalength(dbo.tLiefLiefschein.cUploadOrt) = 0  And tLiefLiefschein.kLieferschein = dbo.tLieferschein.kLieferschein) ");
            lCYLATROFilterComboItems.Add(new cylatroFilterComboBoxItem("Unzugestellt", "Nur Lieferscheine, die noch nicht versendet sind."));
            // Same open-quantity test as Abholbereit, but without the cAbgeholt = 'Y' condition,
            // so it also lists notes not yet marked for shipping.
            lCYLATROFilterComboItems[lCYLATROFilterComboItems.Count - 1].AddSQLWhere("AND 0 < (Select Sum(dbo.tLiefLiefschein.nAnzahl) From dbo.tLiefLiefschein Where Datalength(dbo.tLiefLiefschein.cUploadOrt) = 0  And tLiefLiefschein.kLieferschein = dbo.tLieferschein.kLieferschein) ");
            // With a WMS licence an extra item is inserted at index 3, which shifts "Ohne
            // Versandjob" and "Mit Versandjob" up by one.
            if (Handler.HasLicense(Applications.APP_WMS))
            {
                lCYLATROFilterComboItems.Add(new cylatroFilterComboBoxItem("WMS-Lieferscheine", "Nur WMS Lieferscheine."));
                // Here a WMS note is recognised only by a kLieferantenbestellung above 0.
                lCYLATROFilterComboItems[lCYLATROFilterComboItems.Count - 1].AddSQLWhere("AND kLieferantenbestellung > 0 ");
            }
            lCYLATROFilterComboItems.Add(new cylatroFilterComboBoxItem("Ohne Versandjob", "Versandaufträge, die noch keinen Versandjob haben."));
            // This is the exact negation of the next item's test. A job position counts only with
            // nState above -3 and a cErrorClear other than 'Y'; a NULL cErrorClear fails != 'Y',
            // so such rows are not counted either.
            lCYLATROFilterComboItems[lCYLATROFilterComboItems.Count - 1].AddSQLWhere("AND not(0 < (SELECT COUNT(*) FROM dbo.tVersandjobPosition WHERE kKey = dbo.tLieferschein.kLieferschein AND nState > -3 AND cErrorClear != 'Y'))");
            lCYLATROFilterComboItems.Add(new cylatroFilterComboBoxItem("Mit Versandjob", "Versandaufträge, die bereits einen Versandjob haben."));
            lCYLATROFilterComboItems[lCYLATROFilterComboItems.Count - 1].AddSQLWhere("AND 0 < (SELECT COUNT(*) FROM dbo.tVersandjobPosition WHERE kKey = dbo.tLieferschein.kLieferschein AND nState > -3 AND cErrorClear != 'Y')");
            // Items are cleared before refilling because this method runs again on each showDones
            // toggle; otherwise entries would repeat.
            this.cylatroListViewExFilterComboboxVersandModus.Items.Clear();
            foreach (cylatroFilterComboBoxItem lCYLATROFilterComboItem in lCYLATROFilterComboItems)
            {
                this.cylatroListViewExFilterComboboxVersandModus.Items.Add(lCYLATROFilterComboItem);
            }
            // Fixed statuses hide the combo box and force a mode by index: Offen gets 2
            // ("Unzugestellt") and Gesendet gets 3 or 4 depending on the licence; Teilversendet
            // uses 3 in both cases, so its item changes with the licence.
            switch (this.status)
            {
                case VersandLieferscheinListeStatus.Gesendet:
                    this.cylatroListViewExFilterComboboxVersandModus.Visible = false;
                    // Both branches land on "Ohne Versandjob". Without WMS the items are
                    // Versandmodus, Abholbereit, Unzugestellt, Ohne Versandjob and Mit Versandjob,
                    // so it sits at index 3. With WMS, the inserted item pushes it to index 4.
                    if (Handler.HasLicense(Applications.APP_WMS))
                    {
                        this.cylatroListViewExFilterComboboxVersandModus.SelectedIndex = 4;
                    }
                    else
                    {
                        this.cylatroListViewExFilterComboboxVersandModus.SelectedIndex = 3;
                    }
                    break;
                case VersandLieferscheinListeStatus.Teilversendet:
                    this.cylatroListViewExFilterComboboxVersandModus.Visible = false;
                    // Index 3 is "Ohne Versandjob" without the WMS licence and "WMS-Lieferscheine"
                    // with it.
                    this.cylatroListViewExFilterComboboxVersandModus.SelectedIndex = 3;
                    break;
                case VersandLieferscheinListeStatus.Offen:
                    this.cylatroListViewExFilterComboboxVersandModus.Visible = false;
                    // Index 2 is stable across licences because the WMS item is inserted only
                    // after "Unzugestellt".
                    this.cylatroListViewExFilterComboboxVersandModus.SelectedIndex = 2;
                    break;
                // Only the Alle view leaves the combo box visible, starting on the unfiltered
                // first item.
                default:
                    this.cylatroListViewExFilterComboboxVersandModus.SelectedIndex = 0;
                    break;
            }
            // The mode combo box is registered as a filter under the name "Versandmodus" only
            // after its items and its index are set.
            this.cylatroListViewEx_LieferscheinList.addFilter(new cylatroListViewExFilter("Versandmodus", this.cylatroListViewExFilterComboboxVersandModus));
            {
                // This inner block scopes the filter variable, which is reused for each text
                // filter that follows.
                cylatroListViewExFilter filter;
                filter = new cylatroListViewExFilter("Bestellnrfilter",
                        this.cylatroOrderNoFilter);
                // The text 'undefined' inside each LIKE pattern is where the filter text box's
                // value goes; the filter replaces it.
                filter.addWhereSQL(" o.cBestellNr LIKE '%undefined%'");
                // The article number, article name and listing name clauses each join
                // tLieferscheinpos to tBestellpos by kBestellpos, so any position of the note can
                // produce the match.
                filter.addWhereSQL(" dbo.tLieferschein.kLieferschein IN (SELECT kLieferschein FROM dbo.tLieferscheinpos, dbo.tBestellpos WHERE tLieferscheinpos.kBestellpos = tBestellpos.kBestellpos AND tBestellpos.cArtNr LIKE '%undefined%' AND tLieferscheinpos.kLieferschein = dbo.tLieferschein.kLieferschein)");
                filter.addWhereSQL(" dbo.tLieferschein.kLieferschein IN (SELECT kLieferschein FROM dbo.tLieferscheinpos, dbo.tBestellpos WHERE tLieferscheinpos.kBestellpos = tBestellpos.kBestellpos AND tBestellpos.cName LIKE '%undefined%' AND tLieferscheinpos.kLieferschein = dbo.tLieferschein.kLieferschein)");
                filter.addWhereSQL(" dbo.tLieferschein.kLieferschein IN (SELECT kLieferschein FROM dbo.tLieferscheinpos, dbo.tBestellpos WHERE tLieferscheinpos.kBestellpos = tBestellpos.kBestellpos AND tBestellpos.cEbayName LIKE '%undefined%' AND tLieferscheinpos.kLieferschein = dbo.tLieferschein.kLieferschein)");
                // Joins the clauses of this filter with OR, so a match in the order number,
                // article number, article name or listing name is enough.
                filter.setOperation("OR");
                this.cylatroListViewEx_LieferscheinList.addFilter(filter);


                filter = new cylatroListViewExFilter("Sendungsfilter",
                                                 this.cylatroDeliveryNoteFilter);
                filter.addWhereSQL(" dbo.tLieferschein.cLieferscheinNr LIKE '%undefined%'");
                filter.addWhereSQL(" dbo.tLieferschein.cIdentCode LIKE '%undefined%'");
                filter.addWhereSQL("EXISTS (SELECT * FROM tVersandPaket WHERE tVersandpaket.cIdentCode LIKE '%undefined%' AND tVersandpaket.kLieferschein = tLieferschein.kLieferschein)");
                filter.addWhereSQL("EXISTS (SELECT * FROM tVersand WHERE tVersand.cIdentCode LIKE '%undefined%' AND tVersand.kLieferschein = tLieferschein.kLieferschein)");
                filter.addWhereSQL("EXISTS (SELECT * FROM tVersandPaket WHERE tVersandpaket.cLogistikSendungsNr LIKE '%undefined%' AND tVersandpaket.kLieferschein = tLieferschein.kLieferschein)");
                // A collective delivery note number matches only when the note still has an open
                // quantity above 0 in rows that belong to the matching tSammellieferung.
                filter.addWhereSQL(" 0 < (Select SUM(dbo.tLiefLiefschein.nAnzahl) From dbo.tLiefLiefschein Where Datalength(dbo.tLiefLiefschein.cUploadOrt) = 0  And tLiefLiefschein.kLieferschein = dbo.tLieferschein.kLieferschein And tLiefLiefSchein.kSammellieferung In (Select kSammellieferung From tSammellieferung Where cSammellieferscheinNr Like '%undefined%'  ))");
                // The delivery note filter matches note number, ident codes, shipment numbers or a
                // collective delivery note number, any one of them.
                filter.setOperation("OR");
                this.cylatroListViewEx_LieferscheinList.addFilter(filter);

                // The package filter searches six package fields with OR: ident code, barcode and
                // shipment number of tVersandPaket, and packstation, post number and number of
                // tVersandPaketAdresse.
                filter = new cylatroListViewExFilter("Paketfilter", this.cylatroPackageNumbernFilter);
                filter.addWhereSQL("EXISTS (SELECT * FROM tVersandPaket WHERE tVersandpaket.cIdentCode LIKE '%undefined%' AND tVersandpaket.kLieferschein = tLieferschein.kLieferschein)");
                filter.addWhereSQL("EXISTS (SELECT * FROM tVersandPaket WHERE tVersandpaket.cBarCode LIKE '%undefined%' AND tVersandpaket.kLieferschein = tLieferschein.kLieferschein)");
                filter.addWhereSQL("EXISTS (SELECT * FROM tVersandPaket WHERE tVersandpaket.cLogistikSendungsNr LIKE '%undefined%' AND tVersandpaket.kLieferschein = tLieferschein.kLieferschein)");
                filter.addWhereSQL("EXISTS (SELECT * FROM tVersandPaketAdresse WHERE tVersandpaketAdresse.cPackstation LIKE '%undefined%' AND tVersandpaketAdresse.kLieferschein = tLieferschein.kLieferschein)");
                filter.addWhereSQL("EXISTS (SELECT * FROM tVersandPaketAdresse WHERE tVersandpaketAdresse.cPostnummer LIKE '%undefined%' AND tVersandpaketAdresse.kLieferschein = tLieferschein.kLieferschein)");
                filter.addWhereSQL("EXISTS (SELECT * FROM tVersandPaketAdresse WHERE tVersandpaketAdresse.cNummer LIKE '%undefined%' AND tVersandpaketAdresse.kLieferschein = tLieferschein.kLieferschein)");
                filter.setOperation("OR");
                this.cylatroListViewEx_LieferscheinList.addFilter(filter);

                // Although it is bound to the last-name box, this filter searches seven recipient
                // fields with OR, including email, phone and mobile.
                filter = new cylatroListViewExFilter("Versandfilter",
                                                 this.cylatroLastNameFilter);
                filter.addWhereSQL("dbo.tLieferschein.cLogistikEmpfaengerNachname LIKE '%undefined%'");
                filter.addWhereSQL(" dbo.tLieferschein.cLogistikEmpfaengerVorname LIKE '%undefined%'");
                filter.addWhereSQL(" dbo.tLieferschein.cLogistikEmpfaengerFirma LIKE '%undefined%'");
                filter.addWhereSQL(" dbo.tLieferschein.cLogistikEmpfaengerTitel LIKE '%undefined%'");
                filter.addWhereSQL(" dbo.tLieferschein.cLogistikEmpfaengerEmail LIKE '%undefined%'");
                filter.addWhereSQL(" dbo.tLieferschein.cLogistikEmpfaengerTelefon LIKE '%undefined%'");
                filter.addWhereSQL(" dbo.tLieferschein.cLogistikEmpfaengerMobil LIKE '%undefined%'");
                filter.setOperation("OR");
                this.cylatroListViewEx_LieferscheinList.addFilter(filter);

                // The handler is removed before it is added so that repeated calls to this method
                // never attach it twice.
                this.cylatroListViewExFilterComboboxVersandart.Init(ComboBoxDataSet.ComboBoxSelect.All, true, null, "");
                // The start of this method drops every filter, including any shipping type filter,
                // so the combo is put back on its first item to match.
                this.cylatroListViewExFilterComboboxVersandart.SelectedIndex = 0;
                this.cylatroListViewExFilterComboboxVersandart.SelectedIndexChanged -=
                    this.cylatroListViewExFilterComboboxVersandart_SelectedIndexChanged;
                this.cylatroListViewExFilterComboboxVersandart.SelectedIndexChanged +=
                    this.cylatroListViewExFilterComboboxVersandart_SelectedIndexChanged;
                // When showDones is unchecked, only notes with no non-empty 'tag-abgeholt'
                // attribute and an open quantity above 0 are listed.
                if (!this.showDones.Checked)
                {
                    // Added only on this pass. The next rebuild starts from resetFilterList and
                    // leaves it out when showDones is checked.
                    filter = new cylatroListViewExFilter("undefined");
                    // The argument 151 is not used, because the format string has no placeholder.
                    filter.addWhereSQL(string.Format(
                            " NOT EXISTS(SELECT * FROM dbo.tAttribut WHERE nObjekt = 2 AND cName = 'tag-abgeholt' AND kKey = tLieferschein.kLieferschein AND cValue != '' AND cValue IS NOT NULL) AND 0 < (Select Sum(dbo.tLiefLiefschein.nAnzahl) From dbo.tLiefLiefschein Where Datalength(dbo.tLiefLiefschein.cUploadOrt) = 0  And tLiefLiefschein.kLieferschein = dbo.tLieferschein.kLieferschein) ",
                            151));
                    this.cylatroListViewEx_LieferscheinList.addFilter(filter);
                }
                // One reload applies the whole rebuilt filter set.
                this.cylatroListViewEx_LieferscheinList.refreshData(false);
            }
        }

        /// <summary>
        /// Reloads the lower list with the positions of the single selected delivery note.
        /// </summary>
        private void refreshLieferscheinPositionen()
        {
            // Builds the procedure call from the selected key. Key 15 gives "EXEC
            // [dbo.prc_ReadLieferscheinposten] 15,1". With no single row selected the key is 0,
            // and GetSelectedLieferscheinNr has already cleared the lower list before this runs.
            var cylatroObjects = new cylatroObjectList<cylatroObject>();
            cylatroObjects.fillListFromDB(
                string.Format(
                    "EXEC [dbo.prc_ReadLieferscheinposten] {0},1", this.GetSelectedLieferscheinNr().ToString()), true);
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.setDataObjectList(cylatroObjects, false);
        }

        /// <summary>
        /// Walks up the parent chain and refreshes the first Versandverwaltung it finds, then stops
        /// by setting parent to null; the starting control's own Parent is skipped only because the
        /// step happens before the test.
        /// </summary>
        private void refreshVersandverwaltung()
        {
            if (this.Parent != null)
            {
                Control parent = this.Parent;
                // Example: hosted in a panel that sits inside a Versandverwaltung, the loop steps
                // from the panel to the Versandverwaltung, refreshes it and ends. If no ancestor
                // matches, the loop ends once Parent returns null at the top.
                while (parent != null)
                {
                    parent = parent.Parent;
                    if (parent is Versandverwaltung)
                    {
                        ((Versandverwaltung)parent).refreshData();
                        parent = null;
                    }
                }
            }
        }

        /// <summary>
        /// Both paths take their key from GetSelectedLieferscheinNr. With zero or several rows
        /// selected, that key is 0 and the positions list is cleared.
        /// </summary>
        private void DataGridView_versand_lieferschein_liste_DoubleClick(object sender, MouseEventArgs e)
        {
            // In debug mode a double click opens the delivery process for the note instead of the
            // edit dialog and returns early.
            if (prireTec.classes.solsaTec.cylatroOptions.Debug)
            {
                var auslieferung = new cylatroAuslieferungsprozess();
                var jtllieferschein = new cylatroLieferschein(this.GetSelectedLieferscheinNr());
                auslieferung.addDeliveryOrder(jtllieferschein);
                auslieferung.ShowDialog();
                return;
            } 
                var lieferscheinGUI = new LieferscheinGUI(this.GetSelectedLieferscheinNr());
                // Only an OK result reloads the list and the enclosing Versandverwaltung. This is
                // the only reload here that passes true.
                if (lieferscheinGUI.ShowDialog() == DialogResult.OK)
                {
                    this.cylatroListViewEx_LieferscheinList.refreshData(true);
                    this.refreshVersandverwaltung();
                }
        }

        private void ContextMenuViewDoubleClick(object sender, MouseEventArgs e)
        {
            // Delegates to the static helper on Versandverwaltung, handing it the positions list.
            // The article menu item uses the same call.
            Versandverwaltung.openArtikelAusPositionen(this.cylatroListViewEx_LieferscheinListeLieferscheinposition);
        }

        private void refreshList(object sender, EventArgs e)
        {
            // The notes list is reloaded first, so the positions are then read for whatever single
            // row is still selected afterwards.
            this.cylatroListViewEx_LieferscheinList.refreshData(false);
            this.refreshLieferscheinPositionen();
            this.refreshVersandverwaltung();
        }

        private void cylatroListViewExFilterComboboxVersandart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The positions list is cleared because the selected note may not survive the new
            // filter.
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.setDataObjectList(
                new cylatroObjectList<cylatroObject>(), false);

            // A value of 0 or below means no shipping type, and then no Vertriebsfilter is added.
            int selectedFilter = Convert.ToInt32(((cylatroComboBoxFilterItem)this.cylatroListViewExFilterComboboxVersandart.SelectedItem).Value);
            // The old Vertriebsfilter is always removed first, so only one shipping type filter is
            // active at a time.
            this.cylatroListViewEx_LieferscheinList.deleteFilter("Vertriebsfilter");
            if (selectedFilter > 0)
            {
                // A shipping type key of 7 gives "dbo.tlogistik.kLogistik = 7 and
                // dbo.tLieferschein.kLieferschein = dbo.tVersandPaket.kLieferschein". The second
                // condition ties the note to its package rows.
                var vertriebsfilter = new cylatroListViewExFilter("Vertriebsfilter", string.Format("dbo.tlogistik.kLogistik = {0} and dbo.tLieferschein.kLieferschein = dbo.tVersandPaket.kLieferschein", selectedFilter));
                this.cylatroListViewEx_LieferscheinList.addFilter(vertriebsfilter);
            }
            this.cylatroListViewEx_LieferscheinList.refreshData(false);
        }

        private void KeyPressEventHandlerOnFilterEvent(object sender, KeyPressEventArgs e)
        {
            // Filter boxes run a search only on Enter; leaving the box triggers refreshList
            // instead.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                this.cylatroListViewEx_LieferscheinList.refreshData(false);
                this.refreshLieferscheinPositionen();
            }
        }

        private void VersandLieferscheinListe_VersandSetzen_Click(object sender, EventArgs e)
        {
            // Marking as shipped needs at least one selected row; otherwise only the error message
            // is shown.
            if (this.cylatroListViewEx_LieferscheinList.SelectedIndices.Count > 0)
            {
                // Collects the selected keys as a semicolon-separated string, for example
                // "12;15;31", in the form LieferscheinVersandSetzen takes.
                string kLieferschein = "";
                foreach (var lieferscheine in this.cylatroListViewEx_LieferscheinList.SelectedCYLATROObjects)
                {
                    if (!string.IsNullOrEmpty(kLieferschein))
                    {
                        kLieferschein += ";";
                    }
                    kLieferschein += lieferscheine.get("kLieferschein", true);
                }
                var lfSV = new LieferscheinVersandSetzen(kLieferschein);
                if (lfSV.ShowDialog() == DialogResult.OK)
                {
                    // The selection is cleared and the list reloaded only after OK; a cancelled
                    // dialog leaves the list as it is.
                    this.cylatroListViewEx_LieferscheinList.UnselectAll();
                    this.cylatroListViewEx_LieferscheinList.refreshData(false);
                    this.refreshVersandverwaltung();
                }
            }
            else
            {
                cylatroMessageBox.Show("Bitte wählen Sie mindestens einen Lieferschein aus.",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
        }

        private void versandLieferscheinListe_VersandZuruecksetzen_Click(object sender, EventArgs e)
        {
            if (cylatroMessageBox.Show("Sollen die ausgewählten Lieferscheine zurückgesetzt werden?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Collects only notes that passed their confirmation and are neither WMS notes nor
                // tied to a supplier order; those two kinds are deleted inside the loop.
                cylatroLieferscheinList lieferscheinListToReset;
                // WMS notes are only announced here; they are deleted below without goods receipt.
                if (this.cylatroListViewEx_LieferscheinList.SelectedCYLATROObjects.Cast<cylatroLieferschein>().Any(x => x.IstWMSLieferschein))
                {
                    string message = "Folgende Lieferscheine sind WMS-Lieferscheine:" + Environment.NewLine +
                                     "Sie werden ohne Wareneingang gelöscht." + Environment.NewLine +
                                     this.cylatroListViewEx_LieferscheinList.SelectedCYLATROObjects.Cast<cylatroLieferschein>()
                                         .Where(x => x.IstWMSLieferschein)
                                         .Aggregate("",
                                             (c, l) => c + (c.Length > 0 ? string.Format(", {0}", l.cLieferscheinNr) : l.cLieferscheinNr));
                    cylatroMessageBox.Show(message, MessageBoxButtons.OK,
                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                lieferscheinListToReset = new cylatroLieferscheinList();
                foreach (cylatroLieferschein lieferschein in this.cylatroListViewEx_LieferscheinList.SelectedCYLATROObjects)
                {
                    string message = "";
                    // A note that already has an invoice or a shipment gets a second confirmation;
                    // a No skips just that note and the others go on.
                    if (cylatroRechnungList.countForBestellung(lieferschein.Auftrag.kBestellung) > 0)
                    {
                        message += string.Format("Zum Lieferschein {0} existiert bereits eine Rechnung.",
                            lieferschein.cLieferscheinNr);
                    }
                    if (cylatroVersandList.countForLieferschein(lieferschein.kLieferschein) > 0)
                    {
                        if (message.Length > 0)
                        {
                            message += Environment.NewLine;
                        }
                        message += string.Format("Der Lieferschein {0} wurde bereits versendet.", 
                                lieferschein.cLieferscheinNr);
                    }

                    // When no warning was collected, the || short-circuits, so no second prompt
                    // appears.
                    if (message.Length == 0 || cylatroMessageBox.Show(
                            message + Environment.NewLine +
                            "Soll der Lieferschein trotzdem zurückgesetzt werden?", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // WMS notes and notes tied to a supplier order are deleted at once,
                        // without goods receipt.
                        if (lieferschein.IstWMSLieferschein || lieferschein.kLieferantenBestellung > 0)
                        {
                            // Deleted right away inside the loop, before any goods receipt dialog
                            // opens for the other notes.
                            cylatroLieferscheinList.deleteByObject(lieferschein);
                        }
                        else
                        {
                            lieferscheinListToReset.Add(lieferschein);
                        }
                    }
                }

                // Other notes go through goods receipt before deletion: ordinary articles through
                // Wareneingang, stock variations through VariationInventur.
                if (lieferscheinListToReset.Any())
                {
                    // Wareneingang receives the keys of all notes in the reset list once any of
                    // their positions holds a real article (kArtikel above 0) that is not a stock
                    // variation.
                    if (lieferscheinListToReset.SelectMany(c => c.Positionen).Any(c => c.Artikel.kArtikel > 0 && !c.Artikel.IstLagervariation))
                    {
                        var wareneingang =
                            new Wareneingang
                            {
                                Lieferscheine = lieferscheinListToReset.Select(c => c.kLieferschein).ToList()
                            };
                        wareneingang.ShowDialog();
                    }
                    if (lieferscheinListToReset.SelectMany(c => c.Positionen).Any(c => c.Artikel.kArtikel > 0 && c.Artikel.IstLagervariation))
                    {
                        // The keys come from every position of the reset notes, with duplicates
                        // removed. Positions with articles 5, 5 and 9 give "5,9".
                        string kArtikel =
                            string.Join(",",
                                lieferscheinListToReset.SelectMany(c => c.Positionen).Select(c => c.Artikel.kArtikel).Distinct());
                        var variationInventur =
                            new VariationInventur(kArtikel, VariationInventur.Modus.Wareneingang);
                        // The notes are handed over before ShowDialog, so the dialog already has
                        // them when it opens.
                        variationInventur.setLieferscheinValues(lieferscheinListToReset);
                        variationInventur.ShowDialog();
                    }
                    // Deletion runs after the dialogs whatever their result.
                    foreach (cylatroLieferschein lieferschein in lieferscheinListToReset)
                    {
                        cylatroLieferscheinList.deleteByObject(lieferschein);
                    }
                }

                // All three refreshes run after a Yes on the first question, even when every note
                // was skipped in the loop.
                this.refreshLieferscheinPositionen();
                this.cylatroListViewEx_LieferscheinList.refreshData(false);
                this.refreshVersandverwaltung();
            }
        }

        /// <summary>
        /// Reacts to keys reported by the upper list's own key event.
        /// </summary>
        private void cylatroListViewEx_LieferscheinList_cylatroKeysPressedEvent(cylatroKeyPressed e)
        {
            // The Delete key starts the same reset flow, including all its confirmations, only
            // while the button is enabled.
            if (e.Delete && this.versandLieferscheinListe_VersandZuruecksetzen.Enabled)
            {
                // Null sender and args are fine because the handler never reads them.
                this.versandLieferscheinListe_VersandZuruecksetzen_Click(null, null);
            }
        }

        private void versandLieferscheinListe_Bearbeiten_Click(object sender, EventArgs e)
        {
            // Editing needs exactly one row; with zero or several rows only the error message is
            // shown.
            if (this.cylatroListViewEx_LieferscheinList.SelectedIndices.Count == 1)
            {
                // Reuses the double-click path, which reads the single selected row itself.
                this.DataGridView_versand_lieferschein_liste_DoubleClick(null, null);
                return;
            }
            cylatroMessageBox.Show("Bitte wählen Sie genau einen Lieferschein aus.",
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        private void buttonSuchen_Click(object sender, EventArgs e)
        {
            // Does the same as pressing Enter in a filter box.
            this.cylatroListViewEx_LieferscheinList.refreshData(false);
            this.refreshLieferscheinPositionen();
        }

        /// <summary>
        /// Resets the text and combo filters without refreshing; the package number filter is left
        /// as it is. A hidden mode combo keeps the index its status forced.
        /// </summary>
        private void versandLieferscheinListe_Reset_Click(object sender, EventArgs e)
        {
            // Each text box goes back to its own initialValue rather than to an empty string.
            this.cylatroOrderNoFilter.Text = this.cylatroOrderNoFilter.initialValue;
            this.cylatroDeliveryNoteFilter.Text = this.cylatroDeliveryNoteFilter.initialValue;
            this.cylatroLastNameFilter.Text = this.cylatroLastNameFilter.initialValue;
            this.cylatroListViewExFilterComboboxVersandart.SelectedIndex = 0;
            if (this.cylatroListViewExFilterComboboxVersandModus.Visible)
            {
                this.cylatroListViewExFilterComboboxVersandModus.SelectedIndex = 0;
            }
            // The date filter is reset as well. As with the other controls here, nothing reloads
            // until a search or refresh runs.
            this.cylatroListViewExFilterDateTime.reset();
        }

        private void buttonVersandadressenExport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            var LieferscheinExportvorlageauswahl = new LieferscheinVersandadressenExport();
            if (LieferscheinExportvorlageauswahl.ShowDialog() == DialogResult.OK)
            {
                var stringBuilder = new StringBuilder();
                cylatroAdressexportvorlage jlieferadressenexportvorlage = LieferscheinExportvorlageauswahl.Result;
                // The export object is built from the chosen template's key; the header line, the
                // extra line and the data lines below all come from it.
                var jtllieferschinexport = new cylatroVersandDatenExport(jlieferadressenexportvorlage.kAdressExportVorlage);
                // The file is deleted only when the user asks to overwrite; otherwise the writer
                // below appends to the existing file.
                if (LieferscheinExportvorlageauswahl.OverrideFile)
                {
                    try
                    {
                        File.Delete(jlieferadressenexportvorlage.cPfad);
                    }
                    catch (Exception ex)
                    {
                        cylatroErrorHandler.Show("Versandadressen exportieren",
                                             string.Format("Die Datei {0} konnte nicht gelöscht werden.", 
                                               jlieferadressenexportvorlage.cPfad), ex);
                        return;
                    }
                }
                // The header line is written first, then the optional extra line, then one line
                // per note.
                stringBuilder.Append(jtllieferschinexport.GetKopfzeile());
                string lieferscheinKeys = "";
                // Builds a comma-separated key list such as "12,15". With nothing selected it
                // stays empty and the IN clause gets an empty list.
                foreach (int iLieferschein in this.cylatroListViewEx_LieferscheinList.SelectedIndices)
                {
                    lieferscheinKeys += (lieferscheinKeys.Length > 0)
                                        ? "," + ((cylatroObject)this.cylatroListViewEx_LieferscheinList.Items[iLieferschein].Tag).getSafe("kLieferschein")
                                        : ((cylatroObject)this.cylatroListViewEx_LieferscheinList.Items[iLieferschein].Tag).getSafe("kLieferschein").ToString();
                }
                // Only notes with a shipping type above 0 are exported, ordered by shipping type
                // in descending order.
                cylatroLieferscheinList jtllieferschiene = cylatroLieferscheinList.Range("order by dbo.tVersand.kVersandArt DESC", "", string.Format(@"dbo.tVersand.kVersandArt > 0 and dbo.tLieferschein.kLieferschein in ({0})", lieferscheinKeys));

                int index = 0;
                foreach (cylatroLieferschein lieferschein in jtllieferschiene)
                {
                    // The order is loaded for each exported note, because both GetZusatzzeile and
                    // GetZeile take it together with the note.
                    var bestellung = new cylatroBestellung((long)lieferschein.kBestellung);
                    // The extra line is written once, built from the first exported note.
                    if (index == 0)
                    {
                        stringBuilder.Append(jtllieferschinexport.GetZusatzzeile(bestellung, lieferschein));
                    }
                    index++;
                    // The -1 argument is passed through unchanged to GetZeile.
                    stringBuilder.Append(jtllieferschinexport.GetZeile(bestellung, lieferschein, -1));
                }

                try
                {
                    // Writes in ISO-8859-1 and appends; if Write throws, Close is not reached.
                    var streamWriter = new StreamWriter(jlieferadressenexportvorlage.cPfad, true, Encoding.GetEncoding("ISO-8859-1"));
                    streamWriter.Write(stringBuilder.ToString());
                    streamWriter.Flush();
                    streamWriter.Close();
                    // The success message appears only if writing and closing did not throw.
                    cylatroMessageBox.Show("Die Versandadressen wurden exportiert.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                catch (Exception ex)
                {
                    cylatroErrorHandler.Show("Versandadressen exportieren", "Die Exportdatei konnte nicht geschrieben werden.", ex);
                }
            }
        }

        private void versandLieferscheinListe_DatenSenden_Click(object sender, EventArgs e)
        {
            // The dialog is modal, and both lists reload afterwards whatever its result.
            var versanddatenImport = new VersanddatenImport();
            versanddatenImport.ShowDialog();
            this.cylatroListViewEx_LieferscheinList.refreshData(false);
            this.refreshLieferscheinPositionen();
        }

        private void showDonesCheckedChanged(object sender, EventArgs e)
        {
            // Rebuilding is how the open-notes filter is added or dropped. It also puts the
            // shipping type combo back on index 0 and ends with a reload.
            this.prepareFilterCombobox();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // With an empty selection nothing happens and no message is shown.
            if (this.cylatroListViewEx_LieferscheinList.SelectedCYLATROObjects.Any())
            {
                // Only the first selected row is used; a kBestellung of 0 or below means the note
                // has no order.
                if (this.cylatroListViewEx_LieferscheinList.SelectedCYLATROObjects[0].getInt("kBestellung") > 0)
                {
                    // The order is opened through the CppConnector singleton, passing
                    // SourceWindow.Versand as its source.
                    CppConnector.Instance.AuftragBearbeiten(this.cylatroListViewEx_LieferscheinList.SelectedCYLATROObjects[0].getInt("kBestellung"), SourceWindow.Versand);
                    return;
                }
                cylatroMessageBox.Show("Zu diesem Lieferschein gibt es keinen Auftrag.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void toolStripMenuItemOpenArtikel_Click(object sender, EventArgs e)
        {
            Versandverwaltung.openArtikelAusPositionen(this.cylatroListViewEx_LieferscheinListeLieferscheinposition);
        }

        private void cylatroListViewEx_LieferscheinList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every selection change; with several rows selected the lower list ends up
            // empty, because GetSelectedLieferscheinNr clears it.
            this.refreshLieferscheinPositionen();
            // The output control always gets the keys of the whole current selection, even when
            // more than one row is selected.
            this.ausgabeControl_Lieferscheine.DataSource = new Classes.Ausgabe.Elemente.LieferscheinAusgabeElement(
                this.cylatroListViewEx_LieferscheinList.SelectedCYLATROObjects.Select(o => o.getInt("kLieferschein")).ToList());
        }

        /// <summary>
        /// Returns the selected delivery note's key only when exactly one row is selected,
        /// otherwise 0.
        /// </summary>
        private int GetSelectedLieferscheinNr()
        {
            int kLieferschein = 0;
            // Any count other than 1 falls to the else branch, including an empty selection.
            if (this.cylatroListViewEx_LieferscheinList.SelectedIndices.Count == 1)
            {
                // Reads the key from the row's Tag rather than SelectedCYLATROObjects; with
                // VirtualMode on, the item at that index carries the bound object.
                kLieferschein = ((cylatroObject)this.cylatroListViewEx_LieferscheinList.Items[
                    this.cylatroListViewEx_LieferscheinList.SelectedIndices[0]
                    ].Tag).getInt("kLieferschein");
            }
            else
            {
                // With zero or several rows selected this clears the position list as a side
                // effect and returns 0, so callers get key 0 and an empty positions pane.
                this.cylatroListViewEx_LieferscheinListeLieferscheinposition.setDataObjectList(
                    new cylatroObjectList<cylatroObject>(), false);
            }
            return kLieferschein;
        }

        /// <summary>
        /// Selection is cleared after the reload, so the positions list is refreshed with key 0.
        /// </summary>
        void IRefreshAble.refreshData()
        {
            // As an explicit IRefreshAble member, this is reachable only through that interface.
            // Unlike refreshList, it does not call refreshVersandverwaltung.
            this.cylatroListViewEx_LieferscheinList.refreshData(false);
            this.cylatroListViewEx_LieferscheinList.UnselectAll();
            this.refreshLieferscheinPositionen();
        }

        /// <summary>
        /// Lets the form be shown embedded: no minimum size, normal state and no border.
        /// </summary>
        public void RemoveStyles()
        {
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.WindowState = FormWindowState.Normal;
            this.FormBorderStyle = FormBorderStyle.None;
        }
    }
}
