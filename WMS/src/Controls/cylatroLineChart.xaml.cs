/*
 * Draws up to four line series of counts read from the database, over a window of 7, 28 or 365
 * days picked through the Week, Month and Year handlers. setCharts stores the queries, titles and
 * target scheduler, then updateSeries runs loadSeries on a worker task and rebuilds lineChart's
 * series in a continuation on that scheduler. Each query goes through getSeriesList, which formats
 * nDays into the SQL, pre-fills a zero for every day or month of the window, puts the rows'
 * nAnzahl values into those slots and turns the dates into labels with getTagText. The window
 * handlers only change nDays and reload, so setCharts must have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Input;

namespace WMS.Controls
{
    public partial class cylatroLineChart
    {
        public string Title { get; set; }
        /// <summary>
        /// Window length in days, formatted into each query as {0}; 365 switches getSeriesList to
        /// twelve monthly slots and the labels to month texts, up to 7 gives weekday labels, up to
        /// 28 day numbers.
        /// </summary>
        public int nDays = 7; 
        // sql strings
        private string cLineSeries1Sql;
        private string cLineSeries2Sql;
        private string cLineSeries3Sql;
        private string cLineSeries4Sql;
        /// <summary>
        /// Scheduler the chart-filling continuation runs on; it stays null until setCharts, and
        /// while it is null updateSeries cannot schedule its continuation.
        /// </summary>
        private System.Threading.Tasks.TaskScheduler context;
        /// <summary>
        /// Series titles by slot, index 0 to 3 matching cLineSeries1Sql to cLineSeries4Sql.
        /// </summary>
        private string[] aTitel = new string[4];
        // the values that each series' query reads as parameters, by its text
        private readonly Dictionary<string, prireTec.pelriTix[]> dParameter = new Dictionary<string, prireTec.pelriTix[]>();

        public cylatroLineChart()
        {
            InitializeComponent();
            // Bindings with no source of their own resolve against this control, such as its
            // Title.
            this.DataContext = this;
        }

        /// <summary>
        /// Takes up to four series, each a SQL format string (its {0} receives nDays) with its title (null: no series), and
        /// loads them; the chart is filled on <paramref name="oContext"/>.
        /// </summary>
        public void setCharts(System.Threading.Tasks.TaskScheduler oContext, string cSql1, string cTitel1, string cSql2, string cTitel2,
            string cSql3, string cTitel3, string cSql4, string cTitel4)
        {
            this.context = oContext;
            cLineSeries1Sql = cSql1;
            cLineSeries2Sql = cSql2;
            cLineSeries3Sql = cSql3;
            cLineSeries4Sql = cSql4;
            // Replaced as a whole; a title whose query is null is stored but never shown.
            aTitel = new[] { cTitel1, cTitel2, cTitel3, cTitel4 };
            // Loads at once with the current nDays, so the window last chosen is kept.
            this.updateSeries();
        }

        /// <summary>
        /// Like <see cref="setCharts(System.Threading.Tasks.TaskScheduler, string, string, string, string, string, string, string, string)"/>
        /// for queries whose values go as parameters.
        /// </summary>
        public void setCharts(System.Threading.Tasks.TaskScheduler oContext, prireTec.SqlAbfrage oSql1, string cTitel1, prireTec.SqlAbfrage oSql2,
            string cTitel2, prireTec.SqlAbfrage oSql3, string cTitel3, prireTec.SqlAbfrage oSql4, string cTitel4)
        {
            // Null queries are skipped here and become null SQL text below, so their slot draws no
            // series.
            foreach (prireTec.SqlAbfrage oSql in new[] { oSql1, oSql2, oSql3, oSql4 }.Where(o => o != null))
            {
                // Keyed by the unformatted SQL text, the same key getSeriesList looks up; two
                // queries with equal text share one entry, the later one's parameters winning, and
                // entries stay across later setCharts calls.
                dParameter[oSql.cSQL] = oSql.Parameter;
            }
            setCharts(oContext, oSql1?.cSQL, cTitel1, oSql2?.cSQL, cTitel2, oSql3?.cSQL, cTitel3, oSql4?.cSQL, cTitel4);
        }

        private void loadSeries(out List<KeyValuePair<string, int>> lLineSeries1Sql, out List<KeyValuePair<string, int>> lLineSeries2Sql, out List<KeyValuePair<string, int>> lLineSeries3Sql, out List<KeyValuePair<string, int>> lLineSeries4Sql)
        {
            // Runs on the worker task; each slot with SQL is queried in turn and slots with null
            // SQL stay null. An exception in one slot stops the rest, while the slots already
            // assigned keep their lists.
            lLineSeries1Sql = cLineSeries1Sql != null ? this.getSeriesList(cLineSeries1Sql, this.nDays) : null;
            lLineSeries2Sql = cLineSeries2Sql != null ? this.getSeriesList(cLineSeries2Sql, this.nDays) : null;
            lLineSeries3Sql = cLineSeries3Sql != null ? this.getSeriesList(cLineSeries3Sql, this.nDays) : null;
            lLineSeries4Sql = cLineSeries4Sql != null ? this.getSeriesList(cLineSeries4Sql, this.nDays) : null;

        }

        private void updateSeries()
        {
            // Captured by both lambdas: the worker fills them through loadSeries' out parameters
            // and the continuation reads them after the worker ends. They are fresh per call, so
            // overlapping reloads do not share them, and the continuation that runs last decides
            // what lineChart shows.
            List<KeyValuePair<string, int>> lLineSeries1Sql = null;
            List<KeyValuePair<string, int>> lLineSeries2Sql = null;
            List<KeyValuePair<string, int>> lLineSeries3Sql = null;
            List<KeyValuePair<string, int>> lLineSeries4Sql = null;

            // With a null context ContinueWith throws ArgumentNullException, which the catch
            // swallows, so the chart is left as it was although the worker still runs its queries.
            try
            {
                // The series load on a worker task; the continuation hands them to lineChart on the
                // context's thread.
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {

                    this.loadSeries(out lLineSeries1Sql, out lLineSeries2Sql, out lLineSeries3Sql, out lLineSeries4Sql);
                }).ContinueWith((_) =>
                {
                    // The continuation runs even when loading threw; the chart is then rebuilt
                    // from whichever slots were filled before the exception.
                    lineChart.Series.Clear();
                    var aSerien = new[] { lLineSeries1Sql, lLineSeries2Sql, lLineSeries3Sql, lLineSeries4Sql };
                    for (int i = 0; i < aSerien.Length; i++)
                    {
                        // Each pair from getSeriesList gives its Key as the axis label and its
                        // Value as the plotted count.
                        if (aSerien[i] != null)
                            lineChart.Series.Add(new LineSeries { Title = aTitel[i], ItemsSource = aSerien[i], IndependentValuePath = "Key", DependentValuePath = "Value" });
                    }
                }, this.context);
            }
            catch
            {
                // ignored
            }

            
        }

        // Week-Image
        private void Week_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Reloads all four queries with the new window; before setCharts there is no scheduler
            // and nothing changes on screen.
            this.nDays = 7;
            
            this.updateSeries();
           
        }

        // Month-Image
        private void Mounth_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // 28 days gives one slot per day, labelled with day numbers.
            this.nDays = 28;
            
            this.updateSeries();
        }

        // Year-Image
        private void Year_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // 365 days switches to twelve monthly totals labelled with month texts.
            this.nDays = 365;
            
            this.updateSeries();
        }

        private List<KeyValuePair<string, int>> getSeriesList(string cSql, int nDays) {

            // One slot per day or month of the window, all starting at 0, so days or months
            // without rows still show as zero.
            Dictionary<DateTime, int> lList = new Dictionary<DateTime, int>();

            prireTec.cylatroObjectList<prireTec.cylatroObject> oList = new prireTec.cylatroObjectList<prireTec.cylatroObject>();
            // nDays fills {0} via string.Format, so literal braces in the SQL must be doubled.
            // Parameters are found by the unformatted text; a query without an entry runs with an
            // empty parameter array.
            oList.fillListFromDB(string.Format(cSql, nDays), prireTec.MissingPropertiesMode.Ignore,
                dParameter.ContainsKey(cSql) ? dParameter[cSql] : new prireTec.pelriTix[0]);

            if(nDays == 365)
            {  
                // get month!
                this.fillListWithMonth(lList);
                
                List<DateTime> datesList = new List<DateTime>(lList.Keys);

                foreach (prireTec.cylatroObject oObject in oList)
                {
                    foreach (DateTime key in datesList)
                    {
                        // Only the month is compared, so rows from any year add into the slot for
                        // that month; a row with a missing nAnzahl adds -1.
                        if (key.Month == oObject.GetDateTimeOrDefault("dDatum").Date.Month)
                        {
                            // Example: rows dated 3 and 12 March with nAnzahl 5 and 4 raise the
                            // March slot from 0 to 5, then to 9.
                            lList[key] = lList[key] + oObject.GetInt32OrDefault("nAnzahl", -1);
                        }
                    }
                }
            }
            else
            {
                this.fillListWithDays(lList, nDays);

                List<DateTime> datesList = new List<DateTime>(lList.Keys);

                foreach (prireTec.cylatroObject oObject in oList)
                {

                    // Matches on the date part only; a row dated outside the window matches no key
                    // and is dropped.
                    foreach (DateTime dDatum in datesList.Where(key => key == oObject.GetDateTimeOrDefault("dDatum").Date))
                    {
                        // Assigns rather than adds, so of two rows on the same day the later one
                        // in oList wins; a missing nAnzahl gives -1.
                        lList[dDatum] = oObject.GetInt32OrDefault("nAnzahl", -1);
                    }
                }
            }
            

            // The date keys become labels through getTagText; with nDays 28, a key of 5 May yields
            // "5.".
            return lList.Select(date => new KeyValuePair<string, int>(this.getTagText(date.Key, nDays), date.Value)).ToList();
        }

        private void fillListWithDays(Dictionary<DateTime, int> lList, int nDays) {
            // Keys run from today minus nDays-1 days up to today; with nDays 7 and today a Friday,
            // the first key is last Saturday and the last is today.
            for (int i = 1; i <= nDays; i++)
            {
                lList.Add(DateTime.Now.Date.Subtract(TimeSpan.FromDays(nDays - i)), 0);
            }
        }

        private void fillListWithMonth(Dictionary<DateTime, int> lList)
        {
            // Starts one month after the current one, wrapping December to January, so the twelve
            // keys end with the current month; in March they run April through March.
            int nAktivMonth = DateTime.Now.Month + 1 > 12 ? 1 : DateTime.Now.Month + 1;

            for (int i = 1; i <= 12; i++)
            {
                // The keys share one year and differ only in month, so the twelve Adds never
                // collide, and getSeriesList reads only their Month.
                lList.Add(new DateTime(2000, nAktivMonth, 1), 0);
                nAktivMonth++;
                if (nAktivMonth > 12)
                {
                    nAktivMonth = 1;
                }
            }
        }

        /// <summary>
        /// Turns a slot date into its axis label: a weekday text for windows up to 7 days, the day
        /// number with a dot up to 28, a month text up to 365, and an empty string beyond that.
        /// </summary>
        private string getTagText(DateTime dDatum, int nDays)
        {
            string cTagText = "";
            if (nDays <= 7)
            {
                switch (dDatum.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        // Label texts come from getFehlertext by id, so they show whatever that
                        // lookup returns.
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000535); // Mon
                        break;
                    case DayOfWeek.Tuesday:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000536); // Di
                        break;
                    case DayOfWeek.Wednesday:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000537); // Mi
                        break;
                    case DayOfWeek.Thursday:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000538); // Do
                        break;
                    case DayOfWeek.Friday:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000539); // Fr
                        break;
                    case DayOfWeek.Saturday:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000552); // Sa
                        break;
                    case DayOfWeek.Sunday:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000553); // So
                        break;
                }
            }
            else if (nDays <= 28)
            {
                cTagText = dDatum.Day + ".";
            }
            else if(nDays <= 365)
            {
                switch (dDatum.Month)
                {
                    case 1:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000540); // Jan
                        break;
                    case 2:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000541); // Feb
                        break;
                    case 3:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000542); // Mar
                        break;
                    case 4:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000543); // Apr
                        break;
                    case 5:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000544); // Mai
                        break;
                    case 6:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000545); // Jun
                        break;
                    case 7:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000546); // Jul
                        break;
                    case 8:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000547); // Aug
                        break;
                    case 9:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000548); // Sep
                        break;
                    case 10:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000549); // Okt
                        break;
                    case 11:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000550); // Nov
                        break;
                    case 12:
                        cTagText = Core.GlobalWMS.Instance.getFehlertext(203000551); // Dec
                        break;
                }
            }
            return cTagText;
        }
    }
}
