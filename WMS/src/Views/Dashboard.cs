/*
 * Shows a WPF dashboard of four charts for the current warehouse (kWarenLager) and refreshes them
 * every 60 seconds while it is the active view and a user is logged in. Loading the view creates
 * and starts the timer, unloading stops it, and each refresh goes through loadCharts. Picklist and
 * box or place counts are read on background tasks, and continuations on the captured UI scheduler
 * hand the results to the chart controls. The line chart and the problem list get the same
 * scheduler and do their own loading. A flag fixed in the constructor decides whether the pie
 * chart shows box statuses or storage place statuses.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Threading.Tasks;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using Microsoft.Win32;
using WMS.Controls;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;

namespace WMS.Views
{
    /// <summary>
    /// Interaction logic for Dashboard.xaml
    /// </summary>
    public partial class Dashboard : BaseView 
    {
        /// <summary>
        /// Stays null until the first Loaded event; every Loaded event replaces it with a new
        /// timer.
        /// </summary>
        private DispatcherTimer timerRefresh = null;
        public string cProblemtext { get; set; }
        /// <summary>
        /// Set once in the constructor and never changed, so switching the warehouse options needs
        /// a new Dashboard to change the pie chart's source and title.
        /// </summary>
        private bool bHasBoxen;
        /// <summary>
        /// Scheduler tied to the UI thread's synchronization context; continuations passed this
        /// scheduler run on that thread, so background results can be put into chart controls.
        /// </summary>
        private TaskScheduler context = TaskScheduler.FromCurrentSynchronizationContext();

        public Dashboard(MainView oMain)
            : base(oMain)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(BaseView_Loaded);
            Unloaded += new RoutedEventHandler(BaseView_Unloaded);
            // The constructor runs on the thread that creates the view, so this capture binds the
            // scheduler to that UI thread.
            context = TaskScheduler.FromCurrentSynchronizationContext();

            // True when either warehouse option equals 1; any other value for both selects the
            // storage place statistics.
            bHasBoxen = GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nRollendeKommissionierung == 1 || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1;
            LineChartVerpackt.Title = GlobalWMS.Instance.getFehlertext(203000531);
            // The pie title follows the same flag as the pie data in showBoxenPie, so title and
            // content stay matched.
            PieChartBoxen.Title = GlobalWMS.Instance.getFehlertext(bHasBoxen ? 203000532 : 203000659);
            Problemliste.Title = GlobalWMS.Instance.getFehlertext(203000533);
            Picklisten.Title = GlobalWMS.Instance.getFehlertext(203000534);
        }

       
        ~Dashboard()
        {
            
        }

        
        private void BaseView_Loaded(object sender, RoutedEventArgs e)
        {
            // A fresh timer on each load means a view that is shown again starts its 60-second
            // count from zero.
            timerRefresh = new DispatcherTimer() { Interval=TimeSpan.FromSeconds(60)};
            timerRefresh.Tick += timer_Tick;
            // Charts are filled right away so the view is not empty for the first minute.
            loadCharts();
            timerRefresh.Start();
        }

        private void BaseView_Unloaded(object sender, RoutedEventArgs e)
        {
            // Without this stop, a hidden dashboard would keep querying every minute.
            timerRefresh.Stop();
        }

        /// <summary>
        /// Refreshes at once, regardless of the timer, the current view or the login state.
        /// </summary>
        public void Reload()
        {
            loadCharts();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer stops as soon as another view is current and is only recreated by the next
            // Loaded event.
            if(GlobalWMS.Instance.CurrentView == WMS.Core.Hilfsklassen.Views.Dashboard)
            {
                // With no logged-in user (key 0 or less) the tick is skipped but the timer keeps
                // running.
                if(DB.kAngemeldeterBenutzer > 0)
                {
                    loadCharts();
                }
            }
            else
            {
                timerRefresh.Stop();
            }
            
        }

        /// <summary>
        /// The pie and picklist calls only start tasks and return, so their results can reach the
        /// charts in any order.
        /// </summary>
        private void loadCharts()
        {
            showLineChart();
            Problemliste.loadProbleme(context,Problemliste.nSelectionActiv);
            showBoxenPie();
            showPicklistenChart();
        }

        #region Task
        /// <summary>
        /// Returns two lists with the same four status labels in the same order: index 0 holds
        /// order counts, index 1 holds picked quantities rounded up.
        /// </summary>
        private List<KeyValuePair<String, int>>[] loadTodaysBestellMengen()
        {
            List<KeyValuePair<String, int>>[] goodlist = new List<KeyValuePair<String, int>>[2];
            List<KeyValuePair<String, int>> istlist = new List<KeyValuePair<String, int>>();
            List<KeyValuePair<String, int>> goodIstList = new List<KeyValuePair<String, int>>();

            double fAngemeldet = 0;
            double fQuitiert = 0;
            double fBegonnen = 0;
            double fKomissioniert = 0;

            int nAngemeldet = 0;
            int nQuitiert = 0;
            int nBegonnen = 0;
            int nKomissioniert = 0;
            
            // Two separate queries: one yields quantities per picklist status, the other yields
            // order counts per status.
            cylatroPicklisteposList piPosList = new cylatroPicklisteposList();
            piPosList.fillWithAnzahlInAllStatus(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            
            cylatroPicklisteposList piPosStatus = new cylatroPicklisteposList();
            piPosStatus.fillWithBestellungenInMinStatus(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

            foreach (cylatroPicklistepos pos in piPosList)
            {
                // Pairs of statuses share one bucket; a status matching no case is not counted
                // anywhere.
                switch (pos.GetInt32OrDefault("nStatus", -1))
                {
                    case (int)cylatroPicklisteHelper.cylatroPicklisteStatus.PIFG_ANGEMELDET:
                    case (int)cylatroPicklisteHelper.cylatroPicklisteStatus.PIFG_VERTEILT:
                        fAngemeldet = fAngemeldet + ((cylatroObject)pos).GetDoubleOrDefault("fAnzahl", -1);
                        break;
                    case (int)cylatroPicklisteHelper.cylatroPicklisteStatus.PIFG_QUITTIERT:
                        fQuitiert = fQuitiert + ((cylatroObject)pos).GetDoubleOrDefault("fAnzahl", -1);
                        break;
                    case (int)cylatroPicklisteHelper.cylatroPicklisteStatus.PIFG_BEGONNEN:
                    case (int)cylatroPicklisteHelper.cylatroPicklisteStatus.PIFG_KOMMET:
                        fBegonnen = fBegonnen + ((cylatroObject)pos).GetDoubleOrDefault("fAnzahl", -1);
                        break;
                    case (int)cylatroPicklisteHelper.cylatroPicklisteStatus.PIFG_PACKLISTERSTELLT:
                        fKomissioniert = fKomissioniert + ((cylatroObject)pos).GetDoubleOrDefault("fAnzahl", -1);
                        break;
                }
            }

            foreach (cylatroPicklistepos pos in piPosStatus)
            {
                switch (pos.GetInt32OrDefault("nStatus", -1))
                {
                    case (int)cylatroPicklisteHelper.cylatroPicklisteStatus.PIFG_ANGEMELDET:
                    case (int)cylatroPicklisteHelper.cylatroPicklisteStatus.PIFG_VERTEILT:
                        nAngemeldet = nAngemeldet + ((cylatroObject)pos).GetInt32OrDefault("nBestellungen", -1);
                        break;
                    case (int)cylatroPicklisteHelper.cylatroPicklisteStatus.PIFG_QUITTIERT:
                        nQuitiert = nQuitiert + ((cylatroObject)pos).GetInt32OrDefault("nBestellungen", -1);
                        break;
                    case (int)cylatroPicklisteHelper.cylatroPicklisteStatus.PIFG_BEGONNEN:
                    case (int)cylatroPicklisteHelper.cylatroPicklisteStatus.PIFG_KOMMET:
                        nBegonnen = nBegonnen + ((cylatroObject)pos).GetInt32OrDefault("nBestellungen", -1);
                        break;
                    case (int)cylatroPicklisteHelper.cylatroPicklisteStatus.PIFG_PACKLISTERSTELLT:
                        nKomissioniert = nKomissioniert + ((cylatroObject)pos).GetInt32OrDefault("nBestellungen", -1);
                        break;
                }
            }

            // Quantities are summed as doubles and rounded up only once at the end, e.g. 2.5 plus
            // 1.2 gives 3.7 and is shown as 4.
            goodIstList.Add(new KeyValuePair<String, int>(GlobalWMS.Instance.getFehlertext(203000527), (int)Math.Ceiling(fAngemeldet)));
            istlist.Add(new KeyValuePair<String, int>(GlobalWMS.Instance.getFehlertext(203000527), nAngemeldet));
            goodIstList.Add(new KeyValuePair<String, int>(GlobalWMS.Instance.getFehlertext(203000528), (int)Math.Ceiling(fQuitiert)));
            istlist.Add(new KeyValuePair<String, int>(GlobalWMS.Instance.getFehlertext(203000528), nQuitiert));
            goodIstList.Add(new KeyValuePair<String, int>(GlobalWMS.Instance.getFehlertext(203000529), (int)Math.Ceiling(fBegonnen)));
            istlist.Add(new KeyValuePair<String, int>(GlobalWMS.Instance.getFehlertext(203000529), nBegonnen));
            goodIstList.Add(new KeyValuePair<String, int>(GlobalWMS.Instance.getFehlertext(203000530), (int)Math.Ceiling(fKomissioniert)));
            istlist.Add(new KeyValuePair<String, int>(GlobalWMS.Instance.getFehlertext(203000530), nKomissioniert));

            // Picklisten.setCharts relies on this order, with the order counts first and the
            // quantities second.
            goodlist[0] = istlist;
            goodlist[1] = goodIstList;

            return goodlist;
        }

        
        private void showBoxenPie()
        {
            try
            {
                if (bHasBoxen)//wenn ROK oder VBP aktiv an
                {
                    // The query runs off the UI thread; the continuation runs on the captured UI
                    // scheduler.
                    Task<List<KeyValuePair<string, int>>>.Factory.StartNew(() => getBoxenStatus()).ContinueWith(bs =>
                    {
                        // Reading Result on a faulted task would throw again, so a failed query
                        // leaves the pie chart unchanged.
                        if (bs.Exception != null) return;
                        // The second argument is passed unchanged to the pie control.
                        PieChartBoxen.setCharts(bs.Result, 5);
                    }, context);
                }
                else//Ist nix an dann einfach die Lagerplätze nehmen
                {
                    Task<List<KeyValuePair<string, int>>>.Factory.StartNew(() => getPlatzStatus()).ContinueWith(bs =>
                    {
                        if (bs.Exception != null) return;
                        PieChartBoxen.setCharts(bs.Result, 5);
                    }, context);
                }
            }
            catch (Exception) { }
        }

        private void showPicklistenChart()
        {
            try
            {
                // Same pattern as the pie chart: load in the background, then apply on the UI
                // scheduler.
                Task<List<KeyValuePair<String, int>>[]>.Factory.StartNew(() => loadTodaysBestellMengen()).ContinueWith(bs =>
                {
                    if (bs.Exception != null) return;
                    // The two text labels are given in the same order as the two lists, order
                    // counts first and then quantities.
                    Picklisten.setCharts(bs.Result[0], bs.Result[1], GlobalWMS.Instance.getFehlertext(203000524), GlobalWMS.Instance.getFehlertext(203000525));
                }, context);
            }
            catch (Exception) { }
        }
        #endregion

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            // Opens the clicked link's target URI through the operating system shell.
            System.Diagnostics.Process.Start((e.Source as Hyperlink).NavigateUri.ToString());
        }
  
        private void showLineChart()
        {
            // The query objects are passed without being run, together with the UI scheduler, so
            // the chart control executes them; the remaining series slots are left null.
            LineChartVerpackt.setCharts(context, getPacketStats(), GlobalWMS.Instance.getFehlertext(203000525), getBestellungStats(), GlobalWMS.Instance.getFehlertext(203000524), null, null, null, null);
        }

        private List<KeyValuePair<string, int>> getBoxenStatus()
        {
            List<KeyValuePair<string, int>> lBoxen = new List<KeyValuePair<string, int>>();
            cylatroLhmList oLhmList = new cylatroLhmList();
            oLhmList.fillWithStatus(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            foreach (cylatroLhm oLhm in oLhmList)
            {
                string cStatus = "";
                // A status with no matching case leaves the label as it was initialized, but the
                // row is still added with its count.
                switch (oLhm.GetInt32OrDefault("nStatus", -1))
                {
                    case -10:
                        cStatus = GlobalWMS.Instance.getFehlertext(203000508);
                        break;
                    case 10:
                        cStatus = GlobalWMS.Instance.getFehlertext(203000504);
                        break;

                    case 20:
                        cStatus = GlobalWMS.Instance.getFehlertext(203000505);
                        break;

                    case 25:
                        cStatus = GlobalWMS.Instance.getFehlertext(203000506);
                        break;

                    case 30:
                        cStatus = GlobalWMS.Instance.getFehlertext(203000507);
                        break;
                }
                // One pie slice per status row, sized by that row's box count.
                KeyValuePair<string, int> myBColl = new KeyValuePair<string, int>(cStatus, oLhm.GetInt32OrDefault("nLhms", -1));
                lBoxen.Add(myBColl);
            }
            return lBoxen;
        }

        private List<KeyValuePair<string, int>> getPlatzStatus()
        {
            List<KeyValuePair<string, int>> lStatus = new List<KeyValuePair<String, int>>();
            cylatroWarenlagerplatzList oPlatzList = new cylatroWarenlagerplatzList();
            // The list is filled with one row per place status, each carrying its count in
            // nAnzahl.
            oPlatzList.fillWithAnzahlGroupByStatus(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            foreach (cylatroWarenlagerplatz oPlatz in oPlatzList)
            {

                string cStatus = "";
                // Unlisted statuses behave as in getBoxenStatus: the label keeps its initial
                // value, but the count is still charted.
                switch (oPlatz.GetInt32OrDefault("nStatus", -1))
                {
                    case (int)cylatroWarenlagerplatz.Status.cLagerplatzStatusFrei:
                        cStatus = GlobalWMS.Instance.getFehlertext(203000654);
                        break;
                    case (int)cylatroWarenlagerplatz.Status.cLagerplatzStatusReserviert:
                        cStatus = GlobalWMS.Instance.getFehlertext(203000655);
                        break;
                    case (int)cylatroWarenlagerplatz.Status.cLagerplatzStatusQuarantaene:
                        cStatus = GlobalWMS.Instance.getFehlertext(203000656);
                        break;
                    case (int)cylatroWarenlagerplatz.Status.cLagerplatzStatusBlockiert:
                        cStatus = GlobalWMS.Instance.getFehlertext(203000657);
                        break;
                    case (int)cylatroWarenlagerplatz.Status.cLagerplatzStatusSonderplatz: //Sonderplatz
                        cStatus = GlobalWMS.Instance.getFehlertext(203000658);
                        break;
                }
                KeyValuePair<string, int> myBColl = new KeyValuePair<string, int>(cStatus, oPlatz.GetInt32OrDefault("nAnzahl", -1));
                lStatus.Add(myBColl);
            }
            return lStatus;
        }

        /// <summary>
        /// Builds the query only; LineChartVerpackt runs it as the order series in showLineChart.
        /// </summary>
        private SqlAbfrage getBestellungStats()
        {
            cylatroBestellungList oBList = new cylatroBestellungList();
            var cBestellungen =  oBList.getBestellungCount(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            return cBestellungen;
        }

        /// <summary>
        /// Also returns an unexecuted query, used as the shipment series of the line chart.
        /// </summary>
        private SqlAbfrage getPacketStats()
        {
            cylatroVersandList oBList = new cylatroVersandList();
            var cVersand = oBList.getVersandCount(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            return cVersand;
        }
    }
}
