/*
 * Books stock out of the current warehouse. Search text (article number, storage place, batch) and
 * list filters are turned into one SQL query, whose grouped stock rows fill a virtual list view.
 * The book button re-reads the matching goods receipts for the selected row and deducts the
 * entered quantity from them one after another, then writes a history line and sends a stock
 * update. kWarenlager is read once in the constructor and used by every query and booking.
 * oSearchItem is replaced on each filter change and read on every reload. Every text change in the
 * search boxes reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using WMS.Core;
using prireTec;
using prireTec.classes.solsaTec;
using WMS.Controls;
using WMS.Controls.Base;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.Intern
{
    /// <summary>
    /// Interaction logic for MinusBuchung.xaml
    /// </summary>
    public partial class MinusBuchung : BaseView
    {
        /// <summary>
        /// Warehouse key taken from GlobalWMS when the view is built; later changes of the global
        /// warehouse are not picked up by this view.
        /// </summary>
        Int32 kWarenlager;

        public ObservableCollection<cylatroWarenlagereingang> WarenlagerEingaenge { get; set; }
        /// <summary>
        /// Starts as an empty search item and is replaced by FilterChanged; loadWarenlagerEingaenge
        /// reads the cbKategorie, cbWarengruppe and cbMHDCharge values from it as integers.
        /// </summary>
        private Core.Hilfsklassen.SearchItem oSearchItem = new Core.Hilfsklassen.SearchItem();

        public MinusBuchung(MainView oMain)
            : base(oMain)
        {
            InitializeComponent();

            lvWarenlagerEingaenge.ConfigurationElementId = 356;

            kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
            // The batch and MHD columns stay visible only when the warehouse option is exactly 1;
            // any other value hides them.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen != 1)
            {
                lvWarenlagerEingaenge.HideHeader("SELCharge");
            }
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD != 1)
            {
                lvWarenlagerEingaenge.HideHeader("dMHD");
            }
            // Filter handlers are attached before the history bar is filled, so the first filter
            // open already finds FillFilter wired.
            InitializeFilter();

            aktualisiereAktionsleiste();

            // Uses the same option test as the SELCharge column and as the batch condition in
            // loadWarenlagerEingaenge, so the batch box only shows when batch search can apply.
            this.tbCharge.Visibility = GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 1 ? Visibility.Visible : Visibility.Collapsed;

            this.InitialFocus = this.tbArtikelNr;
        }

        #region FilterCode
        ~MinusBuchung()
        {
            lvWarenlagerEingaenge.OpenFilters -= lvWarenlagerEingaenge_OpenFilters;
            lvWarenlagerEingaenge.FilterChanged -= lvWarenlagerEingaenge_FilterChanged;
        }

        private void InitializeFilter()
        {
            lvWarenlagerEingaenge.OpenFilters += lvWarenlagerEingaenge_OpenFilters;
            lvWarenlagerEingaenge.FilterChanged += lvWarenlagerEingaenge_FilterChanged;
        }

        void lvWarenlagerEingaenge_OpenFilters(object sender, EventArgs e)
        {
            FillFilter();
        }

        /// <summary>
        /// Registers the three combo box filters only while the list's filter is still empty, so
        /// opening the filters again does not re-read product groups and categories from the
        /// database.
        /// </summary>
        private void FillFilter()
        {
            if (lvWarenlagerEingaenge.IsFilterEmpty)
            {
                // The item values are the codes matched by the switch in loadWarenlagerEingaenge:
                // 1 MHD articles, 2 batch articles, 4 articles with cLagerArtikel = 'Y', 3 neither
                // MHD nor batch, 0 no restriction.
                lvWarenlagerEingaenge.RegisterComboBoxFilter("cbMHDCharge", new List<ComboBoxItem>()
                {
                    new ComboBoxItem("Alle Artikel", "0"),
                    new ComboBoxItem("Mit MHD", "1"),
                    new ComboBoxItem("Mit Charge", "2"),
                    new ComboBoxItem("Mit Seriennummer", "4"), 
                    new ComboBoxItem("Ohne MHD/Charge", "3"),
                });

                List<ComboBoxItem> oItems = new List<ComboBoxItem>();
                cylatroWarengruppeList oWarengruppeList = new cylatroWarengruppeList();
                oWarengruppeList.fillListFromDB("SELECT * FROM tWarengruppe ORDER BY cName");
                oItems.Add(new ComboBoxItem("Alle Warengruppen", "0"));
                // "-1" is handled in loadWarenlagerEingaenge as "kWarengruppe is null or 0", while
                // "0" adds no condition at all.
                oItems.Add(new ComboBoxItem("Keine Warengruppe", "-1"));
                oItems.AddRange(oWarengruppeList.Select((oWarengruppe) => new ComboBoxItem(oWarengruppe.cName, oWarengruppe.kWarengruppe.ToString())));
                lvWarenlagerEingaenge.RegisterComboBoxFilter("cbWarengruppe", oItems);

                oItems = new List<ComboBoxItem>();
                cylatroKategoriespracheList oKategoryList = new cylatroKategoriespracheList();
                // Only category names in the language marked nStandard = 1 in tSpracheUsed are
                // offered; the item value is the category key.
                oKategoryList.fillListFromDB("SELECT tKategorieSprache.* FROM tKategorieSprache \r\n"
                                            + "JOIN tSpracheUsed ON nStandard = 1 AND tKategorieSprache.kSprache = tSpracheUsed.kSprache\r\n"
                                            + "ORDER BY tKategorieSprache.cName");
                oItems.Add(new ComboBoxItem("Alle Kategorien", "0"));
                oItems.AddRange(oKategoryList.Select((oKategorie) => new ComboBoxItem(oKategorie.cName, oKategorie.kKategorie.ToString())));
                this.lvWarenlagerEingaenge.RegisterComboBoxFilter("cbKategorie", oItems);
            }
        }
        #endregion //FilterCode

        public void Reload() { this.loadWarenlagerEingaenge(); }

        /// <summary>
        /// Builds the German history text: the minus-booking type gives an "ausgebucht" line, any
        /// other type an "eingebucht" line. Batch and MHD are appended only when present; an MHD
        /// equal to the short-date text of DateTime.MinValue counts as absent.
        /// </summary>
        public void erstelleHistoryEintrag(string cArtNr, string cAnzahl, string cWarenlagerPlatz, DateTime dZeitStempel, string cCharge, int kBuchungsart, string cMHD, string cBenutzer = "")
        {
            string cLogTemp;
            if (kBuchungsart == (int)cylatroBuchungsartBase.Buchungsart.kAuslagerungMinusbuchung)
            {
                cLogTemp = string.Format("Artikel {0} wurde mit Menge {1} von Platz {2} ausgebucht.", cArtNr, cAnzahl, cWarenlagerPlatz);
            }
            else
            {
                cLogTemp = string.Format("Artikel {0} wurde mit Menge {1} auf Platz {2} eingebucht.", cArtNr, cAnzahl, cWarenlagerPlatz);
            }
            if (!string.IsNullOrEmpty(cCharge))
            {
                cLogTemp += String.Format(" (Charge: {0})", cCharge);
            }
            if (!string.IsNullOrEmpty(cMHD) && (cMHD != DateTime.MinValue.ToShortDateString()))
            {
                cLogTemp += String.Format(" (MHD: {0})", cMHD);
            }
            this.PushHistory(cLogTemp, dZeitStempel, cBenutzer);
        }

        /// <summary>
        /// Rebuilds the history bar from the warehouse's bookings, walking the list from its last
        /// entry to its first, so entry 0 is pushed last. Quantities are shown as absolute values,
        /// so a negative booked amount appears positive.
        /// </summary>
        public void aktualisiereAktionsleiste()
        {
            this.ClearHistory();
            jallaZahistoryList oArtikelHistoryList = new jallaZahistoryList();
            oArtikelHistoryList.getWarenlagerEingaengeForWMSUmbuchung(kWarenlager);
            for (int i = oArtikelHistoryList.Count - 1; i >= 0; i--)
            {
                erstelleHistoryEintrag(
                    oArtikelHistoryList[i].GetStringOrDefault("cArtNr"),
                    Math.Abs(oArtikelHistoryList[i].fAnzahl).ToString(),
                    oArtikelHistoryList[i].GetStringOrDefault("Platz"),
                    oArtikelHistoryList[i].dGebucht,
                    oArtikelHistoryList[i].GetStringOrDefault("cChargenNr"),
                    oArtikelHistoryList[i].kBuchungsart,
                    oArtikelHistoryList[i].GetDateTimeOrDefault("dMHD").ToShortDateString(),
                    oArtikelHistoryList[i].GetStringOrDefault("cName")
                    );
            }
        }

        /// <summary>
        /// Assembles the list query from four parts (SELECT, FROM with joins, WHERE, GROUP BY) and
        /// hands it to the list view. Rows are grouped per article, storage place, MHD, batch and
        /// pack, with fMenge summing the current quantities. Single quotes in the typed text are
        /// doubled before insertion into the SQL.
        /// </summary>
        public void loadWarenlagerEingaenge()
        {

            // Places with nStatus 2 get ItemState 'Error'; Button_Buchen_Click refuses to book
            // such rows.
            string cSQL = string.Format(
                "select tArtikel.kArtikel, tWarenlagerplatz.kWarenlagerplatz, tArtikel.cLagerArtikel, tArtikel.cTeilbar, tArtikel.cName as SELArtikelname, tArtikel.cArtNr as SELArtikelnummer, tGebinde.cEAN as SELGebindeEAN, tArtikel.cEinheit, tArtikel.cBarcode,\r\n" +
                "                                                tWarenlagerplatz.cName as SELStellplatz, SUM(tWarenlagerEingang.fAnzahlAktuell) as fMenge, \r\n" +
                "                                                ISNULL(SUM(fAnzahlReserviertPickpos),0) fReserviert,\r\n" +
                "                                                CONVERT(Datetime,MAX(tWarenlagerEingang.dMHD),104) as dMHD,\r\n" +
                "                                                ISNULL(tWarenLagerEingang.cChargenNr,'') SELCharge,\r\n" + 
                "                                                SUM(tArtikel.nMHD) as SELIsMHD, SUM(tArtikel.nCharge) as SELIsCharge, isnull(tGebinde.fAnzahl,0) as SELGebindeAnzahl ,\r\n" +
                "                                                tWarenlagerPlatz.nStatus  , CASE WHEN tWarenlagerPlatz.nStatus = 2 THEN 'Error' END AS ItemState ");

            // Despite its name this part holds the FROM clause and the joins. The article text is
            // matched as a prefix against the active numbers in tArtikelSpeicher, and as an exact
            // EAN or UPC against tGebinde.
            string cCommonWhere = string.Format(
                "  from vWMSArtikel tartikel\r\n" +
                "                                                LEFT JOIN twarenlagereingang ON tArtikel.kArtikel = twarenlagereingang.kartikel \r\n" +
                "                                                LEFT JOIN tWarenlagerPlatz ON tWarenlagerPlatz.kWarenlagerPLatz = tWarenlagerEingang.kWarenlagerPlatz AND tWarenlagerPlatz.nStatus != 4 \r\n" +
                "                                                LEFT JOIN tGebinde ON tGebinde.kArtikel = tArtikel.kArtikel AND (tGebinde.cEAN = '{0}' OR tGebinde.cUPC = '{0}')\r\n" +
                @"                                                JOIN (
                                                SELECT distinct kArtikel
                                                FROM tArtikelSpeicher
                                                WHERE tArtikelSpeicher.cNummer LIKE '{0}%'
                                                AND tArtikelSpeicher.nAktiv = 1) auswahl ON tartikel.kArtikel = auswahl.kArtikel 
                                                ", this.tbArtikelNr.Text.Trim().Replace("'", "''"));

            // A category filter is added as an inner join only for keys above 0; the "Alle
            // Kategorien" value 0 adds nothing.
            int iKategorie = this.oSearchItem.Get("cbKategorie").asInt();
            if (iKategorie > 0)
            {
                cCommonWhere += string.Format(" join tkategorieartikel on tartikel.kArtikel = tkategorieartikel.kArtikel and tkategorieartikel.kKategorie = {0} ", iKategorie);
            }

            // Place name is a prefix match on the text as typed, so an empty box gives LIKE '%'
            // and matches every place name. Only receipts with a positive current quantity in this
            // warehouse are listed.
            string cwhere = string.Format(" WHERE tWarenlagerPlatz.cName like '{0}%' and fAnzahlAktuell > 0 and twarenlagerplatz.kwarenlager = {1} ", this.tbWarenlagerPlatz.Text.Replace("'", "''"), kWarenlager);
            // Batch is a substring match, applied only when batch handling is on and the box is
            // not blank.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 1 && !String.IsNullOrWhiteSpace(this.tbCharge.Text))
            {
                cwhere += string.Format("AND tWarenlagerEingang.cChargenNr like '%{0}%' ", this.tbCharge.Text.Replace("'", "''"));
            }
            int iWarengruppe = this.oSearchItem.Get("cbWarengruppe").asInt();
            if (iWarengruppe > 0)
            {
                cwhere += string.Format(" and isnull(tArtikel.kWarengruppe,0) = {0} ", iWarengruppe);
            }
            else if (iWarengruppe == -1)
            {
                cwhere += string.Format(" and isnull(tArtikel.kWarengruppe,0) = 0 ");
            }
              
            // Codes other than 1 to 4, including 0, add no condition.
            int cMHDCharge = this.oSearchItem.Get("cbMHDCharge").asInt();
            switch (cMHDCharge)
            {
                case 1: cwhere += " and tArtikel.nMHD > 0 "; break;
                case 2: cwhere += " and tArtikel.nCharge > 0 "; break;
                case 3: cwhere += " and tArtikel.nCharge = 0 and tArtikel.nMHD = 0 "; break;
                case 4: cwhere += " and tArtikel.cLagerArtikel = 'Y' "; break;
            }

            string cGroupBy =
                string.Format(" GROUP BY tArtikel.kArtikel, tWarenlagerplatz.kWarenlagerplatz,tArtikel.cLagerArtikel,tArtikel.cTeilbar,tArtikel.cName, tArtikel.cBarcode,  tArtikel.cEinheit,tArtikel.cArtNr, tWarenlagerplatz.cName, CONVERT(Datetime, tWarenlagerEingang.dMHD, 112), ISNULL(tWarenlagerEingang.cChargenNr,''), tGebinde.cEAN, tGebinde.fAnzahl,tWarenlagerPlatz.nStatus ");

            String cAll = cSQL + cCommonWhere + cwhere + cGroupBy;

            // Sorted ascending by article number, then storage place; resetting SelectedIndex
            // stops a row from the previous result staying selected.
            this.lvWarenlagerEingaenge.Initialize(cAll, "SELArtikelnummer, SELStellplatz", 120, true, System.ComponentModel.ListSortDirection.Ascending);
            this.lvWarenlagerEingaenge.SelectedIndex = -1;

        }

        #region Buchen

        /// <summary>
        /// Validates in order (selection, mandatory comment, place status, quantity, whole-number
        /// rule, free stock) before any booking. Only then are the receipts debited and the view
        /// reset or reloaded.
        /// </summary>
        private void Button_Buchen_Click(object sender, RoutedEventArgs e)
        {
            if (this.lvWarenlagerEingaenge.SelectedItem == null)
            {
                ShowMessage("Bitte wählen Sie eine Zeile aus.", MessageType.Error);
                return;
            }
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.IstKommentarPflichtMinusbuchung && tbKommentar.Text.Length == 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000711), MessageType.Error);
                SetFocus(this.tbKommentar);
                return;
            }

            cylatroObject oItem = (cylatroObject)this.lvWarenlagerEingaenge.SelectedItem;
            bool bAlleMengenBuchen = false;
            string cArtikelnummer = oItem.GetStringOrDefault("SELArtikelnummer");
            Int32 kArtikel = oItem.GetInt32OrDefault("kArtikel");
            string cStellplatz = oItem.GetStringOrDefault("SELStellplatz");
            Int32 kWarenlagerplatz = oItem.GetInt32OrDefault("kWarenlagerplatz");
            string cCharge = oItem.GetStringOrDefault("SELCharge");
            string cTeilbar = oItem.GetStringOrDefault("cTeilbar");
            string cLagerArtikel = oItem.GetStringOrDefault("cLagerArtikel");
            DateTime dMHD = oItem.GetDateTimeOrDefault("dMHD");
            int nStatus = oItem.GetInt32OrDefault("nStatus");
            string cMHD = (dMHD == DateTime.MinValue) ? "" : dMHD.ToShortDateString();

            decimal fMengeGesamt, fBuchungsMenge;
            decimal fMengeReserviert = 0, fBestand = 0;
            fBuchungsMenge = 0;
            // A failed parse leaves 0. fMengeGesamt keeps the requested amount because
            // fBuchungsMenge is counted down in the booking loop.
            decimal.TryParse(this.tbMenge.Text, out fBuchungsMenge);
            fMengeGesamt = fBuchungsMenge;
           
            
            if (nStatus == 2)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000708), MessageType.Error);
                return; 
            }

            // A zero result from text at least as long as decimal.MaxValue's digits (29
            // characters) is reported as too large rather than as a non-positive amount.
            if (fMengeGesamt == 0)
            {
                if (this.tbMenge.Text.Length >= decimal.MaxValue.ToString().Length)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error);
                    return;
                }
            }
            if (fMengeGesamt <= 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000130), MessageType.Error);
                return;
            }

            cylatroWarenlagereingangList dbEingaenge = new cylatroWarenlagereingangList();

            // Remembered so that after a booking of the whole free quantity from a single-row
            // result, the search fields are cleared instead of reloaded.
            if (this.lvWarenlagerEingaenge.Items.Count == 1)
            {
                bAlleMengenBuchen = true;
            }

            // The whole-number check applies unless the article is divisible and has no serial
            // numbers. Example: 2.5 for a non-divisible article shows an error and clears the
            // quantity. Whole amounts above 999999999 are rejected the same way.
            if (!(cTeilbar == "Y" && cLagerArtikel != "Y"))
            {
                try
                {
                    if (fBuchungsMenge % 1 != 0)
                    {
                        this.ShowMessage(GlobalWMS.Instance.getFehlertext(203000038), MessageType.Error);
                        this.tbMenge.Text = "";
                        return;
                    }
                    long lMenge = (long)fBuchungsMenge;
                    if (lMenge > 999999999)
                    {
                        this.ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error);
                        this.tbMenge.Text = "";
                        return;

                    }
                }
                catch (Exception)
                {
                    this.ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error);
                    this.tbMenge.Text = "";
                    return;
                }
            }

            // Receipts are read fresh for this article, place, warehouse, MHD text and batch, so
            // the booking uses current database quantities, not the grouped grid row.
            dbEingaenge.getWarenlagerEingaengeForWMSUmbuchung(kArtikel, kWarenlagerplatz, this.kWarenlager, cMHD, cCharge);
            if (dbEingaenge.Count == 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000058), MessageType.Error);
                return;

            }

            // Holds the free quantity: current minus quantity reserved for picking, summed over
            // the receipts. Example: receipts 10 (3 reserved) and 5 (0 reserved) give 12, so a
            // request of 13 is rejected.
            fMengeReserviert = dbEingaenge.Sum((oEingang) => (decimal)(oEingang.fAnzahlAktuell - oEingang.fAnzahlReserviertPickpos));
            if (fMengeReserviert < fBuchungsMenge)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000012), MessageType.Error);
                return;
            }

            foreach (cylatroWarenlagereingang oWarenEingang in dbEingaenge)
            {
                // Each receipt gives the smaller of its free quantity and what is still to book.
                // Example: request 9 with free 7 and 5 books 7, then 2, then leaves the loop.
                fBestand = (decimal)(oWarenEingang.fAnzahlAktuell - oWarenEingang.fAnzahlReserviertPickpos) > fBuchungsMenge ? fBuchungsMenge : (decimal)(oWarenEingang.fAnzahlAktuell - oWarenEingang.fAnzahlReserviertPickpos);

                if (fBestand > 0)
                {
                    try
                    {
                        oWarenEingang.BucheAus(fBestand, "Minusbuchung " + tbKommentar.Text, cylatroBuchungsartBase.Buchungsart.kAuslagerungMinusbuchung);
                        fBuchungsMenge -= fBestand;
                        if (fBuchungsMenge <= 0)
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is logged and the method returns. Bookings already made on
                        // earlier receipts in this loop are not undone here.
                        PushHistory(String.Format("Buchungsfehler: {0}.", ex.Message), zenreNoBase.Typ.Fehler, true);
                        this.ShowMessage(String.Format("Buchungsfehler: {0}.", ex.Message), MessageType.Error, true);
                        return;
                    }


                }
            }
           

            if (cLagerArtikel == "Y")
            {
                // Serial numbers are removed for the whole requested amount (as int), and only
                // after all receipts were booked without error.
                bririLiaList.löscheSeriennummern((int)fMengeGesamt, kArtikel, kWarenlager);
            }

            // The history uses the quantity as typed. A missing MHD reaches erstelleHistoryEintrag
            // as DateTime.MinValue's short date and is dropped there.
            erstelleHistoryEintrag(cArtikelnummer, this.tbMenge.Text, cStellplatz, DateTime.Now, cCharge, ((int)cylatroBuchungsartBase.Buchungsart.kAuslagerungMinusbuchung), dMHD.ToShortDateString());
            ShowMessage(string.Format("Artikel {0} wurde mit Menge {1} von Platz {2} ausgebucht.", cArtikelnummer, this.tbMenge.Text, cStellplatz), MessageType.Success);
            // Clearing the search boxes fires their TextChanged handlers, which reload the list;
            // otherwise the list is reloaded here to show the reduced stock.
            if (bAlleMengenBuchen && fMengeReserviert == fMengeGesamt)
            {
                this.tbArtikelNr.Text = "";
                this.tbWarenlagerPlatz.Text = "";
            }
            else
            {
                loadWarenlagerEingaenge();
            }

            this.tbMenge.Text = "";
            this.tbArtikelNr.Focus();


            // The stock update for the article is sent only after a successful booking.
            Core.Hilfsklassen.TorveTo.Instance.SendStockupdate(kArtikel);
        }

        #endregion //Buchen

        #region Eventhandling
        /// <summary>
        /// Reloads on every keystroke in the batch box.
        /// </summary>
        private void tbCharge_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.loadWarenlagerEingaenge();
        }

        /// <summary>
        /// Selection is cleared first so no stale row stays selected while the list reloads.
        /// </summary>
        private void tbWarenlagerPlatz_TextChanged(object sender, TextChangedEventArgs e)
        {
            lvWarenlagerEingaenge.gvMain.UnselectAll();
            loadWarenlagerEingaenge();
        }

       

        /// <summary>
        /// If a search returns nothing while article or place text is set, the not-found error
        /// stays and the method stops. Otherwise the message is hidden, the first row's pack
        /// quantity prefills the amount when above 0, and a single row is selected so it can be
        /// booked directly.
        /// </summary>
        private void lvWarenlagerEingaenge_DataLoaded(object sender, EventArgs e)
        {
            if (((VirtualListView)sender).VirtualListSize == 0)
            {
                if (!String.IsNullOrWhiteSpace(this.tbArtikelNr.Text) || !String.IsNullOrWhiteSpace(this.tbWarenlagerPlatz.Text))
                {
                    this.ShowMessage(GlobalWMS.Instance.getFehlertext(202000013), MessageType.Error);
                    return;
                }
            }
            this.HideMessage();

            if (((VirtualListView)sender).VirtualListSize > 0)
            {
                double fGebindeAnzahl;
                double.TryParse(lvWarenlagerEingaenge.cylatroObjects[0].GetStringOrDefault("SELGebindeAnzahl"), out fGebindeAnzahl);
                if (fGebindeAnzahl > 0)
                {
                    this.tbMenge.Text = fGebindeAnzahl.ToString();
                }
            }

            if (((VirtualListView)sender).VirtualListSize == 1)
            {
                this.lvWarenlagerEingaenge.SelectedIndex = 0;
            }


        }

        /// <summary>
        /// Copies the row's article number and place into the search fields and reloads. The place
        /// box's HandledEvents is set to true while the texts are rewritten and set back to false
        /// afterwards.
        /// </summary>
        private void lvWarenlagerEingaenge_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.lvWarenlagerEingaenge.SelectedItem == null)
            {
                this.ShowMessage("Bitte wählen Sie eine Zeile aus.", MessageType.Error);
                return;
            }

            cylatroObject oItem = (cylatroObject)this.lvWarenlagerEingaenge.SelectedItem;
            tbWarenlagerPlatz.HandledEvents = true;
            this.tbArtikelNr.Text = oItem.GetStringOrDefault("SELArtikelnummer");
            this.tbWarenlagerPlatz.Text = oItem.GetStringOrDefault("SELStellplatz");
            this.loadWarenlagerEingaenge();

            tbWarenlagerPlatz.HandledEvents = false;
        }

        /// <summary>
        /// Like the place box, every change of the article text clears the selection and reloads.
        /// </summary>
        private void tbArtikelNr_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            lvWarenlagerEingaenge.gvMain.UnselectAll();
            loadWarenlagerEingaenge();
        }
        #endregion //Eventhandling

        /// <summary>
        /// Stores the new filter values, which loadWarenlagerEingaenge reads on this and every
        /// later reload.
        /// </summary>
        private void lvWarenlagerEingaenge_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            oSearchItem = e.Search;
            loadWarenlagerEingaenge();
        }

        /// <summary>
        /// Copies the selected article number to the clipboard; with no selection nothing happens.
        /// </summary>
        private void cmArtikelKopieren(object sender, RoutedEventArgs e)
        {
            if (this.lvWarenlagerEingaenge.SelectedItem == null)
            {
                return;
            }
            cylatroObject oItem = (cylatroObject)this.lvWarenlagerEingaenge.SelectedItem;
            Clipboard.SetText(oItem.GetStringOrDefault("SELArtikelnummer"));
        }
    }
}
