/*
 * A dialog view for choosing a storage place for an article in the current warehouse.
 * lvBelegtePlaetze lists the article's assigned places. lvPlaetzeFrei lists empty places, or, once
 * text is typed, places whose name starts with that text. A choice in either grid stores its key
 * and name in kWarenlagerPlatz and cWarenlagerPlatz and enables OK. Confirming hides the overlay
 * and raises cylatroLagerplatzClosed with both values. Because lvPlaetzeFrei reports loads through
 * DataLoaded, an Enter or Tab pressed while loading is only recorded, and lvPlaetzeFrei_DataLoaded
 * completes it when exactly one row arrives.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WMS.Classes.Tools;
using WMS.Controls.Base;
using WMS.Views;
using prireTec;
using prireTec.classes.solsaTec;
using WMS.Core;
using System.Windows.Threading;

namespace WMS.Controls
{
    /// <summary>
    /// Interaktionslogik für cylatroLagerplatz.xaml
    /// </summary>
    public partial class cylatroLagerplatz : BaseView
    {
        #region [ .Net ]
        
        /// <summary>
        /// Artikel Primarykey
        /// </summary>
        int kArtikel;
        /// <summary>
        /// kWarenlager Primarykey
        /// </summary>
        int kWarenlager;
        /// <summary>
        /// kWarenLagerPlatz Primarykey
        /// </summary>
        int kWarenlagerPlatz;

        /// <summary>
        /// Set by Enter or Tab on non-empty text when no immediate confirmation happened, or by
        /// btnUmlagern_Click during loading. lvPlaetzeFrei_DataLoaded calls btnUmlagern_Click when
        /// a single match has loaded, and any other key clears it.
        /// </summary>
        bool isPressedUmlagern;
        /// <summary>
        /// Once true, btnUmlagern_Click returns at once. The double-click path sets it too but does
        /// not check it.
        /// </summary>
        bool isUmlagernFertig;
        /// <summary>
        /// True from a text change until lvPlaetzeFrei raises DataLoaded; while it is true,
        /// btnUmlagern_Click only records the press. The constructor's first load does not set it.
        /// </summary>
        bool isLoadingLeerePlätze;

        #region [ Events ]
        /// <summary>
        /// Event wenn dieses Control über Fill schließt
        /// </summary>
        public event cylatroLagerplatzClosedEventHandler cylatroLagerplatzClosed;
        /// <summary>
        /// Schließt das Control über Fill
        /// </summary>
        /// <param name="e"></param>
        protected void ONjtlLagerplatzClosed(cylatroLagerplatzClosed e)
        {
            // The event is raised only when a handler is attached; otherwise closing happens
            // silently.
            if (cylatroLagerplatzClosed != null)
            {
                cylatroLagerplatzClosed(e);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Name of the chosen place, sent together with kWarenlagerPlatz in the closed event.
        /// </summary>
        private string cWarenlagerPlatz = "";
        /// <summary>
        /// Modusart
        /// </summary>
        public enum DialogOpenMode
        {
            /// <summary>
            /// Soll den Wareneingangs-LagerplatzButton öffnen
            /// </summary>
            Wareneingang = 0,
            /// <summary>
            /// Soll den Interne-Umlagerung-LagerplatzButton öffnen
            /// </summary>
            Intern = 1
        }

        /// <summary>
        /// Dlog ModusArt z.B. Wareneingang-Picking 
        /// </summary>
        private DialogOpenMode eDialogMode;

        /// <summary>
        /// Konstruktor, legt ein cylatroLagerplatz Control an
        /// </summary>
        /// <param name="oMain"></param>
        /// <param name="kArtikel"></param>
        /// <param name="eDialogMode"></param>
        public cylatroLagerplatz(MainView oMain, int kArtikel = 0, DialogOpenMode eDialogMode = DialogOpenMode.Intern)
            : base(oMain)
        {
            // InitializeComponent has to run first, because the steps below use btnOK, both grids
            // and tbWarenlagerPlatz.
            InitializeComponent();

            this.kArtikel      = kArtikel;
            this.eDialogMode   = eDialogMode;

            // Both loads below filter by this warehouse key, so it is read from the global state
            // before them.
            kWarenlager        = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;

            // OK stays disabled until a selection or a single search hit supplies a place.
            btnOK.IsEnabled = false;

            LoadLeerePlaetze();
            LoadArtikelPlaetze();

            ArtikelDetails.Artikel = kArtikel;

            InitialFocus = tbWarenlagerPlatz;

        }

        /// <summary>
        /// Lädt die Artikelstammplätze
        /// </summary>
        public void LoadArtikelPlaetze()
        {
            cylatroWarenlagerplatzList lpl = new cylatroWarenlagerplatzList();
            
            // The query text comes from fillArtikelPlaetze and is shown in the virtual grid,
            // ordered by cLagerPlatz, 120 rows per fetch.
            lvBelegtePlaetze.Initialize(lpl.fillArtikelPlaetze(kWarenlager, kArtikel, 1, true), "cLagerPlatz", 120, true);
        }

        /// <summary>
        /// Aktiviert die Umlagerung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUmlagern_Click(object sender, RoutedEventArgs e)
        {
            
            // Reached from the OK button, from Enter or Tab with exactly one row shown, and from
            // lvPlaetzeFrei_DataLoaded when a press was pending.
            if (isUmlagernFertig)
            {
                return;
            }

            // A press during loading is only remembered; lvPlaetzeFrei_DataLoaded repeats this
            // call after the load has finished.
            if (isLoadingLeerePlätze)
            {
                isPressedUmlagern = true;
                return;
            }                

            // The key is 0 when TryParse fails and -1 when GetInt32OrDefault finds no value, so
            // neither case closes the dialog; the error text is shown instead.
            if (kWarenlagerPlatz > 0)
            {
                isUmlagernFertig = true;
                HideOverlay(false);
                ONjtlLagerplatzClosed(new cylatroLagerplatzClosed(cWarenlagerPlatz, kWarenlagerPlatz));
            }
            else
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000001), MessageType.Error, false);
            }
        }

        /// <summary>
        /// Schließt das DialogOverlay
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAbbrechen_Click(object sender, RoutedEventArgs e)
        {
            // Cancel hides the overlay without raising cylatroLagerplatzClosed, so listeners get
            // no place.
            HideOverlay(false);
        }


        /// <summary>
        /// Lädt alle Leeren Lagerplätze
        /// </summary>
        private void LoadLeerePlaetze()
        {
            tBlRechteUeberschrift.Text = "Leere Lagerplätze (Maximal 25 Stück)";

            cylatroWarenlagerplatzList lpl = new cylatroWarenlagerplatzList();
            // lpl is filled here and then assigned directly as ItemsSource, without going through
            // Initialize.
            lpl.fillArtikelLeerePlaetze(kWarenlager, kArtikel, 0);

            // Both assignments go through VirtualListView.OnItemsSourceChanged, so DataLoaded is
            // raised twice, the second time with lpl in place.
            lvPlaetzeFrei.ItemsSource = new cylatroObjectList<cylatroWarenlagerplatz>();
            lvPlaetzeFrei.ItemsSource = lpl;
        }

        /// <summary>
        /// Lädt alle Lagerplätze
        /// </summary>
        private void LoadGewaehltePlaetze()
        {
            tBlRechteUeberschrift.Text = "Lagerplätze";
            // The typed text becomes a name prefix with single quotes doubled, so that it stays
            // inside the literal; for example, A-01 gives LIKE 'A-01%' and O'B gives LIKE 'O''B%'.
            // At most 300 rows come back, excluding place types 4, 6 and 10 and keeping only
            // statuses 0 and 1. cMenge sums fAnzahlAktuell per place and is 0 when there are no
            // receipts, and cBelegt is 'belegt' only when that sum is positive.
            string cSQL = String.Format(@"SELECT TOP 300 tWarenLagerPlatz.kWarenLagerPlatz, tWarenLagerPlatz.cName AS cLagerPlatz, tWarenLagerPlatzTyp.cName AS cTyp,
                                             CASE tWarenLagerPlatz.nStatus 
                                              WHEN 0 THEN 'aktiv'
                                              WHEN 1 THEN 'gesperrt'
                                              WHEN 2 THEN 'Inventur-gesperrt'
                                              WHEN 3 THEN 'inaktiv' END AS cStatus,
                                              CASE 
                                              WHEN tWE.cMenge > 0 THEN 'belegt' 
                                              ELSE 'nicht belegt' END AS cBelegt  
                                             ,isnull(tWE.cMenge,0) AS cMenge
                                             ,twarenlagerplatz.nGesperrt
                                            FROM twarenlagerplatz
                                            JOIN tWarenLagerPlatzTyp ON tWarenLagerPlatzTyp.kWarenLagerPlatzTyp = tWarenLagerPlatz.kWarenLagerPlatzTyp
                                            LEFT JOIN (SELECT tWarenLagerEingang.kWarenLagerPlatz, sum(tWarenLagerEingang.fAnzahlAktuell) AS cMenge 
                                                    FROM tWarenLagerEingang GROUP BY tWarenLagerEingang.kWarenlagerPlatz) AS tWE 
                                              ON tWE.kWarenLagerPlatz = twarenlagerplatz.kWarenLagerPlatz
                                              WHERE kwarenlager = {0} 
                                                and twarenlagerplatz.kWarenLagerPlatzTyp not in (4,6,10)
                                                AND tWarenlagerPlatz.cName like '{1}%'
                                                AND tWarenlagerPlatz.nStatus IN (0,1)", kWarenlager, tbWarenlagerPlatz.Text.Replace("'", "''"));

            // Initialize gives the grid a new provider for this query, and its load ends in
            // lvPlaetzeFrei_DataLoaded.
            lvPlaetzeFrei.Initialize(cSQL, "cLagerPlatz", 120, true);
        }

        /// <summary>
        /// TextChanged Event des Barcode Textboxes. übergibt die Barcode an die Artikelsuche unf Lädt alle in zuggehörigen Scriptobjekten
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbWarenlagerPlatz_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any edit disables OK and marks a load as pending until DataLoaded clears the flag.
            btnOK.IsEnabled = false;
            isLoadingLeerePlätze = true;

            // Whitespace-only text counts as empty and shows the empty places again.
            if (String.IsNullOrWhiteSpace(tbWarenlagerPlatz.Text))
            {
                LoadLeerePlaetze();
            }
            else
            {
                LoadGewaehltePlaetze();
            }
        }

        /// <summary>
        /// Event damit Enter der Texteingabe bei dieser automatisch geklickt wird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbWarenlagerPlatz_OnKeyDown(object sender, KeyEventArgs e)
        {
            // With text, Enter or Tab confirms at once when exactly one row is already shown;
            // otherwise the press waits for DataLoaded. Any other key, or Enter or Tab on empty
            // text, clears a pending press.
            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                if (tbWarenlagerPlatz.Text.Trim().Length > 0)
                {
                    if (lvPlaetzeFrei.Items.Count == 1)
                    {
                        btnUmlagern_Click(null, null);
                    }
                    else
                    {
                        isPressedUmlagern = true;
                    }
                    return;
                }
            }

            isPressedUmlagern = false;
        }

        /// <summary>
        /// Reads the key and name of the selected row, where a failed parse gives 0. OK is enabled
        /// only for a positive key.
        /// </summary>
        private void lvPlaetzeFrei_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lvPlaetzeFrei.SelectedItem != null)
            {
                cylatroObject oObj = (cylatroObject)lvPlaetzeFrei.SelectedItem;
                Int32.TryParse(oObj.GetStringOrDefault("kWarenLagerPlatz"), out kWarenlagerPlatz);
                cWarenlagerPlatz = oObj.GetStringOrDefault("cLagerPlatz");

                // Clearing the other grid raises its SelectionChanged with no selected item, which
                // that handler ignores, so the two handlers do not call each other back and forth.
                lvBelegtePlaetze.SelectedIndex = -1;

                if (kWarenlagerPlatz > 0)
                {
                    btnOK.IsEnabled = true;
                    btnOK.Focus();
                }
            }
        }

        /// <summary>
        /// A double-click on a row with a positive key confirms and closes at once, without needing
        /// the OK button.
        /// </summary>
        private void lvPlaetzeFrei_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvPlaetzeFrei.SelectedItem != null)
            {
                cylatroObject oObj = (cylatroObject)lvPlaetzeFrei.SelectedItem;
                Int32.TryParse(oObj.GetStringOrDefault("kWarenLagerPlatz"), out kWarenlagerPlatz);
                cWarenlagerPlatz = oObj.GetStringOrDefault("cLagerPlatz");

                if (kWarenlagerPlatz > 0)
                {
                    // Double-click confirms directly without going through btnUmlagern_Click, so
                    // isUmlagernFertig is set here as well.
                    isUmlagernFertig = true;
                    HideOverlay(false);
                    ONjtlLagerplatzClosed(new cylatroLagerplatzClosed(cWarenlagerPlatz, kWarenlagerPlatz));
                }
            }
            else
            {
                // A double-click with no selected row clears the stored choice.
                kWarenlagerPlatz = 0;
                cWarenlagerPlatz = "";
            }
        }

        /// <summary>
        /// Ends the pending-load state. With exactly one row and non-empty search text, that row
        /// becomes the choice. Example: typing A-01 and pressing Enter before the load finishes
        /// sets isPressedUmlagern; when only A-01-03 loads, its key and name are stored and
        /// btnUmlagern_Click now passes the loading check and closes.
        /// </summary>
        private void lvPlaetzeFrei_DataLoaded(object sender, EventArgs e)
        {
            isLoadingLeerePlätze = false;
            VirtualListView iVirtualListView = (VirtualListView)sender;
            if (iVirtualListView.Items.Count == 1 && !String.IsNullOrWhiteSpace(tbWarenlagerPlatz.Text))
            {
                int kWarenlagerPlatzSearch;
                cylatroObject oObj = (cylatroObject)iVirtualListView.Items[0];
                int.TryParse(oObj.GetStringOrDefault("kWarenLagerPlatz"), out kWarenlagerPlatzSearch);

                // A row without a parsable key stops here and leaves OK disabled.
                if (kWarenlagerPlatzSearch == 0)
                    return;

                kWarenlagerPlatz = kWarenlagerPlatzSearch;
                // The name and the key both come from Items[0], the single loaded row.
                cWarenlagerPlatz = oObj.GetStringOrDefault("cLagerPlatz");

                btnOK.IsEnabled = true;
                if (isPressedUmlagern == true)
                {
                    btnUmlagern_Click(null, null);
                }

            }
        }

        /// <summary>
        /// Runs when a row's details are created in lvBelegtePlaetze. That row becomes the choice,
        /// where a missing key gives -1, which btnUmlagern_Click rejects. Its details ListView then
        /// gets the positive stock at the place, grouped by article number, name, MHD and batch
        /// number, with quantities summed and the description taken in the standard language.
        /// </summary>
        private void lvBelegtePlaetze_LoadingRowDetails(object sender, DataGridRowDetailsEventArgs e)
        {
            ListView ItemsListView = e.DetailsElement as ListView;

            cylatroObject lpl = e.Row.Item as cylatroObject;

            if (lpl == null)
                return;
            
            btnOK.IsEnabled = true;
            kWarenlagerPlatz = lpl.GetInt32OrDefault("kWarenLagerPlatz", -1);
            cWarenlagerPlatz = lpl.GetStringOrDefault("cLagerPlatz");
            btnOK.IsEnabled = true;
            btnOK.Focus();

            cylatroWarenlagereingangList wel = new cylatroWarenlagereingangList();

            string cSQL = String.Format(@"SELECT tartikel.cArtNr, tArtikelBeschreibung.cName, SUM(tWarenLagerEingang.fAnzahlAktuell) as fAnzahlAktuell, SUM(tWarenLagerEingang.fAnzahlReserviertPickpos) as fAnzahlReserviertPickpos, tWarenLagerEingang.dMHD, tWarenLagerEingang.cChargenNr
                                                        FROM tWarenLagerEingang
                                                        JOIN tArtikel ON tartikel.kArtikel = tWarenlagerEingang.kArtikel
                                                        JOIN tSpracheUsed ON 1=1 AND tSpracheUsed.nStandard = 1
                                                        JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1
                                                        WHERE tWarenLagerEingang.kWarenLagerPlatz = {0} 
                                                          AND tWarenLagerEingang.fAnzahlAktuell > 0
                                                        group by tartikel.cArtNr, tArtikelBeschreibung.cName,  tWarenLagerEingang.dMHD, tWarenLagerEingang.cChargenNr", kWarenlagerPlatz);
            wel.fillListFromDB(cSQL);

            ItemsListView.ItemsSource = wel;

            // Clearing lvPlaetzeFrei leaves its SelectionChanged handler with a null SelectedItem,
            // so the choice made here stays in place.
            lvPlaetzeFrei.SelectedIndex = -1;
        }

        /// <summary>
        /// Mirrors lvPlaetzeFrei_SelectionChanged: it takes the key and name from the row and
        /// clears the other grid's selection. It does this even when the key is not positive, but
        /// OK is enabled only for a positive key.
        /// </summary>
        private void lvBelegtePlaetze_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lvBelegtePlaetze.SelectedItem != null)
            {
                cylatroObject oObj = (cylatroObject)lvBelegtePlaetze.SelectedItem;

                Int32.TryParse(oObj.GetStringOrDefault("kWarenLagerPlatz"), out kWarenlagerPlatz);
                cWarenlagerPlatz = oObj.GetStringOrDefault("cLagerPlatz");

                if (kWarenlagerPlatz > 0)
                {
                    btnOK.IsEnabled = true;
                    btnOK.Focus();
                }

                lvPlaetzeFrei.SelectedIndex = -1;
            }
        }
    }
}
