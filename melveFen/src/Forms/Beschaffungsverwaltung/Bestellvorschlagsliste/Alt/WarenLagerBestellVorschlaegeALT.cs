/*
 * Builds order proposals in a WinForms user control: the user picks options with check boxes and
 * combo boxes, and generateVorschlaege turns them into one SQL query. That query runs through
 * jallaZaList.fillListFromDB with the period as two date parameters, and the rows are shown in a
 * virtual list view. From there, OrderSelected writes the selected rows to the purchase list
 * through jallaZaeinkaufsliste, and the ignore menu flags articles with setNichtBestellbar. Both
 * then drop the rows from the shared lArtikelList and rebind the view. The period fields dtVon,
 * dtBis and tZeitraum are kept in step by CalcTimeSpan, which the constructor runs once after the
 * list headers exist. _lastLieferantKey carries the supplier chosen at generation time over to the
 * ordering step.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using privaNix;
using melveFen.Classes.Rechteverwaltung;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Properties;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.Bestellvorschlaege.Contracts;
using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace melveFen.Forms.Beschaffungsverwaltung.Bestellvorschlagsliste.Alt
{
    /// <summary>
    /// Holds the period, the current result list and the supplier key as fields. The designer part
    /// at the end creates the controls and wires the event handlers by name, so a renamed handler
    /// must be renamed there too.
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    [Obsolete("Alter Dialog, wird nicht mehr genutzt")]
    public class WarenLagerBestellVorschlaegeALT : cylatroUserControl
    {
        /// <summary>
        /// Rows of the last generation. OrderSelected and the ignore menu remove rows from it and
        /// then hand it to the view again, so the view always shows what is left in this list.
        /// </summary>
        private jallaZaList lArtikelList;
        /// <summary>
        /// Set to dtBis - dtVon by CalcTimeSpan. Its Days value, raised to at least 1, divides
        /// usage in the query, both for the daily usage column and for the demand calculation.
        /// </summary>
        private TimeSpan tZeitraum;
        private DateTime dtVon;
        private DateTime dtBis;
        /// <summary>
        /// Format template for lblZeitraum. It stays empty until the constructor copies the
        /// designer text, and CalcTimeSpan runs only after that copy.
        /// </summary>
        private string cAusgabe;
        /// <summary>
        /// Supplier key stored by btnGenerate_Click. It stays 0 until the first generation, and
        /// while it is 0 each article's standard supplier is used on the purchase list.
        /// </summary>
        private int _lastLieferantKey;
        /// <summary>
        /// Owns the two context menus and the split button created with it. Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox gbBestellvorschlaege;
        private CheckBox cbKalkulation;
        private CheckBox cbMindestbestand;
        private CheckBox cbFehlbestand;
        private GroupBox gbKalkulation;
        private Label lblZeitraum;
        private TextBox tbMindestbedarfMonat;
        private Label label4;
        private Label label3;
        private ContextMenuStrip cmsLvBestellvorschlaege;
        private Button btnGenerate;
        private Label lblDynSummary;
        private Button btnHelp;
        private ToolStripMenuItem tsmiAdd;
        private cylatroListViewEx lvBestellvorschlaege;
        private talteNor.cylatroTextBox tbArtNr;
        private talteNor.cylatroTextBox tbEAN;
        private talteNor.cylatroTextBox tbArtikelname;
        private Label label5;
        private Label lblKalkluationTage;
        private TextBox tbKalkulationTage;
        private SplitButton btnOrder;
        private ContextMenuStrip cmsOrder;
        private ToolStripMenuItem tsmiOrderSelected;
        private Button btnEinstellungen;
        private ToolStripMenuItem tsmiIgnore;
        private ToolStripMenuItem tsmiAddSelected;
        /// <summary>
        /// Supplier filter. Item 0 stands for no restriction, and SelectedPKInteger &gt; 0 adds the
        /// supplier join to the query.
        /// </summary>
        private cylatroListViewExFilterComboBox cbLieferanten;
        private Label lblLieferant;
        private CheckBox cbLiefBestand;
        private CheckBox cbVerfuegbarkeitsanfragen;
        private ToolStripMenuItem tsmiOpenArtikel;
        private CheckBox cbNurBezahlteAuftraege;
        /// <summary>
        /// Its SelectedPKInteger picks the transfer mode 0, 1 or 2 that generateVorschlaege uses
        /// for order types, filters and the reserved sum.
        /// </summary>
        private cylatroListViewExFilterComboBox cbUmlagerungen;
        private TableLayoutPanel tlpMain;
        private TableLayoutPanel tlpBedarf;
        private TableLayoutPanel tlpTop;
        private TableLayoutPanel tlpBeschraenken;
        private TableLayoutPanel tlpBestellvorschlaege;
        private TableLayoutPanel tlpFilter;
        private Button bt_BV2;

        /// <summary>
        /// The order of the steps matters here: controls first, then combos and rights, then
        /// headers, filters and colours, and CalcTimeSpan last.
        /// </summary>
        public WarenLagerBestellVorschlaegeALT()
        {
            // Created before any generation, so the ordering and ignore paths work on an empty
            // list if they run first.
            lArtikelList = new jallaZaList();

            // Default period of the last 30 days. dtBis is read a moment after dtVon, so the span
            // is at least 30 days and tZeitraum.Days comes out as 30.
            dtVon = DateTime.Now.AddDays(-30);
            dtBis = DateTime.Now;

            // Placeholder until the label text is copied below. A format call on an empty template
            // would print no dates.
            cAusgabe = "";

            // Every control access below needs the controls that this call creates.
            this.InitializeComponent();

            // Double buffering paints the control off-screen first, which cuts flicker while the
            // large list redraws.
            this.DoubleBuffered = true;

            // Fills the supplier list from the database. The rename of item 0 that follows depends
            // on this fill.
            cbLieferanten.Init(ComboBoxDataSet.ComboBoxSelect.Lieferanten, true);
            // Item 0 of the supplier combo means "no restriction" and has key 0. It is renamed
            // here and again after each reload.
            if (cbLieferanten.Items.Count > 0) ((cylatroComboBoxFilterItem)cbLieferanten.Items[0]).Name = "keine Beschränkung";
            
            // Fills the transfer mode combo. Its selected key is read only when proposals are
            // generated.
            cbUmlagerungen.Init(ComboBoxDataSet.ComboBoxSelect.Wawis, true);
            
            // Without read rights on article management, both ways of opening an article are
            // turned off.
            if (Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.Artikelverwaltung_Read) == false)
            {
                // The designer already attached this handler, so removing it works only because
                // InitializeComponent ran before.
                lvBestellvorschlaege.MouseDoubleClick -= lvBestellvorschlaege_MouseDoubleClick;
                tsmiOpenArtikel.Enabled = false;
            }

            // Keep the label's original text as the format template with {0} and {1}. CalcTimeSpan
            // overwrites the label with filled-in dates.
            this.cAusgabe = lblZeitraum.Text;
            // Replaces the designer's sample text. generateVorschlaege and the ordering paths
            // later write the row count here.
            this.lblDynSummary.Text = "";

            // Shortages are always part of the proposals; the box stays checked and hidden.
            this.cbFehlbestand.Checked = true;
            this.cbFehlbestand.Visible = false;

            // cbKalkulation starts unchecked, so the demand group starts disabled.
            // ToggleCheckBoxen enables it together with that box.
            gbKalkulation.Enabled = false;

            // Set before the colour rule is built, because the colour object takes this ID as an
            // argument.
            lvBestellvorschlaege.ListViewID = 57;
            lvBestellvorschlaege.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Artikel;

            // Stays 0 until the shortage header below sets it. The colour rule then uses that
            // value as its column.
            int colFehlbestand = 0;

            // Each header's alias after AS matches a column name that the proposal query returns,
            // or a member added per row. Renaming either side breaks the column.
            List<cylatroListViewExHeader> lVBestellvorschlaegeHeader = new List<cylatroListViewExHeader>();
            cylatroListViewExHeader lVBestellvorschlaegeHeaderX;
            // The second constructor argument is the Sort value that CalcTimeSpan uses as the
            // column index, so it gives the display position apart from the ID.
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(1, 0, "ArtNr.", "'' AS cArtNr"); lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(2, 1, "Name", "'' AS cName"); lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            // The only editable column. It checks numbers on edit and rounds to 4 places, and
            // SubItemEndEditing routes its edits to ValidateOrderQuantityInput.
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(3, 9, "Bestellmenge", "'' AS fZuBestellen"); lVBestellvorschlaegeHeaderX.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.SubItemEditableTextBoxWithCurrentNumberValidation; lVBestellvorschlaegeHeaderX.PropertyType = typeof(double); lVBestellvorschlaegeHeaderX.RoundHeader = true; lVBestellvorschlaegeHeaderX.RoundAnzahlStellen = 4; lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(4, 6, "Verfügbar", "'' AS fVerfuegbar"); lVBestellvorschlaegeHeaderX.PropertyType = typeof(double); lVBestellvorschlaegeHeaderX.RoundHeader = true; lVBestellvorschlaegeHeaderX.RoundAnzahlStellen = 4; lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(5, 7, "Zulauf", "'' AS fBestellt"); lVBestellvorschlaegeHeaderX.PropertyType = typeof(double); lVBestellvorschlaegeHeaderX.RoundHeader = true; lVBestellvorschlaegeHeaderX.RoundAnzahlStellen = 4; lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(6, 10, "Menge auf Einkaufsliste", "'' AS fAufEinkaufsliste"); lVBestellvorschlaegeHeaderX.PropertyType = typeof(double); lVBestellvorschlaegeHeaderX.RoundHeader = true; lVBestellvorschlaegeHeaderX.RoundAnzahlStellen = 4; lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            // colFehlbestand holds the ID of the shortage header, used below to colour that
            // column.
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(7, 8, "Fehlbestand", "'' AS fFehlbestand"); colFehlbestand = 7; lVBestellvorschlaegeHeaderX.PropertyType = typeof(double); lVBestellvorschlaegeHeaderX.RoundHeader = true; lVBestellvorschlaegeHeaderX.RoundAnzahlStellen = 4; lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            // Header ID 8 is the one CalcTimeSpan finds to put the day count in place of X, e.g.
            // "Verbrauch / 30 Tage".
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(8, 12, "Verbrauch / X Tage", "'' AS fVerbrauch30"); lVBestellvorschlaegeHeaderX.PropertyType = typeof(double); lVBestellvorschlaegeHeaderX.RoundHeader = true; lVBestellvorschlaegeHeaderX.RoundAnzahlStellen = 4; lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            // The query fills this as the period usage divided by the period days. Example: 45
            // sold in 30 days gives 1.5 per day.
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(9, 13, "Ø Tagesverbrauch", "'' AS fTagVerbrauch"); lVBestellvorschlaegeHeaderX.PropertyType = typeof(double); lVBestellvorschlaegeHeaderX.RoundHeader = true; lVBestellvorschlaegeHeaderX.RoundAnzahlStellen = 4; lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            // The alias keeps the spelling nMidestbestand of the article column, and the query
            // selects it under that name.
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(10, 3, "Mindestbestand", "'' AS nMidestbestand"); lVBestellvorschlaegeHeaderX.PropertyType = typeof(double); lVBestellvorschlaegeHeaderX.RoundHeader = true; lVBestellvorschlaegeHeaderX.RoundAnzahlStellen = 4; lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(11, 2, "EAN", "'' AS cBarcode"); lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(12, 5, "Reserviert", "'' AS fReserviert"); lVBestellvorschlaegeHeaderX.PropertyType = typeof(double); lVBestellvorschlaegeHeaderX.RoundHeader = true; lVBestellvorschlaegeHeaderX.RoundAnzahlStellen = 4; lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(13, 4, "Bestand", "'' AS fLagerbestand"); lVBestellvorschlaegeHeaderX.PropertyType = typeof(double); lVBestellvorschlaegeHeaderX.RoundHeader = true; lVBestellvorschlaegeHeaderX.RoundAnzahlStellen = 4; lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            // Hidden unless the user shows it. It is rounded to 2 places and has no PropertyType,
            // unlike the quantity columns.
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(14, 0, "Ø EK Netto", "'' AS fEKNetto"); lVBestellvorschlaegeHeaderX.RoundHeader = true; lVBestellvorschlaegeHeaderX.RoundAnzahlStellen = 2; lVBestellvorschlaegeHeaderX.StdVisible = false; lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            // Shows the text formula built in SQL, e.g. "FB - B [5-2]".
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(15, 14, "Berechnung", "'' AS cBerechnung"); lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            // The query does not return this member. The loop after loading adds it to each row,
            // so it must keep this name.
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(16, 11, "Bestellmenge - EK-Liste", "'' AS fEinkaufslisteMinderbestand"); lVBestellvorschlaegeHeaderX.PropertyType = typeof(double); lVBestellvorschlaegeHeaderX.RoundHeader = true; lVBestellvorschlaegeHeaderX.RoundAnzahlStellen = 4; lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(17, 15, "Verf.Anfragen", "'' AS nVerfuegbarkeitsanfragen"); lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            lVBestellvorschlaegeHeaderX = new cylatroListViewExHeader(18, 16, "HAN", "'' AS cHAN"); lVBestellvorschlaegeHeader.Add(lVBestellvorschlaegeHeaderX);
            // All headers are installed at once. CalcTimeSpan at the end of the constructor needs
            // header 8 from this list.
            lvBestellvorschlaege.setListViewHeader(lVBestellvorschlaegeHeader);

            // The three filters bind the search boxes to the members cArtNr, cName and cBarcode
            // with Like matching. These names come from the query aliases.
            cylatroListViewExFilter oListViewExFilter;
            oListViewExFilter = new cylatroListViewExFilter("Artikelnummer", tbArtNr);
            oListViewExFilter.Operation = cylatroListViewExFilterOperation.Like;
            oListViewExFilter.Member = "cArtNr";
            lvBestellvorschlaege.addFilter(oListViewExFilter);

            oListViewExFilter = new cylatroListViewExFilter("Artikelname", tbArtikelname);
            oListViewExFilter.Operation = cylatroListViewExFilterOperation.Like;
            oListViewExFilter.Member = "cName";
            lvBestellvorschlaege.addFilter(oListViewExFilter);

            oListViewExFilter = new cylatroListViewExFilter("EAN", tbEAN);
            oListViewExFilter.Operation = cylatroListViewExFilterOperation.Like;
            oListViewExFilter.Member = "cBarcode";
            lvBestellvorschlaege.addFilter(oListViewExFilter);

            List<cylatroListViewExColor> lVBestellvorschlaegeColor = new List<cylatroListViewExColor>();
            cylatroListViewExColor lVBestellvorschlaegeColorX;
            // Shortage cells turn red when fFehlbestand > 0.
            lVBestellvorschlaegeColorX = new cylatroListViewExColor(1, colFehlbestand, lvBestellvorschlaege.ListViewID, "Fehlbestand", "", "IIF(fFehlbestand > 0, 1 , 0)"); lVBestellvorschlaegeColorX.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.Red, "1", "Fehlbestand")); lVBestellvorschlaegeColor.Add(lVBestellvorschlaegeColorX);
            // The rule reads fFehlbestand, which the query gives as minus available when available
            // is below 0 and as 0 otherwise. Example: available -3 gives 3 and a red cell.
            lvBestellvorschlaege.setListViewColors(lVBestellvorschlaegeColor);

            // Must run after the headers are set, because it looks up header 8 to put the day
            // count in its title.
            this.CalcTimeSpan();
        }

        /// <summary>
        /// Bound to CheckedChanged of both cbKalkulation and cbMindestbestand. For cbMindestbestand
        /// only the group box line has any effect.
        /// </summary>
        private void ToggleCheckBoxen(object sender, EventArgs e)
        {
            // Demand settings are editable only while the calculation box is checked.
            gbKalkulation.Enabled = cbKalkulation.Checked;
            // Period changes react only to the calculation box.
            if (sender == cbKalkulation)
            {
                // Turning the calculation off resets the period to the last 30 days. Turning it on
                // keeps the period and only refreshes the label.
                if (cbKalkulation.Checked == false)
                {
                    dtBis = DateTime.Now;
                    dtVon = DateTime.Now.AddDays(-30);
                    this.CalcTimeSpan();
                }
                else
                {
                    this.CalcTimeSpan();
                }
            }
        }

        /// <summary>
        /// Builds the query in parts: select fields, an optional demand join and the where clause.
        /// The option blocks overwrite these parts, one string.Format puts them together with the
        /// fixed frame, and the result is loaded, extended per row and shown.
        /// </summary>
        private void generateVorschlaege()
        {
            // Shows the wait cursor while the query runs synchronously on the UI thread.
            Cursor.Current = Cursors.WaitCursor;

            // These defaults apply when the calculation is off: no minimum demand and 30 days
            // ahead.
            var tMindestbedarfMonat = 0;
            var tKalkulationTage = 30;

            if (cbKalkulation.Checked)
            {
                // The text boxes are read only when the calculation is on.
                cylatroLocalizer.TryParseInt32(tbMindestbedarfMonat.Text, out tMindestbedarfMonat);
                // With the designer defaults "1" and "20", the threshold is 1 piece and the
                // forecast covers 20 days ahead.
                cylatroLocalizer.TryParseInt32(tbKalkulationTage.Text, out tKalkulationTage);
            }

            // fZulauf in all these expressions is the column of the inner stock subquery. It is
            // tlagerbestand.fZulauf plus the summed fMenge of supplier order lines whose order has
            // nStatus 5 and kLieferant > 0.
            string cVerfuegbar = "CAST(tLagerbestand.fVerfuegbar AS FLOAT)";
            string cLagerbestand = "tLagerbestand.fLagerbestandEigen";

            // Without supplier stock, "available" is built from own stock minus reserved minus
            // blocked, instead of the stored tLagerbestand.fVerfuegbar. The stock column also
            // drops the blocked amount.
            if (cbLiefBestand.Checked == false)
            {
                // Example: own stock 10, reserved 4, blocked 1 gives 5 available.
                cVerfuegbar = "CAST((tLagerbestand.fLagerbestandEigen - tLagerbestand.fReserviert - tLagerbestand.fVerfuegbarGesperrt) AS FLOAT)";
                cLagerbestand = "tLagerbestand.fLagerbestandEigen - tLagerbestand.fVerfuegbarGesperrt";
            }

            // All three stay empty while availability requests are off, so the formulas and texts
            // have no request term.
            string cAdd = "";
            string cAddB = "";
            string cAddC = "";
            if (cbVerfuegbarkeitsanfragen.Checked)
            {
                // cAdd adds open availability requests (status 0) to the quantity and to the where
                // clause. cAddB and cAddC show them in the calculation text.
                cAdd = " + ISNULL(jVerfAnfragen.nAnzahl,0)";
                // "+ VA" marks the request term in the formula label, e.g. "FB - B + VA [...]".
                cAddB = "+ VA";
                // SQL fragment that joins the request count into the bracket text. Example: 2 open
                // requests add "+2" before the closing bracket.
                cAddC = "'+'+CONVERT(VARCHAR,ISNULL(jVerfAnfragen.nAnzahl,0))+";
            }

            // Read once and used in several places: the order type list {7}, the transfer filters
            // {8} and {9}, the reserved-sum switch and the trailing format argument.
            var umlagerungMode = cbUmlagerungen.SelectedPKInteger;
            
            // Default proposal (shortage only): order quantity = -available - incoming (+ open
            // availability requests). Example: available -5, incoming 2 gives 5 - 2 = 3.
            // cBerechnung shows the same terms as text, e.g. "FB - B [5-2]".
            var cColumnSelectFields = cVerfuegbar + " * -1 - ISNULL(tLagerbestand.fZulauf,0) " + cAdd + " AS fZuBestellen, 'FB - B " + cAddB + "['+CONVERT(VARCHAR," + cVerfuegbar + " * -1)+'-'+CONVERT(VARCHAR,ISNULL(CAST (tLagerbestand.fZulauf AS FLOAT),0))+" + cAddC + "']' AS cBerechnung";
            // Stays empty unless the calculation block fills it. Only the calculation blocks refer
            // to jVerbrauchKalkulation, so an empty {1} leaves nothing dangling.
            var cColumnJoinFields = "";
            // cAdd is appended after "< 0", so with availability requests on, the test becomes
            // "available + incoming < 0 + requests". Example: available 1, incoming 0 and 2 open
            // requests gives 1 < 2, so the article is listed.
            var cColumnWhere = "(" + cVerfuegbar + " + ISNULL(tLagerbestand.fZulauf,0) < 0 " + cAdd + ")";

            // Placeholder {8} in mode 1. Non-'U' orders always pass, and a 'U' order passes only
            // if a tUmlagerung row for it has kLieferantenBestellung = 0.
            string cWhereUmlagerungAusliefernNotExist = " AND (tBestellung.cType != 'U' OR EXISTS (SELECT * FROM tUmlagerung\r\n                                                     WHERE tUmlagerung.kBestellung = tBestellung.kBestellung\r\n                                                     AND tUmlagerung.kLieferantenBestellung = 0)) ";
            // Placeholder {9} in mode 2. This is the same test with kLieferantenBestellung > 0.
            string cWhereUmlagerungAusliefernExist = " AND (tBestellung.cType != 'U' OR EXISTS (SELECT * FROM tUmlagerung\r\n                                                     WHERE tUmlagerung.kBestellung = tBestellung.kBestellung\r\n                                                     AND tUmlagerung.kLieferantenBestellung > 0)) ";

            // This SUM ends up in the inner stock subquery as {11}, the fReserviert column. With
            // "only paid orders" on, open quantities count only when the order is paid or its
            // payment type allows shipping before payment.
            string cSum_NurBezahlteAuftraege = cbNurBezahlteAuftraege.Checked ? " SUM(ISNULL(CASE WHEN ISNULL(tZahlungsArt.nAusliefernVorZahlung, 0) = 0 AND tBestellung.dBezahlt IS NULL THEN 0 ELSE Versand.vBestellPosLieferInfo.fAnzahlOffen END, 0.0)) " : " SUM(ISNULL(Versand.vBestellPosLieferInfo.fAnzahlOffen, 0.0)) ";
            
            // With minimum stock on, the inner stock subquery's WHERE also ends in "OR 1=1"
            // ({10}), so every stock row is kept, and the CASE inside the chosen sum decides which
            // open quantities count.
            if (cbMindestbestand.Checked)
            {
                // The transfer modes only change the reserved sum when minimum stock is on. Mode 0
                // ignores 'U' orders. Mode 1 counts 'U' only when kLieferantenBestellung = 0. Mode
                // 2 counts 'U' only when it is > 0. Any other value keeps the sum from the line
                // above.
                switch (umlagerungMode)
                {
                    case 0:
                        // Both variants give 0 for 'U' orders. The paid-only variant nests the
                        // payment check inside that CASE.
                        cSum_NurBezahlteAuftraege = cbNurBezahlteAuftraege.Checked ? " SUM(ISNULL(CASE WHEN tBestellung.cType IN ('U') THEN 0 ELSE \r\nCASE WHEN ISNULL(tZahlungsArt.nAusliefernVorZahlung, 0) = 0 AND tBestellung.dBezahlt IS NULL THEN 0 ELSE Versand.vBestellPosLieferInfo.fAnzahlOffen END END, 0.0)) " : " SUM(ISNULL(CASE WHEN tBestellung.cType IN ('U') THEN 0 ELSE Versand.vBestellPosLieferInfo.fAnzahlOffen END, 0.0)) ";
                        break;
                    case 1:
                        // ISNULL on cType gives '' for a row without a joined order, so the first
                        // branch is taken instead of the unknown result of NULL != 'U'.
                        cSum_NurBezahlteAuftraege = cbNurBezahlteAuftraege.Checked ? " SUM(ISNULL(CASE WHEN(ISNULL(tBestellung.cType, '') != 'U' OR tUmlagerung.kLieferantenBestellung = 0) THEN \r\nCASE WHEN ISNULL(tZahlungsArt.nAusliefernVorZahlung, 0) = 0 AND tBestellung.dBezahlt IS NULL THEN 0 ELSE Versand.vBestellPosLieferInfo.fAnzahlOffen END ELSE 0 END, 0.0)) " : " SUM(ISNULL(CASE WHEN  (ISNULL(tBestellung.cType,'') != 'U' OR tUmlagerung.kLieferantenBestellung = 0) THEN Versand.vBestellPosLieferInfo.fAnzahlOffen ELSE 0 END, 0.0)) ";
                        break;
                    case 2:
                        cSum_NurBezahlteAuftraege = cbNurBezahlteAuftraege.Checked ? " SUM(ISNULL(CASE WHEN (ISNULL(tBestellung.cType,'') != 'U' OR tUmlagerung.kLieferantenBestellung > 0)  THEN \r\nCASE WHEN ISNULL(tZahlungsArt.nAusliefernVorZahlung, 0) = 0 AND tBestellung.dBezahlt IS NULL THEN 0 ELSE Versand.vBestellPosLieferInfo.fAnzahlOffen END ELSE 0 END, 0.0)) " : " SUM(ISNULL(CASE WHEN (ISNULL(tBestellung.cType,'') != 'U' OR tUmlagerung.kLieferantenBestellung > 0)  THEN Versand.vBestellPosLieferInfo.fAnzahlOffen ELSE 0 END, 0.0)) ";
                        break;
                }
            }

            string kLieferantBeschraenkung = ""; //und noch auf bestimmten Lieferant beschraenken, wenn ausgewaehlt
            // An inner JOIN on tliefartikel, so only articles linked to the chosen supplier
            // remain. A key of 0 or less means no restriction.
            if (cbLieferanten.SelectedPKInteger > 0)
            {
                // Goes into {4}, right after the description join. The key comes from the combo's
                // integer value, e.g. supplier 12 gives "tLieferant_kLieferant=12".
                kLieferantBeschraenkung = "JOIN tliefartikel ON tliefartikel.tArtikel_kArtikel = tartikel.kArtikel\r\n                                        AND tLieferant_kLieferant=" + cbLieferanten.SelectedPKInteger.ToString();
            }


            // The select and where strings are overwritten step by step: shortage, then minimum
            // stock, then calculation, then both. The last matching block wins, so keep this
            // order.
            if (cbMindestbestand.Checked)
            {
                // The minimum stock branch applies only when nIstMindestbestand = 1 and
                // nMidestbestand > 0. Example: minimum 10, available 4, incoming 3 gives 10 - 4 -
                // 3 = 3. The nested REPLACE/TRIM cuts trailing zeros and a trailing dot from the
                // minimum for display.
                cColumnSelectFields = "CASE \r\n"
                    + "	WHEN tartikel.nMidestbestand > 0 AND tartikel.nIstMindestbestand = 1 THEN tartikel.nMidestbestand - " + cVerfuegbar + " - ISNULL(tLagerbestand.fZulauf,0) " + cAdd + "\r\n"
                    + "	ELSE " + cVerfuegbar + " * -1 - ISNULL(tLagerbestand.fZulauf,0) " + cAdd + "\r\n"
                    + "END AS fZuBestellen, \r\n"
                    + "CASE \r\n"
                    + "	WHEN tartikel.nMidestbestand > 0 AND tartikel.nIstMindestbestand = 1 THEN 'FB + MB - B " + cAddB + "['+CONVERT(VARCHAR," + cVerfuegbar + " * -1)+'+'+REPLACE(RTRIM(REPLACE(REPLACE(RTRIM(LTRIM(REPLACE(CONVERT(VARCHAR, tartikel.nMidestbestand),'0',' '))),' ','0'), '.', ' ')), ' ', '.')+'-'+CONVERT(VARCHAR,ISNULL(CAST (tLagerbestand.fZulauf AS FLOAT),0))+" + cAddC + "']' \r\n"
                    + "	ELSE 'FB - B " + cAddB + "['+CONVERT(VARCHAR," + cVerfuegbar + " * -1)+'-'+CONVERT(VARCHAR,ISNULL(CAST (tLagerbestand.fZulauf AS FLOAT),0))+" + cAddC + "']'\r\n"
                    + "END AS cBerechnung";

                // An article is listed if it has a shortage or if it falls below its active
                // minimum once incoming stock is counted.
                cColumnWhere = "(\r\n"
                    + "    (" + cVerfuegbar + " + ISNULL(tLagerbestand.fZulauf,0) < 0 " + cAdd + ")\r\n"
                    + "    OR (tartikel.nMidestbestand " + cAdd + " > " + cVerfuegbar + " + ISNULL(tLagerbestand.fZulauf,0) AND tartikel.nIstMindestbestand = 1)\r\n"
                    + ")";
            }

            if (cbKalkulation.Checked)
            {
                // Calculated demand: order = projected demand - available - incoming. Example:
                // demand 30, available 5, incoming 10 gives 15.
                cColumnSelectFields = "ISNULL(jVerbrauchKalkulation.fVerbrauchXTage,0) - " + cVerfuegbar + " - ISNULL(tLagerbestand.fZulauf,0) " + cAdd + " AS fZuBestellen, 'FB + KB - B " + cAddB + "['+CONVERT(VARCHAR," + cVerfuegbar + " * -1)+'+'+CONVERT(VARCHAR,ISNULL(jVerbrauchKalkulation.fVerbrauchXTage,0))+'-'+CONVERT(VARCHAR,ISNULL(tLagerbestand.fZulauf,0))+" + cAddC + "']' AS cBerechnung";

                // The demand rule also requires the rounded-up usage in the period
                // (jVerbrauch30Tage) to reach the value from tbMindestbedarfMonat. That value is 0
                // when the calculation box is off.
                cColumnWhere = string.Format("(\r\n"
                    + "    (" + cVerfuegbar + " + ISNULL(tLagerbestand.fZulauf,0) < 0 " + cAdd + ")\r\n"
                    + "    OR (jVerbrauchKalkulation.fVerbrauchXTage " + cAdd + " > " + cVerfuegbar + " + ISNULL(tLagerbestand.fZulauf,0)\r\n"
                    + "\t    AND CEILING(jVerbrauch30Tage.fVerbrauch30) >= {0})\r\n"
                    + ")", tMindestbedarfMonat);

                // fVerbrauchXTage = CEILING(sold in period / period days * days ahead). Only
                // non-cancelled 'B' orders created between @dtVon and @dtBis count, and bills of
                // materials are left out. Example: 45 sold in 30 days, 20 days ahead gives
                // CEILING(1.5 * 20) = 30. The period days are forced to at least 1 so the divisor
                // is never zero.
                cColumnJoinFields = string.Format("LEFT JOIN\r\n(\r\n"
                    + "    SELECT U2.kArtikel, SUM(U2.fVerbrauchXTage) AS fVerbrauchXTage FROM\r\n"
                    + "    (\r\n"
                    + "	    SELECT tArtikel.kArtikel, CEILING((ISNULL(SUM(tbestellpos.nAnzahl), 0) / {0}) * {1}) AS fVerbrauchXTage\r\n"
                    + "		    FROM tArtikel\r\n"
                    + "		    JOIN DEPRECATED.vBestellpos AS tBestellpos ON tBestellpos.tArtikel_kArtikel = tArtikel.kArtikel\r\n"
                    + "		    JOIN DEPRECATED.vBestellung AS tBestellung ON tBestellpos.tBestellung_kBestellung = tBestellung.kBestellung\r\n"
                    + "                AND tBestellung.nStorno = 0\r\n"
                    + "			LEFT JOIN tZahlungsArt ON tZahlungsArt.kZahlungsArt = tBestellung.kZahlungsArt\r\n"
                    + "		    WHERE tBestellung.dErstellt BETWEEN @dtVon AND @dtBis\r\n"
                    + "            AND tBestellung.cType = 'B'\r\n"
                    + "		    AND tArtikel.kStueckliste = 0\r\n"
                    + "            AND (ISNULL(tZahlungsArt.nAusliefernVorZahlung,0) = 1 OR tBestellung.dBezahlt IS NOT NULL OR {2} = 0)\r\n"
                    + "		    GROUP BY tArtikel.kArtikel    \r\n"
                    + "    ) AS U2\r\n"
                    + "    GROUP BY U2.kArtikel\r\n"
                    + ") AS jVerbrauchKalkulation ON tartikel.kArtikel = jVerbrauchKalkulation.kArtikel", (tZeitraum.Days > 0 ? tZeitraum.Days : 1), tKalkulationTage, cbNurBezahlteAuftraege.Checked ? 1 : 0);
            }

            // With both options on, whichever is larger of the active minimum and the calculated
            // demand sets the target. In the minimum branch the availability requests are added
            // only in the comparison, not in the quantity.
            if (cbMindestbestand.Checked && cbKalkulation.Checked)
            {
                // Example: minimum 10, demand 6, available 2, incoming 1 takes the minimum branch,
                // 10 - 2 - 1 = 7. With demand 12 the result is 12 - 2 - 1 = 9.
                cColumnSelectFields = "CASE \r\n"
                    + "	WHEN tartikel.nIstMindestbestand = 1 AND tartikel.nMidestbestand " + cAdd + " > ISNULL(jVerbrauchKalkulation.fVerbrauchXTage,0) THEN tartikel.nMidestbestand - " + cVerfuegbar + " - ISNULL(tLagerbestand.fZulauf,0)\r\n"
                    + "	ELSE ISNULL(jVerbrauchKalkulation.fVerbrauchXTage,0) - " + cVerfuegbar + " - ISNULL(tLagerbestand.fZulauf,0) " + cAdd + "\r\n"
                    + "END AS fZuBestellen,\r\n"
                    + "CASE \r\n"
                    + "	WHEN tartikel.nIstMindestbestand = 1 AND tartikel.nMidestbestand > ISNULL(jVerbrauchKalkulation.fVerbrauchXTage,0) THEN 'FB + MB - B " + cAddB + "['+CONVERT(VARCHAR," + cVerfuegbar + " * -1)+'+'+REPLACE(RTRIM(REPLACE(REPLACE(RTRIM(LTRIM(REPLACE(CONVERT(VARCHAR, tartikel.nMidestbestand),'0',' '))),' ','0'), '.', ' ')), ' ', '.')+'-'+CONVERT(VARCHAR,ISNULL(CAST(tLagerbestand.fZulauf AS FLOAT),0))+" + cAddC + "']' \r\n"
                    + "	ELSE 'FB + KB - B " + cAddB + "['+CONVERT(VARCHAR," + cVerfuegbar + " * -1)+'+'+CONVERT(VARCHAR,ISNULL(CAST(jVerbrauchKalkulation.fVerbrauchXTage AS FLOAT),0))+'-'+CONVERT(VARCHAR,ISNULL(CAST (tLagerbestand.fZulauf AS FLOAT),0))+" + cAddC + "']'\r\n"
                    + "END AS cBerechnung";

                // Any one of three conditions lists the article: a shortage, below the active
                // minimum, or calculated demand above stock while usage reaches the threshold.
                cColumnWhere = string.Format("(\r\n"
                    + "    (" + cVerfuegbar + " + ISNULL(tLagerbestand.fZulauf,0) < 0 " + cAdd + ")\r\n"
                    + "    OR (tartikel.nMidestbestand " + cAdd + " > " + cVerfuegbar + " + ISNULL(tLagerbestand.fZulauf,0) AND tartikel.nIstMindestbestand = 1)\r\n"
                    + "    OR (jVerbrauchKalkulation.fVerbrauchXTage " + cAdd + " > " + cVerfuegbar + " + ISNULL(tLagerbestand.fZulauf,0)\r\n"
                    + "	    AND CEILING(jVerbrauch30Tage.fVerbrauch30) >= {0})\r\n"
                    + ")", tMindestbedarfMonat);
            }

            // Placeholders: {0} select fields, {1} demand join, {2} where clause, {3} period days
            // (at least 1) used to divide for the daily usage, {4} supplier join, {5} paid-only
            // flag, {6} platform 1 for descriptions, {7} order types, {8}/{9} transfer filters,
            // {10} extra OR, {11} reserved sum.
            var cColumnSelect = string.Format("SELECT tartikel.kArtikel,\r\n"
                + "tartikel.cArtNr, \r\n"
                + "tArtikelBeschreibung.cName,\r\n"
                + "tartikel.cHAN,\r\n"
                + "ISNULL(jVerfAnfragen.nAnzahl, 0) AS nVerfuegbarkeitsanfragen, \r\n"
                + "{0},\r\n"
                + "" + cVerfuegbar + " AS fVerfuegbar,\r\n"
                + "ISNULL(tLagerbestand.fZulauf,0) AS fBestellt,\r\n"
                + "ISNULL(tArtikelEinkaufsliste.fAnzahl, 0) AS fAufEinkaufsliste,\r\n"
                + "CASE \r\n"
                + "	WHEN " + cVerfuegbar + " < 0 \r\n"
                + "	THEN " + cVerfuegbar + " *-1\r\n"
                + "	ELSE 0 \r\n"
                + "END AS fFehlbestand,\r\n"
                + "ISNULL(jVerbrauch30Tage.fVerbrauch30, 0) AS fVerbrauch30, \r\n"
                + "ISNULL(jVerbrauch30Tage.fVerbrauch30, 0) / {3} AS fTagVerbrauch,\r\n"
                + "tartikel.nMidestbestand, \r\n"
                + "tartikel.cBarcode, \r\n"
                + "tlagerbestand.fVerfuegbarGesperrt,\r\n"
                + "tLagerbestand.fReserviert AS fReserviert,\r\n"
                + "" + cLagerbestand + " AS fLagerbestand,\r\n"
                + "tartikel.fEKNetto\r\n"
                + "FROM tartikel\r\n"
                + "JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1\r\n"
                + "JOIN tArtikelBeschreibung\r\n"
                + "ON tArtikel.kArtikel = tArtikelBeschreibung.kArtikel \r\n"
                + "AND tSpracheUsed.kSprache = tArtikelBeschreibung.kSprache AND tArtikelBeschreibung.kPlattform = {6}\r\n"
                + "{4}\r\n"
                + "JOIN \r\n"
                + " (\r\n"
                + "  SELECT tlagerbestand.kArtikel, \r\n"
                + "      tlagerbestand.fLagerbestandEigen,\r\n"
                + "      {11} AS fReserviert, \r\n"
                + "      tlagerbestand.fZulauf + ISNULL(FreigegebeneMengen.fMengefreigegeben, 0) AS fZulauf, tLagerbestand.fVerfuegbar, tLagerbestand.fVerfuegbarGesperrt\r\n"
                + "  FROM tlagerbestand\r\n"
                + "  LEFT JOIN\r\n"
                + "		(\r\n"
                + "			SELECT	tLieferantenBestellungPos.kArtikel,\r\n"
                + "					SUM(tLieferantenBestellungPos.fMenge) AS fMengefreigegeben\r\n"
                + "			FROM dbo.tLieferantenBestellungPos\r\n"
                + "			JOIN dbo.tLieferantenBestellung ON tLieferantenBestellungPos.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung\r\n"
                + "			WHERE tLieferantenBestellung.nStatus = 5 AND tLieferantenBestellung.kLieferant > 0\r\n"
                + "			GROUP BY tLieferantenBestellungPos.kArtikel\r\n"
                + "		) AS FreigegebeneMengen ON tlagerbestand.kArtikel = FreigegebeneMengen.kArtikel\r\n"
                + "  LEFT JOIN DEPRECATED.vBestellpos AS tBestellpos ON tlagerbestand.kArtikel = tbestellpos.tArtikel_kArtikel\r\n"
                + "  LEFT JOIN DEPRECATED.vBestellung AS tBestellung ON tbestellpos.tBestellung_kBestellung = tbestellung.kBestellung \r\n"
                + "    AND tbestellung.nStorno = 0\r\n"
                + "  LEFT JOIN tUmlagerung ON tUmlagerung.kBestellung = tbestellung.kBestellung\r\n"
                + "  LEFT JOIN tZahlungsArt ON tZahlungsArt.kZahlungsArt = tBestellung.kZahlungsArt\r\n"
                + "  LEFT JOIN Versand.vBestellPosLieferInfo ON tbestellpos.kBestellPos = Versand.vBestellPosLieferInfo.kBestellPos\r\n"
                + "  WHERE (((ISNULL(tZahlungsArt.nAusliefernVorZahlung,0) = 1 OR tBestellung.dBezahlt IS NOT NULL OR {5} = 0) ) AND tBestellung.cType IN {7} {8}{9}) {10}\r\n"
                + "  GROUP BY tlagerbestand.kArtikel, tlagerbestand.fLagerbestandEigen, tlagerbestand.fZulauf + ISNULL(FreigegebeneMengen.fMengefreigegeben, 0), tLagerbestand.fVerfuegbar,tLagerbestand.fVerfuegbarGesperrt\r\n"
                + " ) AS tlagerbestand ON tlagerbestand.kArtikel = tartikel.kArtikel\r\n"
                + "LEFT JOIN\r\n(\r\n"
                + "    SELECT U1.kArtikel, SUM(U1.fVerbrauch30) AS fVerbrauch30 FROM\r\n"
                + "    (\r\n"
                + "	    SELECT tArtikel.kArtikel, ISNULL(SUM(tbestellpos.nAnzahl), 0) AS fVerbrauch30\r\n"
                + "		    FROM tArtikel\r\n"
                + "		    JOIN DEPRECATED.vBestellpos AS tBestellpos ON tBestellpos.tArtikel_kArtikel = tArtikel.kArtikel\r\n"
                + "		    JOIN DEPRECATED.vBestellung AS tBestellung ON tBestellpos.tBestellung_kBestellung = tBestellung.kBestellung\r\n"
                + "                AND tBestellung.nStorno = 0\r\n"
                + "			LEFT JOIN tZahlungsArt ON tZahlungsArt.kZahlungsArt = tBestellung.kZahlungsArt\r\n"
                + "		    WHERE tBestellung.dErstellt BETWEEN @dtVon AND @dtBis\r\n"
                + "            AND tBestellung.cType = 'B'\r\n"
                + "		    AND tArtikel.kStueckliste = 0\r\n"
                + "            AND (ISNULL(tZahlungsArt.nAusliefernVorZahlung,0) = 1 OR tBestellung.dBezahlt IS NOT NULL OR {5} = 0)\r\n"
                + "		    GROUP BY tArtikel.kArtikel    \r\n"
                + "    ) AS U1\r\n"
                + "    GROUP BY U1.kArtikel\r\n"
                + ") AS jVerbrauch30Tage ON tartikel.kArtikel = jVerbrauch30Tage.kArtikel\r\n"
                + "{1}\r\n"
                + "\r\n"
                + "OUTER APPLY ( \r\n"
                + "SELECT SUM(fAnzahl) AS fAnzahl \r\n"
                + "FROM tArtikelEinkaufsliste\r\n"
                + "WHERE tArtikelEinkaufsliste.kArtikel = tartikel.kArtikel \r\n"
                + "GROUP BY tArtikelEinkaufsliste.kArtikel \r\n"
                + ") AS tArtikelEinkaufsliste\r\n"
                + "\r\n"
                + "LEFT JOIN\r\n"
                + "(\r\n"
                + "	SELECT kArtikel, COUNT(*) AS nAnzahl\r\n"
                + "	FROM tVerfuegbarkeitsAnfrage\r\n"
                + "	WHERE nStatus=0\r\n"
                + "	GROUP BY kArtikel\r\n"
                + ") jVerfAnfragen ON jVerfAnfragen.kArtikel = tartikel.kArtikel\r\n"
                + "WHERE	{2}\r\n"
                + "		AND tartikel.kStueckliste = 0 \r\n"
                + "		AND tartikel.nIstVater = 0\r\n"
                + "        AND tartikel.nNichtBestellbar = 0\r\n"
                + "        AND tartikel.cAktiv != 'N'\r\n"
                + "        AND tartikel.kZustand = 1\r\n"
                + "ORDER BY tartikel.cArtNr\r\n"
                + "	",
                cColumnSelectFields,
                cColumnJoinFields,
                cColumnWhere,
                tZeitraum.Days > 0 ? tZeitraum.Days : 1,
                kLieferantBeschraenkung,
                cbNurBezahlteAuftraege.Checked ? 1 : 0,
                1,
                umlagerungMode == 0 ? "('B')" : "('B','U')",
                umlagerungMode == 1 ? cWhereUmlagerungAusliefernNotExist : "",
                umlagerungMode == 2 ? cWhereUmlagerungAusliefernExist : "",
                cbMindestbestand.Checked ? "OR 1=1" : "",
                cSum_NurBezahlteAuftraege,
                umlagerungMode == 0 ? "AND tLieferantenBestellung.kLieferant > 0" : "");

            // The period bounds go in as typed DateTime parameters. They are the only values not
            // built into the SQL text.
            lArtikelList.fillListFromDB(cColumnSelect, true, new prireTec.pelriTix("@dtVon", dtVon, System.Data.SqlDbType.DateTime), new prireTec.pelriTix("@dtBis", dtBis, System.Data.SqlDbType.DateTime));
            // Visits every loaded row, so the member for header 16 exists before the view gets the
            // list.
            foreach (var art in lArtikelList)
            {
                // "Order quantity minus purchase list" is worked out on the client. A missing
                // value reads as -1 on either side. Example: order 12, already on the list 5 gives
                // 7.
                art.addOrSetMember("fEinkaufslisteMinderbestand", (art.GetDoubleOrDefault("fZuBestellen", -1) - art.GetDoubleOrDefault("fAufEinkaufsliste", -1)).ToString());
            }

            // Rebinds the virtual list to the freshly loaded rows, which replaces whatever the
            // earlier generation showed.
            lvBestellvorschlaege.setDataObjectList(lArtikelList, true);

            // Counts rows after loading, before the view filters hide any.
            lblDynSummary.Text = string.Format("Anzahl Bestellvorschläge: {0}", lArtikelList.Count);
        }

        /// <summary>
        /// Called only for the fZuBestellen column, from the SubItemEndEditing handler.
        /// </summary>
        private void ValidateOrderQuantityInput(cylatroSubItemEndEditingEventArgs args)
        {
            // Only edits that have both an object and a member are checked.
            if (args?.Object == null || args?.Member == null)
            {
                return;
            }
            
            // The displayed text goes through the locale-aware parser before the sign check.
            // Example: "-3" is rejected.
            var parsedValue = cylatroLocalizer.LocalizeDecimal(args.DisplayText);
            // Setting CancelReason rejects the edit. Zero is accepted.
            if (parsedValue < 0)
            {
                // The same text serves as the cancel reason and, on the next line, as a message
                // box for the user.
                args.CancelReason = string.Format("Es darf keine negative Bestellmenge eingegeben werden! Eingabe wird nicht übernommen.");
                cylatroMessageBox.Show(string.Format("Es darf keine negative Bestellmenge eingegeben werden! Eingabe wird nicht übernommen."), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Writes each selected row to the purchase list with its order quantity, then removes the
        /// written rows, rebinds the view and updates the count.
        /// </summary>
        private void OrderSelected()
        {
            // With no selection there is nothing to write and the view stays as it is.
            if (lvBestellvorschlaege.SelectedIndices.Count == 0)
                return;

            // Remember the first selected index before the list shrinks, so the view can scroll
            // back to it afterwards.
            int first = lvBestellvorschlaege.SelectedIndices[0];

            foreach (int i in lvBestellvorschlaege.SelectedIndices)
            {
                // The Tag of each list item holds the row object from lArtikelList. The same
                // object is removed from the list further down.
                var tag = (jallaZa)lvBestellvorschlaege.getLVI(i).Tag;

                // Missing kArtikel or fZuBestellen become -1. Example for the supplier: generated
                // with supplier 12 gives 12, and with the "no restriction" item (key 0) the row's
                // StandardLieferant is used.
                var tmpArtEKL = new jallaZaeinkaufsliste
                {
                    kArtikel = tag.GetInt32OrDefault("kArtikel", -1),
                    kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                    fAnzahl = tag.GetDoubleOrDefault("fZuBestellen", -1),
                    dErstellt = DateTime.Now,
                    kLieferant = _lastLieferantKey > 0 ? _lastLieferantKey : tag.StandardLieferant,
                };

                try
                {
                    // The first attempt is always an insert. A duplicate key error turns it into
                    // the update path below.
                    tmpArtEKL.insertInDB();
                }
                catch (SqlException cylatroDBQueryEx)
                {
                    // 2627 and 2601 are SQL Server duplicate key errors. The article already has a
                    // purchase list row, so that row gets the new quantity instead. Other SQL
                    // errors are shown to the user, and the article stays in the list.
                    if (cylatroDBQueryEx.Number == 2627 || cylatroDBQueryEx.Number == 2601)  // Error: Insert_duplicate, Constraint violation
                    {
                        // Loads the existing purchase list row by article and changes only
                        // fAnzahl. All other values stay as loaded.
                        var dbVersionArtikelEKL = new jallaZaeinkaufsliste();
                        dbVersionArtikelEKL.fillFromDB(tag.kArtikel);
                        dbVersionArtikelEKL.fAnzahl = tag.GetDoubleOrDefault("fZuBestellen", -1);

                        dbVersionArtikelEKL.updateInDB();
                    }
                    else
                    {
                        // The error text is shown as it is, and continue skips the Remove, so the
                        // row stays visible.
                        cylatroMessageBox.Show(cylatroDBQueryEx.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        continue;
                    }
                }

                // Moved articles leave the local list, so a refresh of the view shows only what is
                // still open.
                lArtikelList.Remove(tag);
            }

            // Rebinds once after the loop, so the view and the count reflect every removal made
            // above.
            lvBestellvorschlaege.setDataObjectList(lArtikelList, true);
            lblDynSummary.Text = string.Format("Anzahl Bestellvorschläge: {0}", lArtikelList.Count);
            // After the rebind the old indices point at other rows, so the selection is cleared.
            lvBestellvorschlaege.SelectedIndices.Clear();

            // The view jumps back to the first selected position, but only if that index still
            // exists after the removals.
            if (lvBestellvorschlaege.VirtualListSize > first)
            {
                lvBestellvorschlaege.EnsureVisible(first);
            }
        }

        /// <summary>
        /// Refreshes the period label and the usage header from dtVon and dtBis, and sets
        /// tZeitraum. Example: dates 30 days apart give the header "Verbrauch / 30 Tage".
        /// </summary>
        private void CalcTimeSpan()
        {
            // cAusgabe must hold {0} and {1}. The dates are formatted as short dates in the
            // current culture.
            lblZeitraum.Text = string.Format(cAusgabe, dtVon.ToShortDateString(), dtBis.ToShortDateString());

            string cHeader = "Verbrauch / {0} Tage";
            // tZeitraum is always the difference of the two dates, so it replaces whatever the
            // settings dialog returned.
            tZeitraum = dtBis - dtVon;

            // ID 8 is the usage header set in the constructor. It is null if no headers are
            // installed yet.
            var oVerbrauchHeader = lvBestellvorschlaege.GetHeaderByID(8);
            // The column title is updated only once columns exist. Sort is used as the column
            // index.
            if (oVerbrauchHeader != null && lvBestellvorschlaege.Columns.Count > 0)
                lvBestellvorschlaege.Columns[oVerbrauchHeader.Sort].Text = string.Format(cHeader, tZeitraum.Days);
        }

        /// <summary>
        /// Synchronizes data from DB where applicable
        /// </summary>
        public void refreshData()
        {
            // Reload replaces the items, so the "no restriction" label of item 0 has to be set
            // again.
            cbLieferanten.Reload();
            // Item 0 is renamed only if the reload returned any items, which avoids an index error
            // on an empty list.
            if (cbLieferanten.Items.Count > 0)
                ((cylatroComboBoxFilterItem)cbLieferanten.Items[0]).Name = "keine Beschränkung";
        }

        /// <summary>
        /// Generation is the only place where _lastLieferantKey is set.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // The supplier is stored at generation time. Changing the combo box afterwards does
            // not change the supplier used when moving rows to the purchase list.
            _lastLieferantKey = cbLieferanten.SelectedPKInteger;
            this.generateVorschlaege();
        }

        /// <summary>
        /// Bound to the main part of btnOrder. Its drop-down menu cmsOrder leads to the
        /// selected-only path.
        /// </summary>
        private void btnAufEinkaufsliste_Click(object sender, EventArgs e)
        {
            // "Add all" selects every row and then reuses the same path as adding the selected
            // rows.
            lvBestellvorschlaege.SelectAll(true);
            this.OrderSelected();
        }

        /// <summary>
        /// Opens the help page in the default browser through the string extension
        /// TryOpenUriWithDefaultBrowser.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            "http://guide.handbuch.example/index.php?title=Kategorie:Wawi:Bestellverwaltung:Einleitung#Ordner:_Bestellvorschl.C3.A4ge".TryOpenUriWithDefaultBrowser();
        }

        /// <summary>
        /// Dispatches by item Name as set in the designer, so renaming a menu item breaks its
        /// branch. tsmiOpenArtikel matches none of the branches and works through its own Click
        /// handler.
        /// </summary>
        private void cmsLvBestellvorschlaege_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "tsmiAdd")
            {
                // The handler ignores sender and event args, so null is passed for both.
                this.btnAufEinkaufsliste_Click(null, null);
            }
            else if (e.ClickedItem.Name == "tsmiAddSelected")
            {
                this.OrderSelected();
            }
            else if (e.ClickedItem.Name == "tsmiIgnore")
            {
                // Nothing is flagged without a selection; the user gets a message instead.
                if (lvBestellvorschlaege.SelectedIndices.Count == 0)
                {
                    cylatroMessageBox.Show("Sie haben keine Artikel markiert, die beim Einkauf ignoriert werden sollen", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // Each flagged article is also dropped from the local list, so the current
                    // result matches what the next generation would return.
                    foreach (jallaZa tag in lvBestellvorschlaege.SelectedCYLATROObjects)
                    {
                        // The article is flagged as not orderable. The proposal query filters on
                        // nNichtBestellbar = 0, so it stays out of later runs as well.
                        tag.setNichtBestellbar();
                        this.lArtikelList.Remove(tag);
                    }
                    // Rebinds and recounts once after all flags are set, as OrderSelected does.
                    this.lvBestellvorschlaege.setDataObjectList(lArtikelList, true);
                    lblDynSummary.Text = string.Format("Anzahl Bestellvorschläge: {0}", lArtikelList.Count);
                    this.lvBestellvorschlaege.SelectedIndices.Clear();
                }
            }
        }

        /// <summary>
        /// Wired to the list view's SubItemEndEditing. Edits of members other than fZuBestellen
        /// pass unchecked.
        /// </summary>
        private void cmsLvBestellvorschlaege_OnSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs args)
        {
            if (args.Member.Name == "fZuBestellen")
            {
                ValidateOrderQuantityInput(args);
            }
        }

        /// <summary>
        /// Menu of the split button btnOrder. Its only item orders the selection and warns when
        /// nothing is selected.
        /// </summary>
        private void cmsOrder_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "tsmiOrderSelected")
            {
                if (lvBestellvorschlaege.SelectedIndices.Count == 0)
                {
                    cylatroMessageBox.Show("Sie haben keinen Artikel markiert.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    this.OrderSelected();
                }
            }
        }

        /// <summary>
        /// The dialog starts with the current period. The using block disposes it after either
        /// result.
        /// </summary>
        private void btnEinstellungen_Click(object sender, EventArgs e)
        {
            using (var dlg = new BestellVorschlaegeEinstellungen())
            {
                dlg.DateTimeStart = dtVon;
                dlg.DateTimeEnde = dtBis;
                // Cancel leaves dtVon and dtBis unchanged.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Dates are taken only on OK. CalcTimeSpan runs either way to refresh the
                    // label and header.
                    this.tZeitraum = dlg.Zeitraum;
                    this.dtBis = dlg.DateTimeEnde;
                    this.dtVon = dlg.DateTimeStart;

                    this.CalcTimeSpan();
                }
                else
                {
                    this.CalcTimeSpan();
                }
            }
        }

        /// <summary>
        /// Context menu entry. The constructor disables it without read rights on article
        /// management.
        /// </summary>
        private void tsmiOpenArtikel_Click(object sender, EventArgs e)
        {
            openArtikelAusPositionen(this.lvBestellvorschlaege);
        }

        /// <summary>
        /// The constructor detaches this handler without article read rights.
        /// </summary>
        private void lvBestellvorschlaege_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            openArtikelAusPositionen(this.lvBestellvorschlaege);
        }

        /// <summary>
        /// Static and used for both entry points. Only the first selected row is opened, even with
        /// several selected.
        /// </summary>
        private static void openArtikelAusPositionen(cylatroListViewEx oListView)
        {
            // With nothing selected the method does nothing and shows no message.
            if (oListView.SelectedCYLATROObjects.Any())
            {
                // Only rows with kArtikel > 0 can be opened. Otherwise a message says the article
                // was deleted or is a free item.
                if(oListView.SelectedCYLATROObjects[0].GetInt32OrDefault("kArtikel", -1) > 0)
                {
                    // Opens the article on its Datenblatt tab and then reloads the list view, so
                    // edits show up.
                    ArtikelDetailsController.Edit(
                        oListView.SelectedCYLATROObjects[0].GetInt32OrDefault("kArtikel", -1),
                        ArtikeldetailsTabPage.Datenblatt);
                    // The list is reloaded after the article dialog so changes show up.
                    oListView.refreshData(false);
                }
                else
                {
                    cylatroMessageBox.Show("Der markierte Artikel kann nicht geöffnet werden.\r\nEntweder wurde der Artikel gelöscht, oder es handelt sich um eine Freiposition.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
        }

        /// <summary>
        /// Wired to MouseClick, which a mouse click raises. Activating the button by keyboard
        /// raises only Click.
        /// </summary>
        private void bt_BV2_MouseClick(object sender, MouseEventArgs e)
        {
            // Resolves the dialog controller and the window service from the IoC container.
            var r = new InstanceResolver();
            // The controller is disposed when Show returns.
            using (var dialog = r.GetInstance<IBestellvorschlaegeDialogController>())
            {
                var windowService = r.GetInstance<IDialogWindowService>();

                // Sets the title and a size of 550 by 510 as a System.Windows.Size, in WPF
                // device-independent units.
                var windowSettings = new WindowSettings()
                    .WithTitle("Bestellvorschläge 2.0 BETA")
                    .WithSize(new System.Windows.Size(550, 510));

                // The controller is initialized before it is passed to the window service.
                dialog.Initialize();

                windowService.Show(dialog, windowSettings);
            }
        }

        /// <summary>
        /// Releases the components container when disposing is true and then lets the base class
        /// clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the handlers. It sets the defaults the rest
        /// relies on: tbMindestbedarfMonat "1", tbKalkulationTage "20", lblZeitraum with the {0} -
        /// {1} template, cbFehlbestand checked and hidden, and the list view in virtual mode.
        /// Virtual mode is why OrderSelected checks VirtualListSize before EnsureVisible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarenLagerBestellVorschlaegeALT));
            this.cmsLvBestellvorschlaege = new ContextMenuStrip(this.components);
            this.tsmiAdd = new ToolStripMenuItem();
            this.tsmiAddSelected = new ToolStripMenuItem();
            this.tsmiIgnore = new ToolStripMenuItem();
            this.tsmiOpenArtikel = new ToolStripMenuItem();
            this.lvBestellvorschlaege = new cylatroListViewEx();
            this.lblDynSummary = new Label();
            this.cbLiefBestand = new CheckBox();
            this.lblLieferant = new Label();
            this.cbLieferanten = new cylatroListViewExFilterComboBox();
            this.tbEAN = new talteNor.cylatroTextBox();
            this.tbArtikelname = new talteNor.cylatroTextBox();
            this.tbArtNr = new talteNor.cylatroTextBox();
            this.gbBestellvorschlaege = new GroupBox();
            this.tlpBestellvorschlaege = new TableLayoutPanel();
            this.cbKalkulation = new CheckBox();
            this.cbUmlagerungen = new cylatroListViewExFilterComboBox();
            this.cbNurBezahlteAuftraege = new CheckBox();
            this.gbKalkulation = new GroupBox();
            this.tlpBedarf = new TableLayoutPanel();
            this.btnEinstellungen = new Button();
            this.label4 = new Label();
            this.lblZeitraum = new Label();
            this.label3 = new Label();
            this.lblKalkluationTage = new Label();
            this.label5 = new Label();
            this.tbMindestbedarfMonat = new TextBox();
            this.tbKalkulationTage = new TextBox();
            this.cbVerfuegbarkeitsanfragen = new CheckBox();
            this.cbMindestbestand = new CheckBox();
            this.btnGenerate = new Button();
            this.cbFehlbestand = new CheckBox();
            this.btnHelp = new Button();
            this.cmsOrder = new ContextMenuStrip(this.components);
            this.tsmiOrderSelected = new ToolStripMenuItem();
            this.btnOrder = new SplitButton(this.components);
            this.tlpMain = new TableLayoutPanel();
            this.tlpTop = new TableLayoutPanel();
            this.tlpBeschraenken = new TableLayoutPanel();
            this.tlpFilter = new TableLayoutPanel();
            this.bt_BV2 = new Button();
            this.cmsLvBestellvorschlaege.SuspendLayout();
            this.gbBestellvorschlaege.SuspendLayout();
            this.tlpBestellvorschlaege.SuspendLayout();
            this.gbKalkulation.SuspendLayout();
            this.tlpBedarf.SuspendLayout();
            this.cmsOrder.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpTop.SuspendLayout();
            this.tlpBeschraenken.SuspendLayout();
            this.tlpFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsLvBestellvorschlaege
            // 
            this.cmsLvBestellvorschlaege.ImageScalingSize = new Size(20, 20);
            this.cmsLvBestellvorschlaege.Items.AddRange(new ToolStripItem[] {
            this.tsmiAdd,
            this.tsmiAddSelected,
            this.tsmiIgnore,
            this.tsmiOpenArtikel});
            this.cmsLvBestellvorschlaege.Name = "cmsLvBestellvorschlaege";
            this.cmsLvBestellvorschlaege.Size = new Size(415, 100);
            this.cmsLvBestellvorschlaege.ItemClicked += new ToolStripItemClickedEventHandler(this.cmsLvBestellvorschlaege_ItemClicked);
            // 
            // tsmiAdd
            // 
            this.tsmiAdd.Name = "tsmiAdd";
            this.tsmiAdd.Size = new Size(414, 24);
            this.tsmiAdd.Text = "Alle Artikel in Einkaufsliste übernehmen";
            // 
            // tsmiAddSelected
            // 
            this.tsmiAddSelected.Name = "tsmiAddSelected";
            this.tsmiAddSelected.Size = new Size(414, 24);
            this.tsmiAddSelected.Text = "Markierte auf Einkaufsliste übernehmen";
            // 
            // tsmiIgnore
            // 
            this.tsmiIgnore.Name = "tsmiIgnore";
            this.tsmiIgnore.Size = new Size(414, 24);
            this.tsmiIgnore.Text = "Artikel nicht mehr auf Bestellvorschlägen aufführen";
            // 
            // tsmiOpenArtikel
            // 
            this.tsmiOpenArtikel.Name = "tsmiOpenArtikel";
            this.tsmiOpenArtikel.Size = new Size(414, 24);
            this.tsmiOpenArtikel.Text = "Artikel öffnen";
            this.tsmiOpenArtikel.Click += new EventHandler(this.tsmiOpenArtikel_Click);
            // 
            // lvBestellvorschlaege
            // 
            this.lvBestellvorschlaege.AllowColumnReorder = true;
            this.lvBestellvorschlaege.AutoEvents = true;
            this.lvBestellvorschlaege.AutoResizeLastColumn = false;
            this.tlpMain.SetColumnSpan(this.lvBestellvorschlaege, 4);
            this.lvBestellvorschlaege.ContextMenuStrip = this.cmsLvBestellvorschlaege;
            this.lvBestellvorschlaege.DataCountSummary = "";
            this.lvBestellvorschlaege.Dock = DockStyle.Fill;
            this.lvBestellvorschlaege.DontMoveEditControl = false;
            this.lvBestellvorschlaege.DontUseNotEditableRows = false;
            this.lvBestellvorschlaege.EditableCellColor = Color.LightPink;
            this.lvBestellvorschlaege.FilterVerunden = true;
            this.lvBestellvorschlaege.FullRowSelect = true;
            this.lvBestellvorschlaege.GridLines = true;
            this.lvBestellvorschlaege.HeaderImageWidth = 16;
            this.lvBestellvorschlaege.HelpButton = null;
            this.lvBestellvorschlaege.HelpURL = "http://wiki.handbuch.example/";
            this.lvBestellvorschlaege.HelpURLMulti = null;
            this.lvBestellvorschlaege.HideSelection = false;
            this.lvBestellvorschlaege.InitalCheckedStatus = true;
            this.lvBestellvorschlaege.ItemHeight = 16;
            this.lvBestellvorschlaege.CYLATROCheckBoxes = false;
            this.lvBestellvorschlaege.cylatroListViewItems = new ListViewItem[0];
            this.lvBestellvorschlaege.cylatroObjectType = null;
            this.lvBestellvorschlaege.ListViewID = 0;
            this.lvBestellvorschlaege.Location = new Point(0, 218);
            this.lvBestellvorschlaege.Margin = new Padding(0);
            this.lvBestellvorschlaege.Name = "lvBestellvorschlaege";
            this.lvBestellvorschlaege.RefreshAllowed = true;
            this.lvBestellvorschlaege.SaveButton = null;
            this.lvBestellvorschlaege.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Artikel;
            this.lvBestellvorschlaege.ShowEditToolTip = false;
            this.lvBestellvorschlaege.ShowEditToolTipDuration = 2000;
            this.lvBestellvorschlaege.Size = new Size(1215, 540);
            this.lvBestellvorschlaege.SQLFrame = null;
            this.lvBestellvorschlaege.SummaryControl = null;
            this.lvBestellvorschlaege.TabIndex = 6;
            this.lvBestellvorschlaege.ToggleWhiteAndGray = false;
            this.lvBestellvorschlaege.TopConstraintForSqlMode = 0;
            this.lvBestellvorschlaege.UseCompatibleStateImageBehavior = false;
            this.lvBestellvorschlaege.View = View.Details;
            this.lvBestellvorschlaege.VirtualMode = true;
            this.lvBestellvorschlaege.VisibleRows = 60;
            this.lvBestellvorschlaege.SubItemEndEditing += new cylatroSubItemEndEditingEventHandler(this.cmsLvBestellvorschlaege_OnSubItemEndEditing);
            this.lvBestellvorschlaege.MouseDoubleClick += new MouseEventHandler(this.lvBestellvorschlaege_MouseDoubleClick);
            // 
            // lblDynSummary
            // 
            this.lblDynSummary.AutoSize = true;
            this.lblDynSummary.Dock = DockStyle.Fill;
            this.lblDynSummary.Location = new Point(1026, 758);
            this.lblDynSummary.Margin = new Padding(4, 0, 4, 0);
            this.lblDynSummary.Name = "lblDynSummary";
            this.lblDynSummary.Size = new Size(185, 41);
            this.lblDynSummary.TabIndex = 5;
            this.lblDynSummary.Text = "cylatroSummary funktioniert nicht";
            this.lblDynSummary.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbLiefBestand
            // 
            this.cbLiefBestand.AutoSize = true;
            this.cbLiefBestand.Dock = DockStyle.Fill;
            this.cbLiefBestand.Location = new Point(731, 4);
            this.cbLiefBestand.Margin = new Padding(4);
            this.cbLiefBestand.Name = "cbLiefBestand";
            this.cbLiefBestand.Size = new Size(225, 23);
            this.cbLiefBestand.TabIndex = 6;
            this.cbLiefBestand.Text = "Lief.-Bestände berücksichtigen";
            this.cbLiefBestand.UseVisualStyleBackColor = true;
            // 
            // lblLieferant
            // 
            this.lblLieferant.AutoSize = true;
            this.lblLieferant.Dock = DockStyle.Fill;
            this.lblLieferant.Location = new Point(4, 0);
            this.lblLieferant.Margin = new Padding(4, 0, 4, 0);
            this.lblLieferant.Name = "lblLieferant";
            this.lblLieferant.Size = new Size(253, 31);
            this.lblLieferant.TabIndex = 5;
            this.lblLieferant.Text = "Vorschläge auf Lieferant beschränken:";
            this.lblLieferant.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbLieferanten
            // 
            this.cbLieferanten.Dock = DockStyle.Fill;
            this.cbLieferanten.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbLieferanten.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLieferanten.FormattingEnabled = true;
            this.cbLieferanten.ItemHeight = 17;
            this.cbLieferanten.ListViewEx = null;
            this.cbLieferanten.Location = new Point(265, 4);
            this.cbLieferanten.Margin = new Padding(4);
            this.cbLieferanten.Name = "cbLieferanten";
            this.cbLieferanten.Size = new Size(280, 23);
            this.cbLieferanten.TabIndex = 4;
            // 
            // tbEAN
            // 
            this.tbEAN.BackColor = Color.White;
            this.tbEAN.CountDecimalPlaces = 0;
            this.tbEAN.ExecuteSQLOnEmptyEnter = false;
            this.tbEAN.Filter = null;
            this.tbEAN.ForeColor = Color.Gray;
            this.tbEAN.initialValue = "EAN";
            this.tbEAN.cylatroListViewEx = null;
            this.tbEAN.Location = new Point(4, 64);
            this.tbEAN.Margin = new Padding(4);
            this.tbEAN.Name = "tbEAN";
            this.tbEAN.Numeric = false;
            this.tbEAN.OnlyThrowBeforeClicked = false;
            this.tbEAN.Required = false;
            this.tbEAN.Size = new Size(163, 22);
            this.tbEAN.TabIndex = 3;
            this.tbEAN.Text = "EAN";
            this.tbEAN.UseClearBox = true;
            this.tbEAN.ValidateOnBlur = false;
            this.tbEAN.Validation = ValidationType.None;
            // 
            // tbArtikelname
            // 
            this.tbArtikelname.BackColor = Color.White;
            this.tbArtikelname.CountDecimalPlaces = 0;
            this.tbArtikelname.ExecuteSQLOnEmptyEnter = false;
            this.tbArtikelname.Filter = null;
            this.tbArtikelname.ForeColor = Color.Gray;
            this.tbArtikelname.initialValue = "Artikelname";
            this.tbArtikelname.cylatroListViewEx = null;
            this.tbArtikelname.Location = new Point(4, 34);
            this.tbArtikelname.Margin = new Padding(4);
            this.tbArtikelname.Name = "tbArtikelname";
            this.tbArtikelname.Numeric = false;
            this.tbArtikelname.OnlyThrowBeforeClicked = false;
            this.tbArtikelname.Required = false;
            this.tbArtikelname.Size = new Size(163, 22);
            this.tbArtikelname.TabIndex = 3;
            this.tbArtikelname.Text = "Artikelname";
            this.tbArtikelname.UseClearBox = true;
            this.tbArtikelname.ValidateOnBlur = false;
            this.tbArtikelname.Validation = ValidationType.None;
            // 
            // tbArtNr
            // 
            this.tbArtNr.BackColor = Color.White;
            this.tbArtNr.CountDecimalPlaces = 0;
            this.tbArtNr.ExecuteSQLOnEmptyEnter = false;
            this.tbArtNr.Filter = null;
            this.tbArtNr.ForeColor = Color.Gray;
            this.tbArtNr.initialValue = "Artikelnummer";
            this.tbArtNr.cylatroListViewEx = null;
            this.tbArtNr.Location = new Point(4, 4);
            this.tbArtNr.Margin = new Padding(4);
            this.tbArtNr.Name = "tbArtNr";
            this.tbArtNr.Numeric = false;
            this.tbArtNr.OnlyThrowBeforeClicked = false;
            this.tbArtNr.Required = false;
            this.tbArtNr.Size = new Size(163, 22);
            this.tbArtNr.TabIndex = 3;
            this.tbArtNr.Text = "Artikelnummer";
            this.tbArtNr.UseClearBox = true;
            this.tbArtNr.ValidateOnBlur = false;
            this.tbArtNr.Validation = ValidationType.None;
            // 
            // gbBestellvorschlaege
            // 
            this.gbBestellvorschlaege.AutoSize = true;
            this.gbBestellvorschlaege.Controls.Add(this.tlpBestellvorschlaege);
            this.gbBestellvorschlaege.Dock = DockStyle.Fill;
            this.gbBestellvorschlaege.Location = new Point(175, 4);
            this.gbBestellvorschlaege.Margin = new Padding(4);
            this.gbBestellvorschlaege.Name = "gbBestellvorschlaege";
            this.gbBestellvorschlaege.Padding = new Padding(4);
            this.tlpTop.SetRowSpan(this.gbBestellvorschlaege, 2);
            this.gbBestellvorschlaege.Size = new Size(781, 179);
            this.gbBestellvorschlaege.TabIndex = 1;
            this.gbBestellvorschlaege.TabStop = false;
            this.gbBestellvorschlaege.Text = "Bestellvorschläge generieren";
            // 
            // tlpBestellvorschlaege
            // 
            this.tlpBestellvorschlaege.AutoSize = true;
            this.tlpBestellvorschlaege.ColumnCount = 3;
            this.tlpBestellvorschlaege.ColumnStyles.Add(new ColumnStyle());
            this.tlpBestellvorschlaege.ColumnStyles.Add(new ColumnStyle());
            this.tlpBestellvorschlaege.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpBestellvorschlaege.Controls.Add(this.cbKalkulation, 1, 0);
            this.tlpBestellvorschlaege.Controls.Add(this.cbUmlagerungen, 0, 3);
            this.tlpBestellvorschlaege.Controls.Add(this.cbNurBezahlteAuftraege, 0, 0);
            this.tlpBestellvorschlaege.Controls.Add(this.gbKalkulation, 1, 1);
            this.tlpBestellvorschlaege.Controls.Add(this.cbVerfuegbarkeitsanfragen, 0, 2);
            this.tlpBestellvorschlaege.Controls.Add(this.cbMindestbestand, 0, 1);
            this.tlpBestellvorschlaege.Dock = DockStyle.Fill;
            this.tlpBestellvorschlaege.Location = new Point(4, 19);
            this.tlpBestellvorschlaege.Margin = new Padding(4);
            this.tlpBestellvorschlaege.Name = "tlpBestellvorschlaege";
            this.tlpBestellvorschlaege.RowCount = 6;
            this.tlpBestellvorschlaege.RowStyles.Add(new RowStyle());
            this.tlpBestellvorschlaege.RowStyles.Add(new RowStyle());
            this.tlpBestellvorschlaege.RowStyles.Add(new RowStyle());
            this.tlpBestellvorschlaege.RowStyles.Add(new RowStyle());
            this.tlpBestellvorschlaege.RowStyles.Add(new RowStyle());
            this.tlpBestellvorschlaege.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpBestellvorschlaege.Size = new Size(773, 156);
            this.tlpBestellvorschlaege.TabIndex = 0;
            // 
            // cbKalkulation
            // 
            this.cbKalkulation.AutoSize = true;
            this.cbKalkulation.Dock = DockStyle.Fill;
            this.cbKalkulation.Location = new Point(333, 4);
            this.cbKalkulation.Margin = new Padding(4);
            this.cbKalkulation.Name = "cbKalkulation";
            this.cbKalkulation.Size = new Size(144, 21);
            this.cbKalkulation.TabIndex = 0;
            this.cbKalkulation.Text = "&Bedarf kalkulieren";
            this.cbKalkulation.UseVisualStyleBackColor = true;
            this.cbKalkulation.CheckedChanged += new EventHandler(this.ToggleCheckBoxen);
            // 
            // cbUmlagerungen
            // 
            this.cbUmlagerungen.Dock = DockStyle.Fill;
            this.cbUmlagerungen.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbUmlagerungen.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUmlagerungen.FormattingEnabled = true;
            this.cbUmlagerungen.ItemHeight = 17;
            this.cbUmlagerungen.ListViewEx = null;
            this.cbUmlagerungen.Location = new Point(4, 91);
            this.cbUmlagerungen.Margin = new Padding(4);
            this.cbUmlagerungen.Name = "cbUmlagerungen";
            this.cbUmlagerungen.Size = new Size(321, 23);
            this.cbUmlagerungen.TabIndex = 5;
            // 
            // cbNurBezahlteAuftraege
            // 
            this.cbNurBezahlteAuftraege.AutoSize = true;
            this.cbNurBezahlteAuftraege.Dock = DockStyle.Fill;
            this.cbNurBezahlteAuftraege.Location = new Point(4, 4);
            this.cbNurBezahlteAuftraege.Margin = new Padding(4);
            this.cbNurBezahlteAuftraege.Name = "cbNurBezahlteAuftraege";
            this.cbNurBezahlteAuftraege.Size = new Size(321, 21);
            this.cbNurBezahlteAuftraege.TabIndex = 3;
            this.cbNurBezahlteAuftraege.Text = "&Nur bezahlte Aufträge";
            this.cbNurBezahlteAuftraege.UseVisualStyleBackColor = true;
            // 
            // gbKalkulation
            // 
            this.gbKalkulation.AutoSize = true;
            this.gbKalkulation.BackColor = Color.Transparent;
            this.tlpBestellvorschlaege.SetColumnSpan(this.gbKalkulation, 2);
            this.gbKalkulation.Controls.Add(this.tlpBedarf);
            this.gbKalkulation.Dock = DockStyle.Fill;
            this.gbKalkulation.Location = new Point(333, 33);
            this.gbKalkulation.Margin = new Padding(4);
            this.gbKalkulation.Name = "gbKalkulation";
            this.gbKalkulation.Padding = new Padding(4);
            this.tlpBestellvorschlaege.SetRowSpan(this.gbKalkulation, 4);
            this.gbKalkulation.Size = new Size(436, 119);
            this.gbKalkulation.TabIndex = 1;
            this.gbKalkulation.TabStop = false;
            this.gbKalkulation.Text = "Bedarf kalkulieren anhand";
            // 
            // tlpBedarf
            // 
            this.tlpBedarf.AutoSize = true;
            this.tlpBedarf.ColumnCount = 5;
            this.tlpBedarf.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            this.tlpBedarf.ColumnStyles.Add(new ColumnStyle());
            this.tlpBedarf.ColumnStyles.Add(new ColumnStyle());
            this.tlpBedarf.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpBedarf.ColumnStyles.Add(new ColumnStyle());
            this.tlpBedarf.Controls.Add(this.btnEinstellungen, 4, 0);
            this.tlpBedarf.Controls.Add(this.label4, 3, 1);
            this.tlpBedarf.Controls.Add(this.lblZeitraum, 0, 0);
            this.tlpBedarf.Controls.Add(this.label3, 1, 1);
            this.tlpBedarf.Controls.Add(this.lblKalkluationTage, 1, 2);
            this.tlpBedarf.Controls.Add(this.label5, 3, 2);
            this.tlpBedarf.Controls.Add(this.tbMindestbedarfMonat, 2, 1);
            this.tlpBedarf.Controls.Add(this.tbKalkulationTage, 2, 2);
            this.tlpBedarf.Dock = DockStyle.Fill;
            this.tlpBedarf.Location = new Point(4, 19);
            this.tlpBedarf.Margin = new Padding(4);
            this.tlpBedarf.Name = "tlpBedarf";
            this.tlpBedarf.RowCount = 4;
            this.tlpBedarf.RowStyles.Add(new RowStyle());
            this.tlpBedarf.RowStyles.Add(new RowStyle());
            this.tlpBedarf.RowStyles.Add(new RowStyle());
            this.tlpBedarf.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpBedarf.Size = new Size(428, 96);
            this.tlpBedarf.TabIndex = 8;
            // 
            // btnEinstellungen
            // 
            this.btnEinstellungen.Dock = DockStyle.Fill;
            this.btnEinstellungen.Location = new Point(391, 4);
            this.btnEinstellungen.Margin = new Padding(4);
            this.btnEinstellungen.Name = "btnEinstellungen";
            this.btnEinstellungen.Size = new Size(33, 28);
            this.btnEinstellungen.TabIndex = 5;
            this.btnEinstellungen.Text = "&...";
            this.btnEinstellungen.UseVisualStyleBackColor = true;
            this.btnEinstellungen.Click += new EventHandler(this.btnEinstellungen_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.tlpBedarf.SetColumnSpan(this.label4, 2);
            this.label4.Dock = DockStyle.Fill;
            this.label4.Location = new Point(303, 36);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(121, 30);
            this.label4.TabIndex = 0;
            this.label4.Text = "Stück im Zeitraum";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblZeitraum
            // 
            this.lblZeitraum.AutoSize = true;
            this.tlpBedarf.SetColumnSpan(this.lblZeitraum, 4);
            this.lblZeitraum.Dock = DockStyle.Fill;
            this.lblZeitraum.Location = new Point(4, 0);
            this.lblZeitraum.Margin = new Padding(4, 0, 4, 0);
            this.lblZeitraum.Name = "lblZeitraum";
            this.lblZeitraum.Size = new Size(379, 36);
            this.lblZeitraum.TabIndex = 0;
            this.lblZeitraum.Text = "Mittleren Bedarf vom {0} - {1} kalkulieren";
            this.lblZeitraum.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new Point(52, 36);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(147, 30);
            this.label3.TabIndex = 0;
            this.label3.Text = "Für Artikel ab Bedarf:";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblKalkluationTage
            // 
            this.lblKalkluationTage.AutoSize = true;
            this.lblKalkluationTage.Dock = DockStyle.Fill;
            this.lblKalkluationTage.Location = new Point(52, 66);
            this.lblKalkluationTage.Margin = new Padding(4, 0, 4, 0);
            this.lblKalkluationTage.Name = "lblKalkluationTage";
            this.lblKalkluationTage.Size = new Size(147, 30);
            this.lblKalkluationTage.TabIndex = 3;
            this.lblKalkluationTage.Text = "Bedarf kalkulieren für:";
            this.lblKalkluationTage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.tlpBedarf.SetColumnSpan(this.label5, 2);
            this.label5.Dock = DockStyle.Fill;
            this.label5.Location = new Point(303, 66);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(121, 30);
            this.label5.TabIndex = 4;
            this.label5.Text = "Tage voraus";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbMindestbedarfMonat
            // 
            this.tbMindestbedarfMonat.Dock = DockStyle.Fill;
            this.tbMindestbedarfMonat.Location = new Point(207, 40);
            this.tbMindestbedarfMonat.Margin = new Padding(4);
            this.tbMindestbedarfMonat.Name = "tbMindestbedarfMonat";
            this.tbMindestbedarfMonat.Size = new Size(88, 22);
            this.tbMindestbedarfMonat.TabIndex = 1;
            this.tbMindestbedarfMonat.Text = "1";
            // 
            // tbKalkulationTage
            // 
            this.tbKalkulationTage.Dock = DockStyle.Fill;
            this.tbKalkulationTage.Location = new Point(207, 70);
            this.tbKalkulationTage.Margin = new Padding(4);
            this.tbKalkulationTage.Name = "tbKalkulationTage";
            this.tbKalkulationTage.Size = new Size(88, 22);
            this.tbKalkulationTage.TabIndex = 2;
            this.tbKalkulationTage.Text = "20";
            // 
            // cbVerfuegbarkeitsanfragen
            // 
            this.cbVerfuegbarkeitsanfragen.AutoSize = true;
            this.cbVerfuegbarkeitsanfragen.Dock = DockStyle.Fill;
            this.cbVerfuegbarkeitsanfragen.Location = new Point(4, 62);
            this.cbVerfuegbarkeitsanfragen.Margin = new Padding(4);
            this.cbVerfuegbarkeitsanfragen.Name = "cbVerfuegbarkeitsanfragen";
            this.cbVerfuegbarkeitsanfragen.Size = new Size(321, 21);
            this.cbVerfuegbarkeitsanfragen.TabIndex = 2;
            this.cbVerfuegbarkeitsanfragen.Text = "Verfügbarkeitsanfragen beachten";
            this.cbVerfuegbarkeitsanfragen.UseVisualStyleBackColor = true;
            // 
            // cbMindestbestand
            // 
            this.cbMindestbestand.AutoSize = true;
            this.cbMindestbestand.Dock = DockStyle.Fill;
            this.cbMindestbestand.Location = new Point(4, 33);
            this.cbMindestbestand.Margin = new Padding(4);
            this.cbMindestbestand.Name = "cbMindestbestand";
            this.cbMindestbestand.Size = new Size(321, 21);
            this.cbMindestbestand.TabIndex = 0;
            this.cbMindestbestand.Text = "bis &Mindestlagerbestand erreicht";
            this.cbMindestbestand.UseVisualStyleBackColor = true;
            this.cbMindestbestand.CheckedChanged += new EventHandler(this.ToggleCheckBoxen);
            // 
            // btnGenerate
            // 
            this.btnGenerate.BackColor = SystemColors.Control;
            this.btnGenerate.ImageAlign = ContentAlignment.BottomLeft;
            this.btnGenerate.Location = new Point(964, 69);
            this.btnGenerate.Margin = new Padding(4);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new Size(113, 114);
            this.btnGenerate.TabIndex = 2;
            this.btnGenerate.Text = "&Vorschläge generieren";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new EventHandler(this.btnGenerate_Click);
            // 
            // cbFehlbestand
            // 
            this.cbFehlbestand.AutoSize = true;
            this.cbFehlbestand.Checked = true;
            this.cbFehlbestand.CheckState = CheckState.Checked;
            this.cbFehlbestand.Enabled = false;
            this.cbFehlbestand.Location = new Point(964, 4);
            this.cbFehlbestand.Margin = new Padding(4);
            this.cbFehlbestand.Name = "cbFehlbestand";
            this.cbFehlbestand.Size = new Size(116, 21);
            this.cbFehlbestand.TabIndex = 0;
            this.cbFehlbestand.Text = "&Fehlbestände";
            this.cbFehlbestand.UseVisualStyleBackColor = true;
            this.cbFehlbestand.Visible = false;
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = SystemColors.Control;
            this.btnHelp.Dock = DockStyle.Fill;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatStyle = FlatStyle.Flat;
            this.btnHelp.Image = ((Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new Point(4, 762);
            this.btnHelp.Margin = new Padding(4);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(31, 33);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.TextAlign = ContentAlignment.MiddleRight;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // cmsOrder
            // 
            this.cmsOrder.ImageScalingSize = new Size(20, 20);
            this.cmsOrder.Items.AddRange(new ToolStripItem[] {
            this.tsmiOrderSelected});
            this.cmsOrder.Name = "cmsOrder";
            this.cmsOrder.Size = new Size(298, 28);
            this.cmsOrder.ItemClicked += new ToolStripItemClickedEventHandler(this.cmsOrder_ItemClicked);
            // 
            // tsmiOrderSelected
            // 
            this.tsmiOrderSelected.Name = "tsmiOrderSelected";
            this.tsmiOrderSelected.Size = new Size(297, 24);
            this.tsmiOrderSelected.Text = "Markierte auf Einkaufsliste setzen";
            // 
            // btnOrder
            // 
            this.btnOrder.AutoSize = true;
            this.btnOrder.ContextMenuStrip = this.cmsOrder;
            this.btnOrder.ImageAlign = ContentAlignment.MiddleRight;
            this.btnOrder.ImageKey = "SplitButtonImage.gif";
            this.btnOrder.Location = new Point(43, 762);
            this.btnOrder.Margin = new Padding(4);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new Size(293, 33);
            this.btnOrder.SplitMenuStrip = this.cmsOrder;
            this.btnOrder.TabIndex = 9;
            this.btnOrder.Text = "&Alle auf Einkaufsliste setzen";
            this.btnOrder.TextAlign = ContentAlignment.MiddleLeft;
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new EventHandler(this.btnAufEinkaufsliste_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 4;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tlpMain.Controls.Add(this.lvBestellvorschlaege, 0, 1);
            this.tlpMain.Controls.Add(this.btnHelp, 0, 2);
            this.tlpMain.Controls.Add(this.tlpTop, 0, 0);
            this.tlpMain.Controls.Add(this.btnOrder, 1, 2);
            this.tlpMain.Controls.Add(this.lblDynSummary, 3, 2);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Margin = new Padding(4);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.Size = new Size(1215, 799);
            this.tlpMain.TabIndex = 7;
            // 
            // tlpTop
            // 
            this.tlpTop.AutoSize = true;
            this.tlpTop.ColumnCount = 4;
            this.tlpMain.SetColumnSpan(this.tlpTop, 4);
            this.tlpTop.ColumnStyles.Add(new ColumnStyle());
            this.tlpTop.ColumnStyles.Add(new ColumnStyle());
            this.tlpTop.ColumnStyles.Add(new ColumnStyle());
            this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpTop.Controls.Add(this.tlpBeschraenken, 0, 2);
            this.tlpTop.Controls.Add(this.btnGenerate, 2, 1);
            this.tlpTop.Controls.Add(this.cbFehlbestand, 2, 0);
            this.tlpTop.Controls.Add(this.tlpFilter, 0, 0);
            this.tlpTop.Controls.Add(this.gbBestellvorschlaege, 1, 0);
            this.tlpTop.Controls.Add(this.bt_BV2, 3, 1);
            this.tlpTop.Dock = DockStyle.Fill;
            this.tlpTop.Location = new Point(0, 0);
            this.tlpTop.Margin = new Padding(0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 3;
            this.tlpTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpTop.RowStyles.Add(new RowStyle());
            this.tlpTop.RowStyles.Add(new RowStyle());
            this.tlpTop.Size = new Size(1215, 218);
            this.tlpTop.TabIndex = 8;
            // 
            // tlpBeschraenken
            // 
            this.tlpBeschraenken.AutoSize = true;
            this.tlpBeschraenken.ColumnCount = 4;
            this.tlpTop.SetColumnSpan(this.tlpBeschraenken, 2);
            this.tlpBeschraenken.ColumnStyles.Add(new ColumnStyle());
            this.tlpBeschraenken.ColumnStyles.Add(new ColumnStyle());
            this.tlpBeschraenken.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpBeschraenken.ColumnStyles.Add(new ColumnStyle());
            this.tlpBeschraenken.Controls.Add(this.cbLiefBestand, 3, 0);
            this.tlpBeschraenken.Controls.Add(this.lblLieferant, 0, 0);
            this.tlpBeschraenken.Controls.Add(this.cbLieferanten, 1, 0);
            this.tlpBeschraenken.Dock = DockStyle.Fill;
            this.tlpBeschraenken.Location = new Point(0, 187);
            this.tlpBeschraenken.Margin = new Padding(0);
            this.tlpBeschraenken.Name = "tlpBeschraenken";
            this.tlpBeschraenken.RowCount = 2;
            this.tlpBeschraenken.RowStyles.Add(new RowStyle());
            this.tlpBeschraenken.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpBeschraenken.Size = new Size(960, 31);
            this.tlpBeschraenken.TabIndex = 0;
            // 
            // tlpFilter
            // 
            this.tlpFilter.AutoSize = true;
            this.tlpFilter.ColumnCount = 1;
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle());
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tlpFilter.Controls.Add(this.tbEAN, 0, 2);
            this.tlpFilter.Controls.Add(this.tbArtNr, 0, 0);
            this.tlpFilter.Controls.Add(this.tbArtikelname, 0, 1);
            this.tlpFilter.Dock = DockStyle.Fill;
            this.tlpFilter.Location = new Point(0, 4);
            this.tlpFilter.Margin = new Padding(0, 4, 0, 4);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 4;
            this.tlpTop.SetRowSpan(this.tlpFilter, 2);
            this.tlpFilter.RowStyles.Add(new RowStyle());
            this.tlpFilter.RowStyles.Add(new RowStyle());
            this.tlpFilter.RowStyles.Add(new RowStyle());
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFilter.Size = new Size(171, 179);
            this.tlpFilter.TabIndex = 3;
            // 
            // bt_BV2
            // 
            this.bt_BV2.BackColor = SystemColors.Control;
            this.bt_BV2.ImageAlign = ContentAlignment.BottomLeft;
            this.bt_BV2.Location = new Point(1088, 69);
            this.bt_BV2.Margin = new Padding(4);
            this.bt_BV2.Name = "bt_BV2";
            this.bt_BV2.Size = new Size(113, 114);
            this.bt_BV2.TabIndex = 4;
            this.bt_BV2.Text = "Bestellvorschläge 2.0 (BETA)";
            this.bt_BV2.UseVisualStyleBackColor = true;
            this.bt_BV2.MouseClick += new MouseEventHandler(this.bt_BV2_MouseClick);
            // 
            // WarenLagerBestellVorschlaegeALT
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Margin = new Padding(4);
            this.Name = "WarenLagerBestellVorschlaegeALT";
            this.Size = new Size(1215, 799);
            this.cmsLvBestellvorschlaege.ResumeLayout(false);
            this.gbBestellvorschlaege.ResumeLayout(false);
            this.gbBestellvorschlaege.PerformLayout();
            this.tlpBestellvorschlaege.ResumeLayout(false);
            this.tlpBestellvorschlaege.PerformLayout();
            this.gbKalkulation.ResumeLayout(false);
            this.gbKalkulation.PerformLayout();
            this.tlpBedarf.ResumeLayout(false);
            this.tlpBedarf.PerformLayout();
            this.cmsOrder.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpTop.ResumeLayout(false);
            this.tlpTop.PerformLayout();
            this.tlpBeschraenken.ResumeLayout(false);
            this.tlpBeschraenken.PerformLayout();
            this.tlpFilter.ResumeLayout(false);
            this.tlpFilter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
