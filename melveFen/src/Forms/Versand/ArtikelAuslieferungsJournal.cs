/*
 * Shows delivery notes in a filterable top list and, for the selected note, its positions and a
 * shipment-tracking list underneath. The constructor builds each list's SQL, column headers,
 * filters and colour rules; it has to finish before any handler runs, because the handlers rely on
 * the headers and filters it registers. When a delivery note is selected, its key and number are
 * copied into two hidden text boxes, the positions are loaded straight into the positions list,
 * and the tracking list reloads through a filter bound to the number box. When a tracking row is
 * selected, the positions sent in that shipment turn green. Further actions open the order, the
 * article or the delivery note, start a customer notification, or open a payment-advice document
 * built from a text template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Search;
using talteNor;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.Models;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using talteNor.cylatroListViewEx.Filter;
using melveFen.Forms.Versand.Lieferschein;
using melveFen.Properties;
using mellaRel;

namespace melveFen.Forms.Versand
{
    public partial class ArtikelAuslieferungsJournal : cylatroForm, IRefreshAble
    {
        /// <summary>
        /// These two boxes are never added to a container, so they stay hidden. They only carry the
        /// selected delivery note's key and number, which the selection handler writes into them,
        /// to the filters of the positions and tracking lists.
        /// </summary>
        private cylatroTextBox lieferscheinIdTextBox = new cylatroTextBox();
        private cylatroTextBox lieferscheinNrTextBox = new cylatroTextBox();

        /// <summary>
        /// Configures the three lists and refreshes only the delivery-note list. The positions and
        /// tracking lists are filled later, from the selection handler.
        /// </summary>
        public ArtikelAuslieferungsJournal()
        {
            InitializeComponent();

            // Without order-editing rights, the context menu entry stays visible but cannot be
            // clicked.
            if (!cylatroRechteVerwaltung.DarfAuftragBearbeiten) auftragBearbeitenMenuItem.Enabled = false;
            if (!cylatroRechteVerwaltung.DarfArtikelBearbeiten)
            {
                // Unhooking the designer's handler makes a double-click do nothing for users
                // without article rights, so it matches the disabled menu entry.
                positionenListView.MouseDoubleClick -= positionenListView_MouseDoubleClick;
                artikelOeffnenMenuItem.Enabled = false;
            }

            // Replaces the designer defaults. Each of the three lists gets its own ID (87, 88,
            // 117), and the colour rules below read this value back from the list.
            lieferscheinListView.HelpButton = helpButton;
            lieferscheinListView.HelpURL = "https://wiki.example/index.php/Artikelauslieferungsjournal";
            lieferscheinListView.ListViewID = 87;
            lieferscheinListView.SettingsColumnAvailable = StructsAndEnums.SettingsColumn.None;

            // The base query for delivery notes. The tPaket subquery reduces packages to one row
            // per kLieferungPackstueck, holding the latest dErstellt, before the join. The WHERE
            // keeps only notes whose gross total is zero or more. The further SQLOverFill entries
            // add the aliased columns and the GROUP BY.
            lieferscheinListView.SQLOverFill.Add("SELECT * FROM `tLieferschein` l"
                                        + " LEFT JOIN `tkunde` k ON k.`kKunde` = l.`tKunde_kKunde`"
                                        + " LEFT JOIN `tadresse` re ON re.`kAdresse` = l.`kRechnungsadresse`"
                                        + " LEFT JOIN `tversand` v ON v.`tLieferschein_kLieferschein` = l.`kLieferschein`"
                                        + " LEFT JOIN `tbenutzer` AS selbst ON l.`tAbgeschlossenBenutzer_kBenutzer` = selbst.`kBenutzer`"
                                        +
                                        "  LEFT JOIN (SELECT kLieferungPackstueck, Max(dErstellt) as dErstellt FROM tPaket GROUP by kLieferungPackstueck) p ON p.kLieferungPackstueck = l.kLieferschein "
                                        + " LEFT JOIN `tzahlart` ON l.`fZahlungsart` = `tzahlart`.`kZahlungsweise`"
                                        + " LEFT JOIN `tLieferschrift` lschrift ON l.`nLieferscheinNr` = lschrift.`kLieferschrift`"
                                        + " LEFT JOIN `tbestellung` AS bestellung ON l.`tBestellungen_kBestellung` = bestellung.`kBestellung`"
                                        + " LEFT JOIN `tkampagne` ON bestellung.`kKampagne` = tkampagne.`kKampagne`"
                                        + " LEFT JOIN `tversandart` ON tversandart.`kVersandart` = l.`kVersandart`"
                                        + " LEFT JOIN `tVersandarten` eva ON eva.`kVersandart` = bestellung.`Versandart_kVersandart`"
                                        + " WHERE l.`fInetBruttogesamt` >= '0'");
            // Exposes the short shipping code under its own alias, so that it does not clash with
            // other columns named cIdentCode in the SELECT *.
            lieferscheinListView.SQLOverFill.Add("SELECT eva.cIdentCode AS kurzVersandartName");
            lieferscheinListView.SQLOverFill.Add("SELECT l.dVersendet AS dVersendetOrdered");
            // Collapses the rows that the one-to-many joins (for example tversand) would otherwise
            // produce per delivery note, giving one row per kLieferschein.
            lieferscheinListView.SQLOverFill.Add("GROUP BY l.`kLieferschein`");
            // The inner query becomes the derived table A, so the filters and the ordering work on
            // the column names of its output and not on the original table aliases.
            lieferscheinListView.SQLFrame = "SELECT * FROM (%inner%) AS A %filter% %order%";
            List<cylatroListViewExHeader> lvexH = new List<cylatroListViewExHeader>();


            // headers
            var header = new cylatroListViewExHeader(1, 0, "rechnungs-Nr.", "cRechnungsnr");
            lvexH.Add(header);
            // Sorting descending on dErstellt puts the newest delivery notes first by default.
            header = new cylatroListViewExHeader(2, 0, "Erstellt am", "dErstellt") {StdOrderBy = OrderBy.SortierungAbsteigend};
            lvexH.Add(header);

            header = new cylatroListViewExHeader(24, 0, "Bearbeiter", "bearbeiterinitialien");
            // Maps an empty initials value to an empty display text.
            header.ValueMappings.pushValue("", "");
            lvexH.Add(header);

            header = new cylatroListViewExHeader(3, 0, "Kunden-Nr.", "cKundenNr");
            lvexH.Add(header);
            header = new cylatroListViewExHeader(4, 0, "Nachname", "cNachname");
            lvexH.Add(header);
            header = new cylatroListViewExHeader(5, 0, "Vorname",
                "cVorname");
            lvexH.Add(header);
            header = new cylatroListViewExHeader(6, 0, "Ansprechpartner",
                "cAnsprechpartner");
            lvexH.Add(header);
            header = new cylatroListViewExHeader(7, 0, "Firma", "cFirma");
            lvexH.Add(header);
            header = new cylatroListViewExHeader(8, 0, "PLZ", "cPLZ");
            lvexH.Add(header);
            header = new cylatroListViewExHeader(9, 0, "Ort",
                "cOrt");
            lvexH.Add(header);
            header = new cylatroListViewExHeader(10, 0, "Land", "cLand");
            lvexH.Add(header);
            header = new cylatroListViewExHeader(11, 0, "Fulfillment", "ePlattform");
            // Loads every platform, so the Fulfillment column can show the platform name instead
            // of the numeric ePlattform. Each nPlattform value is mapped to its cName.
            var plattList = new cylatroPlattformList();
            plattList.getAllObjects();

            foreach (var plattform in plattList.lObject)
            {
                header.ValueMappings.pushValue(plattform.nPlattform.ToString(), plattform.cName);
            }
            lvexH.Add(header);
            // Columns from here on are created hidden (StdVisible = false); users can switch them
            // on.
            header = new cylatroListViewExHeader(12, 0, "Versendart", "cVersendartName")
            {
                StdVisible = false
            };
            lvexH.Add(header);

            header = new cylatroListViewExHeader(13, 0, "Auftrag", "AuftragsNr")
            {
                StdVisible = false
            };
            lvexH.Add(header);

            header = new cylatroListViewExHeader(14, 0, "Versendet", "dVersendet")
            {
                StdVisible = false
            };
            lvexH.Add(header);

            header = new cylatroListViewExHeader(15, 0, "Zahlart", "cNameZahlungsweise")
            {
                StdVisible = false
            };
            lvexH.Add(header);

            header = new cylatroListViewExHeader(16, 0,
                "Netto", "fInetgesamt")
            {
                StdVisible = false
            };
            lvexH.Add(header);

            header = new cylatroListViewExHeader(17, 0, "Brutto", "fInetBruttogesamt")
            {
                StdVisible = false
            };
            lvexH.Add(header);
            header = new cylatroListViewExHeader(18, 0, "Währung", "cCoBezeichnung")
            {
                StdVisible = false
            };
            lvexH.Add(header);
            // Columns 19 to 21 read the same fields as columns 16 to 18 (fInetgesamt,
            // fInetBruttogesamt, cCoBezeichnung), so each pair shows the same value under a
            // different caption.
            header = new cylatroListViewExHeader(19, 0, "Warensumme Netto", "fInetgesamt")
            {
                StdVisible = false
            };
            lvexH.Add(header);
            header = new cylatroListViewExHeader(20, 0, "Warensumme", "fInetBruttogesamt")
            {
                StdVisible = false
            };
            lvexH.Add(header);
            header = new cylatroListViewExHeader(21, 0, "Waren Währung", "cCoBezeichnung")
            {
                StdVisible = false
            };
            lvexH.Add(header);
            header = new cylatroListViewExHeader(22, 0, "Kundengruppen-Nr.", "kKundengruppe")
            {
                StdVisible = false
            };
            lvexH.Add(header);
            header = new cylatroListViewExHeader(23, 0, "Kundengruppe", "cName")
            {
                StdVisible = false
            };
            lvexH.Add(header);


            // Headers are registered before filters and colours, which refer to columns by name.
            lieferscheinListView.setListViewHeader(lvexH);
            //combobox
            landComboBox.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.Laenderkuerzel, "tLieferschein");
            landComboBox.PushSQLWhereIntoItems("l", "tLieferschein.cLand", lieferscheinListView);

            //filter
            cylatroListViewExFilter flt = new cylatroListViewExFilter("Rechnungs-Nr.", rechnungsNrTextBox);
            flt.addWhereSQL("cRechnungsnr");
            flt.addWhereSQL("bestellung.cAuftragsNr");
            flt.addWhereSQL("cLS");
            flt.setOperation(" LIKE COLLATE utf8_general_ci");
            lieferscheinListView.addFilter(flt);

            flt = new cylatroListViewExFilter("Kunden-Nr.", kundenNrTextBox);
            flt.addWhereSQL("cKundenNr");
            flt.setOperation(" LIKE COLLATE utf8_general_ci");
            lieferscheinListView.addFilter(flt);

            // Despite its caption, this filter searches the guest-account flag and the
            // customer-group name.
            flt = new cylatroListViewExFilter("Kunden-Methode", kundengruppeTextBox);
            flt.addWhereSQL("tkunde.bGastkonto");
            flt.addWhereSQL("tkundengruppe.cName");
            flt.setOperation(" LIKE COLLATE utf8_general_ci");
            lieferscheinListView.addFilter(flt);

            flt = new cylatroListViewExFilter("Name", nameTextBox);
            flt.addWhereSQL("cAnrede");
            flt.addWhereSQL("cTitel");
            flt.addWhereSQL("cVorname");
            flt.addWhereSQL("cNachname");
            flt.addWhereSQL("cFirma");
            flt.addWhereSQL("cFirmazusatz");
            flt.addWhereSQL("cKundenNr");
            flt.addWhereSQL("cEmail");
            flt.addWhereSQL("cPLZ");
            flt.addWhereSQL("cOrt");
            flt.setOperation(" LIKE COLLATE utf8_general_ci");
            lieferscheinListView.addFilter(flt);

            // This box searches street, house number, country and the name fields as well, so its
            // matches overlap with those of the Name filter.
            flt = new cylatroListViewExFilter("PLZ / Ort", plzOrtTextBox);
            flt.addWhereSQL("cVorname");
            flt.addWhereSQL("cNachname");
            flt.addWhereSQL("cFirma");
            flt.addWhereSQL("cFirmazusatz");
            flt.addWhereSQL("l.cLand");
            flt.addWhereSQL("cStrasse");
            flt.addWhereSQL("cHausNummer");
            flt.addWhereSQL("cPLZ");
            flt.addWhereSQL("cOrt");
            flt.setOperation(" LIKE COLLATE utf8_general_ci");
            lieferscheinListView.addFilter(flt);

            flt = new cylatroListViewExFilter("Notiz", notizTextBox);
            flt.addWhereSQL("cNote");
            flt.addWhereSQL("cHinweis");
            // Plain LIKE without a collation, so the match follows the collation of the cNote and
            // cHinweis columns themselves.
            flt.setOperation(" LIKE ");
            lieferscheinListView.addFilter(flt);

            flt = new cylatroListViewExFilter("Besorgt am", zeitraumTextBox);
            // A Between filter on v.dErstellt, the creation time of the shipment row, not of the
            // delivery note.
            flt.Operation = cylatroListViewExFilterOperation.Between;
            flt.addWhereSQL("v.dErstellt");
            lieferscheinListView.addFilter(flt);

            // Starts the shipped-on filter at the current time. The filter object it creates is
            // then added to the list like the text-box filters.
            versendetAmFilter.ValueSelected = DateTime.Now;
            versendetAmFilter.InitFilter("Versendet am", "l.dVersendet");
            lieferscheinListView.addFilter(versendetAmFilter.Filter);


            #region MARK listViewColors

            // Colour rules for the delivery-note list; each rule names a column and a set of
            // sub-colours, each with its own lower and upper value.
            List<cylatroListViewExColor> lvColors = new List<cylatroListViewExColor>();

            #region color1
            // Rule 1 colours dErstellt by age bands counted back from today: 30 days, 10 to 8
            // days, 4 days, and today itself. The lower bounds read DateTime.Now each time, while
            // the upper bounds use colActualDate, captured once.
            var col = new cylatroListViewExColor(1, 11, lieferscheinListView.ListViewID, "dErstellt", "", "");
            var colActualDate = DateTime.Now;
            col.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.FromArgb(255, 255, 128),
                DateTime.Now.AddDays(-30).ToString("dd.MM.yyyy"),
                colActualDate.AddDays(-30).ToString("dd.MM.yyyy ")));
            col.lSubColors.Add(new cylatroListViewExSubColorObject(2, Color.FromArgb(192, 255, 192),
                DateTime.Now.AddDays(-10).ToString("dd.MM.yyyy"),
                colActualDate.AddDays(-8).ToString("dd.MM.yyyy ")));
            col.lSubColors.Add(new cylatroListViewExSubColorObject(3, Color.FromArgb(224, 255, 224),
                DateTime.Now.AddDays(-4).ToString("dd.MM.yyyy"),
                colActualDate.AddDays(-4).ToString("dd.MM.yyyy ")));
            col.lSubColors.Add(new cylatroListViewExSubColorObject(4, Color.FromArgb(224, 224, 255),
                DateTime.Now.ToString("dd.MM.yyyy"),
                colActualDate.ToString("dd.MM.yyyy ")));
            lvColors.Add(col);
            #endregion

            // Rule 2 colours rows by the text value of nMoreThanOneKeyForOnePlatformOrderNo: light
            // yellow for "True", light blue for "False".
            col = new cylatroListViewExColor(2, 0, lieferscheinListView.ListViewID,
                "nMoreThanOneKeyForOnePlatformOrderNo", "", "");
            col.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightYellow, "True", "True"));
            col.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightBlue, "False", "False"));
            lvColors.Add(col);

            lieferscheinListView.setListViewColors(lvColors);

            // Loads the top list only now, once its headers, filters and colour rules are all in
            // place.
            lieferscheinListView.refreshData();

            #endregion

            //Liste Positions
            positionenListView.ListViewID = 88;
            positionenListView.SettingsColumnAvailable = StructsAndEnums.SettingsColumn.None;
            positionenListView.SQLOverFill.Add("SELECT * "
                                        + " FROM ("
                                        + " SELECT lp.*"
                                        + " FROM tLieferschein l"
                                        + " INNER JOIN tLieferscheinpos lp ON l.kLieferschein=lp.kLieferschein"
                                        + " WHERE l.kLieferschein = '0'");

            positionenListView.SQLOverFill.Add(") as B");
            positionenListView.SQLFrame = "SELECT * FROM (%inner%) AS A %filter% %order%";
            lvexH = new List<cylatroListViewExHeader>();
            // headers

            header = new cylatroListViewExHeader(1, 0, "Beschreibung", "cName");
            lvexH.Add(header);

            header = new cylatroListViewExHeader(2, 1, "Menge", "fAnzahl");
            lvexH.Add(header);

            // The unit price is read as a float and rounded to four decimal places for display,
            // with aggregation switched on for this column.
            header =
                new cylatroListViewExHeader(3, 2, "Einzelpreis", "fEinzelpreis")
                {
                    SQLDbType = SqlDbType.Float,
                    RoundHeader = true,
                    SqlAggregation = true,
                    RoundAnzahlStellen = 4
                };
            lvexH.Add(header);
            header = new cylatroListViewExHeader(4, 3, "Währung", "cCoBezeichnung")
            {
                SQLDbType = SqlDbType.VarChar
            };
            lvexH.Add(header);
            // VKGesamt is declared as VarChar, so it is treated as text and not as a number.
            header = new cylatroListViewExHeader(5, 4, "VK-Netto gesamt", "VKGesamt")
            {
                SQLDbType = SqlDbType.VarChar
            };
            lvexH.Add(header);

            header = new cylatroListViewExHeader(6, 5, "Versandart", "cFulfillmentText");
            lvexH.Add(header);


            header = new cylatroListViewExHeader(7, 6, "VK-Netto gesamt", "fBruttogesamt")
            {
                StdVisible = false
            };
            lvexH.Add(header);


            header = new cylatroListViewExHeader(8, 7, "Anlegedatum", "dAnlegedatum")
            {
                StdVisible = false
            };
            lvexH.Add(header);

            header = new cylatroListViewExHeader(9, 8, "Workingdate", "dWorkingdate")
            {
                StdVisible = false
            };
            lvexH.Add(header);

            header = new cylatroListViewExHeader(10, 9, "Plattform", "cPlatformOrderNo")
            {
                StdVisible = false
            };
            lvexH.Add(header);

            positionenListView.setListViewHeader(lvexH);

            // Binds the hidden key box to an exact-match (=) filter on cArtNr of the positions
            // list.
            flt = new cylatroListViewExFilter("Article Number", lieferscheinIdTextBox);
            flt.addWhereSQL("cArtNr");
            flt.setOperation(" = ");
            positionenListView.addFilter(flt);



            var lvColors2 = new List<cylatroListViewExColor>();

            #region color2 (cGesendetTotal)

            // The selection handler writes "-" into cGesendetTotal for configuration items and
            // "<count> x" when a count is present. These rules colour those cells light gray for
            // "-" and gray for the "* x" pattern.
            var col0 = new cylatroListViewExColor(1, 0, positionenListView.ListViewID, "cGesendetTotal", "", "");
            col0.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightGray, "-", "-"));
            col0.lSubColors.Add(new cylatroListViewExSubColorObject(2, Color.Gray, "* x", "* x"));
            lvColors2.Add(col0);

            #endregion

            positionenListView.setListViewColors(lvColors2);

            //liste Artikel nachverfolgen
            artikelVerfolgungListView.ListViewID = 117;
            artikelVerfolgungListView.SettingsColumnAvailable = StructsAndEnums.SettingsColumn.Autosize;

            // Two SELECTs over delivery-note positions and their shipments, both restricted to
            // kLieferschein '0', combined with UNION. The UNION removes rows that both branches
            // return identically. LEFT JOIN on tversand keeps positions that have no shipment,
            // with kVersand null.
            artikelVerfolgungListView.SQLOverFill.Add("SELECT * FROM ("
                + "SELECT l.kLieferschein, vs.kVersand, vs.tLieferschein_kLieferschein, li.kLieferscheinPos, li.kArtikel, li.cArTnr, li.cHinweis, li.cName, li.cCoBezeichnung, li.nAnzahl, li.cFulfillmentText FROM `tLieferscheinpos` li INNER JOIN `tLieferschein` l ON l.`kLieferschein` = li.`kLieferschein` LEFT JOIN `tversand` vs ON vs.`tLieferschein_kLieferschein` = l.`kLieferschein` WHERE li.kLieferschein = '0'"

                + " UNION SELECT lieferschein.kLieferschein, versand.kVersand, versand.tLieferschein_kLieferschein, lieferscheinpos.kLieferscheinPos, lieferscheinpos.kArtikel, lieferscheinpos.cArTnr, lieferscheinpos.cHinweis, lieferscheinpos.cName, lieferscheinpos.cCoBezeichnung, lieferscheinpos.nAnzahl, lieferscheinpos.cFulfillmentText FROM `tLieferschein` lieferschein "
                + " INNER JOIN `tLieferscheinpos` lieferscheinpos ON lieferschein.`kLieferschein` = lieferscheinpos.`kLieferschein` "
                +
                " LEFT JOIN (SELECT kLieferungPackstueck, Max(dErstellt) as dErstellt FROM tPaket GROUP by kLieferungPackstueck) p ON p.kLieferungPackstueck = lieferschein.kLieferschein "
                + " LEFT JOIN `tversand` versand ON versand.`tLieferschein_kLieferschein` = lieferschein.`kLieferschein` WHERE lieferschein.kLieferschein = '0'");

            // Closes the derived table c. WHERE 1 is always true in MySQL.
            artikelVerfolgungListView.SQLOverFill.Add(") c WHERE 1 ");

            artikelVerfolgungListView.SQLFrame = "SELECT * FROM (%inner%) AS A %filter% %order%";

            lvexH = new List<cylatroListViewExHeader>();
            // headers
            header = new cylatroListViewExHeader(lvexH.Count + 1, 0, "Artikelnummer", "cArTnr");
            lvexH.Add(header);

            header = new cylatroListViewExHeader(lvexH.Count + 1, 0, "Name", "cName");
            lvexH.Add(header);

            header = new cylatroListViewExHeader(lvexH.Count + 1, 0, "Menge", "nAnzahl") {Size = 120};
            lvexH.Add(header);

            header = new cylatroListViewExHeader(lvexH.Count + 1, 0, "Währung", "cCoBezeichnung");
            lvexH.Add(header);

            header = new cylatroListViewExHeader(lvexH.Count + 1, 0, "Versand", "cFulfillmentText");
            lvexH.Add(header);

            header = new cylatroListViewExHeader(lvexH.Count + 1, 0, "Versandart", "cHinweis") {Size = 120};
            lvexH.Add(header);
            artikelVerfolgungListView.setListViewHeader(lvexH);


            //filter
            flt = new cylatroListViewExFilter("Suchbegriff", lieferscheinNrTextBox);
            lieferscheinNrTextBox.initialValue = "";
            lieferscheinNrTextBox.Text = "";
            // The where entry here is a complete condition with its own literals, not a bare
            // column name like the other filters use.
            flt.addWhereSQL("( tBestellungen.cAuftragsNr = '0' OR l.cRechnungsnr = '0')");
            flt.setOperation(" LIKE COLLATE utf8_general_ci");
            artikelVerfolgungListView.addFilter(flt);
        }

        /// <summary>
        /// Reloads only the delivery-note list. The two detail lists follow through its selection
        /// event.
        /// </summary>
        void IRefreshAble.refreshData()
        {
            lieferscheinListView.refreshData();
        }


        #region Methods

        /// <summary>
        /// Opens a payment-advice document for the one selected tracking row. Zero rows or several
        /// rows do nothing, and so does a row without a linked delivery note.
        /// </summary>
        private void Zahlungsavisenversand()
        {
            if (artikelVerfolgungListView.SelectedIndices.Count == 1)
            {
                //Email versenden
                cylatroObject obj = artikelVerfolgungListView.SelectedCYLATROObjects[0];
                // tLieferschein_kLieferschein comes from the LEFT JOIN on tversand, so it is only
                // positive when the row has a shipment.
                if (obj.getInt("tLieferschein_kLieferschein") > 0)
                {
                    // Loads the shipment, then reaches the order's customer through
                    // Versand.Lieferschein.Auftrag. That customer key and kVersand are the only
                    // non-zero keys passed to the template filler.
                    cylatroVersand Versand = new cylatroVersand(obj.getInt("kVersand"));

                    //Daten für Zahlungsavisenmail sammeln

                    var tf = new Classes.Tools.TextvorlagenFuellen(Versand.Lieferschein.Auftrag.tKunde_kKunde, 0, 0, 0,
                        0, Versand.kVersand, 0, 0);

                    string cSendData;
                    // Fills the template found at the configured payment-advice path. The out
                    // string is the result to open, and an empty result means no usable template.
                    tf.FuelleVariablen(TextVorlagenSuchCache.Instance.cZahlungsavisePath, out cSendData);


                    if (!string.IsNullOrEmpty(cSendData))
                    {
                        try
                        {
                            // Process.Start with a single string lets the shell open the file or
                            // document with its associated program.
                            Process.Start(cSendData);
                        }
                        catch (Exception)
                        {
                            // Any exception from Process.Start ends up here and is reported as a
                            // missing file, whatever the actual cause.
                            cylatroMessageBox.Show(
                                "Datei existiert nicht bitte überprüfen sie ihren Pfad in den Textvorlagen",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        cylatroMessageBox.Show("Bitte wählen sie eine gültige Zahlungsavisen-Vorlage.",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }
        #endregion


        #region Events

        /// <summary>
        /// Loads the detail lists for the selected delivery note. With exactly one row selected,
        /// its kLieferschein and cLS go into the hidden boxes. With none or several selected, both
        /// boxes get "0".
        /// </summary>
        private void lieferscheinListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lieferscheinListView.SelectedIndices.Count == 1)
            {
                cylatroObject selected = lieferscheinListView.SelectedCYLATROObjects.lObject[0];

                lieferscheinIdTextBox.Text = selected.get("kLieferschein", true);
                lieferscheinNrTextBox.Text = selected.get("cLS", true);
            }

            else
            {
                lieferscheinIdTextBox.Text = "0";
                lieferscheinNrTextBox.Text = "0";
            }

            cylatroLieferscheinposList positionsList = new cylatroLieferscheinposList();

            int kLieferschein;
            // If the text is not a number, TryParse leaves kLieferschein at 0, and the queries
            // below match delivery note '0'.
            int.TryParse(lieferscheinIdTextBox.Text, out kLieferschein);

            // First query: positions joined directly to the shipment. kLieferscheinPos is set and
            // kLieferscheinposBestellpos is NULL. Because the join to tversand is an inner join, a
            // position appears once per shipment row of its note, and not at all when there is
            // none.
            string positionsQuery = string.Format(
                "SELECT p.`kLieferscheinPos`, NULL AS kLieferscheinposBestellpos, k.kVersand, p.kLieferschein, p.kArtikel, p.cArtNr pj_cArtNr, p.cName pj_cName, p.cHinweis pj_cHinweis, p.fAnzahl pj_fAnzahl, p.fMwSt pj_fMwSt, p.fEinzelpreis pj_fEinzelpreis, p.fBruttoVKEinzeln pj_fBruttoVKEinzeln, p.fVKMwStEinzeln pj_fVKMwStEinzeln, p.cUnique pj_cUnique, p.kKonfigitem pj_kKonfigitem, p.kKonfigitemAsso pj_kKonfigitemAsso, p.fInetBruttogesamt pj_fBruttogesamt, p.fInetgesamt pj_fInetgesamt, p.cClassName pj_cClassName, p.cEinheit pj_cEinheit, p.cFulfillmentText pj_cFulfillmentText, p.cCoBezeichnung FROM `tLieferscheinpos` p  INNER JOIN `tversand` k ON (k.`tLieferschein_kLieferschein` = p.`kLieferschein`) WHERE k.tLieferschein_kLieferschein = '{0}'",
                kLieferschein);

            cylatroLieferscheinposList teilListe = new cylatroLieferscheinposList();
            teilListe.fillListFromDB(positionsQuery, true);

            positionsList.AddRange(teilListe);


            teilListe = new cylatroLieferscheinposList();

            // Second query: positions split through tLieferscheinPosBestellpos, with
            // kLieferscheinPos NULL and the linked quantity as fAnzahl. The gross total is
            // prorated by quantity; for example, 30.00 for 3 units with 1 unit linked gives 30 * 1
            // / 3 = 10.00.
            positionsQuery = string.Format(
                "SELECT  NULL AS kLieferscheinPos, lpb.kLieferscheinposBestellpos, v.kVersand, l.kLieferschein, pos.kArtikel, pos.cArtNr pj_cArtNr, pos.cName pj_cName, pos.cHinweis pj_cHinweis,  lpb.fAnzahl pj_fAnzahl, pos.fMwSt pj_fMwSt, pos.fEinzelpreis pj_fEinzelpreis, pos.fBruttoVKEinzeln pj_fBruttoVKEinzeln, pos.fVKMwStEinzeln pj_fVKMwStEinzeln, pos.cUnique pj_cUnique, pos.kKonfigitem pj_kKonfigitem, pos.kKonfigitemAsso pj_kKonfigitemAsso, (pos.fInetBruttogesamt * lpb.fAnzahl/pos.fAnzahl) pj_fBruttogesamt, pos.fInetgesamt pj_fInetgesamt, pos.cClassName pj_cClassName, pos.cEinheit pj_cEinheit, pos.cFulfillmentText pj_cFulfillmentText, cCoBezeichnung  FROM `tLieferscheinpos` pos INNER JOIN `tLieferscheinPosBestellpos` lpb ON lpb.kLieferscheinPos = pos.kLieferscheinPos INNER JOIN `tlieferschein` l ON (l.kLieferschein = pos.kLieferschein) INNER JOIN `tversand` v ON (v.`tLieferschein_kLieferschein` = l.`kLieferschein`) WHERE l.kLieferschein = '{0}'",
                kLieferschein);

            teilListe.fillListFromDB(positionsQuery, true);
            positionsList.AddRange(teilListe);

            foreach (cylatroLieferscheinpos pos in positionsList)
            {
                // Each position gets a cGesendetTotal member. A configuration item (kArtikel 0
                // with a kKonfigitem) shows "-". Otherwise a positive count is shown as "<count>
                // x", so 3 becomes "3 x".
                pos.addOrSetMember("cGesendetTotal", "", System.Data.SqlDbType.Int);

                if (pos.getInt("kArtikel") == 0 && !string.IsNullOrEmpty(pos.get("kKonfigitem", true)))
                    pos.set("cGesendetTotal", "-");

                else if (pos.getInt("cGesendetTotal") > 0)
                    pos.set("cGesendetTotal", String.Format("{0} x", pos.getInt("cGesendetTotal")));
            }

            // Sets the rows directly, so the list's own SQL and its filters play no part in what
            // is shown here.
            positionenListView.setDataObjectList(positionsList);


            // Reloads the tracking list, whose filter box now holds the cLS of the selected note,
            // or "0".
            artikelVerfolgungListView.refreshData();
        }
        private void closeButton_Click(object sender, EventArgs e)
        {
            // Closes with DialogResult.Abort, so a caller showing this form as a dialog can tell
            // this kind of close apart.
            DialogResult = System.Windows.Forms.DialogResult.Abort;
            Close();
        }

        /// <summary>
        /// Needs at least one delivery note selected. For each one it collects the keys the message
        /// dialog needs, then shows that dialog modally and disposes it.
        /// </summary>
        private void benachrichtigenButton_Click(object sender, EventArgs e)
        {
            if (lieferscheinListView.SelectedIndices.Count == 0)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                MessageBoxIcon icon = MessageBoxIcon.Error;

                cylatroMessageBox.Show(
                    "Bitte wählen Sie mindestens einen Lieferschein aus, zu welchem Sie benachrichtigen möchten!",
                    buttons, icon, MessageBoxDefaultButton.Button1);

                return;
            }

            var f2 = new NachrichtVersenden(false, false);

            List<cylatroObject> datenListe = new List<cylatroObject>();
            foreach (cylatroObject obj in lieferscheinListView.SelectedCYLATROObjects)
            {
                cylatroObject daten = new cylatroObject();

                daten.addOrSetMember("kBestellung", obj.get("tBestellungen_kBestellung", true),
                    System.Data.SqlDbType.Int);
                daten.addOrSetMember("kLieferschein", obj.get("kLieferschein", true), System.Data.SqlDbType.Int);
                daten.addOrSetMember("kKunde", obj.get("tKunde_kKunde", true), System.Data.SqlDbType.Int);

                //Vollen Versand holen
                cylatroVersandList versList = new cylatroVersandList();
                // Uses only the first shipment of the delivery note; when there is none, kVersand
                // is left out of this entry.
                versList.fillByLieferschein(obj.getInt("kLieferschein"));

                if (versList.lObject.Count > 0)
                {
                    daten.addOrSetMember("kVersand", versList[0].kVersand.ToString(),
                        System.Data.SqlDbType.Int);
                }
                //Ende Versand holen


                //Vollen Zahlungseingang holen

                cylatroZahlungList zahlungList = new cylatroZahlungList();
                // Uses only the first payment of the order. kZahlung is stored as VarChar, unlike
                // the Int keys next to it.
                zahlungList.fillByBestellung(obj.getInt64("tBestellungen_kBestellung"));

                if (zahlungList.lObject.Count > 0)
                {
                    daten.addOrSetMember("kZahlung", zahlungList[0].kZahlung.ToString(),
                        System.Data.SqlDbType.VarChar);
                }
                //Ende holen Zahlungseingang

                daten.addOrSetMember("kAdresse", obj.get("kRechnungsadresse", true), System.Data.SqlDbType.Int);

                datenListe.Add(daten);
            }

            f2.PushDataList(datenListe);
            f2.ShowDialog();
            f2.Dispose();
        }

        /// <summary>
        /// Opens the selected delivery note in its own modal window, only when exactly one row is
        /// selected. The window is disposed after it closes.
        /// </summary>
        private void lieferscheinListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lieferscheinListView.SelectedIndices.Count == 1)
            {
                cylatroObject selected = lieferscheinListView.SelectedCYLATROObjects.lObject[0];

                LieferscheinGUI lieferscheinGui =
                    new LieferscheinGUI(selected.getInt("kLieferschein"));
                lieferscheinGui.ShowDialog();
                lieferscheinGui.Dispose();
            }
        }

        /// <summary>
        /// The menu item has no Click handler of its own. The menu dispatches by item name, so
        /// renaming zahlungsaviseMenuItem would silently stop this action.
        /// </summary>
        private void artikelVerfolgungContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "zahlungsaviseMenuItem") Zahlungsavisenversand();
        }


        /// <summary>
        /// Highlights the positions of the selected shipment. The first loop resets every row: it
        /// restores the cGesendetTotal text in the column "cGesendet" when that header exists
        /// (index &gt;= 0), the list background colour, and per-subitem styling.
        /// </summary>
        private void artikelVerfolgungListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = positionenListView.getHeaderIndex("cGesendet");

            for (int i = 0; i < positionenListView.Items.Count; i++)
            {
                var item = positionenListView.getLVI(i);
                cylatroObject cylatroObj = (cylatroObject) item.Tag;
                if (index >= 0) item.SubItems[index].Text = cylatroObj.get("cGesendetTotal", true);
                item.BackColor = positionenListView.BackColor;
                item.UseItemStyleForSubItems = false;
            }

            // With one tracking row selected, the shipment is loaded, and every shipment position
            // is compared with every list row on kLieferscheinPos. For example, a total "3 x" with
            // 2 sent in this shipment shows "3 x (2)".
            if (artikelVerfolgungListView.SelectedIndices.Count == 1)
            {
                cylatroObject selected = artikelVerfolgungListView.SelectedCYLATROObjects[0];


                cylatroVersand versand = new cylatroVersand();
                versand.fillFromDB(selected.getInt("kVersand"));

                foreach (cylatroVersandpos versandPos in versand.Positionen)
                for (int y = 0; y < positionenListView.Items.Count; y++)
                {
                    ListViewItem positionItem = positionenListView.getLVI(y);
                    cylatroObject cylatroObj = (cylatroObject) positionItem.Tag;
                    if (cylatroObj.getInt("kLieferscheinPos") == versandPos.kLieferscheinPos)
                    {
                        if (index >= 0) positionItem.SubItems[index].Text = string.Format("{0} ({1})", cylatroObj.get("cGesendetTotal", true), versandPos.fAnzahl);
                        // Item-level styling is switched on here, so the green background covers
                        // the whole row rather than only the first cell.
                        positionItem.UseItemStyleForSubItems = true;
                        positionItem.BackColor = Color.LightGreen;
                    }
                }
            }

            positionenListView.Refresh();
            // The tracking list has MultiSelect off, so "more than zero" here means exactly one
            // selected row, which is the case Zahlungsavisenversand acts on.
            zahlungsaviseButton.Enabled = artikelVerfolgungListView.SelectedIndices.Count > 0;
        }

        private void zahlungsaviseButton_Click(object sender, EventArgs e)
        {
            Zahlungsavisenversand();
        }

        /// <summary>
        /// Opens the order of the first selected delivery note through the connector, tagged as
        /// coming from the shipping window. A kBestellung of 0 or less shows a notice instead.
        /// </summary>
        private void auftragBearbeitenMenuItem_Click(object sender, EventArgs e)
        {
            if (lieferscheinListView.SelectedCYLATROObjects.Any())
            {
                if (lieferscheinListView.SelectedCYLATROObjects[0].getInt("kBestellung") > 0)
                    CppConnector.Instance.AuftragBearbeiten(lieferscheinListView.SelectedCYLATROObjects[0].getInt("kBestellung"),
                        SourceWindow.Versand);
                else
                    cylatroMessageBox.Show(
                        "Der Lieferschein ist keinem Auftrag zugeordnet. Eventuell ist der Auftrag bereits gelöscht.",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Both the menu entry and the double-click hand the positions list to the same shared
        /// helper, which opens the article.
        /// </summary>
        private void artikelOeffnenMenuItem_Click(object sender, EventArgs e)
        {
            Versandverwaltung.openArtikelAusPositionen(positionenListView);
        }

        private void positionenListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Versandverwaltung.openArtikelAusPositionen(positionenListView);
        }

        /// <summary>
        /// Puts each text box back to its placeholder (initialValue) and resets the shipped-on date
        /// filter.
        /// </summary>
        private void filterZuruecksetzenButton_Click(object sender, EventArgs e)
        {
            notizTextBox.Text = notizTextBox.initialValue;
            plzOrtTextBox.Text = plzOrtTextBox.initialValue;
            kundengruppeTextBox.Text = kundengruppeTextBox.initialValue;
            kundenNrTextBox.Text = kundenNrTextBox.initialValue;
            zeitraumTextBox.Text = zeitraumTextBox.initialValue;
            nameTextBox.Text = nameTextBox.initialValue;
            rechnungsNrTextBox.Text = rechnungsNrTextBox.initialValue;

            versendetAmFilter.reset();
        }

        #endregion
    }
}
