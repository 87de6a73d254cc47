/*
 * Lists the current stock entries of the logged-in user's warehouse and moves a chosen quantity of
 * a selected entry into another article state. The article number, place, return number and batch
 * text boxes, together with the combo-box filters in oSearchItem, each trigger
 * loadWarenlagerEingaenge, which rebuilds one SQL string and reinitializes the virtual list.
 * Button_Buchen_Click checks the selected row and the quantity, then picks a target state:
 * directly when only one fits, otherwise through a button dialog. For serial-number articles it
 * also collects serial numbers, and then it hands everything to ArtikelZustandService.ChangeState.
 * The history bar is filled from recent bookings at construction, and each successful change adds
 * an entry to it.
 */
using melveFen.Classes.Retouren.Services;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using prireTec.classes.Models.Retouren.ValueObjects;
using prireTec.classes.Models.Retouren;
using melveFen.Classes.Rechteverwaltung;
using lanvaFen;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using WMS.Retouren.ViewModels;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.Intern
{
    /// <summary>
    /// Interaktionslogik für ArtikelzustandAendern.xaml
    /// </summary>
    public partial class ArtikelzustandAendern : BaseView
    {
        /// <summary>
        /// Warehouse key read once in the constructor. Every list query limits storage places to
        /// it, and the history query uses it too, so it must be set before
        /// aktualisiereAktionsleiste runs.
        /// </summary>
        private int kWarenlager;
        public ObservableCollection<cylatroWarenlagereingang> WarenlagerEingaenge { get; set; }

        /// <summary>
        /// Holds the last search handed over by FilterChanged. loadWarenlagerEingaenge reads the
        /// combo values cbKategorie, cbWarengruppe and cbMHDCharge from it.
        /// </summary>
        private SearchItem oSearchItem = new SearchItem();


        public ArtikelzustandAendern(MainView oMain) : base(oMain)
        {
            InitializeComponent();
            lvWarenlagerEingaenge.ConfigurationElementId = 395;

            // Warenlager des eingeloggten Benutzers holen
            kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;


            // Spalten ausblenden, wenn Charge / MHD Funktionalität nicht genutzt wird
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen != 1)
            {
                // The batch column is shown only when option nChargen is exactly 1. The same flag
                // controls tbCharge visibility and whether the query gets a batch condition.
                lvWarenlagerEingaenge.HideHeader("SELCharge");
            }

            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD != 1)
            {
                lvWarenlagerEingaenge.HideHeader("dMHD");
            }
            

            // Filter besetzen, EventListener
            InitializeFilter();

            // Letzte WarenlagerEingaenge holen
            aktualisiereAktionsleiste();

            tbCharge.Visibility = GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 1 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

            InitialFocus = tbArtikelNr;
        }

        /// <summary>
        /// Detaches the two list handlers attached in InitializeFilter.
        /// </summary>
        ~ArtikelzustandAendern()
        {
            // Eventlistener entfernen
            lvWarenlagerEingaenge.OpenFilters -= new cylatroVirtualListView.MyOpenFilters(lvWarenlagerEingaenge_OpenFilters);
            lvWarenlagerEingaenge.FilterChanged -= new cylatroVirtualListView.MyFilterChanged(lvWarenlagerEingaenge_FilterChanged);
        }


        private void InitializeFilter()
        {
            // OpenFilters fills the combo boxes when the filter bar opens. FilterChanged stores
            // the new search and reloads the list.
            lvWarenlagerEingaenge.OpenFilters += new cylatroVirtualListView.MyOpenFilters(lvWarenlagerEingaenge_OpenFilters);
            lvWarenlagerEingaenge.FilterChanged += new cylatroVirtualListView.MyFilterChanged(lvWarenlagerEingaenge_FilterChanged);
        }

        private void lvWarenlagerEingaenge_OpenFilters(object sender, EventArgs e)
        {
            FillFilter();
        }

        /// <summary>
        /// Befüllt die Filter der Liste
        /// </summary>
        private void FillFilter()
        {
            // Schauen, ob Filter bereits befüllt wurden
            if (!lvWarenlagerEingaenge.IsFilterEmpty)
            {
                // Filters are registered only while the list has none, so the database lookups
                // below run once and later openings keep the filled combo boxes.
                return;
            }


            // These values come back as ints in the switch of loadWarenlagerEingaenge: 1 means MHD
            // articles, 2 batch articles, 3 neither, 4 serial-number articles (cLagerArtikel =
            // 'Y'), and 0 adds no condition.
            lvWarenlagerEingaenge.RegisterComboBoxFilter("cbMHDCharge",
                new List<ComboBoxItem>() {
                    new ComboBoxItem("Alle Artikel",    "0"),
                    new ComboBoxItem("Mit MHD",         "1"),
                    new ComboBoxItem("Mit Charge",      "2"),
                    new ComboBoxItem("Mit Seriennummer","4"),
                    new ComboBoxItem("Ohne MHD/Charge", "3")
                });


            // Warengruppe und Kategorie
            List<ComboBoxItem> liste = new List<ComboBoxItem>();

            cylatroWarengruppeList oWarengruppen = new cylatroWarengruppeList();
            // Item groups are sorted by name, and each group's key becomes the combo value that is
            // compared with tArtikel.kWarengruppe.
            oWarengruppen.fillListFromDB("SELECT * FROM tWarengruppe ORDER BY cName");

            liste.Add(new ComboBoxItem("Alle Warengruppen", "0"));
            // 0 means no restriction. -1 selects articles without an item group, because the query
            // then compares isnull(kWarengruppe,0) with 0.
            liste.Add(new ComboBoxItem("Keine Warengruppe", "-1"));

            liste.AddRange(oWarengruppen.Select(oWarengruppe => new ComboBoxItem(oWarengruppe.cName, oWarengruppe.kWarengruppe.ToString())));
            lvWarenlagerEingaenge.RegisterComboBoxFilter("cbWarengruppe", liste);



            // Kategorien
            liste = new List<ComboBoxItem>();

            cylatroKategoriespracheList oKategorien = new cylatroKategoriespracheList();
            // Category names come only in the language marked nStandard = 1 in tSpracheUsed, which
            // is the same language rule the list query uses for state names.
            oKategorien.fillListFromDB(@"SELECT tKategorieSprache.* FROM tKategorieSprache 
JOIN tSpracheUsed ON nStandard = 1 AND tKategorieSprache.kSprache = tSpracheUsed.kSprache
ORDER BY tKategorieSprache.cName");

            liste.Add(new ComboBoxItem("Alle Kategorien", "0"));
            liste.AddRange(oKategorien.Select(oKategorie => new ComboBoxItem(oKategorie.cName, oKategorie.kKategorie.ToString())));
            lvWarenlagerEingaenge.RegisterComboBoxFilter("cbKategorie", liste);
        }

        /// <summary>
        /// Public entry that rebuilds the list with the current text inputs and filters.
        /// </summary>
        public void Reload()
        {
            loadWarenlagerEingaenge();
        }

        /// <summary>
        /// History-Eintrag erstellen
        /// </summary>
        public void erstelleHistoryEintrag(string cArtNr, string cAnzahl, string cWarenlagerPlatz, DateTime dZeitStempel, string cCharge, int kBuchungsart, string cMHD, string cBenutzer = "")
        {
            string cNachricht;

            // Ausbuchung
            if (kBuchungsart == 31)
            {
                // Only kBuchungsart 31 gives the "ausgebucht ... von Platz" wording; every other
                // value gives the "eingebucht ... auf Platz" wording.
                cNachricht = string.Format("Artikel {0} wurde mit Menge {1} von Platz {2} ausgebucht.", cArtNr, cAnzahl, cWarenlagerPlatz);
            }
            else
            {
                cNachricht = string.Format("Artikel {0} wurde mit Menge {1} auf Platz {2} eingebucht.", cArtNr, cAnzahl, cWarenlagerPlatz);
            }

            if (!String.IsNullOrEmpty(cCharge))
            {
                // The batch part is appended only for a non-empty batch number.
                cNachricht += string.Format(" (Charge: {0})", cCharge);
            }

            // The short-date text of DateTime.MinValue counts as no date. A caller that formats a
            // default DateTime therefore gets no MHD part in the message.
            if (!String.IsNullOrEmpty(cMHD) && cMHD != DateTime.MinValue.ToShortDateString())
            {
                cNachricht += string.Format(" (MHD: {0})", cMHD);
            }

            // The user name defaults to an empty string when the caller passes none.
            PushHistory(cNachricht, dZeitStempel, cBenutzer);
        }

        /// <summary>
        /// Aktionsleiste aktualisieren
        /// </summary>
        public void aktualisiereAktionsleiste()
        {
            // Letzte X WarenLagerEingaenge suchen und als Text in Aktionsleiste hinterlegen #6102
            ClearHistory();
            jallaZahistoryList oHistory = new jallaZahistoryList();
            // Fills the list with the recent bookings of this warehouse, which are then turned
            // into history lines.
            oHistory.getWarenlagerEingaengeForWMSUmbuchung(kWarenlager);

            // Walks from the last index to the first, so the entry at index 0 is pushed last.
            for (int i = oHistory.Count - 1; i >= 0; i--)
            {
                // Math.Abs drops the sign of the booked quantity, so -5 is shown as 5; the
                // direction comes only from kBuchungsart.
                erstelleHistoryEintrag(oHistory[i].GetStringOrDefault("cArtNr"), Math.Abs(oHistory[i].fAnzahl).ToString(),
                    oHistory[i].GetStringOrDefault("Platz"), oHistory[i].dGebucht, oHistory[i].GetStringOrDefault("cChargenNr"),
                    oHistory[i].kBuchungsart, oHistory[i].GetDateTimeOrDefault("dMHD").ToShortDateString(), oHistory[i].GetStringOrDefault("cName"));
            }
        }


        /// <summary>
        /// Verfügbare Artikel laden.
        /// </summary>
        public void loadWarenlagerEingaenge()
        {
            // The SEL-prefixed aliases and keys such as kWarenlagerplatz, kZustand and
            // kRMRetourePos are the names the handlers below read back from the selected row.
            // ItemState is 'Error' for places with nStatus 2, the status that Button_Buchen_Click
            // refuses to book.
            string query = string.Format(@"select tArtikel.kArtikel, tWarenlagerplatz.kWarenlagerplatz, tArtikel.cLagerArtikel, tArtikel.cTeilbar, tArtikel.cName as SELArtikelname, tArtikel.cArtNr as SELArtikelnummer, tGebinde.cEAN as SELGebindeEAN, tArtikel.cEinheit, tArtikel.cBarcode,
                                                tWarenlagerplatz.cName as SELStellplatz, SUM(tWarenlagerEingang.fAnzahlAktuell) as fMenge, 
                                                ISNULL(SUM(fAnzahlReserviertPickpos),0) fReserviert,
                                                CONVERT(Datetime,MAX(tWarenlagerEingang.dMHD),104) as dMHD,
                                                ISNULL(tWarenLagerEingang.cChargenNr,'') SELCharge,
                                                SUM(tArtikel.nMHD) as SELIsMHD, SUM(tArtikel.nCharge) as SELIsCharge, isnull(tGebinde.fAnzahl,0) as SELGebindeAnzahl ,
                                                tWarenlagerPlatz.nStatus  , CASE WHEN tWarenlagerPlatz.nStatus = 2 THEN 'Error' END AS ItemState,
                                                tRMRetoure.cRetoureNr,tZustandSprache.cName AS cZustand, tZustand.kZustand,tRMRetourePos.kRMRetourePos ");


            // The trimmed article-number text, with its quotes doubled, is used twice: as a prefix
            // match on active tArtikelSpeicher numbers, and as an exact EAN/UPC in the tGebinde
            // join, which supplies SELGebindeAnzahl. Empty text turns into LIKE '%', which matches
            // every active entry.
            string innerQuery = string.Format(
                @"  from vWMSArtikel tartikel
                                                JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1
                                                LEFT JOIN twarenlagereingang ON tArtikel.kArtikel = twarenlagereingang.kartikel
                                                LEFT JOIN tWarenlagerPlatz ON tWarenlagerPlatz.kWarenlagerPLatz = tWarenlagerEingang.kWarenlagerPlatz AND tWarenlagerPlatz.nStatus != 4 
                                                LEFT JOIN tGebinde ON tGebinde.kArtikel = tArtikel.kArtikel AND (tGebinde.cEAN = '{0}' OR tGebinde.cUPC = '{0}')
                                                JOIN tZustand ON  tZustand.kZustand = tArtikel.kZustand
                                                LEFT JOIN tRMRetourePos ON dbo.twarenlagereingang.kRMRetourePos = dbo.tRmRetourepos.kRMRetourePos
                                                LEFT JOIN tRMRetoure ON tRMRetoure.kRMRetoure = tRMRetourePos.kRMRetoure
                                                LEFT JOIN tZustandSprache ON tZustandSprache.kZustand = tZustand.kZustand AND tZustandSprache.kSprache = tSpracheUsed.kSprache
                                                JOIN (
                                                SELECT distinct kArtikel
                                                FROM tArtikelSpeicher
                                                WHERE tArtikelSpeicher.cNummer LIKE '{0}%'
                                                AND tArtikelSpeicher.nAktiv = 1) auswahl ON tartikel.kArtikel = auswahl.kArtikel 
                                                ",
                tbArtikelNr.Text.Trim().Replace("'", "''"));

            // The category join is added only for a key above 0; "Alle Kategorien" (0) adds
            // nothing.
            int kKategorie = oSearchItem.Get("cbKategorie").asInt();
            if (kKategorie > 0)
            {
                innerQuery += string.Format(
                    " join tkategorieartikel on tartikel.kArtikel = tkategorieartikel.kArtikel and tkategorieartikel.kKategorie = {0} ",
                    kKategorie);
            }

            // Rows with no current quantity are dropped. Because the warehouse condition sits on
            // the LEFT JOINed place, entries whose place was excluded by nStatus != 4 have a NULL
            // kwarenlager and are dropped as well.
            string filter = string.Format(" WHERE  fAnzahlAktuell > 0 and twarenlagerplatz.kwarenlager = {0} ", kWarenlager);

            if (!string.IsNullOrEmpty(tbWarenlagerPlatz.Text))
            {
                // Place text is a prefix match, so "A1" also finds "A10".
                filter += string.Format(" AND tWarenlagerPlatz.cName like '{0}%' AND tWarenlagerEingang.fAnzahlAktuell > 0 "
                    , tbWarenlagerPlatz.Text.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(tbRetourenNr.Text))
            {
                filter += string.Format(" AND tRMRetoure.cRetoureNr like '{0}%' "
                    , tbRetourenNr.Text.Replace("'", "''"));
            }

            // Batch text is a substring match and is applied only when the batch option is on.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 1 && !string.IsNullOrWhiteSpace(tbCharge.Text))
            {
                filter += string.Format("AND tWarenlagerEingang.cChargenNr like '%{0}%' ", tbCharge.Text.Replace("'", "''"));
            }

            int kWarengruppe = oSearchItem.Get("cbWarengruppe").asInt();
            if (kWarengruppe > 0)
            {
                // A key above 0 matches exactly that group; -1 matches articles with a NULL or 0
                // group; 0 adds nothing.
                filter += string.Format(" and isnull(tArtikel.kWarengruppe,0) = {0} ", kWarengruppe);
            }
            else if (kWarengruppe == -1)
            {
                filter += string.Format(" and isnull(tArtikel.kWarengruppe,0) = 0 ");
            }

            // A value of 0 or any value not listed adds no condition.
            switch (oSearchItem.Get("cbMHDCharge").asInt())
            {
                case 1:
                    filter += " and tArtikel.nMHD > 0 ";
                    break;
                case 2:
                    filter += " and tArtikel.nCharge > 0 ";
                    break;
                case 3:
                    filter += " and tArtikel.nCharge = 0 and tArtikel.nMHD = 0 ";
                    break;
                case 4:
                    filter += " and tArtikel.cLagerArtikel = 'Y' ";
                    break;
            }

            // Grouping sums the stock per article, place, MHD day, batch, package, return position
            // and state, so each list row stands for one such combination, and its MHD is the MAX
            // within the group.
            string queryEnd = String.Format(" GROUP BY tArtikel.kArtikel, tWarenlagerplatz.kWarenlagerplatz,tArtikel.cLagerArtikel,tArtikel.cTeilbar,tArtikel.cName, tArtikel.cBarcode,  tArtikel.cEinheit,tArtikel.cArtNr, tWarenlagerplatz.cName, CONVERT(Datetime, tWarenlagerEingang.dMHD, 112), ISNULL(tWarenlagerEingang.cChargenNr,''), tGebinde.cEAN, tGebinde.fAnzahl,tWarenlagerPlatz.nStatus,tRMRetoure.cRetoureNr, tZustandSprache.cName, tZustand.kZustand,tRMRetourePos.kRMRetourePos ");

            string cQueryFilterSortGroup = query + innerQuery + filter + queryEnd;

            // The combined query is handed to the list as a whole, sorted by article number and
            // then by place, ascending.
            lvWarenlagerEingaenge.Initialize(cQueryFilterSortGroup, "SELArtikelnummer, SELStellplatz", 120, true, ListSortDirection.Ascending);

            // Manuelle Auswahl der Anzeige aufheben
            lvWarenlagerEingaenge.SelectedIndex = -1;
        }

        /// <summary>
        /// Wenn Eingabe bestätigt wird.
        /// </summary>
        private void Button_Buchen_Click(object sender, RoutedEventArgs e)
        {
            if (lvWarenlagerEingaenge.SelectedItem == null)
            {
                ShowMessage("Bitte wählen Sie eine Zeile aus.", MessageType.Error);
                return;
            }

            cylatroObject oObject = (cylatroObject)lvWarenlagerEingaenge.SelectedItem;

            int kArtikel = oObject.GetInt32OrDefault("kArtikel");
            // Set when the list holds exactly one row; it is checked after a successful booking.
            bool bIsLastItem = false;

            string SellArtikelnummer = oObject.GetStringOrDefault("SELArtikelnummer");
            string SellStellplatz = oObject.GetStringOrDefault("SELStellplatz");
            int kSellStellplatz = oObject.GetInt32OrDefault("kWarenlagerplatz");
            string SellCharge = oObject.GetStringOrDefault("SELCharge");
            string cTeilbar = oObject.GetStringOrDefault("cTeilbar");
            string cLagerartikel = oObject.GetStringOrDefault("cLagerArtikel");

            DateTime dMHD = oObject.GetDateTimeOrDefault("dMHD");
            int nStatus = oObject.GetInt32OrDefault("nStatus");

            int kRmretourePos = oObject.GetInt32OrDefault("kRMRetourePos");

            IArtikelZustand targetZustand;

            List<string> serialNumbers = new List<string>();
            decimal parsedMenge;
            decimal original = 0;
            // TryParse leaves parsedMenge at 0 for text it cannot parse, such as "abc" or a number
            // too large for decimal; the checks below handle that 0.
            decimal.TryParse(tbMenge.Text, out parsedMenge);
            decimal menge = parsedMenge;

            // Entries on a place with status 2 are never changed; the handler stops before any
            // validation of the quantity.
            if (nStatus == 2)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000708), MessageType.Error);
                // Wenn Bestand als Error markiert wurde wird nichts ausgebucht
                return;
            }

            // Menge validieren
            if (menge == 0)
            {
                // A zero result from text at least as long as decimal.MaxValue written out (29
                // digits) is treated as too large, so message 203000687 is shown. Shorter zero or
                // unparsable input falls through to message 203000130.
                if (tbMenge.Text.Length >= decimal.MaxValue.ToString().Length)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error);
                    return;
                }
            }
            // Menge validieren
            if (menge == 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000130), MessageType.Error);
                return;
            }

            // Wenn nur ein Artikel in der Liste vorhanden ist existiert wahrscheinlich nur noch ein Platz wo der Artikel eingelagert ist.
            // Nach der Buchung muß das Formular zurückgesetzt werden.
            if (lvWarenlagerEingaenge.Items.Count == 1)
            {
                bIsLastItem = true;
            }

            // Applies to articles not marked divisible (cTeilbar other than "Y") and to
            // serial-number articles. For example, 2.5 is rejected and the field cleared, while 3
            // passes on to the range check.
            if (cTeilbar != "Y" || cLagerartikel == "Y")
            {
                try
                {
                    if (parsedMenge % 1 != 0)
                    {
                        fr.ShowMessage(GlobalWMS.Instance.getFehlertext(203000038), MessageType.Error);
                        tbMenge.Text = "";
                        return;
                    }
                    else
                    {
                        // Eingabe Check
                        long lMenge = (long)parsedMenge;
                        // Whole quantities above 999999999 are refused; for example, 1000000000
                        // shows the too-large message and clears the field.
                        if (lMenge > 999999999L)
                        {
                            fr.ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error);
                            tbMenge.Text = "";
                            return;
                        }
                    }
                }

                catch (Exception)
                {
                    // The cast to long throws OverflowException for values beyond the range of
                    // long, and that exception ends up here as the too-large message.
                    fr.ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error);
                    tbMenge.Text = "";
                    return;
                }
            }
            

            if (lvWarenlagerEingaenge.SelectedItem == null)
            {
                ShowMessage("Bitte wählen Sie eine Zeile aus.", MessageType.Error);
                return;
            }

            // Candidates are the article's states that keep stock and are not flagged
            // AufStandardBuchen, minus the row's current kZustand. The result is a deferred LINQ
            // query, so Any, Count, First and foreach below each evaluate it again.
            IEnumerable<IArtikelZustand> possibleZustaende = ArtikelZustandService.Instance.GetAvailableStates(kArtikel).Where(zustand => zustand.Bestandsfuehrend && !zustand.AufStandardBuchen).Where(zustand => zustand.Id != ArtikelZustandId.Create(oObject.GetInt32OrDefault("kZustand")));

            if (!possibleZustaende.Any())
            {
                ShowMessage("Es wurden keine weiteren Zustände für den Artikel gefunden.", MessageType.Error, true);
                PushHistory("Es wurden keine weiteren Zustände für den Artikel gefunden.", zenreNoBase.Typ.ERROR);
                return;
            }

            // With exactly one candidate the state is taken without asking the user.
            if (possibleZustaende.Count() == 1)
            {
                targetZustand = possibleZustaende.First();
            }
            else
            {
                var list = new ObservableCollection<WMS.Core.Hilfsklassen.ButtonAuswahl>();
                foreach (var ownPossibleZustand in possibleZustaende)
                {
                    // Each state becomes a button carrying its name, numeric id and colour. The
                    // dialog returns the chosen id as SelectedId, which is matched back through
                    // Id.IntValue.
                    list.Add(new WMS.Core.Hilfsklassen.ButtonAuswahl(ownPossibleZustand.Name, ownPossibleZustand.Id.IntValue, ownPossibleZustand.Color));
                }

                WMS.Controls.ButtonAuswahl auswahldialog = new WMS.Controls.ButtonAuswahl(new ButtonAuswahlViewModel(list, "Zustand des Artikels"));
                if (fr.ShowDialog(auswahldialog, true, 1024, true, ColorMode.Normal) == ModalUserControl.ModalDialogResult.OK)
                {
                    targetZustand = possibleZustaende.First(o => o.Id.IntValue == auswahldialog.SelectedId);
                }
                else
                {
                    // Closing the dialog without OK ends the handler with nothing booked, and it
                    // records the reason in the history as well.
                    ShowMessage("Der Vorgang wurde abgebrochen, weil kein Zustand ausgewählt wurde.", MessageType.Error, true);
                    PushHistory("Der Vorgang wurde abgebrochen, weil kein Zustand ausgewählt wurde.", DateTime.Now, zenreNoBase.Typ.STATUS, true);
                    return;
                }
            }

            // Waren mit Seriennummer
            if (cLagerartikel == "Y")
            {
                cylatroMessageScanIntoListViewControl oControl = new cylatroMessageScanIntoListViewControl();
                // The scan dialog expects menge serial numbers, with menge cast to int; for
                // example, a quantity of 3 asks for three serial numbers for this article and
                // warehouse.
                oControl.initControl(cylatroMessageScanIntoListViewControl.ControlMode.Seriennummern, "Seriennummern", "OK", "Abbrechen", "", string.Format("Bitte geben Sie die zugehörigen {0} Seriennummern ein.", menge), (int)menge, kArtikel, false, true, null, false, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

                if (new MessageControlModal(fr).ShowDialog(oControl, false, 600, false, ColorMode.Normal) == ModalUserControl.ModalDialogResult.OK)
                {
                    // Only a confirmed dialog replaces the list; otherwise serialNumbers is still
                    // the empty list when it is passed on.
                    serialNumbers = oControl.ValueList;
                }
            }



            int nErrorCode = 0;
            jallaZa deprecated = null;
            // The return position's own state is included only when the checkbox is ticked and the
            // row has a return position key above 0. MHD travels as text in dd.MM.yyyy format.
            ChangeStateParams args = new ChangeStateParams(kArtikel, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, kSellStellplatz, kRmretourePos,targetZustand)
            {
                Charge = SellCharge,
                Mhd = dMHD.ToString("dd.MM.yyyy"),
                ChangeRetourePosState = cbRetourPosAnpassen.IsChecked.Value && kRmretourePos > 0,
                Menge = parsedMenge,
                Seriennummern = serialNumbers,
                cKommentar = tbKommentar.Text.Trim(),
                Benutzer = GlobalWMS.Instance.AngemeldeterBenutzer,
            };

            // The article passed back through the out parameter is not used again. A positive
            // error code is resolved to its text and ends the handler before the history entry and
            // the reset.
            ArtikelZustandService.Instance.ChangeState(args, out deprecated, out nErrorCode);

            if (nErrorCode > 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(nErrorCode), MessageType.Error);
                return;
            }
            // Booking type 31 makes the entry read as an outgoing booking. The quantity is the raw
            // tbMenge text, not the parsed value.
            erstelleHistoryEintrag(SellArtikelnummer, tbMenge.Text, SellStellplatz, DateTime.Now, SellCharge,
            31, dMHD.ToShortDateString());

            ShowMessage(string.Format("Artikel {0} wurde mit Menge {1} von Platz {2} ausgebucht.", SellArtikelnummer, tbMenge.Text, SellStellplatz), MessageType.Success);

            if (bIsLastItem && original == menge)
            {
                tbArtikelNr.Text = "";
                tbWarenlagerPlatz.Text = "";
            }
            else
            {
                loadWarenlagerEingaenge();
            }

            // The quantity is cleared and focus returns to the article number, ready for the next
            // entry.
            tbMenge.Text = "";
            tbArtikelNr.Focus();
        }

        private void tbCharge_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Every change of the batch text reloads the list.
            loadWarenlagerEingaenge();
        }

        /// <summary>
        /// Loadet beim Stellplatz ändern die Warenlagereingaenge neu
        /// </summary>
        private void tbWarenlagerPlatz_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Clears the selection before reloading, so no row from the previous result stays
            // selected.
            lvWarenlagerEingaenge.gvMain.UnselectAll();
            loadWarenlagerEingaenge();
        }

        /// <summary>
        /// Wird ausgeführt, wenn die Daten der Liste geladen wurden
        /// </summary>
        private void lvWarenlagerEingaenge_DataLoaded(object sender, EventArgs e)
        {
            // An empty result shows message 202000013 only when an article number or place was
            // entered. It returns before HideMessage, so that message stays visible.
            if (((WMS.Controls.Base.VirtualListView)sender).VirtualListSize == 0)
            {
                if (!string.IsNullOrWhiteSpace(tbArtikelNr.Text) || !string.IsNullOrWhiteSpace(tbWarenlagerPlatz.Text))
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000013), MessageType.Error);
                    return;
                }
            }

            HideMessage();

            if (((WMS.Controls.Base.VirtualListView)sender).VirtualListSize > 0)
            {
                double _fGebindeFaktor = 0;
                // The package count of the first row (set by the EAN/UPC join) prefills the
                // quantity when it is positive; for example, a package of 12 puts 12 into tbMenge.
                // A value of 0 or an unparsable one leaves the box unchanged.
                double.TryParse(lvWarenlagerEingaenge.cylatroObjects[0].GetStringOrDefault("SELGebindeAnzahl"), out _fGebindeFaktor);
                if (_fGebindeFaktor > 0)
                {
                    tbMenge.Text = _fGebindeFaktor.ToString();
                }
            }

            if (((WMS.Controls.Base.VirtualListView)sender).VirtualListSize == 1)
            {
                // A single result row is selected automatically, so Buchen can run without a click
                // on the list.
                lvWarenlagerEingaenge.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Wird ausgeführt wenn der Benutzer doppelt in eine Zeile der Liste klickt
        /// </summary>
        private void lvWarenlagerEingaenge_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (lvWarenlagerEingaenge.SelectedItem == null)
            {
                ShowMessage("Bitte wählen Sie eine Zeile aus.", MessageType.Error);
                return;
            }

            cylatroObject oObject = (cylatroObject)lvWarenlagerEingaenge.SelectedItem;

            // HandledEvents of the place box is true while both boxes are filled from the row and
            // is set back to false after the explicit reload.
            tbWarenlagerPlatz.HandledEvents = true;

            // Copying the row's article number and place into the search boxes narrows the list to
            // that combination.
            tbArtikelNr.Text = oObject.GetStringOrDefault("SELArtikelnummer");
            tbWarenlagerPlatz.Text = oObject.GetStringOrDefault("SELStellplatz");

            loadWarenlagerEingaenge();
            tbWarenlagerPlatz.HandledEvents = false;
        }

        private void tbArtikelNr_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            lvWarenlagerEingaenge.gvMain.UnselectAll();
            loadWarenlagerEingaenge();
        }

        private void lvWarenlagerEingaenge_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            // Replaces the stored search, so the rebuilt query reads the new combo values.
            oSearchItem = e.Search;
            loadWarenlagerEingaenge();
        }


        private void cmArtikelKopieren(object sender, RoutedEventArgs e)
        {
            if (lvWarenlagerEingaenge.SelectedItem == null)
            {
                ShowMessage("Bitte wählen Sie eine Zeile aus.", MessageType.Error);
                return;
            }

            cylatroObject oObject = (cylatroObject)lvWarenlagerEingaenge.SelectedItem;
            
            // Copies the article number of the selected row to the clipboard.
            System.Windows.Clipboard.SetText(oObject.GetStringOrDefault("SELArtikelnummer"));
        }

        private void TbRetourenNr_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            lvWarenlagerEingaenge.gvMain.UnselectAll();
            loadWarenlagerEingaenge();
        }

        private void BtPrint_OnClick(object sender, RoutedEventArgs e)
        {
            if (lvWarenlagerEingaenge.SelectedItem == null)
            {
                // Without a selected row the print button does nothing and shows no message.
                return;
            }

            cylatroObject oObject = (cylatroObject)lvWarenlagerEingaenge.SelectedItem;


            jallaZa oArtikel = new jallaZa();
            // Loads the article by the row's kArtikel; the print overlay is shown first and then
            // receives the loaded article.
            oArtikel.fillbyWMSArtikel(oObject.GetInt32OrDefault("kArtikel"));

            var printForm = new cylatroDruckControl(fr);
            ShowOverlay(printForm, false, 500, ColorMode.Normal);
            printForm.PushInformation(oArtikel, 1);
        }

        private void btEdit_Click(object sender, RoutedEventArgs e)
        {
            // The permission check comes before the selection check, so users without the right
            // get message 202000076 even when no row is selected.
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.Artikelstatus_Bearbeiten))
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000076), MessageType.Error);
                return;
            }
            cylatroObject oObject = (cylatroObject)lvWarenlagerEingaenge.SelectedItem;
            if (oObject == null)
            {
                return;
            }
            int iArtikel;
            // The key is read as a string and parsed, and iArtikel stays 0 when parsing fails. The
            // editor opens only when the loaded article has a key above 0.
            int.TryParse(oObject.GetStringOrDefault("kArtikel"), out iArtikel);

            jallaZa oArtikel = new jallaZa();
            oArtikel.fillFromDB(iArtikel);

            if (oArtikel.kArtikel > 0)
            {
                var view = new ArtikelAnlegen(fr, oArtikel);
                ShowOverlay(view, true, 1024);
            }
        }
    }
}
