/*
 * Provides a WPF view for moving stock of an article from one storage place to another inside the
 * current warehouse. Typing an article number, a place prefix or a batch, or changing a list
 * filter, rebuilds one SQL query in loadWarenlagerEingaenge and hands it to the list. Booking runs
 * in a fixed order: Button_Buchen_Click checks the comment rule, then mengePruefen validates the
 * selected row and quantity and stores the row in oSelectedObject. The parsed quantity goes into
 * fBuchungsMenge and a place-selection overlay opens. When that overlay closes,
 * oUmlagerung_cylatroLagerPlatzClosed books the move from these two fields and adds a history
 * entry.
 */
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using lormeDor;
using mellaRel;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.Intern
{
    public partial class Umlagerung : BaseView
    {
        /// <summary>
        /// Row that last passed mengePruefen, read by the close handler of the place dialog; it is
        /// set to null when the dialog closes without a usable place.
        /// </summary>
        private cylatroObject oSelectedObject = new cylatroObject();
        /// <summary>
        /// Quantity parsed in Button_Buchen_Click after validation; the close handler books it and
        /// prints it in the history text.
        /// </summary>
        private decimal fBuchungsMenge = 0;
        /// <summary>
        /// Current filter selections, replaced in lvArtikel_FilterChanged; it starts as a fresh
        /// instance so loadWarenlagerEingaenge has an object to read before any filter is set.
        /// </summary>
        private SearchItem oSearchItem = new SearchItem();

        public Umlagerung(MainView oMain) : base(oMain)
        {
            InitializeComponent();

            lvWarenlagerEingaenge.ConfigurationElementId = 360;

            // Batch and MHD columns stay visible only when the warehouse option for that feature
            // equals 1.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen != 1)
                lvWarenlagerEingaenge.HideHeader("SELCharge");

            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD != 1)
                lvWarenlagerEingaenge.HideHeader("dMHD");

            this.InitializeFilter();

            InitialFocus = this.tbArtikelNr;

            // The batch box follows the same option, and loadWarenlagerEingaenge also checks it
            // before filtering on the box's text.
            tbCharge.Visibility = GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 1 ? Visibility.Visible : Visibility.Collapsed;

            // Starts with an empty query; the real query comes from loadWarenlagerEingaenge when a
            // text box or filter changes.
            lvWarenlagerEingaenge.Initialize("", "", 120, true, System.ComponentModel.ListSortDirection.Ascending);

            // Fills the history bar from the database when the view is created.
            this.aktualisiereAktionsleiste();

        }

        ~Umlagerung()
        {
            // Removes the two handlers attached in InitializeFilter.
            this.lvWarenlagerEingaenge.OpenFilters -= this.lvWarenlagerEingaenge_OpenFilters;
            this.lvWarenlagerEingaenge.FilterChanged -= this.lvArtikel_FilterChanged;
        }

        private void InitializeFilter()
        {
            this.lvWarenlagerEingaenge.OpenFilters += this.lvWarenlagerEingaenge_OpenFilters;
            this.lvWarenlagerEingaenge.FilterChanged += this.lvArtikel_FilterChanged;
        }

        private void lvWarenlagerEingaenge_OpenFilters(object sender, EventArgs e)
        {
            this.FillFilter();
        }

        /// <summary>
        /// Registers the three combo box filters the first time the filter panel opens; once the
        /// filter is no longer empty, later openings return at once and skip the database queries.
        /// </summary>
        private void FillFilter()
        {
            if (!lvWarenlagerEingaenge.IsFilterEmpty)
                return;

            // These values are read back by the switch in loadWarenlagerEingaenge: 1 needs nMHD >
            // 0, 2 needs nCharge > 0, 3 needs both zero, 4 needs cLagerArtikel 'Y', and 0 adds no
            // condition.
            lvWarenlagerEingaenge.RegisterComboBoxFilter("cbMHDCharge", new List<ComboBoxItem>()
            {
                new ComboBoxItem("Alle Artikel","0"),
                new ComboBoxItem("Mit MHD","1"),
                new ComboBoxItem("Mit Charge","2"),
                new ComboBoxItem("Mit Seriennummer","4"),
                new ComboBoxItem("Ohne MHD/Charge","3"),
            });

            List<ComboBoxItem> warenGruppen = new List<ComboBoxItem>();
            var oWaren = new cylatroWarengruppeList();
            oWaren.fillListFromDB("SELECT * FROM tWarengruppe ORDER BY cName");
            // "0" adds no condition and "-1" keeps only articles whose kWarengruppe is null or 0;
            // every other value is a real group key.
            warenGruppen.Add(new ComboBoxItem("Alle Warengruppen", "0"));
            warenGruppen.Add(new ComboBoxItem("Keine Warengruppe", "-1"));
            warenGruppen.AddRange(oWaren.Select(oWarengruppe => new ComboBoxItem(oWarengruppe.cName, oWarengruppe.kWarengruppe.ToString())));
            lvWarenlagerEingaenge.RegisterComboBoxFilter("cbWarengruppe", warenGruppen);

            var kategorien = new List<ComboBoxItem>();
            cylatroKategoriespracheList oKategorien = new cylatroKategoriespracheList();
            // Category names come from the language marked with nStandard = 1 in tSpracheUsed.
            oKategorien.fillListFromDB(@"SELECT tKategorieSprache.* FROM tKategorieSprache 
JOIN tSpracheUsed ON nStandard = 1 AND tKategorieSprache.kSprache = tSpracheUsed.kSprache
ORDER BY tKategorieSprache.cName");
            kategorien.Add(new ComboBoxItem("Alle Kategorien", "0"));
            kategorien.AddRange(oKategorien.Select(oKategorie => new ComboBoxItem(oKategorie.cName, oKategorie.kKategorie.ToString())));
            lvWarenlagerEingaenge.RegisterComboBoxFilter("cbKategorie", kategorien);
        }

        /// <summary>
        /// Clears the history bar and rebuilds it from the stored moves of the current warehouse,
        /// pushing entries from the last list element back to the first.
        /// </summary>
        public void aktualisiereAktionsleiste()
        {
            this.ClearHistory();
            cylatroWarenlagereinganghistorieList historien = new cylatroWarenlagereinganghistorieList();
            historien.getWarenlagerEingaengeForWMSUmlagerung(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            for (int i = historien.Count - 1; i >= 0; i--)
            {
                erstelleHistoryEintrag(historien[i].GetStringOrDefault("cArtNr"), historien[i].GetStringOrDefault("fAnzahl"), historien[i].GetStringOrDefault("StartPlatz"), historien[i].GetStringOrDefault("ZielPlatz"), historien[i].dZeitstempel);
            }
        }

        /// <summary>
        /// Builds the German history sentence and pushes it under the relocation type; it serves
        /// both for stored moves and for new bookings, which pass DateTime.Now.
        /// </summary>
        public void erstelleHistoryEintrag(string cArtNr, string cAnzahl, string cWarenlagerPlatz, string cWarenlagerPlatzZiel, DateTime dZeitStempel)
        {
            string cText =
                    String.Format("Artikel {0} wurde mit Menge {1} von {2} nach {3} umgelagert."
                    , cArtNr //Artikelnummer
                    , cAnzahl //Menge
                    , cWarenlagerPlatz //Quelle
                    , cWarenlagerPlatzZiel); //Ziel

            PushHistory(cText, dZeitStempel, zenreNo.Typ.UmlagernUndEtikettendruck, true);
        }

        /// <summary>
        /// Doubles single quotes so the input stays inside a SQL string literal; null becomes an
        /// empty string. For example O'Neil becomes O''Neil. The LIKE wildcards % and _ are left as
        /// typed.
        /// </summary>
        private static string maskiereSqlText(string cWert)
        {
            return (cWert ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Joins the select list, the FROM/JOIN part, the WHERE part and the GROUP BY into one
        /// query and re-initializes the list with it, sorted by article number and then storage
        /// place.
        /// </summary>
        public void loadWarenlagerEingaenge()
        {
            // Columns with the SEL prefix match list headers such as SELCharge. cCharge repeats
            // the batch under a plain name for code to read. ItemState is 'Error' for places with
            // nStatus 2, which mengePruefen rejects.
            string cQuery = string.Format(
                                    @"select tArtikel.kArtikel, tWarenlagerplatz.kWarenlagerplatz,tArtikel.cTeilbar,tArtikel.cLagerArtikel, tArtikel.cName as SELArtikelname, tArtikel.cArtNr as SELArtikelnummer, tGebinde.cEAN as SELGebindeEAN, tArtikel.cEinheit, tArtikel.cBarcode,
                                                tWarenlagerplatz.cName as SELStellplatz, SUM(tWarenlagerEingang.fAnzahlAktuell) as fMenge, 
                                                ISNULL(SUM(fAnzahlReserviertPickpos),0) fReserviert,
                                                MAX(tWarenlagerEingang.dMHD) as dMHD,
                                                tWarenLagerEingang.cChargenNr SELCharge,
                                                tWarenLagerEingang.cChargenNr as cCharge,
                                                SUM(tArtikel.nMHD) as SELIsMHD, SUM(tArtikel.nCharge) as SELIsCharge, isnull(tGebinde.fAnzahl,0) as SELGebindeAnzahl,
                                                tWarenlagerPlatz.nStatus  , CASE WHEN tWarenlagerPlatz.nStatus = 2 THEN 'Error' END AS ItemState "
            );

            // An article matches when any active entry in tArtikelSpeicher starts with the typed
            // text. tGebinde joins only when its EAN or UPC equals the whole text, so packaging
            // columns are filled only for a scanned packaging code.
            string cQuerySearch = string.Format(
                                    @" from  vWMSArtikel tartikel
                                                LEFT JOIN twarenlagereingang ON tArtikel.kArtikel = twarenlagereingang.kartikel 
                                                LEFT JOIN tWarenlagerPlatz ON tWarenlagerPlatz.kWarenlagerPLatz = tWarenlagerEingang.kWarenlagerPlatz
                                                LEFT JOIN tGebinde ON tGebinde.kArtikel = tArtikel.kArtikel AND (tGebinde.cEAN = '{0}' OR tGebinde.cUPC = '{0}')
                                                JOIN (
                                                SELECT distinct kArtikel
                                                FROM tArtikelSpeicher
                                                WHERE tArtikelSpeicher.cNummer LIKE '{0}%'
                                                AND tArtikelSpeicher.nAktiv = 1) auswahl ON tartikel.kArtikel = auswahl.kArtikel 
                                                ",
                                                    maskiereSqlText(tbArtikelNr.Text.Trim()));

            // Only a positive category key adds the inner join, which then keeps just the articles
            // in that category.
            int nKategorieId = oSearchItem.Get("cbKategorie").asInt();
            if (nKategorieId > 0)
            {
                cQuerySearch +=
                    $" join tkategorieartikel on tartikel.kArtikel = tkategorieartikel.kArtikel and tkategorieartikel.kKategorie = {nKategorieId} ";
            }

            // These conditions on tWarenlagerPlatz and the receipt quantity drop the NULL rows of
            // the LEFT JOINs. Only receipts with current quantity above zero on places of the
            // current warehouse remain.
            string cWhere = string.Format(
                                    @" WHERE tWarenlagerPlatz.cName like '{0}%' and fAnzahlAktuell > 0 and twarenlagerplatz.kwarenlager = {1} ",
                                     maskiereSqlText(tbWarenlagerPlatz.Text.Trim()), GlobalWMS.Instance.cylatroWarenlager.kWarenLager
            );

            // Charge
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 1 && !string.IsNullOrWhiteSpace(tbCharge.Text))
                cWhere += string.Format("AND tWarenlagerEingang.cChargenNr like '%{0}%' ", maskiereSqlText(tbCharge.Text));

            // Maps the group filter: a positive key matches that group, -1 matches no group, and 0
            // adds nothing.
            int warengruppe = oSearchItem.Get("cbWarengruppe").asInt();
            if (warengruppe > 0)
            {
                cWhere += String.Format(" and isnull(tArtikel.kWarengruppe,0) = {0} ", warengruppe);
            } else if (warengruppe == -1)
            {
                cWhere += String.Format(" and isnull(tArtikel.kWarengruppe,0) = 0 ");
            }

            // Any value other than 1 to 4, including 0, adds no condition.
            int mhdCharge = oSearchItem.Get("cbMHDCharge").asInt();
            switch (mhdCharge)
            {
                case 1:
                    cWhere += " and tArtikel.nMHD > 0 ";
                    break;
                case 2:
                    cWhere += " and tArtikel.nCharge > 0 ";
                    break;
                case 3:
                    cWhere += " and tArtikel.nCharge = 0 and tArtikel.nMHD = 0 ";
                    break;
                case 4:
                    cWhere += " and tArtikel.cLagerArtikel = 'Y' ";
                    break;
            }

            // MHD is grouped by calendar day through CONVERT style 112 (yyyymmdd), and the select
            // takes MAX(dMHD) within that day. Two receipts on one place with the same batch and
            // MHD dates 10:00 and 15:00 of one day give one row showing 15:00.
            string cGroupBy = String.Format(
                                @" GROUP BY tArtikel.kArtikel, tWarenlagerplatz.kWarenlagerplatz,tArtikel.cTeilbar,tArtikel.cLagerArtikel, tArtikel.cEinheit, tArtikel.cBarcode, tArtikel.cName, tArtikel.cArtNr, tWarenlagerplatz.cName, CONVERT(char(8), tWarenlagerEingang.dMHD, 112), tWarenlagerEingang.cChargenNr, tGebinde.cEAN, tGebinde.fAnzahl,tWarenlagerPlatz.nStatus"
            );

            string cCompleteQuery = cQuery + cQuerySearch + cWhere + cGroupBy;

            lvWarenlagerEingaenge.Initialize(cCompleteQuery, "SELArtikelnummer, SELStellplatz", 120, true, System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>
        /// Prüfen ob gewünschte Menge vorhanden ist
        /// </summary>
        public int mengePruefen()
        {
            if (lvWarenlagerEingaenge.SelectedItem == null)
                return 202000060;

            // A failed parse leaves fMenge at 0, so non-numbers fall into the checks below.
            decimal.TryParse(tbMenge.Text, out decimal fMenge);

            // Eingabe zu lang, um als Zahl erkannt zu werden
            if (fMenge == 0)
            {
                // new decimal(-1, -1, -1, false, 0) is decimal.MaxValue, whose text has 29 digits.
                // A zero result from input at least that long gets its own code, while shorter
                // zero or unparsable input gets the next one.
                if (tbMenge.Text.Length >= new decimal(-1, -1, -1, false, 0).ToString().Length)
                    return 203000687;
            }

            // eine 0 ist nicht zulässig 
            if (fMenge == 0)
                return 202000062;

            // Reads the keys and the MHD/batch of the selected grouped row; an empty MHD becomes
            // "", matching what the close handler passes on.
            var oWE = new cylatroWarenlagereingangList();

            var artNr = ((cylatroObject)this.lvWarenlagerEingaenge.SelectedItem);
            var cArtikelnummer = artNr.GetStringOrDefault("SELArtikelnummer");
            var kArtikel = artNr.GetInt32OrDefault("kArtikel");
            var cWarenlagerPlatz = artNr.GetStringOrDefault("SELStellplatz");
            var kWarenlagerPlatzStartplatz = artNr.GetInt32OrDefault("kWarenlagerplatz");
            var cCharge = artNr.GetStringOrDefault("cCharge");
            var cTeilbar = artNr.GetStringOrDefault("cTeilbar");
            var cLagerArtikel = artNr.GetStringOrDefault("cLagerArtikel");
            DateTime dMHD = artNr.GetDateTimeOrDefault("dMHD");
            int nStatus = artNr.GetInt32OrDefault("nStatus");
            var cMHD = dMHD == DateTime.MinValue ? "" : dMHD.ToShortDateString();

            // Rows on places with status 2, shown as 'Error' in the list, cannot be moved.
            if (nStatus == 2)
                return 203000707;

            int nMenge;
            // A whole number is required unless the article is divisible (cTeilbar "Y") and
            // cLagerArtikel is not "Y". For example, 2.5 truncates to 2, 2 < 2.5, so the box is
            // cleared. A value beyond int range makes the cast throw, and the catch handles it.
            if (cTeilbar != "Y" || cLagerArtikel == "Y")
            {
                try
                {
                    nMenge = (int)fMenge;
                    if (nMenge < Convert.ToDecimal(fMenge))
                    {
                        this.tbMenge.Text = "";
                        return 202000061;
                    }

                }
                catch (Exception)
                {
                    this.tbMenge.Text = "";
                    return 203000687;
                }
            }
            // Loads the single receipts behind the grouped row, using the same article, place,
            // warehouse, MHD text and batch.
            oWE.getWarenlagerEingaengeForWMSUmbuchung(kArtikel, kWarenlagerPlatzStartplatz, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, cMHD, cCharge);
            if (!oWE.Any())
                return 202000058;

            // Adds up each receipt's quantity not reserved for picking, capped at the request. For
            // a request of 10 with free amounts 4 and 8, this gives 4 + 8 = 12, which passes; a
            // single receipt with 15 counts as 10.
            var fMengeReserviert = oWE.Sum(oEingang => (decimal)(oEingang.fAnzahl - oEingang.fAnzahlReserviertPickpos) > fMenge ? fMenge : (decimal)(oEingang.fAnzahl - oEingang.fAnzahlReserviertPickpos));

            if (fMengeReserviert < fMenge)
                return 202000034;
            // The row is stored only when every check passed, and Button_Buchen_Click reads it
            // next.
            this.oSelectedObject = ((cylatroObject)this.lvWarenlagerEingaenge.SelectedItem);
            return 0;
        }

        /// <summary>
        /// Wenn Lagerort im Dialog ausgewählt wurde, wird die Umlagerung ausgeführt.
        /// </summary>
        private void oUmlagerung_cylatroLagerPlatzClosed(cylatroLagerplatzClosed e)
        {
            //Wenn jemand einen Stellplatz ausgewählt hat, Buchung ausführen und wieder informieren
            if (e.ValuePK > 0 && this.oSelectedObject != null)
            {
                // Quellplatzinformationen
                int kArtikel = this.oSelectedObject.GetInt32OrDefault("kArtikel");
                int kWarenlagerplatz = this.oSelectedObject.GetInt32OrDefault("kWarenlagerplatz");
                string cCharge = this.oSelectedObject.GetStringOrDefault("cCharge");
                var dMHD = this.oSelectedObject.GetDateTimeOrDefault("dMHD");

                this.tbMenge.IsEnabled = true;

                // Same MHD text form as in mengePruefen: empty when the row has no date.
                var cMHD = dMHD == DateTime.MinValue ? "" : dMHD.ToShortDateString();

                // Bei Charge / MHD prüfen, ob der Zielplatz erlaubt ist
                if (dMHD > DateTime.MinValue || !string.IsNullOrWhiteSpace(cCharge))
                {
                    // The target check runs only for rows with an MHD or batch; a positive result
                    // shows its text and stops before any booking.
                    int nError = cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(kArtikel, e.ValuePK, cCharge, cMHD);

                    if (nError > 0)
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(nError), MessageType.Error, true);
                        return;
                    }
                }

                // Books fBuchungsMenge from the source place to the chosen place with the comment
                // text. Here a result above zero counts as success, unlike nError above.
                int fehler = WarenLagerBestandsBuchung.lagerPlatzUmlagern(kWarenlagerplatz, kArtikel, e.ValuePK, fBuchungsMenge, tbKommentar.Text, cCharge, cMHD, 0);
                if (fehler > 0)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000031), MessageType.Success, true);
                    // e.Value supplies the target place name shown in the history.
                    this.erstelleHistoryEintrag(this.oSelectedObject.GetStringOrDefault("SELArtikelnummer"), fBuchungsMenge.ToString(), this.oSelectedObject.GetStringOrDefault("SELStellplatz"), e.Value, DateTime.Now);

                    // Reloads the list so it shows the new quantities, then resets focus and
                    // quantity for the next scan.
                    loadWarenlagerEingaenge();
                    tbArtikelNr.Focus();
                    this.tbMenge.Text = "";
                }
                else
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000032), MessageType.Error, true);
                }
            }
            else
            {
                // Reached when no place was chosen (ValuePK not positive) or no row is stored; the
                // stored row is dropped.
                this.oSelectedObject = null;
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000033), MessageType.Error, true);
            }
        }

        /// <summary>
        /// Copies the row's article number and place into the search boxes and reloads the list.
        /// tbWarenlagerPlatz.HandledEvents is raised only during these steps.
        /// </summary>
        private void lvWarenlagerEingaenge_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvWarenlagerEingaenge.SelectedItem == null)
            {
                ShowMessage("Bitte wählen Sie eine Zeile aus.", MessageType.Error, false);
                return;
            }
            this.tbWarenlagerPlatz.HandledEvents = true;
            var oSelectedHis = ((cylatroObject)this.lvWarenlagerEingaenge.SelectedItem);
            this.tbArtikelNr.Text = oSelectedHis.GetStringOrDefault("SELArtikelnummer");
            this.tbWarenlagerPlatz.Text = oSelectedHis.GetStringOrDefault("SELStellplatz");
            this.loadWarenlagerEingaenge();
            this.tbWarenlagerPlatz.HandledEvents = false;
        }

        private void Button_Buchen_Click(object sender, RoutedEventArgs e)
        {
            // When the warehouse requires a comment for moves, an empty comment blocks booking and
            // moves focus to the comment box.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.IstKommentarPflichtUmlagerung && tbKommentar.Text.Length == 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000711), MessageType.Error, false);
                fr.SetFocus(tbKommentar);
                return;
            }

            int fehler = this.mengePruefen();
            if (fehler == 0)
            {
                // Parsing again succeeds because mengePruefen accepted a non-zero value from the
                // same text.
                decimal.TryParse(tbMenge.Text, out fBuchungsMenge);

                // Opens the place dialog for the validated article; its close event leads to the
                // booking.
                cylatroLagerplatz oLager = new cylatroLagerplatz(this.fr, this.oSelectedObject.GetInt32OrDefault("kArtikel"), cylatroLagerplatz.DialogOpenMode.Intern);
                oLager.cylatroLagerplatzClosed += this.oUmlagerung_cylatroLagerPlatzClosed;
                ShowOverlay(oLager, true, 750, ColorMode.Normal);
            }
            else
                ShowMessage(GlobalWMS.Instance.getFehlertext(fehler), MessageType.Error, false);
        }

        private void tbCharge_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadWarenlagerEingaenge();
        }

        private void tbWarenlagerPlatz_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Clears the selection before reloading, so the list drops a row that the new text no
            // longer matches.
            lvWarenlagerEingaenge.gvMain.UnselectAll();
            loadWarenlagerEingaenge();
        }

        private void lvWarenlagerEingaenge_DataLoaded(object sender, EventArgs e)
        {
            // When the query returns exactly one row, that row is selected so it can be booked at
            // once.
            if (((WMS.Controls.Base.VirtualListView)sender).VirtualListSize == 1)
                this.lvWarenlagerEingaenge.SelectedIndex = 0;
        }

        private void tbArtikelNr_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            lvWarenlagerEingaenge.gvMain.UnselectAll();
            loadWarenlagerEingaenge();
        }

        private void lvArtikel_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            // Keeps the new filter values for loadWarenlagerEingaenge, which reads them on every
            // reload.
            oSearchItem = e.Search;
            loadWarenlagerEingaenge();
        }

        private void cmArtikelKopieren(object sender, RoutedEventArgs e)
        {
            if (this.lvWarenlagerEingaenge.SelectedItem == null)
                return;
            cylatroObject artNr = ((cylatroObject)this.lvWarenlagerEingaenge.SelectedItem);
            // Copies the article number of the selected row to the clipboard; it does nothing when
            // no row is selected.
            Clipboard.SetText(artNr.GetStringOrDefault("SELArtikelnummer"));
        }
    }
}
