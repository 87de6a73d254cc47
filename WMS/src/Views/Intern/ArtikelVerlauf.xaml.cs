/*
 * Shows a warehouse movement log for articles, with filters. The constructor sets up the list
 * view's filters and labels, then runs a first load. Every filter change, typed article or
 * location, or date change calls loadVerlauf. loadVerlauf rebuilds one SQL text and hands it to
 * lvArtikelVerlauf. The SQL is a UNION ALL of two sources: movement records from
 * tWarenlagereinganghistorie and rows from the ifArtikelhistorie table function. The shared state
 * is oArtikel, the article the view was opened for, and oSearchItem, the last filter values
 * reported by the list view.
 */
using prireTec;
using prireTec.classes.solsaTec;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;

namespace WMS.Views.Intern
{
    /// <summary>
    /// Interaktionslogik für ArtikelVerlauf.xaml
    /// </summary>
    public partial class ArtikelVerlauf : BaseView
    {
        /// <summary>
        /// Latest filter values from the list view, replaced on each FilterChanged. loadVerlauf
        /// reads the box, batch, MHD, user, booking-type and exact-match values from it.
        /// </summary>
        private SearchItem oSearchItem = new SearchItem();
        /// <summary>
        /// The article the view was opened for. If none was given, or the user typed a different
        /// article, this is a fresh object whose kArtikel is 0, and loadVerlauf then filters by the
        /// typed text instead of by key.
        /// </summary>
        private jallaZa oArtikel;

        public ArtikelVerlauf(MainView oMain, int kArtikel = 0)
            : base(oMain)
        {
            InitializeComponent();
            lvArtikelVerlauf.ConfigurationElementId = 346;
            oArtikel = new jallaZa();
            // With a key, the article is loaded and its number fills the search box. Without one,
            // the exit button is hidden and focus goes to the article box so the user can type a
            // search.
            if (kArtikel > 0)
            {
                oArtikel.fillFromDB(kArtikel);
                tbArtikel.Text = oArtikel.cArtNr;
            }
            else
            {
                btExit.Visibility = Visibility.Collapsed;
                this.InitialFocus = tbArtikel;
            }
            // The batch filter and batch column appear only when the warehouse option nChargen is
            // 1; otherwise the column header is hidden. The MHD block below follows the same rule
            // with nMHD.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 1)
            {
                this.lvArtikelVerlauf.RegisterTextBoxFilter("tbCharge", GlobalWMS.Instance.getFehlertext(203000308));
            }
            else
            {
                this.lvArtikelVerlauf.HideHeader("cChargenNr");
            }
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD == 1)
            {
                this.lvArtikelVerlauf.RegisterTextBoxFilter("dMHD", GlobalWMS.Instance.getFehlertext(203000309));
            }
            else
            {
                this.lvArtikelVerlauf.HideHeader("dMHD");
            }

            // Each item's value is the booking-type code that loadVerlauf puts into the SQL. "0"
            // adds no booking-type condition. "-1" (Andere) selects every type outside the list
            // that the query otherwise covers.
            this.lvArtikelVerlauf.RegisterComboBoxFilter("cbBuchungsArt", new System.Collections.Generic.List<WMS.Controls.ComboBoxItem> {
                new WMS.Controls.ComboBoxItem("Alle Buchungsarten", "0"),
                new WMS.Controls.ComboBoxItem("Plusbuchung","32"),
                new WMS.Controls.ComboBoxItem("Minusbuchung","31"),
                new WMS.Controls.ComboBoxItem("Inventurdifferenzbuchung","100"),
                new WMS.Controls.ComboBoxItem("Wareneingang","10"),
                new WMS.Controls.ComboBoxItem("Einlagerung","110"),
                new WMS.Controls.ComboBoxItem("Umlagerung","120"),
                new WMS.Controls.ComboBoxItem("Versandprozess","130"),
                new WMS.Controls.ComboBoxItem("Andere","-1")
            });
            // Value "1" makes loadVerlauf drop the trailing % wildcards, so the article match
            // becomes exact.
            this.lvArtikelVerlauf.RegisterComboBoxFilter("cbGenauArtikel", new System.Collections.Generic.List<WMS.Controls.ComboBoxItem> {
                new WMS.Controls.ComboBoxItem("Teiltext Artikelsuche", "0"),
                new WMS.Controls.ComboBoxItem("Exakte Artikelsuche", "1")
            });
            this.lvArtikelVerlauf.RegisterTextBoxFilter("tbBenutzer", GlobalWMS.Instance.getFehlertext(203000305));
            this.lvArtikelVerlauf.RegisterTextBoxFilter("tbVonBox", GlobalWMS.Instance.getFehlertext(203000306));
            this.lvArtikelVerlauf.RegisterTextBoxFilter("tbNachBox", GlobalWMS.Instance.getFehlertext(203000307));
            // From here on, every filter edit in the list view reaches
            // lvArtikelVerlauf_FilterChanged, which stores the values and reloads.
            this.lvArtikelVerlauf.FilterChanged += new cylatroVirtualListView.MyFilterChanged(lvArtikelVerlauf_FilterChanged);
            lTitle.Title = GlobalWMS.Instance.getFehlertext(203000310);
            tbArtikel.LabelText = GlobalWMS.Instance.getFehlertext(203000311);
            tbStartplatz.LabelText = GlobalWMS.Instance.getFehlertext(203000312);
            tbZielplatz.LabelText = GlobalWMS.Instance.getFehlertext(203000313);
            btExit.Content = GlobalWMS.Instance.getFehlertext(203000314);
            // The from-date starts one month back. Because a non-empty from-date alone satisfies
            // the condition in loadVerlauf, the first load returns the last month even when no
            // article is given.
            this.dtpLieferscheinDateVon.Text = DateTime.Now.AddMonths(-1).ToLongDateString();
            
            loadVerlauf(oArtikel.kArtikel);
        }

        /// <summary>
        /// Doubles every apostrophe so the value fits inside a single-quoted SQL literal, e.g.
        /// O'Neil becomes O''Neil. A null value is returned as null.
        /// </summary>
        private static string EscapeSql(string cWert)
        {
            return cWert == null ? null : cWert.Replace("'", "''");
        }

        /// <summary>
        /// Builds the full query from the current filters and passes it to the list view. If no
        /// filter at all is set, it initializes the list with an empty query instead.
        /// </summary>
        private void loadVerlauf(int kArtikel = 0)
        {
            // Another article typed over the one the view was opened for filters by the text.
            if (oArtikel.kArtikel > 0 && this.tbArtikel.Text.Trim() != oArtikel.cArtNr.Trim())
            {
                oArtikel = new jallaZa();
                kArtikel = 0;
            }
            // Any one article key, text box, date or stored filter value is enough to run the real
            // query. A booking-type value of "0" also counts, because only emptiness is checked.
            if (kArtikel > 0
                || !String.IsNullOrWhiteSpace(this.tbArtikel.Text.Trim())
                || !String.IsNullOrWhiteSpace(this.tbStartplatz.Text.Trim())
                || !String.IsNullOrWhiteSpace(this.tbStartplatz.Text.Trim())
                || !String.IsNullOrWhiteSpace(this.tbZielplatz.Text.Trim())
                || !String.IsNullOrEmpty(oSearchItem.Get("tbVonBox").asString())
                || !String.IsNullOrEmpty(oSearchItem.Get("tbNachBox").asString())
                || !String.IsNullOrEmpty(oSearchItem.Get("tbCharge").asString())
                || !String.IsNullOrWhiteSpace(this.dtpLieferscheinDateBis.Text.Trim())
                || !String.IsNullOrWhiteSpace(this.dtpLieferscheinDateVon.Text.Trim())
                || !String.IsNullOrEmpty(oSearchItem.Get("dMHD").asString())
                || !String.IsNullOrEmpty(oSearchItem.Get("tbBenutzer").asString())
                || !String.IsNullOrEmpty(oSearchItem.Get("cbBuchungsArt").asString())
            )
            {
                // Second half of the union, taken from the article history function for the
                // current warehouse. Booking types 10, 32 and 110 (Wareneingang, Plusbuchung,
                // Einlagerung) put their location in the zielplatz column; all others put it in
                // startplatz.
                string cTmpHistorie = string.Format(@"Select history.Buchungsdatum dZeitstempel,
history.cKommentar, 
history.Buchungsmenge,
tbenutzer.cName, 
CASE WHEN history.kBuchungsart not in (10,32,110) THEN tWarenlagerplatz.cName ELSE  null END as  startplatz , 
CASE WHEN history.kBuchungsart in (10,32,110) THEN tWarenlagerplatz.cName ELSE  null END as zielplatz,
history.cChargenNr,
history.dMHD,
tArtikelBeschreibung.cname cArtikel,tartikel.cArtNr cArtNr
FROM dbo.ifArtikelhistorie(0, NULL, NULL,NULL,0,{0},1) AS history
JOIN [eazybusiness].[dbo].[tBenutzer] AS tbenutzer on tbenutzer.kBenutzer = history.kBenutzer
LEFT JOIN tWarenlagerplatz on tWarenlagerplatz.kWarenLagerPlatz = history.kWarenLagerPlatz
JOIN tartikel on tartikel.kartikel = history.kartikel
JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1
JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1"
                , GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

                // Where clause for the movement half. Rows whose start location t1 is missing are
                // kept, because only a joined start location can be checked against the current
                // warehouse.
                string cTmpSql = string.Format(@" where 1 = 1 AND (t1.kWarenlager = {0} OR t1.kWarenlager IS NULL) ", GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

                // Limits the history half to the listed booking types. Combined with the "Andere"
                // filter's NOT IN on the same list, the history half then returns no rows.
                string cTmpHistorieSql = " where history.kBuchungsart in (31,32,100,110,120,130,10,20) ";

                // With partial search, typing AB1 gives cArtNr like 'AB1%', name like '%AB1%' and
                // barcode like 'AB1%'. With exact search the same filter becomes cArtNr like 'AB1'
                // and name like 'AB1'.
                string cPercentModifier = "%";
                if (oSearchItem.Get("cbGenauArtikel").asString() == "1")
                {
                    cPercentModifier = "";
                }

                if (!String.IsNullOrEmpty(oSearchItem.Get("tbCharge").asString()))
                {
                    cTmpSql += string.Format(" and tWarenlagereingang.cChargenNr = '{0}' ", EscapeSql(oSearchItem.Get("tbCharge").asString()));
                    cTmpHistorieSql += string.Format(" and history.cChargenNr = '{0}' ", EscapeSql(oSearchItem.Get("tbCharge").asString()));
                }
                if (!String.IsNullOrEmpty(oSearchItem.Get("dMHD").asString()))
                {
                    // Both sides are converted to text with SQL Server style 104 (dd.mm.yyyy), so
                    // only the calendar day is compared. The filter handler accepts only
                    // dd.MM.yyyy input before this runs.
                    cTmpSql += string.Format(" and CONVERT(varchar(255), tWarenlagerEingang.dMHD, 104) =  CONVERT(varchar(255), CONVERT(Datetime,'{0}') , 104) ", EscapeSql(oSearchItem.Get("dMHD").asString()));
                    cTmpHistorieSql += string.Format(" and CONVERT(varchar(255), history.dMHD, 104) =  CONVERT(varchar(255), CONVERT(Datetime,'{0}') , 104) ", EscapeSql(oSearchItem.Get("dMHD").asString()));
                }

                if (!String.IsNullOrEmpty(oSearchItem.Get("tbBenutzer").asString()))
                {
                    // The user filter is a prefix match on the user name, applied to both halves.
                    cTmpSql += string.Format(" and tbenutzer.cname like '{0}%' ", EscapeSql(oSearchItem.Get("tbBenutzer").asString()));
                    cTmpHistorieSql += string.Format(" and tbenutzer.cname like '{0}%' ", EscapeSql(oSearchItem.Get("tbBenutzer").asString()));
                }

                
                if (!String.IsNullOrEmpty(this.tbStartplatz.Text.Trim()))
                {
                    cTmpSql += string.Format(" and t1.cname  like '{0}%' ", EscapeSql(this.tbStartplatz.Text.Trim()));
                    // In the history half, only booking types outside 10, 32 and 110 have a start
                    // location, so those types are required here. The target filter below requires
                    // the opposite set.
                    cTmpHistorieSql += string.Format(" and history.kBuchungsart not in (10,32,110) and tWarenlagerplatz.cname  like '{0}%' ", EscapeSql(this.tbStartplatz.Text.Trim()));
                }
                if (!String.IsNullOrEmpty(this.tbZielplatz.Text.Trim()))
                {
                    cTmpSql += string.Format(" and t2.cname  like '{0}%' ", EscapeSql(this.tbZielplatz.Text.Trim()));
                    cTmpHistorieSql += string.Format(" and history.kBuchungsart in (10,32,110) and tWarenlagerplatz.cname  like '{0}%' ", EscapeSql(this.tbZielplatz.Text.Trim()));
                }
                // The text match is used only when no article key is in effect.
                // tbArtikel_TextChanged always passes 0, so typing in the box searches by text.
                if (kArtikel == 0
                    && !String.IsNullOrWhiteSpace(this.tbArtikel.Text.Trim()))
                {
                    cTmpSql += string.Format(" AND (tArtikel.cArtNr like '{0}{1}' OR tArtikelBeschreibung.cName like '{1}{0}{1}' OR tArtikel.cBarcode like '{0}{1}') ", EscapeSql(this.tbArtikel.Text.Trim()), cPercentModifier);
                    cTmpHistorieSql += string.Format(" AND (tArtikel.cArtNr like '{0}{1}' OR tArtikelBeschreibung.cName like '{1}{0}{1}' OR tArtikel.cBarcode like '{0}{1}') ", EscapeSql(this.tbArtikel.Text.Trim()), cPercentModifier);

                }
                else if (kArtikel > 0)
                {
                    // With a known article, both halves match on the key, and the text box is
                    // ignored.
                    cTmpSql += string.Format(" AND tWarenlagereingang.kArtikel = {0}", kArtikel);
                    cTmpHistorieSql += string.Format(" AND history.kArtikel = {0}", kArtikel);
                }
                // Load-carrier ids exist only on the movement half, which joins tLhm. Adding 1 = 2
                // to the history half makes it return no rows whenever a from-box or to-box filter
                // is set.
                if (!String.IsNullOrEmpty(oSearchItem.Get("tbVonBox").asString()))
                {
                    cTmpSql += string.Format(" and l1.cLhmId = '{0}' ", EscapeSql(oSearchItem.Get("tbVonBox").asString()));
                    cTmpHistorieSql += " AND 1 = 2 ";
                }
                if (!String.IsNullOrEmpty(oSearchItem.Get("tbNachBox").asString()))
                {
                    cTmpSql += string.Format(" and l2.cLhmId = '{0}' ", EscapeSql(oSearchItem.Get("tbNachBox").asString()));
                    cTmpHistorieSql += " AND 1 = 2 ";
                }
                // A stored value of "0" (Alle Buchungsarten) adds nothing. "-1" excludes the
                // listed codes. Any other value is inserted as a numeric code into both halves.
                if (!String.IsNullOrEmpty(oSearchItem.Get("cbBuchungsArt").asString()))
                {
                    if (oSearchItem.Get("cbBuchungsArt").asString() != "0")
                    {
                        if (oSearchItem.Get("cbBuchungsArt").asString() == "-1")
                        {
                            cTmpSql += " AND tWarenlagereinganghistorie.kBuchungsart not in (31,32,100,110,120,130,10,20)  ";
                            cTmpHistorieSql += " AND history.kBuchungsart not in (31,32,100,110,120,130,10,20)  ";

                        }
                        else
                        {
                            cTmpSql += string.Format(" AND tWarenlagereinganghistorie.kBuchungsart = {0}", oSearchItem.Get("cbBuchungsArt").asString());
                            cTmpHistorieSql += string.Format(" AND history.kBuchungsart = {0}", oSearchItem.Get("cbBuchungsArt").asString());
                        }
                    }
                }
                // Both date bounds cut the timestamp to its day using style 112 (yyyymmdd), so the
                // from-date and to-date are both inclusive whole days.
                if (!String.IsNullOrWhiteSpace(this.dtpLieferscheinDateVon.Text.Trim()))
                {
                    cTmpSql += string.Format(" AND CONVERT(Datetime, CONVERT(varchar, tWarenlagereinganghistorie.dZeitstempel,112),112) >= CONVERT(Datetime,'{0}',112) ", this.dtpLieferscheinDateVon.SelectedDate.Value.ToString("yyyyMMdd"));
                    
                    cTmpHistorieSql +=                     string.Format(" AND CONVERT(Datetime, CONVERT(varchar, history.BuchungsDatum,112),112)  >= CONVERT(Datetime,'{0}',112) ", this.dtpLieferscheinDateVon.SelectedDate.Value.ToString("yyyyMMdd"));
                }
                if (!String.IsNullOrWhiteSpace(this.dtpLieferscheinDateBis.Text.Trim()))
                {
                    cTmpSql += string.Format(" AND CONVERT(Datetime, CONVERT(varchar, tWarenlagereinganghistorie.dZeitstempel,112),112) <= CONVERT(Datetime,'{0}',112)  ", this.dtpLieferscheinDateBis.SelectedDate.Value.ToString("yyyyMMdd"));
                    cTmpHistorieSql += string.Format(" AND CONVERT(Datetime, CONVERT(varchar, history.BuchungsDatum,112),112)  <= CONVERT(Datetime,'{0}',112)  ", this.dtpLieferscheinDateBis.SelectedDate.Value.ToString("yyyyMMdd"));
                }


                // The column order and count here must match the history SELECT, because UNION ALL
                // pairs the columns by position. Start and target show the location name, followed
                // by the load-carrier id in parentheses when a carrier is present.
                string cSql = @"SELECT tWarenlagereinganghistorie.dZeitstempel ,tWarenlagereinganghistorie.cKommentar, tWarenlagereinganghistorie.fAnzahl ,tbenutzer.cName, 
                                       CASE WHEN l1.cLhmId is not null THEN  t1.cname + ' (' + l1.cLhmId + ')' ELSE  t1.cname END as  startplatz , 
                                       CASE WHEN l2.cLhmId is not null THEN t2.cname + ' (' + l2.cLhmId + ')' ELSE t2.cname END as zielplatz,tWarenlagereingang.cChargenNr,tWarenlagereingang.dMHD,tArtikelBeschreibung.cname cArtikel,tartikel.cArtNr cArtNr
                                          FROM tWarenlagereinganghistorie
                                          JOIN tWarenlagereingang on tWarenlagereingang.kWarenLagerEingang = tWarenlagereinganghistorie.kWarenLagerEingang
                                          LEFT JOIN tWarenlagerplatz as t1 on t1.kWarenLagerPlatz = tWarenlagereinganghistorie.kWarenLagerPlatzStart
                                          LEFT JOIN tWarenlagerplatz as t2 on t2.kWarenLagerPlatz = tWarenlagereinganghistorie.kWarenLagerPlatzZiel
                                          JOIN [eazybusiness].[dbo].[tBenutzer] AS tbenutzer on tbenutzer.kBenutzer = tWarenlagereinganghistorie.kBenutzer
                                          JOIN tartikel on tartikel.kartikel = tWarenlagereingang.kartikel 
                                          JOIN tSpracheUsed ON 1=1 AND tSpracheUsed.nStandard = 1
                                          JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1
                                          LEFT JOIN tLhm as l1 on l1.kLhm = tWarenlagereinganghistorie.kLHMStart 
                                          LEFT JOIN tLhm as l2 on l2.kLhm = tWarenlagereinganghistorie.kLHMZiel " + cTmpSql + " union all " + cTmpHistorie + cTmpHistorieSql;
                               
                
                // The combined result is sorted newest first on dZeitstempel, the name the first
                // SELECT gives the timestamp column.
                lvArtikelVerlauf.Initialize(cSql, "dZeitstempel desc", 500000, true);
            }
            else
            {
                // With no filter at all, the list is initialized with an empty query and no sort.
                lvArtikelVerlauf.Initialize("", "", 120, true);
            }
        }

        /// <summary>
        /// Reloads using the new filter values. It first stores the search, then returns without
        /// reloading if the MHD text is not a full dd.MM.yyyy date, which keeps the previous result
        /// on screen while the date is being typed.
        /// </summary>
        private void lvArtikelVerlauf_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            oSearchItem = e.Search;

            DateTime x;
            if (!String.IsNullOrEmpty(oSearchItem.Get("dMHD").asString()) && !DateTime.TryParseExact(oSearchItem.Get("dMHD").asString(), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out x))
            {
                return;
            }

            // Passes the opened article's key. loadVerlauf itself drops that key if the article
            // box now holds different text.
            loadVerlauf(oArtikel.kArtikel);
        }

        /// <summary>
        /// Closes the overlay. The button is visible only when the view was opened for a specific
        /// article.
        /// </summary>
        private void btExit_Click(object sender, RoutedEventArgs e)
        {
            HideOverlay(false);
        }

        /// <summary>
        /// Every keystroke in the start or target location box reruns the full query.
        /// </summary>
        private void tbStartplatz_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadVerlauf(oArtikel.kArtikel);
        }

        private void tbZielplatz_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadVerlauf(oArtikel.kArtikel);
        }

        /// <summary>
        /// Passes 0 so the typed text drives the article filter rather than the stored key.
        /// </summary>
        private void tbArtikel_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadVerlauf(0);
        }

        /// <summary>
        /// Reloads for the new from-date, then shows the clear button only while the date field has
        /// text. The to-date handler below does the same for its own field and button.
        /// </summary>
        private void dtpLieferscheinDateVon_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            loadVerlauf(oArtikel.kArtikel);
            if (this.dtpLieferscheinDateVon.Text.Length > 0)
            {
                this.btnClear.Visibility = Visibility.Visible;
            }
            else
            {
                this.btnClear.Visibility = Visibility.Collapsed;
            }
        }

        private void dtpLieferscheinDateBis_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            loadVerlauf(oArtikel.kArtikel);
            if (this.dtpLieferscheinDateBis.Text.Length > 0)
            {
                this.btnClearBis.Visibility = Visibility.Visible;
            }
            else
            {
                this.btnClearBis.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Emptying the text clears the date. The date-changed handler then reloads and hides this
        /// button. The to-date clear button below works the same way.
        /// </summary>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            this.dtpLieferscheinDateVon.Text = "";
        }

        private void btnClearBis_Click(object sender, RoutedEventArgs e)
        {
            this.dtpLieferscheinDateBis.Text = "";
        }

        /// <summary>
        /// Copies the article number of the selected row to the clipboard. If nothing is selected,
        /// it does nothing.
        /// </summary>
        private void cmArtikelnummerKopieren(object sender, RoutedEventArgs e)
        {
            if (this.lvArtikelVerlauf.SelectedItem == null)
            {
                return;
            }

            // Rows in the list view are cylatroObject instances, and cArtNr is the column alias
            // used in both halves of the query.
            var selectedItem = (cylatroObject)this.lvArtikelVerlauf.SelectedItem;
            System.Windows.Clipboard.SetText(selectedItem.GetStringOrDefault("cArtNr"));
        }
    }
}
