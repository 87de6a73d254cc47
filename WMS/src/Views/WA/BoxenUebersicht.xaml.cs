/*
 * Shows the boxes (tLHM rows) of the current warehouse in a filterable list. Selecting a box loads
 * a detail list of its articles and sets up the lock button. Each button then acts on the selected
 * box: queue a print job (which may split the order and create an invoice), undo the print state,
 * lock or unlock, merge into another box, empty it, move one article to another place, or open the
 * pick problem dialog for a detail row. A pie chart of box counts per status is filled on a worker
 * task and refreshed every 60 seconds. Filter values, the focused detail row and button Tags carry
 * state from one event handler to the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using lanvaFen.Linq;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using System.Windows.Threading;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.WA
{
    /// <summary>
    /// Interaction logic for BoxenUebersicht.xaml
    /// </summary>
    public partial class BoxenUebersicht : BaseView
    {
        /// <summary>
        /// Handed to getBoxenInfo as the sort direction. loadBoxen stores its bAscending argument
        /// here only after the query has run. Every call in this class uses the default true, so
        /// the value stays true.
        /// </summary>
        private bool IsSortAscending = true;
        /// <summary>
        /// Last filter state of lvBoxen, replaced on each FilterChanged. loadBoxen reads the keys
        /// cbStatus, tbBestellung, tbArtikel, cbSperre and cbWMSFreigabe from it. Until the first
        /// filter event it is a fresh, empty SearchItem.
        /// </summary>
        SearchItem oSearchItem = new SearchItem();
        /// <summary>
        /// Last filter state of the article detail list. GetBoxArt gets its tbArtikel and
        /// cbArtStatus values from here.
        /// </summary>
        SearchItem oSearchItemArt = new SearchItem();
        /// <summary>
        /// Detail row that btRuecklagern_Click acts on. cylatroDetailListView_GotFocus sets it. It
        /// is reset to null when the box list reloads, when a box's articles are shown and when row
        /// details load, so a click never uses a row from an earlier list.
        /// </summary>
        cylatroObject oLastSelectedItem = new cylatroObject();
        /// <summary>
        /// Runs refreshPieChart once a minute. It is stopped in Cleanup, or by its own tick once
        /// this view is no longer the current one.
        /// </summary>
        DispatcherTimer timerRefresh;
        /// <summary>
        /// Field initializers run on the thread that constructs the view, so this scheduler posts
        /// to the UI thread. refreshPieChart uses it so the chart is only touched from that thread.
        /// FromCurrentSynchronizationContext throws if the constructing thread has no
        /// synchronization context.
        /// </summary>
        System.Threading.Tasks.TaskScheduler context = System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext();

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="oMain"></param>
        public BoxenUebersicht(MainView oMain)
            : base(oMain)
        {
            InitializeComponent();

            lvBoxArt.ConfigurationElementId = 329;
            lvBoxen.ConfigurationElementId = 328;

            // The box actions stay disabled until a box is selected; lvBoxen_SelectionChanged
            // enables five of them. btUmlagern is enabled only from lvBoxArt_LoadingRowDetails,
            // and btRuecklagern only from the detail list focus handler.
            btPrintReset.IsEnabled = false;
            btSperren.IsEnabled = false;
            btPrint.IsEnabled = false;
            btMergen.IsEnabled = false;
            btLeeren.IsEnabled = false;
            btUmlagern.IsEnabled = false;

            // All visible texts come from the message table, looked up by numeric id.
            lTitle.Title = GlobalWMS.Instance.getFehlertext(203000405);
            btPrint.Text = GlobalWMS.Instance.getFehlertext(203000406);
            btPrintReset.Text = GlobalWMS.Instance.getFehlertext(203000407);
            btMergen.Text = GlobalWMS.Instance.getFehlertext(203000408);
            btSperren.Text = GlobalWMS.Instance.getFehlertext(203000409);
            btLeeren.Text = GlobalWMS.Instance.getFehlertext(203000410);
            btRuecklagern.Content = GlobalWMS.Instance.getFehlertext(203000411);
            btUmlagern.Content = GlobalWMS.Instance.getFehlertext(203000412);

            btPrint.ToolTip = GlobalWMS.Instance.getFehlertext(203000413);
            btPrintReset.ToolTip = GlobalWMS.Instance.getFehlertext(203000414);
            btMergen.ToolTip = GlobalWMS.Instance.getFehlertext(203000415);
            btSperren.ToolTip = GlobalWMS.Instance.getFehlertext(203000416);
            btLeeren.ToolTip = GlobalWMS.Instance.getFehlertext(203000417);
            btRuecklagern.ToolTip = GlobalWMS.Instance.getFehlertext(203000418);
            btUmlagern.ToolTip = GlobalWMS.Instance.getFehlertext(203000419);

            // A missing right only sets PermissionNeeded on the paired button; the button still
            // becomes enabled on selection. btLeeren_Click runs its own right check again when
            // clicked.
            if (!melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.BoxUebersichtSperren))
            {
                btSperren.PermissionNeeded = true;
            }
            if (!melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.BoxUebersichtMergenBox))
            {
                btPrint.PermissionNeeded = true;
            }
            if (!melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.BoxUebersichtMergenPick))
            {
                btPrintReset.PermissionNeeded = true;
            }
            if (!melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.BoxUebersichtLeeren))
            {
                btMergen.PermissionNeeded = true;
            }

            #region ComboBoxen
            // The item values are read back as int by loadBoxen and passed on as the status
            // filter.
            lvBoxen.RegisterComboBoxFilter("cbStatus", new List<ComboBoxItem>()
                {
                    new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000386), "1"),
                    new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000387), "2"),
                    new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000388), "3"),
                    new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000389), "4"),
                    new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000390), "5"),
                    //bound to cbStatus index+1 
                });

            // Unlike cbStatus and cbWMSFreigabe, this value is passed to getBoxenInfo unchanged as
            // a string.
            lvBoxen.RegisterComboBoxFilter("cbSperre", new List<ComboBoxItem>()
                {
                    new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000391), "999"),
                    new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000392), "0"),
                    new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000393), "1"),
                });

            lvBoxen.RegisterComboBoxFilter("cbWMSFreigabe", new List<ComboBoxItem>()
               {
                   new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000394), "0"),
                   new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000395), "1"),
                   new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000396), "2"),
                   new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000481), "3"),
                   new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000702), "4"),
                   new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000704), "5"),
               });

            lvBoxen.RegisterTextBoxFilter("tbBestellung", "Bestellung");
            lvBoxen.RegisterTextBoxFilter("tbArtikel", "Artikel");
            // Each filter change stores the new search and re-queries the whole box list.
            lvBoxen.FilterChanged += new cylatroVirtualListView.MyFilterChanged(lvBoxen_FilterChanged);

            #endregion

            // The first load runs with the still empty oSearchItem, before the detail list is
            // configured.
            loadBoxen();

            #region Boxen Artikel
            lvBoxArt.RegisterTextBoxFilter("tbArtikel", "Artikel");
            // The values 0 to 3 match the cases in GetBoxArt; 0 adds no extra condition. These
            // captions are fixed strings and are not looked up in the message table.
            lvBoxArt.RegisterComboBoxFilter("cbArtStatus", new List<ComboBoxItem>()
                {
                    new ComboBoxItem("Alle Artikel", "0"),
                    new ComboBoxItem("Nur komplett in Box", "1"),
                    new ComboBoxItem("Nur auf Pickliste", "2"),
                    new ComboBoxItem("Nur teilweise in Box", "3"),
                });

            lvBoxArt.FilterChanged += new cylatroVirtualListView.MyFilterChanged(lvBoxArt_FilterChanged);
            // Starts with an empty query. The detail list only gets rows once showBoxenPos passes
            // a query for a selected box.
            lvBoxArt.Initialize("", "", 120, true, ListSortDirection.Ascending);

            #endregion

            PieChartBoxen.Title = GlobalWMS.Instance.getFehlertext(203000532);
            // Fills the chart once now; timerRefresh repeats this later.
            refreshPieChart();

            timerRefresh = new System.Windows.Threading.DispatcherTimer();
            // DispatcherTimer ticks on the UI thread, so timer_Tick can read view state directly.
            timerRefresh.Interval = TimeSpan.FromSeconds(60);
            timerRefresh.Tick += timer_Tick;
            timerRefresh.Start();
        }

        protected override void Cleanup()
        {
            // Stopping the timer keeps it from refreshing the chart after the view is torn down.
            base.Cleanup();
            timerRefresh.Stop();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Once another view is current the timer stops itself and does not restart here. With
            // no logged-in user the tick is only skipped, and the timer keeps running.
            if (GlobalWMS.Instance.CurrentView == Core.Hilfsklassen.Views.BoxenUebersicht)
            {
                if (DB.kAngemeldeterBenutzer <= 0)
                {
                    return;
                }
                refreshPieChart();
            }
            else
            { 
                timerRefresh.Stop();
            }
        }

        private void refreshPieChart()
        {
            try
            {
                // getBoxenStatus runs on a thread-pool task. The continuation runs on the captured
                // UI scheduler. If the task faulted it returns early, so a failed refresh leaves
                // the old chart in place. The catch only covers starting the task, not errors
                // inside it.
                Task.Factory.StartNew<List<KeyValuePair<String, Int32>>>(() => getBoxenStatus()).ContinueWith((bs) =>
                {
                    if (bs.Exception != null) return;
                    PieChartBoxen.setCharts(bs.Result, 5);
                }, context);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs off the UI thread, so it reads only the database and touches no controls. It
        /// returns one pair per row of fillWithStatus: the status caption and the row's nLhms
        /// count. For example, a row with nStatus Gepickt and nLhms 12 gives the caption for that
        /// status paired with 12.
        /// </summary>
        private List<KeyValuePair<string, int>> getBoxenStatus()
        {
            List<KeyValuePair<String, Int32>> liste = new List<KeyValuePair<string, int>>();
            cylatroLhmList boxen = new cylatroLhmList();

            boxen.fillWithStatus(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

            foreach (cylatroLhm l in boxen)
            {

                // A status outside the five cases keeps the empty caption, but its count is still
                // added.
                string cStatus = "";
                switch (l.GetInt32OrDefault("nStatus"))
                {
                    case (int)cylatroLhmstatus.eStatus.Neu:
                        cStatus = GlobalWMS.Instance.getFehlertext(203000504);
                        break;
                    case (int)cylatroLhmstatus.eStatus.Versendet:
                        cStatus = GlobalWMS.Instance.getFehlertext(203000508);
                        break;
                    case (int)cylatroLhmstatus.eStatus.Gepickt:
                        cStatus = GlobalWMS.Instance.getFehlertext(203000505);
                        break;
                    case (int)cylatroLhmstatus.eStatus.gemergt:
                        cStatus = GlobalWMS.Instance.getFehlertext(203000506);
                        break;
                    case (int)cylatroLhmstatus.eStatus.Druck_Fertig:
                        cStatus = GlobalWMS.Instance.getFehlertext(203000507);
                        break;
                }

                KeyValuePair<String, Int32> pair = new KeyValuePair<string, int>(cStatus, l.GetInt32OrDefault("nLhms"));
                liste.Add(pair);
            }
            return liste;
        }

        private void lvBoxen_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            // The stored search is what loadBoxen reads, so it must be set before the reload.
            oSearchItem = e.Search;
            loadBoxen();
        }


        private void lvBoxArt_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            // The article filter is kept even with no box selected. It then applies the next time
            // showBoxenPos runs.
            oSearchItemArt = e.Search;
            cylatroLhm lhm = (cylatroLhm)lvBoxen.SelectedItem;
            if (lhm != null)
            {
                showBoxenPos(lhm.kLHM);
            }
        }

        #region OverrideMethodes
        /// <summary>
        /// Lädt die Boxen neu
        /// </summary>
        public void Reload()
        {
            // Used after actions that change box state, so the list shows the stored values again.
            loadBoxen();
        }
        #endregion


        private void loadBoxen(bool bAscending = true)
        {
            cylatroLhmList boxen = new cylatroLhmList();

            // The box number range is read straight from tbVonBox and tbBisBox; their TextChanged
            // handlers call this method on every keystroke.
            boxen.getBoxenInfo(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, tbVonBox.Text, tbBisBox.Text, oSearchItem.Get("cbStatus").asInt(), IsSortAscending, oSearchItem.Get("tbBestellung").asString(), oSearchItem.Get("tbArtikel").asString(), oSearchItem.Get("cbSperre").asString(), oSearchItem.Get("cbWMSFreigabe").asInt());

            IsSortAscending = bAscending;

            // A new ItemsSource replaces the list, so any detail row stored earlier no longer
            // belongs to it and is dropped.
            lvBoxen.ItemsSource = boxen;
            oLastSelectedItem = null;
        }

        private void showBoxenPos(int kLhm)
        {
            // Clears the stored detail row, because the detail list below is rebuilt from a new
            // query.
            oLastSelectedItem = null;
            string cQuery = GetBoxArt(kLhm, oSearchItemArt.Get("tbArtikel").asString(), oSearchItemArt.Get("cbArtStatus").asInt());
            // cLHMID is handed to Initialize with the query; the detail rows are sorted ascending.
            lvBoxArt.Initialize(cQuery, "cLHMID", 120, true, ListSortDirection.Ascending);
            cylatroLhm lhm = new cylatroLhm();
            // Reads the lock flag fresh from the database, with NULL counted as 0 (unlocked). It
            // also reads the place type of the box's storage place, which goes to setButtonSperre.
            lhm.fillFromDB("Select isNull(nSperre,0) nSperre,tWarenLagerPlatz.kWarenLagerPlatzTyp from tLhm \r\n                                            JOIN tWarenLagerPlatz  ON tWarenLagerPlatz.kWarenLagerPlatz = tLHM.kWarenLagerPlatz \r\n                                            where kLHM = {0}".cylatroFormat(kLhm));
            setButtonSperre(lhm.nSperre, lhm.GetInt32OrDefault("kWarenLagerPlatzTyp"));
        }

        /// <summary>
        /// Builds the detail query as text. The article number is a prefix match, and single quotes
        /// are doubled so the value stays inside the SQL literal. cArtikel must not be null,
        /// because Length is read. Example: kLhm 42, cArtikel "AB", nStatus 2 give "SELECT * FROM
        /// vWMSBoxArtikel WHERE kLhm=42  AND cArtNr LIKE 'AB%'  AND fAnzahlGes &gt; 0 AND
        /// fAnzahlInBox = 0 ". Any nStatus other than 1 to 3 adds no status condition.
        /// </summary>
        private string GetBoxArt(int kLhm, string cArtikel, int nStatus)
        {
            string cQuery = $"SELECT * FROM vWMSBoxArtikel WHERE kLhm={kLhm} ";
            if (cArtikel.Length > 0)
            {
                cQuery = $"{cQuery} AND cArtNr LIKE '{cArtikel.Replace("'", "''")}%' ";
            }

            switch (nStatus)
            {
                case 1: //Komplett
                    cQuery = $"{cQuery} AND fAnzahlInBox = fAnzahlAuftrag AND fAnzahlGes = 0 ";
                    break;
                case 2: //Nur auf Pick
                    cQuery = $"{cQuery} AND fAnzahlGes > 0 AND fAnzahlInBox = 0 ";
                    break;
                case 3: //Teilweise
                    cQuery = $"{cQuery} AND fAnzahlInBox > 0  AND fAnzahlGes > 0 ";
                    break;
            }
            return cQuery;
        }

        private void setButtonSperre(Int32 nSperre, Int32 kWarenlagerplatztyp)
        {
            // Tag holds the nSperre value the next click of btSperren will write. A locked box (1)
            // gets Tag 0, an unlocked box (0) gets Tag 1, and any other value gets an empty
            // caption and Tag -1, which btSperren_Click ignores. The values are boxed as short
            // because the click handler unboxes the Tag with a short cast, and that cast would
            // throw on a boxed int.
            switch (nSperre)
            {
                case 1:
                    btSperren.Text = GlobalWMS.Instance.getFehlertext(203000397);
                    btSperren.Tag = (short)0;
                    break;
                case 0:
                    btSperren.Text = GlobalWMS.Instance.getFehlertext(203000398);
                    btSperren.Tag = (short)1;
                    break;
                default:
                    btSperren.Text = "";
                    btSperren.Tag = (short)-1;
                    break;
            }
        }


        /// <summary>
        /// Druckauftrag für die Box anlegen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btPrint_Click(object sender, RoutedEventArgs e)
        {
            if (lvBoxen.SelectedItem == null)
            {
                return;
            }
            cylatroLhm itm = (cylatroLhm)lvBoxen.SelectedItem;
            // Reloads the selected box with the extra columns the checks below need: the active
            // order release lock, the payment date and whether the payment method allows delivery
            // before payment. A missing release row is read as lock 0.
            itm.fillFromDB(@"SELECT tlhm.*, isnull(tBEstellungWMSFreigabe.nSperre,0) as cBestellSperre, tBestellung.dBezahlt, tZahlungsArt.nAusliefernVorZahlung
                                                FROM tlhm
                                                LEFT JOIN tlhmstatus on tlhmstatus.klhmstatus = tlhm.klhmstatus
                                                LEFT JOIN tBEstellungWMSFreigabe on tBEstellungWMSFreigabe.kBestellung = tlhmstatus.kbestellung and tBEstellungWMSFreigabe.nAktiv = 1
                                                LEFT JOIN tBestellung on tBestellung.kBestellung = tlhmstatus.kbestellung
                                                LEFT JOIN tZahlungsArt on tZahlungsart.kZahlungsart = tBestellung.kZahlungsart
                                                WHERE tlhm.klhm = {0}".cylatroFormat(itm.kLHM));

            // A box with no storage place is left without any message.
            if (itm.kWarenLagerPlatz <= 0)
            {
                return;
            }

            // The checks run in this order, and the first one that fails shows its message and
            // stops: order release lock, box lock, box not yet picked or not tied to an order,
            // order unpaid while its payment method does not allow delivery before payment.
            if (itm.GetStringOrDefault("cBestellSperre") == "1")
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000069), MessageType.Error);
                return;
            }

            if (itm.nSperre > 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000025), MessageType.Error);
                return;
            }

            if ((int)itm.Status.nStatus < (int)cylatroLhmstatus.eStatus.Gepickt || itm.Status.kBestellung == 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000026), MessageType.Error);
                return;
            }

            // A NULL payment date comes back as DateTime.MinValue, which counts as not paid.
            if (itm.GetInt32OrDefault("nAusliefernVorZahlung") == 0 && itm.GetDateTimeOrDefault("dBezahlt") == DateTime.MinValue)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000210), MessageType.Error);
                return;
            }

            cylatroPicklistepos pos = new cylatroPicklistepos();
            // Finds one pick position in this warehouse for the box's order that is still below
            // status 30 and has a quantity. If one exists, the order is still being picked and no
            // print job is created.
            pos.fillFromDB(@"SELECT TOP 1 tPicklistePos.kPicklistePos
                                                from tlhm
                                                join tlhmstatus on tlhmstatus.klhmstatus = tlhm.klhmstatus
                                                JOIN tBEstellpos ON tbestellpos.tBestellung_kBestellung = tLHMStatus.kBestellung
                                                JOIN tPicklistePos ON tPicklistepos.kbestellpos = tbestellpos.kbestellpos
                                                WHERE tPicklistepos.kwarenlager = {0}
                                                    AND tLHMSTatus.kLHM = {1}
                                                    AND tPicklistePos.nStatus < 30
                                                    and tPicklistepos.fAnzahl > 0".cylatroFormat(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, itm.kLHM));
            // noch nicht fertige POs vorhanden
            if (pos.kPicklistePos == 0)
            {
                cylatroBestellung oBestellung = new cylatroBestellung();

                // Loads the order behind the box. OffeneMenge sums the open delivery quantity of
                // its article positions, skipping rows whose kBestellStueckliste equals their own
                // kBestellPos. RechnungCount counts the order's invoice only if it was already
                // mailed or printed. No matching article rows leave kBestellung at 0.
                oBestellung.fillFromDB(@" select  tBestellung.kBestellung, tBestellung.tRechnung_kRechnung, sum(Versand.vBestellPosLieferInfo.fAnzahlOffen) as OffeneMenge,RechnungCount.nAnzahl AS RechnungCount,tBestellung.cJfoid
                                                                from tlhm 
                                                                join tlhmstatus on tlhmstatus.klhmstatus = tlhm.klhmstatus
                                                                JOIN tBestellPos ON (tBestellPos.tBestellung_kBestellung = tlhmstatus.kBestellung and tBestellpos.nType = {1})
                                                                JOIN tBestellung ON tBestellung.kBestellung = tBestellpos.tBestellung_kBestellung
                                                                JOIN Versand.vBestellPosLieferInfo ON Versand.vBestellPosLieferInfo.kBestellpos = tBestellpos.kBestellpos
                                                                JOIN vWMSArtikel AS Artikel ON Artikel.kArtikel = tBestellPos.tArtikel_kArtikel
                                                                CROSS APPLY (SELECT Count(*) AS nAnzahl FROM tRechnung
                                                                             WHERE tRechnung.kRechnung = tBestellung.tRechnung_kRechnung 
                                                                             AND (tRechnung.dEmailversandt IS NOT NULL  OR tRechnung.dDruckdatum IS NOT NULL )) AS RechnungCount
                                                                WHERE tlhm.klhm = {0} 
                                                                AND tBestellPos.kBestellStueckliste != tBestellPos.kBestellPos
                                                                GROUP BY  tBestellung.kBestellung, tBestellung.tRechnung_kRechnung,RechnungCount.nAnzahl,tBestellung.cJfoid ".cylatroFormat(itm.kLHM, (int)cylatroBestellpos.Positionstypen.Artikel));

                if (oBestellung.kBestellung == 0)
                {
                    ShowMessage("Es wurden keine bestellten Artikel für diese Bestellung gefunden. Eventuell wurde der Auftrag nach dem Picken gutgeschrieben oder storniert. Die Box kann nicht gedruckt und muss geleert werden. ", MessageType.Error);
                    return;
                }

                if (!cylatroBestellung.WMSKannBestellungTrotzStuecklistenGesplittetWerden(oBestellung.kBestellung))
                {
                    ShowMessage("Stücklisten können nicht teilgeliefert werden", MessageType.Error);
                    return;
                }

                if (!cylatroBestellung.WMSKannBestellungTrotzKonfiGesplittetWerden(oBestellung.kBestellung, itm.kLHM))
                {
                    ShowMessage("Konfigurationsartikel können nicht teilgeliefert werden", MessageType.Error);
                    return;
                }

                // SUM gives NULL when no pick positions below status 40 exist. TryParse then fails
                // and the quantity stays 0.
                string cValue = DB.getScalar(@"SELECT  sum(fAnzahl)  
                                                    from tPicklistePos 
                                                    WHERE kBestellung = {0}
                                                      AND tPicklistePos.nStatus < 40".cylatroFormat(oBestellung.kBestellung));

                decimal iMengePicklistenPos = 0;
                Decimal.TryParse(cValue, out iMengePicklistenPos);

                Int32 iNeueBestellung = 0;
                // The order is split when more is open than is still on pick positions. Example:
                // OffeneMenge 10 and 4 on pick lists give 6 > 0, so it splits; 4 and 4 give 0, so
                // it does not. A missing OffeneMenge reads as -1 and never splits.
                if (oBestellung.GetDecimalOrDefault("OffeneMenge", -1) - iMengePicklistenPos > 0)
                {
                    // Splitting is refused for orders with a cJfoid and for orders whose invoice
                    // was already mailed or printed.
                    if (!string.IsNullOrEmpty(oBestellung.cJfoid))
                    {
                        ShowMessage("Eine CYLATRO-Fulfillment Bestellung kann nicht gesplittet werden.", MessageType.Error);
                        return;
                    }

                    if(oBestellung.GetInt32OrDefault("RechnungCount", 0) > 0)
                    {
                        ShowMessage("Für die Bestellung wurde bereits eine Rechnung gemailt oder gedruckt. Die Bestellung kann nicht gesplittet werden.", MessageType.Error);
                        return;
                    }

                    int neueBestellung = oBestellung.splitBestellung(itm.kLHM);
                    // The new order is taken as the highest key among orders split from the
                    // original. From here on oBestellung and the box status refer to that new
                    // order. The return value of splitBestellung is only used in the error text.
                    cylatroBestellung newOrder = cylatroBestellungList.FindBySplitBestellung(oBestellung.kBestellung)
                        .OrderByDescending(o => o.kBestellung)
                        .FirstOrDefault();
                    if (newOrder == null || newOrder.kBestellung <= 0)
                    {
                        ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000107), neueBestellung), MessageType.Error);
                        return;
                    }
                    oBestellung = newOrder;
                    iNeueBestellung = newOrder.kBestellung;
                }

                // bei Ersatzlieferung/ Rücklagern etc. keine RG erstellen.
                cylatroUmlagerung umlagerung = cylatroUmlagerungList.FindByBestellung(oBestellung.kBestellung).FirstOrEmpty();
                // The box keeps its own order key unless a split just produced a new one.
                Int32 nBestellung = iNeueBestellung > 0
                    ? iNeueBestellung
                    : itm.Status.kBestellung;

                // An invoice is only created when the order has none and no relocation record
                // exists for it; kUmlagerung 0 counts as no record. If creation fails, the method
                // stops before the box status changes.
                if (oBestellung.tRechnung_kRechnung == 0
                    && umlagerung.kUmlagerung == 0)
                {
                    // Rechnung erstellen
                    var creator = new melveFen.Classes.solsaTecEx.RechnungCreator();

                    int kRechnung;

                    if (creator.TryCreate(oBestellung.kBestellung, out kRechnung))
                    {
                        oBestellung.tRechnung_kRechnung = kRechnung;
                    }
                    else
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(202000070), MessageType.Error);
                        return;
                    }
                }

                // The status is set to print-ready only after any needed invoice exists.
                itm.setStatus(cylatroLhmstatus.eStatus.Druck_Fertig, nBestellung);

                //Evtl. Altlasten aus anderen Aufträgen in der Box löschen
                cylatroDruckqueueList altDruckquequqeauftraege = new cylatroDruckqueueList();
                // Every print job of this box below status 100 is deleted before the new job is
                // added, so only one open job remains for the box.
                altDruckquequqeauftraege.fillListFromDB(@"SELECT * FROM tDruckqueue WHERE nStatus < 100 AND kLHM = {0}".cylatroFormat(itm.kLHM));
                altDruckquequqeauftraege.deleteInDB(true);

                // The new job starts as Offen and records the box, its storage place and the
                // logged-in user.
                cylatroDruckqueue druckauftrag = new cylatroDruckqueue
                {
                    dZeitstempel = DateTime.Now,
                    nStatus = cylatroDruckqueue.DruckqueueStatus.Offen,
                    kLHM = itm.kLHM,
                    kWarenlagerPlatz = itm.kWarenLagerPlatz,
                    kBenutzer = prireTec.DB.kAngemeldeterBenutzer
                };

                // The list is reloaded before the job is inserted. The success message and history
                // entry depend only on the insert returning a positive key.
                Reload();

                if (druckauftrag.insertInDB() > 0)
                {
                    PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000138), itm.cLHMId), DateTime.Now, zenreNo.Typ.WALager);
                    ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000138), itm.cLHMId), MessageType.Success);
                }
            }
            else
            {
                // Reached when an unfinished pick position for the order was found above.
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000027), MessageType.Error);
            }
        }

        /// <summary>
        /// Box blockieren/Freigeben
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSperren_Click(object sender, RoutedEventArgs e)
        {
            // Disabling the button blocks a second click while the save runs; every path below
            // turns it back on.
            btSperren.IsEnabled = false;

            if (lvBoxen.SelectedItem == null)
            {
                btSperren.IsEnabled = true;
                return;
            }
            cylatroLhm itm = (cylatroLhm)lvBoxen.SelectedItem;

            // The Tag set by setButtonSperre decides the new value. -1 means the lock state was
            // not 0 or 1, and nothing is written.
            short tag = (short)btSperren.Tag;
            if (itm.kLHM > 0 && tag != -1)
            {
                itm.nSperre = tag;
                itm.Save();
                // Tag 1 means the box was just locked, so the lock message is chosen; otherwise
                // the release message.
                string cMessage = string.Format(tag == 1 ? GlobalWMS.Instance.getFehlertext(203000139) : GlobalWMS.Instance.getFehlertext(202000085), itm.cLHMId);
                PushHistory(cMessage, DateTime.Now, zenreNo.Typ.WALager);
                ShowMessage(cMessage, MessageType.Success);
                loadBoxen();
            }

            btSperren.IsEnabled = true;
        }

        /// <summary>
        /// Box leeren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btLeeren_Click(object sender, RoutedEventArgs e)
        {
            // Rechteabfrage
            if (!melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.BoxUebersichtBoxenLeeren))
            {
                // A denied attempt is written to the history as well as shown.
                PushHistory(GlobalWMS.Instance.getFehlertext(203000191), DateTime.Now, zenreNo.Typ.WALager);
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000191), MessageType.Error);
                return;
            }

            if (lvBoxen.SelectedItem == null)
            {
                return;
            }
            cylatroLhm lhmStart = (cylatroLhm)lvBoxen.SelectedItem;

            cylatroLhm lhm = new cylatroLhm();
            // The box is loaded fresh by its key, so the status check below does not use the
            // possibly outdated list row.
            lhm.fillFromDB(lhmStart.kLHM);
            // Only boxes in status Neu, gemergt or Gepickt may be emptied.
            if (lhm.Status.nStatus != cylatroLhmstatus.eStatus.Neu
                && lhm.Status.nStatus != cylatroLhmstatus.eStatus.gemergt
                && lhm.Status.nStatus != cylatroLhmstatus.eStatus.Gepickt)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000188), MessageType.Error);
                return;
            }

            // Prüfen ob noch offene Picklisten PO für dieses LHM vorhanden sind
            cylatroPicklisteposList picklisten = new cylatroPicklisteposList();
            // Stops if any pick position below status 25 for the box's order still points at a
            // stock entry with quantity left.
            picklisten.fillListFromDB(@" select tpicklistepos.*
                                                                 from tlhmstatus 
                                                                 join tbestellpos on tbestellpos.tbestellung_kbestellung = tlhmstatus.kbestellung
                                                                 join tpicklistepos on tpicklistepos.kbestellpos = tbestellpos.kbestellpos
                                                                 join tWarenlagereingang on tWarenlagereingang.kWarenlagereingang = tpicklistepos.kWarenlagereingang
                                                                 where tlhmstatus.kLHM = {0}
                                                                 and twarenlagereingang.fAnzahlAktuell > 0
                                                                 and tPicklistePos.nStatus < 25".cylatroFormat(lhm.kLHM));
            if (picklisten.Count > 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000189), MessageType.Error);
                return;
            }

            // WE-Platz holen
            cylatroWarenlagerplatz wePlatz = new cylatroWarenlagerplatz();
            // The receiving place of the current warehouse. If none is found, cPreisgabe stays
            // empty and is passed as the empty caption of the extra dialog answer.
            wePlatz.fillWithWePlatz(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            string cPreisgabe = "";
            if (wePlatz.kWarenLagerPlatz > 0)
            {
                cPreisgabe = String.Format("Auf WE Platz Buchen");
            }

            // Rückfrage
            cylatroMessageControl msgQ = new cylatroMessageControl();
            msgQ.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(203000663), String.Format(GlobalWMS.Instance.getFehlertext(203000664), wePlatz.cName), "Bestand ausbuchen", "Abbrechen", "", "", cPreisgabe);
            ModalUserControl.ModalDialogResult resultQ = fr.ShowDialog(msgQ);

            // The answer decides the rest: No cancels, Opt1 moves the stock to the receiving
            // place, Yes books it out of stock.
            if (resultQ == ModalUserControl.ModalDialogResult.No)
            {
                return;
            }
            
            // Positionen aus LHM ermitteln und Menge ausbuchen
            cylatroWarenlagereingangList wareneingaenge = new cylatroWarenlagereingangList();
            // All stock entries of this box that still have quantity, with the article number for
            // messages and cLagerArtikel for serial number handling.
            wareneingaenge.fillListFromDB(@" select twarenlagereingang.*, tArtikel.cLagerArtikel,tArtikel.cArtNr
                                                                 from twarenlagereingang 
                                                                 join tArtikel on tArtikel.kArtikel = twarenlagereingang.kArtikel
                                                                 where twarenlagereingang.kLHM = {0}
                                                                 and twarenlagereingang.fAnzahlAktuell > 0".cylatroFormat(lhm.kLHM));

            cylatroPicklisteposList posListe = new cylatroPicklisteposList();
            // Pick positions in status 30 that point at those stock entries. Both branches delete
            // them before the stock is moved or booked out.
            posListe.fillListFromDB(@" select tpicklistepos.*
                                                                 from tpicklistepos 
                                                                 join twarenlagereingang on twarenlagereingang.kwarenlagereingang = tpicklistepos.kwarenlagereingang
                                                                 where twarenlagereingang.kLHM = {0}
                                                                 and twarenlagereingang.fAnzahlAktuell > 0
                                                                 and tPicklistePos.nStatus = 30".cylatroFormat(lhm.kLHM));
            if (resultQ == ModalUserControl.ModalDialogResult.Opt1)
            {
                // Every entry with a best-before date or batch number is checked against the
                // receiving place before anything is moved. One refusal stops the whole action
                // with nothing changed.
                foreach (cylatroWarenlagereingang weingang in wareneingaenge)
                {
                    if (weingang.dMHD > DateTime.MinValue || !String.IsNullOrWhiteSpace(weingang.cChargenNr))
                    {
                        int nError = cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(weingang.kArtikel, wePlatz.kWarenLagerPlatz, weingang.cChargenNr, weingang.dMHD == DateTime.MinValue ? "" : weingang.dMHD.ToShortDateString());
                        if (nError > 0)
                        {
                            ShowMessage(String.Format("Der We Platz ist für den Artikel {0} mit Menge {1} nicht erlaubt.", weingang.GetStringOrDefault("cArtNr"), (decimal)weingang.fAnzahlAktuell), MessageType.Error);
                            return;
                        }
                    }
                }

                // auf We-Platz buchen
                posListe.deleteInDB(true);
                foreach (cylatroWarenlagereingang weingang in wareneingaenge)
                {
                    // Each entry is moved in full with its batch and date. If one move fails the
                    // method stops, and entries already moved stay on the receiving place.
                    int nErg = WarenLagerBestandsBuchung.lagerPlatzUmlagern(weingang.kWarenLagerPlatz, weingang.kArtikel, wePlatz.kWarenLagerPlatz, (decimal)weingang.fAnzahlAktuell, null, weingang.cChargenNr, weingang.dMHD > DateTime.MinValue ? weingang.dMHD.ToShortDateString() : null, 0, prireTec.DB.AngemeldeterBenutzer.kBenutzer, cylatroBuchungsart.Buchungsart.Umlagerung, weingang.kLHM);
                    if (nErg <= 0)
                    {
                        ShowMessage(String.Format("Artikel {0} mit Menge {1} konnte nicht umgelagert werden. Vorgang abgebrochen.", weingang.GetStringOrDefault("cArtNr"), (decimal)weingang.fAnzahlAktuell), MessageType.Error);
                        return;
                    }
                }
            }
            else if(resultQ == ModalUserControl.ModalDialogResult.Yes)
            {
                posListe.deleteInDB(true);
                // aus LHM heraus ausbuchen
                foreach (cylatroWarenlagereingang weingang in wareneingaenge)
                {
                    // Reserved pick quantity is set to 0 before the full current quantity is
                    // booked out as an inventory booking.
                    weingang.fAnzahlReserviertPickpos = 0;
                    weingang.BucheAus((decimal)weingang.fAnzahlAktuell, GlobalWMS.Instance.getFehlertext(203000399), cylatroBuchungsart.Buchungsart.Inventur);

                    if (weingang.GetStringOrDefault("cLagerArtikel") == "Y")
                    {
                        // For entries whose cLagerArtikel is "Y", the same number of serial
                        // numbers is deleted; the quantity is cast to int for that.
                        bririLiaList.löscheSeriennummern((Int32)weingang.fAnzahlAktuell, weingang.kArtikel, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                    }

                }

                // Sends one stock update for all articles that were booked out.
                TorveTo.Instance.SendStockupdate(wareneingaenge.Select(a => a.kArtikel));

            }
            // cylatroLhm Status auf 10 in WE setzen
            lhm.setStatus(cylatroLhmstatus.eStatus.Neu, 0);
            loadBoxen();
            PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000190), lhm.cLHMId), DateTime.Now, zenreNo.Typ.WALager);
            ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000190), lhm.cLHMId), MessageType.Success);

        }

        private void lvBoxen_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            cylatroLhm itm;

            // btUmlagern is turned off on every selection change; only loading a detail row turns
            // it back on. With no selection the other buttons keep their state.
            btUmlagern.IsEnabled = false;

            if (lvBoxen.SelectedItem == null)
            {
                return;
            }
            btPrintReset.IsEnabled = true;
            btSperren.IsEnabled = true;
            btPrint.IsEnabled = true;
            btMergen.IsEnabled = true;
            btLeeren.IsEnabled = true;
            itm = (cylatroLhm)lvBoxen.SelectedItem;
            // Loads the detail list and the lock button state for the newly selected box.
            showBoxenPos(itm.kLHM);
        }

        private void tbVonBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Each keystroke in the range box runs a full reload.
            loadBoxen();
        }

        private void tbBisBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadBoxen();
        }

        private void oBoxenübersicht_cylatroPickProblemlösungClosed(object sender, EventArgs e)
        {
            // Runs the selection logic again after the pick problem dialog closes, so the detail
            // list and buttons show the changed box.
            lvBoxen_SelectionChanged(null, null);
        }

        private void btRuecklagern_Click(object sender, RoutedEventArgs e)
        {
            //ist oLastSelectedItem gesetzt (wird via Eventhandler bei Fokus und SelectionChanged gesetzt.
            if (oLastSelectedItem == null)
            {
                return;
            }

            // All three keys come from the detail row stored by cylatroDetailListView_GotFocus, and
            // each must be positive.
            int kArtikel = oLastSelectedItem.GetInt32OrDefault("kArtikel");
            int kPickliste = oLastSelectedItem.GetInt32OrDefault("kPickliste");
            int kBestellung = oLastSelectedItem.GetInt32OrDefault("kBestellung");

            if (kArtikel <= 0 || kPickliste <= 0 || kBestellung <= 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000211), MessageType.Error);
                return;
            }

            // The target status passed is Druck_Fertig as int. nBox and the batch and date text
            // come from the same stored detail row.
            cylatroPickProblemloesung pick = new cylatroPickProblemloesung(fr, kArtikel, oLastSelectedItem.GetStringOrDefault("dMHD"), oLastSelectedItem.GetStringOrDefault("cChargenNr"), kBestellung, (int)cylatroLhmstatus.eStatus.Druck_Fertig, oLastSelectedItem.GetInt32OrDefault("nBox"), kPickliste, 0);

            // The closed handler is attached before the overlay opens. If bContentExists is false
            // the dialog is never shown.
            pick.cylatroPickProblemloesungClosed += new EventHandler(oBoxenübersicht_cylatroPickProblemlösungClosed);
            if (pick.bContentExists)
            {
                ShowOverlay(pick, true);
            }
        }

        private void btPrintReset_Click(object sender, RoutedEventArgs e)
        {
            if (lvBoxen.SelectedItem == null)
            {
                return;
            }
            cylatroLhm itm = (cylatroLhm)lvBoxen.SelectedItem;
            // The box is reloaded by key so the checks use current values.
            itm.fillFromDB(itm.kLHM);

            if (itm.kWarenLagerPlatz <= 0)
            {
                return;
            }

            // alte Aufträge in Boxen löschen
            cylatroDruckqueue.LoescheAuftraege(itm.kLHM, itm.kWarenLagerPlatz);

            // Only a print-ready box with an order can be reset. It goes back to Gepickt and keeps
            // its order.
            if (itm.Status.nStatus != cylatroLhmstatus.eStatus.Druck_Fertig || itm.Status.kBestellung == 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000028), MessageType.Error);
                return;
            }
            itm.setStatus(cylatroLhmstatus.eStatus.Gepickt, itm.Status.kBestellung);
            Reload();
            PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000400), itm.cLHMId), DateTime.Now, zenreNo.Typ.WALager);
            ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000400), itm.cLHMId), MessageType.Success);
        }

        private void btMergen_Click(object sender, RoutedEventArgs e)
        {
            if (lvBoxen.SelectedItem == null)
            {
                return;
            }
            cylatroLhm itm = (cylatroLhm)lvBoxen.SelectedItem;
            if (itm.kLHM <= 0)
            {
                return;
            }

            cylatroLhm itm2 = new cylatroLhm();
            // A fresh copy of the source box is used for the status checks and as the source of
            // the move.
            itm2.fillFromDB(itm.kLHM);
            // Print-ready and new boxes cannot be the source of a merge.
            if (itm2.Status.nStatus == cylatroLhmstatus.eStatus.Druck_Fertig)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000029), MessageType.Error);
                return;
            }

            if (itm2.Status.nStatus == cylatroLhmstatus.eStatus.Neu)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000469), MessageType.Error);
                return;
            }
            
            cylatroMessageControl msgQ = new cylatroMessageControl();
            msgQ.InitControl(cylatroMessageControl.ControlMode.Eingabe_Text, GlobalWMS.Instance.getFehlertext(203000401));
            ModalUserControl.ModalDialogResult resultQ = fr.ShowDialog(msgQ);

            if (resultQ != ModalUserControl.ModalDialogResult.OK)
            {
                return;
            }

            if (String.IsNullOrWhiteSpace(msgQ.Eingabe))
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000031), MessageType.Error);                
                return;
            }
            
            // Wir haben eine Eingabe, wenn jetzt nicht abgebrochen wird….
            cylatroLhm lhmNeu = new cylatroLhm();
            // Looks up the target box by the entered id within the current warehouse, together
            // with the type of its storage place. Single quotes in the input are doubled.
            lhmNeu.fillFromDB($"Select tlhm.*, twarenlagerplatz.kwarenlagerplatztyp from tlhm \r\n                                                               join twarenlagerplatz on twarenlagerplatz.kwarenlagerplatz = tlhm.kwarenlagerplatz\r\n                                                                where tlhm.clhmid = '{msgQ.Eingabe.Replace("'", "''")}' and tlhm.kwarenlager = {GlobalWMS.Instance.cylatroWarenlager.kWarenLager}");
            if (lhmNeu.kLHM <= 0)
            {
                ShowMessage(String.Format(GlobalWMS.Instance.getFehlertext(203000404), msgQ.Eingabe), MessageType.Error);
                return;
            }

            // The target must exist, differ from the source, sit on a box-type place and not be
            // print-ready.
            if(lhmNeu.kLHM == itm.kLHM)
            {
                ShowMessage("Die Startbox und die Zielbox dürfen nicht identisch sein.", MessageType.Error);
                return;
            }

            if (lhmNeu.GetInt32OrDefault("kwarenlagerplatztyp") != (int)cylatroWarenlagerplatztyp.eType.Lhm)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000056), MessageType.Error);
                return;
            }

            if (lhmNeu.Status.nStatus == cylatroLhmstatus.eStatus.Druck_Fertig)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000029), MessageType.Error);
                return;
            }

            // A target that already has an order must have the same order as the source; a target
            // with order 0 accepts any source.
            if (lhmNeu.Status.kBestellung > 0 && lhmNeu.Status.kBestellung != itm2.Status.kBestellung)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000030), MessageType.Error);
                return;
            }

            if (itm2.fuelleInhaltInAndereBox(lhmNeu, true, 0, "Umlagern von Box in Box", 0))
            {
                ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000402), itm2.cLHMId, lhmNeu.cLHMId), MessageType.Success);
                PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000402), itm2.cLHMId, lhmNeu.cLHMId), DateTime.Now, zenreNo.Typ.WALager);

            }
            else
            {
                ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000403), itm2.cLHMId, lhmNeu.cLHMId), MessageType.Error);
            }
            // The list is reloaded after a failed merge as well as after a successful one.
            Reload();
        }

        /// <summary>
        /// Called when the place dialog from btUmlagern_Click closes. The chosen place comes in as
        /// e.ValuePK, and a value of 0 or less is treated as cancel.
        /// </summary>
        private void oUmlagerung_cylatroLagerPlatzClosed(cylatroLagerplatzClosed e)
        {
            //Abbruch
            if (e.ValuePK <= 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000033), MessageType.Error);
                return;
            }

            // Kein Artikel gewählt
            if (btUmlagern.Tag == null)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000054), MessageType.Error);
                return;
            }


            // The row stored by btUmlagern_Click is used here and is not cleared afterwards.
            cylatroObject rowObj = btUmlagern.Tag as cylatroObject;

            if (rowObj != null)
            {
                // Moves the row's whole fAnzahlInBox quantity of the article from the row's place
                // to the chosen place. A result above 0 counts as success.
                Int32 error = WarenLagerBestandsBuchung.lagerPlatzUmlagern(
                    rowObj.GetInt32OrDefault("kWarenlagerPlatz"),
                    rowObj.GetInt32OrDefault("kArtikel"),
                    e.ValuePK,
                    rowObj.GetDecimalOrDefault("fAnzahlInBox"),
                    GlobalWMS.Instance.getFehlertext(203000141), null, null, 0, 0, cylatroBuchungsart.Buchungsart.Umlagerung, rowObj.GetInt32OrDefault("kLHM")
                    );
                if (error > 0)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000031), MessageType.Success);
                    // The history entry uses the chosen place's display value e.Value and the
                    // article number, quantity and box id of the moved row.
                    string cMessage = string.Format(GlobalWMS.Instance.getFehlertext(203000140), rowObj.GetStringOrDefault("cArtNr"), rowObj.GetStringOrDefault("fAnzahlInBox"), rowObj.GetStringOrDefault("cLHMID"), e.Value);
                    PushHistory(cMessage, DateTime.Now, zenreNo.Typ.WALager);
                    // Ansicht aktualisieren
                    Reload();
                }
                else
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000032), MessageType.Error);
                }
            }
            else
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000033), MessageType.Error);
            }
        }

        private void btUmlagern_Click(object sender, RoutedEventArgs e)
        {
            cylatroObject rowObj = lvBoxArt.SelectedItem as cylatroObject;
            if (rowObj == null)
            {
                return;
            }

            // The row is kept in Tag because the dialog result arrives later in
            // oUmlagerung_cylatroLagerPlatzClosed.
            btUmlagern.Tag = rowObj;

            // The place dialog is opened for the row's article.
            cylatroLagerplatz dlg = new cylatroLagerplatz(this.fr, rowObj.GetInt32OrDefault("kArtikel"), cylatroLagerplatz.DialogOpenMode.Intern);
            dlg.cylatroLagerplatzClosed += new cylatroLagerplatzClosedEventHandler(oUmlagerung_cylatroLagerPlatzClosed);
            ShowOverlay(dlg, true, 750);
        }

        /// <summary>
        /// Runs when a detail row expands and fills its nested ListView. Rows without an order key
        /// fill nothing and only enable btUmlagern, subject to the user's right.
        /// </summary>
        private void lvBoxArt_LoadingRowDetails(object sender, DataGridRowDetailsEventArgs e)
        {
            oLastSelectedItem = null;

            ListView listView = e.DetailsElement as ListView;
            cylatroObject drv = e.Row.Item as cylatroObject;
            if (drv == null || string.IsNullOrWhiteSpace(drv.GetStringOrDefault("kBestellung")))
            {
                btUmlagern.IsEnabled = melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.BoxUebersichtArtikelUmlagern);
                return;
            }

            cylatroLhmList boxenArtikelInfo = new cylatroLhmList();
            int kBestellung                 = 0;

            // The order key is passed only when the row's order is the box's order, otherwise 0.
            // The two values are compared as strings. Example: "17" and "17" pass 17; "17" and
            // "18" pass 0.
            if (drv.GetStringOrDefault("kBestellungDerLHM") == drv.GetStringOrDefault("kBestellung"))
            {
                kBestellung                 = drv.GetInt32OrDefault("kBestellung");
            }

            boxenArtikelInfo.getBoxenArtikelDetailInfo(
                drv.GetInt32OrDefault("kLHM"),
                drv.GetInt32OrDefault("kArtikel"),
                kBestellung);


            listView.ItemsSource = boxenArtikelInfo;
        }

        /// <summary>
        /// Also called from the detail SelectionChanged handler. The focused row of the nested list
        /// becomes the one btRuecklagern_Click uses.
        /// </summary>
        private void cylatroDetailListView_GotFocus(object sender, RoutedEventArgs e)
        {
            ListView lv = sender as ListView;
            oLastSelectedItem = lv.SelectedItem as cylatroObject;
            if (oLastSelectedItem == null)
            {
                return;
            }

            // Returning items is allowed only with the right, for a box in status Gepickt, with a
            // pick list key and a quantity above 0 in the box.
            btRuecklagern.IsEnabled = melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.BoxUebersichtArtikelRuecklagern) 
                && oLastSelectedItem.GetInt32OrDefault("nLHMStatus") == (int)cylatroLhmstatus.eStatus.Gepickt
                && oLastSelectedItem.GetInt32OrDefault("kPickliste") > 0
                && oLastSelectedItem.GetDecimalOrDefault("fAnzahlInBox") > 0;

            // While a nested detail row is in focus, moving the article is disabled.
            btUmlagern.IsEnabled = false;
        }

        private void cylatroDetailListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection and focus run the same logic, so changing the nested selection also
            // updates the stored row.
            cylatroDetailListView_GotFocus(sender, e);
        }

        private void cmArtikelKopieren(object sender, RoutedEventArgs e)
        {
            if (lvBoxArt.SelectedItem == null)
            {
                return;
            }
            cylatroObject itm = (cylatroObject)lvBoxArt.SelectedItem;

            // Copies the article number of the selected detail row to the clipboard.
            Clipboard.SetText(itm.GetStringOrDefault("cArtNr"));
        }
    }
}
