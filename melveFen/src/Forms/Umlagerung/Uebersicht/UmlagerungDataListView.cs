/*
 * Builds the column definitions and extra query columns for the stock-transfer overview grids, and
 * switches the grids between the Streckenlager article view and the pick list view. Each switch
 * method sets toolbar button visibility, swaps the upper list view for the one in lListViews with
 * the wanted ListViewID, and reconfigures the single positions list view with a new ID, header
 * list and overfill columns. The Create…Header methods return new header lists whose SQL
 * expressions feed the list views, and the Set…Overfill methods register key and flag columns
 * beside them. Both switch methods finish by hosting Model.CustomSqlControl in
 * elementHostCustomerSql.
 */
using CYLATRO.Database;
using CYLATRO.Wawi;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Ui;
using talteNor;
using talteNor.cylatroListViewEx;
using privaNix;
using melveFen.Forms.Umlagerung.Resources;
using melveFen.Models.MVCModels.Umlagerung;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO;
using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using System.Globalization;
using prireTec.classes.solsaTec;
using CYLATRO.Enums;

namespace melveFen.Forms.Umlagerung.Uebersicht
{
    public partial class UmlagerungDataListView : cylatroUserControl, ILocalizable
    {
        #region Ausgehende Umlagerungen

        /// <summary>
        /// Puts the overview into Streckenlager article mode: most action buttons are hidden, while
        /// the period picker and the FBA history button are shown.
        /// </summary>
        private void SwitchViewModeToStreckenlagerArtikel()
        {
            btnChangeUmlagerung.Visible = false;
            btnDeleteUmlagerung.Visible = false;
            btnWareneingang.Visible = false;
            btnUmlagerungAbschliessen.Visible = false;
            btnEinkaufsliste.Visible = false;
            btnWarenausgangAbschliessen.Visible = false;
            ctrlZeitraumPicker.Visible = true;
            btPacktisch.Visible = false;
            btnAusgabe.Visible = false;
            btnAusgabeLieferschein.Visible = false;
            btUmlagerungerstellen.Visible = false;
            btnFbaUmlagerungErstellen.Visible = false;
            btnFbaUmlagerungStatusAktualisieren.Visible = false;
            btAusliefern.Visible = false;
            btAufPickliste.Visible = false;
            btnWorkflow.Visible = false;
            btFBAHistorie.Visible = true;
            // The upper list view is swapped only when another view is active, so calling this
            // twice in a row keeps the current control and its layout slot. lListViews must hold a
            // view with this ID, because the found view is added straight into the layout.
            if (UmlagerungUebersichtListView.ListViewID != (int)CYLATROListViews.jlvUmlagerungStreckenlagerArtikel)
            {
                UmlagerungListeTableLayoutPanel.Controls.Remove(UmlagerungUebersichtListView);
                UmlagerungUebersichtListView = null;
                UmlagerungUebersichtListView = lListViews.Find(o => o.ListViewID == (int)CYLATROListViews.jlvUmlagerungStreckenlagerArtikel);
                // The swapped-in view goes into column 0, row 1 of the table layout, the cell the
                // removed view held.
                UmlagerungListeTableLayoutPanel.Controls.Add(UmlagerungUebersichtListView, 0, 1);
            }

            // An empty colour list is passed, so this mode sets no row colours through
            // setListViewColors.
            List<cylatroListViewExColor> lColors = new List<cylatroListViewExColor>();

            UmlagerungUebersichtListView.setListViewColors(lColors);
            // The positions list view is one control shared by all modes. Its old data is cleared
            // before its ID and header change, so rows from the previous mode are not shown under
            // the new columns.
            UmlagerungPositionenListView.ClearDataSet();

            UmlagerungPositionenListView.ListViewID = (int)CYLATROListViews.jlvUmlagerungStreckenlagerArtikelPositionen;
            // The header set comes from a field of the class; the overfill for this ID is set in
            // the next step, before the context menu is rebuilt.
            UmlagerungPositionenListView.setListViewHeader(StreckenLagerArtikelPositionenListViewHeader);

            SetStreckenlagerPosArtikelListViewOverfill();
            UmlagerungPositionenListView.RefreshContextMenu();

            // The text filter is hidden in this mode, unlike pick list mode, which shows it.
            txtUmlagerungFilter.Visible = false;

            elementHostCustomerSql.Child = Model.CustomSqlControl;
        }

        /// <summary>
        /// Puts the overview into pick list mode. The Ausliefern and Packtisch buttons are made
        /// visible but disabled here, and the period picker and the FBA history button are hidden.
        /// </summary>
        private void SwitchViewModeToPicklisten()
        {
            ctrlZeitraumPicker.Visible = false;
            btnChangeUmlagerung.Visible = false;
            btnDeleteUmlagerung.Visible = false;
            btnWareneingang.Visible = false;
            btnUmlagerungAbschliessen.Visible = false;
            btnEinkaufsliste.Visible = false;
            btnWarenausgangAbschliessen.Visible = false;
            btAufPickliste.Visible = false;
            btAusliefern.Enabled = false;
            btAusliefern.Visible = true;
            btPacktisch.Visible = true;
            btPacktisch.Enabled = false;
            btnAusgabe.Visible = false;
            btnAusgabeLieferschein.Visible = false;
            btUmlagerungerstellen.Visible = false;
            btnFbaUmlagerungErstellen.Visible = false;
            btnFbaUmlagerungStatusAktualisieren.Visible = false;
            btnWorkflow.Visible = false;
            btFBAHistorie.Visible = false;
            // Same swap as in Streckenlager mode: the layout changes only when the active upper
            // view does not already have the pick list ID.
            if (UmlagerungUebersichtListView.ListViewID != (int)CYLATROListViews.jlvUmlagerungPicklisten)
            {
                UmlagerungListeTableLayoutPanel.Controls.Remove(UmlagerungUebersichtListView);
                UmlagerungUebersichtListView = null;
                UmlagerungUebersichtListView = lListViews.Find(o => o.ListViewID == (int)CYLATROListViews.jlvUmlagerungPicklisten);
                UmlagerungListeTableLayoutPanel.Controls.Add(UmlagerungUebersichtListView, 0, 1);
            }

            // As in the other mode, an empty colour list is set, so no row colours are applied.
            List<cylatroListViewExColor> lColors = new List<cylatroListViewExColor>();

            UmlagerungUebersichtListView.setListViewColors(lColors);
            UmlagerungPositionenListView.ClearDataSet();

            // The positions view gets the pick list positions ID and header. The overfill is set
            // after the header and before RefreshContextMenu, in the same order as the other mode.
            UmlagerungPositionenListView.ListViewID = (int)CYLATROListViews.jlvUmlagerungPicklistenPositionen;
            UmlagerungPositionenListView.setListViewHeader(PicklistenPositionenListViewHeader);

            SetPicklistenPositionenListViewOverfill();
            UmlagerungPositionenListView.RefreshContextMenu();

            txtUmlagerungFilter.Visible = true;

            elementHostCustomerSql.Child = Model.CustomSqlControl;
        }

        /// <summary>
        /// Returns the columns for outgoing transfers. The second constructor argument is
        /// lHeader.Count, so each header's index follows the order of the Add calls (0, 1, 2, …),
        /// while the first argument values (1, 2, 44, 45, …) do not follow that order. Reordering
        /// the Add calls changes these indexes.
        /// </summary>
        private List<cylatroListViewExHeader> CreateAusgehendeUmlagerungListViewHeader()
        {
            List<cylatroListViewExHeader> lHeader = new List<cylatroListViewExHeader>();

            lHeader.Add(new cylatroListViewExHeader(1, lHeader.Count, Properties.Resources.HeaderNameErstelltam, "tAuftrag.dErstellt")
            {
                PropertyType = typeof(DateTime),
                DateFormat = cylatroListViewExHeader.DateTimeFormat.DateAndTime
            });

            lHeader.Add(new cylatroListViewExHeader(2, lHeader.Count, Properties.Resources.HeaderNameUmlagerung, "tAuftrag.cAuftragsNr")
            {
                Size = 87
            });

            // Counts all positions of the order, whatever their type. SqlAggregation is set on
            // this and on every other column here whose expression is an aggregate.
            lHeader.Add(new cylatroListViewExHeader(44, lHeader.Count, Properties.Resources.HeaderNamePos, "COUNT(tAuftragPosition.kAuftragPosition) AS AnzahlPos ")
            {
                Size = 52,
                SqlAggregation = true
            });

            // Only positions whose nType is in the listed set add their fAnzahl; any other type
            // adds 0. For example, a type 1 position with 3 pieces and a position of an unlisted
            // type with 5 pieces give AnzahlPos 2 but Gesamtmenge 3.
            lHeader.Add(new cylatroListViewExHeader(45, lHeader.Count, Properties.Resources.HeaderNameGesamtmenge, "SUM(CASE WHEN tAuftragPosition.nType IN (1,17,18,19,20) THEN tAuftragPosition.fAnzahl ELSE 0 END) AS Gesamtmenge")
            {
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                Size = 100,
                SqlAggregation = true
            });

            lHeader.Add(new cylatroListViewExHeader(42, lHeader.Count, Properties.Resources.HeaderNamePrioritaet, "tAuftrag.nLieferprioritaet")
            {
                Size = 66
            });

            lHeader.Add(new cylatroListViewExHeader(5, lHeader.Count, Properties.Resources.HeaderNameQuelllager, "tQuellLager.cName as QuelllagerName")
            {
                Size = 134
            });

            lHeader.Add(new cylatroListViewExHeader(7, lHeader.Count, Properties.Resources.HeaderNameZiellager, "tZielLager.cName as ZiellagerName")
            {
                Size = 132
            });


            // The query returns the ISO code of the target platform, and the value mapping built
            // below turns that code into a country display name in the grid.
            lHeader.Add(new cylatroListViewExHeader(99, lHeader.Count, Properties.Resources.HeaderNameZielmarktplatz, "pf_amazon_plattform.cIso AS FbaInboundCountryIso")
            {
                Size = 132,
                ValueMappings = GetZielmarkplatzValueMapping()

            });

            lHeader.Add(new cylatroListViewExHeader(15, lHeader.Count, Properties.Resources.HeadernameVersandart, "tVersandArt.cName")
            {
                Size = 125
            });
            // First and last name are joined with a space. With SQL Server's default null
            // handling, a NULL first or last name makes the whole value NULL.
            lHeader.Add(new cylatroListViewExHeader(8, lHeader.Count, Properties.Resources.HeaderNameZiellagerAnsprechpartner, "( Lieferadresse.cVorname + ' ' + Lieferadresse.cName ) as ZiellagerAnsprechpartner")
            {
                Size = 154
            });

            lHeader.Add(new cylatroListViewExHeader(20, lHeader.Count, Properties.Resources.HeadernameZiellagerTelefon, "Lieferadresse.cTel")
            {
                Size = 122
            });

            // The lowest nStatus among the pick positions decides the label. For example,
            // positions at 20 and 40 give MIN 20 and the label 'Gepickt'. Any minimum outside 5,
            // 10, 20, 30 and 40 shows an empty string.
            lHeader.Add(new cylatroListViewExHeader(16, lHeader.Count, Properties.Resources.HeadernamePicklistenStatus, "CASE MIN(PickPosStatus.nStatus) WHEN 5 THEN 'Schwebend' WHEN 10 THEN 'Angelegt'  WHEN 20 THEN 'Gepickt'  WHEN 30 THEN 'In Box'  WHEN 40 THEN 'Abgeschlossen' ELSE '' END AS Status")
            {
                Size = 123,
                SqlAggregation = true
            });

            lHeader.Add(new cylatroListViewExHeader(13, lHeader.Count, Properties.Resources.HeaderNameAnmerkung, "tAuftragText.cAnmerkung")
            {
                Size = 247
            });

            // Headers with StdVisible = false are set up here but not marked as shown by default.
            lHeader.Add(new cylatroListViewExHeader(14, lHeader.Count, Properties.Resources.HeadernameExterneBestellNr, "tAuftrag.cExterneAuftragsnummer")
            {
                Size = 150,
                StdVisible = false
            });

            lHeader.Add(new cylatroListViewExHeader(34, lHeader.Count, Properties.Resources.HeaderNameDruckAm, "tAuftragEckdaten.dGedruckt")
            {
                Size = 150,
                StdVisible = false
            });

            lHeader.Add(new cylatroListViewExHeader(35, lHeader.Count, Properties.Resources.HeaderNameEmailAm, "tAuftragEckdaten.dGemailt")
            {
                Size = 150,
                StdVisible = false
            });

            lHeader.Add(new cylatroListViewExHeader(37, lHeader.Count, Properties.Resources.HeadernameZusatzgewicht, "tAuftrag.fZusatzGewicht")
            {
                RoundHeader = true,
                RoundAnzahlStellen = 4,
                StdVisible = false
            });

            lHeader.Add(new cylatroListViewExHeader(38, lHeader.Count, Properties.Resources.HeaderNameVorLieferdatum, "tAuftrag.dVoraussichtlichesLieferdatum")
            {
                PropertyType = typeof(DateTime),
                DateFormat = cylatroListViewExHeader.DateTimeFormat.Date,
                StdVisible = false
            });
            // Age in whole days since creation. An order created 10 days ago shows 10, and a NULL
            // dErstellt falls back to GETDATE() and gives 0.
            lHeader.Add(new cylatroListViewExHeader(40, lHeader.Count, Resources.UmlagerungenResources.UmlagerungDataListView_CreateAusgehendeUmlagerungListViewHeader_Name_AlterAuftragTage, "DATEDIFF(dd, ISNULL(tAuftrag.dErstellt, GETDATE()), GETDATE()) AS nAlter")
            {
                Size = 150,
                StdVisible = false
            });

            // A kRueckhalteGrund of 999 shows 'Nein'. Any other value shows 'Ja' only when the
            // target warehouse has nFulfillment 2, and an empty string otherwise.
            lHeader.Add(new cylatroListViewExHeader(41, lHeader.Count, Properties.Resources.HeaderRueckhaltegrund, "CASE WHEN tAuftrag.kRueckhalteGrund = 999 THEN 'Nein' ELSE CASE WHEN tZiellager.nFulfillment = 2 THEN 'Ja' ELSE '' END END AS RueckhalteGrund")
            {
                Size = 150,
                StdVisible = false
            });

            // kStreckenLager 0 shows 'Direkt'. Any other value, and NULL too, since NULL = 0 is
            // not true in SQL, falls to the ELSE branch and shows 'Streckenlager'.
            lHeader.Add(new cylatroListViewExHeader(43, lHeader.Count, Properties.Resources.HeaderUmlagerungsTyp, "CASE WHEN tUmlagerung.kStreckenLager = 0 THEN 'Direkt' ELSE 'Streckenlager' END AS UmlagerungsTyp")
            {
                Size = 100,
                StdVisible = false
            });

            return lHeader;
        }

        /// <summary>
        /// Builds a mapping from each country's two-letter ISO code to its display name for the
        /// Zielmarktplatz column. It asks _countryService for all countries each time the outgoing
        /// header list is created.
        /// </summary>
        private cylatroListViewExHeaderValueMapping GetZielmarkplatzValueMapping()
        {
            var oValueMapping = new cylatroListViewExHeaderValueMapping();
            var oCountryList = _countryService.GetAllCountries(null);

            foreach (var oCountry in oCountryList)
            {
                // Keys are ISOCode2 values, so they must match the format of
                // pf_amazon_plattform.cIso returned by the query for the mapping to apply.
                oValueMapping.pushValue(oCountry.ISOCode2, oCountry.DisplayName);
            }

            return oValueMapping;
        }

        /// <summary>
        /// Registers the key and flag columns for outgoing transfers, none of which appear in the
        /// outgoing header list. The list is cleared first, so repeated calls replace the entries
        /// instead of adding them again.
        /// </summary>
        private void SetAusgehendeUmlagerungListViewOverfill(cylatroListViewEx oListView)
        {
            oListView.SQLOverFill.Clear();
            oListView.SQLOverFill.Clear();
            oListView.SQLOverFill.Add("tAuftrag.kAuftrag");
            oListView.SQLOverFill.Add("tAuftrag.kRueckhalteGrund");
            oListView.SQLOverFill.Add("tUmlagerung.kUmlagerung");
            oListView.SQLOverFill.Add("tUmlagerung.kQuelllager");
            oListView.SQLOverFill.Add("tZiellager.nFulfillment");
            oListView.SQLOverFill.Add("tBestellungWMSFreigabe.nTeillieferungErlaubt");
            oListView.SQLOverFill.Add("tBestellungWMSFreigabe.nVorkommissionieren");
            oListView.SQLOverFill.Add("tBestellungWMSFreigabe.nSperre");
            oListView.SQLOverFill.Add("LetzterLieferschein.kLieferschein");
            oListView.SQLOverFill.Add("tUmlagerung.kStreckenLager");
        }

        /// <summary>
        /// Returns the position columns for outgoing transfers. The expressions are plain column
        /// names without table prefixes, and most quantity columns are typed double and rounded to
        /// two places.
        /// </summary>
        private List<cylatroListViewExHeader> CreateAusgehendeUmlagerungPositionenListViewHeader()
        {
            List<cylatroListViewExHeader> lHeader = new List<cylatroListViewExHeader>();
            lHeader.Add(new cylatroListViewExHeader(1, lHeader.Count, Properties.Resources.HeaderNameArtikelnr, "cArtNr")
            {
                Size = 100
            });
            lHeader.Add(new cylatroListViewExHeader(2, lHeader.Count, Properties.Resources.HeaderNameArtikelname, "cArtikelbezeichnung")
            {
                Size = 100
            });

            lHeader.Add(new cylatroListViewExHeader(3, lHeader.Count, Properties.Resources.HeaderNameAuftragsmenge, "fAuftragsmenge")
            {
                PropertyType = typeof(double),
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                Size = 150
            });
            lHeader.Add(new cylatroListViewExHeader(4, lHeader.Count, Properties.Resources.HeaderNameBereitsGeliefert, "fBereitsGeliefert")
            {
                PropertyType = typeof(double),
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                Size = 150
            });

            lHeader.Add(new cylatroListViewExHeader(5, lHeader.Count, Properties.Resources.HeaderNameOffeneAuftragsmenge, "fOffeneAuftragsmenge")
            {
                PropertyType = typeof(double),
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                Size = 170
            });

            lHeader.Add(new cylatroListViewExHeader(7, lHeader.Count, Properties.Resources.HeadernameLagerbestandStartlager, "fBestandStartlager")
            {
                PropertyType = typeof(double),
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                Size = 150
            });

            lHeader.Add(new cylatroListViewExHeader(8, lHeader.Count, Properties.Resources.HeadernameLagerbestandZiellager, "fBestandZiellager")
            {
                PropertyType = typeof(double),
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                Size = 150
            });

            lHeader.Add(new cylatroListViewExHeader(6, lHeader.Count, Properties.Resources.HeadernameLagerbestand, "fGesamtbestand")
            {
                PropertyType = typeof(double),
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                Size = 150
            });
            lHeader.Add(new cylatroListViewExHeader(14, lHeader.Count, Properties.Resources.HeadernameReserviert, "fReserviert")
            {
                PropertyType = typeof(double),
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                Size = 150
            });
            lHeader.Add(new cylatroListViewExHeader(15, lHeader.Count, Properties.Resources.HeaderNameZulauf, "fZulauf")
            {
                PropertyType = typeof(double),
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                Size = 150
            });
            // These text columns also set rounding properties, the same way as the numeric columns
            // above.
            lHeader.Add(new cylatroListViewExHeader(11, lHeader.Count, Properties.Resources.HeadernameBestandsführungAktiv, "cLagerartikel")
            {
                RoundHeader = true,
                Size = 150,
                RoundAnzahlStellen = 2
            });
            lHeader.Add(new cylatroListViewExHeader(10, lHeader.Count, Properties.Resources.HeadernameFreiposition, "cFreiposition")
            {
                RoundHeader = true,
                Size = 150,
                RoundAnzahlStellen = 2
            });
            lHeader.Add(new cylatroListViewExHeader(12, lHeader.Count, Properties.Resources.HeaderNameVariationsArtikel, "cVariationsartikel")
            {
                RoundHeader = true,
                Size = 150,
                RoundAnzahlStellen = 2
            });
            lHeader.Add(new cylatroListViewExHeader(13, lHeader.Count, Properties.Resources.HeadernameVariation, "cVariation")
            {
                RoundHeader = true,
                Size = 150,
                RoundAnzahlStellen = 2
            });

            // The license service is asked for the WMS status each time this list is built. The
            // picked quantity column is appended last, and only when that status is valid, so the
            // header count and the index of this column depend on the license.
            var wmsStatus = _licenseService.Request(new WmsRequest().Status());
            if (wmsStatus.IsValid)
            {
                // Unlike the other quantity columns in this list, this one is typed decimal.
                lHeader.Add(new cylatroListViewExHeader(16, lHeader.Count, Properties.Resources.HeaderNameAufPicklisten, "fGepickt")
                {
                    PropertyType = typeof(decimal),
                    RoundHeader = true,
                    RoundAnzahlStellen = 2,
                    Size = 150
                });
            }

            return lHeader;
        }

        #endregion

        #region Eingehende Umlagerungen

        /// <summary>
        /// Returns the columns for incoming transfers, read from tLieferantenBestellung and its
        /// positions. The running index again comes from lHeader.Count in Add order.
        /// </summary>
        private List<cylatroListViewExHeader> CreateEingehendeUmlagerungListViewHeader()
        {
            List<cylatroListViewExHeader> lHeader = new List<cylatroListViewExHeader>();

            lHeader.Add(new cylatroListViewExHeader(2, lHeader.Count, Properties.Resources.HeaderNameErstelltam, "tLieferantenBestellung.dErstellt")
            {
                Size = 135
            });

            lHeader.Add(new cylatroListViewExHeader(1, lHeader.Count, Properties.Resources.HeaderNameUmlagerung, "tLieferantenBestellung.cEigeneBestellnummer")
            {
                Size = 93
            });

            lHeader.Add(new cylatroListViewExHeader(15, lHeader.Count, Properties.Resources.HeadernameBezugsAuftragsnr, "tLieferantenBestellung.cBezugsAuftragsNummer")
            {
                Size = 178
            });

            lHeader.Add(new cylatroListViewExHeader(9, lHeader.Count, Properties.Resources.HeaderNameFremdbelegnr, "tLieferantenBestellung.cFremdbelegnummer")
            {
                Size = 134
            });

            // DISTINCT makes each supplier order position count once, even when it appears in
            // several joined rows, such as several goods receipts for one position.
            lHeader.Add(new cylatroListViewExHeader(11, lHeader.Count, Resources.UmlagerungenResources.UmlagerungDataListView_CreateEingehendeUmlagerungListViewHeader_Pos, "COUNT(DISTINCT tLieferantenBestellungPos.kLieferantenBestellungPos) AS AnzahlPositionen")
            {
                Size = 57,
                SqlAggregation = true
            });

            // Gesamtmenge and ProzentGeliefert are read as ready-made values from joined sources,
            // so their headers do not set SqlAggregation. MengeGeliefert sums the receipts and
            // does set it.
            lHeader.Add(new cylatroListViewExHeader(12, lHeader.Count, Properties.Resources.HeaderNameGesamtmenge, "Gesamtmenge.SummeGesamt")
            {
                PropertyType = typeof(double),
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                Size = 118
            });

            // ISNULL turns a missing receipt into 0.0, so a position with no receipt adds nothing
            // instead of NULL.
            lHeader.Add(new cylatroListViewExHeader(13, lHeader.Count, Properties.Resources.HeaderNameMengeGeliefert, "SUM(ISNULL(tWarenLagerEingang.fAnzahl, 0.0)) AS MengeGeliefert")
            {
                PropertyType = typeof(double),
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                Size = 116,
                SqlAggregation = true
            });

            lHeader.Add(new cylatroListViewExHeader(14, lHeader.Count, Properties.Resources.HeadernameProzentGeliefert, "ProzentGeliefert.Value")
            {
                RoundHeader = true,
                RoundAnzahlStellen = 0,
                Size = 82,
            });

            lHeader.Add(new cylatroListViewExHeader(3, lHeader.Count, Properties.Resources.HeaderNameStatus, "tLieferantenBestellung.nStatus")
            {
                Size = 164
            });

            // lHeader[lHeader.Count - 1] is the status header added just above, so this loop must
            // stay directly after that Add. Each key is the enum's integer value as an invariant
            // string; for example, a status with value 3 gets the key "3", matching the numeric
            // nStatus from the query.
            foreach (KeyValuePair<cylatroLieferantenbestellung.Status, string> oStatus in cylatroLieferantenbestellung.WEUmlagerungStatusList)
            {
                lHeader[lHeader.Count - 1].ValueMappings.pushValue(
                    ((int)oStatus.Key).ToString(CultureInfo.InvariantCulture),
                    oStatus.Value);
            }

            // A NULL, empty or whitespace-only internal comment is replaced by the order note, or
            // '' if there is none. Otherwise the comment and note are joined with a space, so
            // comment "A" with no note shows "A ".
            lHeader.Add(new cylatroListViewExHeader(8, lHeader.Count, Properties.Resources.HeaderNameKommentar, "CASE \r\n    WHEN ISNULL(LTRIM(RTRIM(tLieferantenBestellung.cInternerKommentar)), '') = '' \r\n        THEN ISNULL(tAuftragText.cAnmerkung, '')\r\n    ELSE tLieferantenBestellung.cInternerKommentar + ' ' + ISNULL(tAuftragText.cAnmerkung, '')\r\nEND AS cInternerKommentar")
            {
                Size = 400
            });

            lHeader.Add(new cylatroListViewExHeader(5, lHeader.Count, Properties.Resources.HeaderNameDruckAm, "tLieferantenBestellung.dGedruckt")
            {
                StdVisible = false
            });

            lHeader.Add(new cylatroListViewExHeader(6, lHeader.Count, Properties.Resources.HeaderNameEmailAm, "tLieferantenBestellung.dGemailt")
            {
                StdVisible = false
            });

            lHeader.Add(new cylatroListViewExHeader(7, lHeader.Count, Properties.Resources.HeaderNameFaxAm, "tLieferantenBestellung.dGefaxt")
            {
                StdVisible = false
            });

            // The start and target warehouse headers set no size or visibility, so they use the
            // header defaults.
            lHeader.Add(new cylatroListViewExHeader(16, lHeader.Count, Resources.UmlagerungenResources.UmlagerungDataListView_CreateEingehendeUmlagerungListViewHeader_Startlager, "Startlager.cName AS cStartlager"));

            lHeader.Add(new cylatroListViewExHeader(17, lHeader.Count, Resources.UmlagerungenResources.UmlagerungDataListView_CreateEingehendeUmlagerungListViewHeader_Ziellager, "Ziellager.cName AS cZiellager"));


            return lHeader;
        }

        /// <summary>
        /// Registers the keys and the fulfillment flag for incoming transfers. It is cleared first,
        /// so calling it again does not stack entries.
        /// </summary>
        private void SetEingehendeUmlagerungListViewOverfill(cylatroListViewEx oListView)
        {
            oListView.SQLOverFill.Clear();
            oListView.SQLOverFill.Add("tLieferantenBestellung.kLieferantenBestellung");
            oListView.SQLOverFill.Add("tUmlagerung.kUmlagerung");
            oListView.SQLOverFill.Add("tZiellager.nFulfillment");
        }

        /// <summary>
        /// Returns the position columns for incoming transfers. Delivered quantity is the only
        /// aggregated column in this list.
        /// </summary>
        private List<cylatroListViewExHeader> CreateEingehendeUmlagerungPositionenListViewHeader()
        {
            List<cylatroListViewExHeader> lHeader = new List<cylatroListViewExHeader>();
            lHeader.Add(new cylatroListViewExHeader(1, lHeader.Count, Properties.Resources.HeaderNameArtikelnr, "tLieferantenBestellungPos.cArtNr"));
            lHeader.Add(new cylatroListViewExHeader(2, lHeader.Count, Properties.Resources.HeaderNameLieferartikelnr, "tLieferantenBestellungPos.cLieferantenArtNr"));
            // The position's own name wins, and the article description name is used only when the
            // position name is NULL.
            lHeader.Add(new cylatroListViewExHeader(3, lHeader.Count, Properties.Resources.HeaderNameArtikelname, "COALESCE(tLieferantenBestellungPos.cName, tArtikelBeschreibung.cName) AS Name"));
            lHeader.Add(
                new cylatroListViewExHeader(4, lHeader.Count, Properties.Resources.HeaderNameAuftragsmenge, "tLieferantenBestellungPos.fMenge")
                {
                    PropertyType = typeof(double),
                    RoundHeader = true,
                    RoundAnzahlStellen = 2
                });
            lHeader.Add(
                new cylatroListViewExHeader(5, lHeader.Count, Properties.Resources.HeaderNameBereitsGeliefert, "SUM(tLieferantenBestellungPos.fMengeGeliefert) AS BereitsGeliefert")
                {
                    PropertyType = typeof(double),
                    SqlAggregation = true,
                    RoundHeader = true,
                    RoundAnzahlStellen = 2
                });
            lHeader.Add(new cylatroListViewExHeader(6, lHeader.Count, Properties.Resources.HeaderNameHinweis, "tLieferantenBestellungPos.cHinweis"));
            // ISNULL shows 0 for articles with no stock row in the start warehouse. The target
            // warehouse column below does the same.
            lHeader.Add(new cylatroListViewExHeader(7, lHeader.Count, Properties.Resources.HeadernameLagerbestandStartlager, "ISNULL(BestanStartLager.fBestand,0) AS BestanStartLager")
            {
                PropertyType = typeof(double),
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                Size = 150
            });
            lHeader.Add(new cylatroListViewExHeader(8, lHeader.Count, Properties.Resources.HeadernameLagerbestandZiellager, "ISNULL(BestandZielLager.fBestand,0) AS BestandZielLager")
            {
                PropertyType = typeof(double),
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                Size = 150
            });

            return lHeader;
        }
        #endregion

        /// <summary>
        /// Returns the columns for the Streckenlager article view. Quantity and age are aggregates
        /// (SUM and MAX), so rows with the same article and warehouse values can be combined into
        /// one line.
        /// </summary>
        private List<cylatroListViewExHeader> CreateStreckenlagerArtikelListViewHeader()
        {
            List<cylatroListViewExHeader> oHeader = new List<cylatroListViewExHeader>();

            oHeader.Add(new cylatroListViewExHeader(2, oHeader.Count, Properties.Resources.HeaderNameArtikelnr, "cArtNr")
            { Size = 120 });

            oHeader.Add(new cylatroListViewExHeader(1, oHeader.Count, Properties.Resources.HeaderNameArtikelname, "Artikelname")
            {
                Size = 250
            });

            oHeader.Add(new cylatroListViewExHeader(3, oHeader.Count, Properties.Resources.HeaderNameLager, "Lagername")
            {
                Size = 134
            });

            oHeader.Add(new cylatroListViewExHeader(4, oHeader.Count, Properties.Resources.HeaderNameAuftragsmenge, "SUM(Anzahl) as Anzahl")
            { 
                SqlAggregation = true,
                PropertyType = typeof(double),
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                Size = 146
            });

            // MAX takes the oldest interim storage value in the group, which is shown in days
            // according to the column title resource.
            oHeader.Add(new cylatroListViewExHeader(5, oHeader.Count, Resources.UmlagerungenResources.UmlagerungDataListView_CreateStreckenlagerArtikelListViewHeader_Max_unterwegs_seit__in_Tagen, "MAX(AeltesteZwischenlagerung) AS AeltesteZwischenlagerung")
            {
                Size = 400,
                SqlAggregation = true
            });

            return oHeader;
        }
    }
}
