/*
 * Shows the storage locations of the current warehouse with filters and, for a single selected
 * location, the stock on it grouped by article, batch and best-before date. Every text box and
 * combo box filter ends up in loadStellplaetze, which builds one SQL string and hands it to
 * lvStellplaetze, clearing the positions list. Selecting exactly one location calls
 * loadStellplatzPos, whose rows then drive the ArtikelDetails panel. bAktualisiere holds back
 * reloads while the constructor sets up the view. Dimension edits in the list are saved straight
 * away, while double-click, edit and print work through overlays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.WMS;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using System.Collections.ObjectModel;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using ComboBox = System.Windows.Controls.ComboBox;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.Intern
{
    /// <summary>
    /// Interaktionslogik für StellplatzUebersicht.xaml
    /// </summary>
    public partial class StellplatzUebersicht : BaseView, INotifyPropertyChanged
    {
        public ObservableCollection<cylatroWarenlagereingang> OCStellplatzPos { get; set; }

        /// <summary>
        /// Current combo box filter values, read by key in loadStellplaetze and replaced as a whole
        /// on each FilterChanged; until the first such event it is a fresh SearchItem.
        /// </summary>
        private SearchItem oSearchItem = new SearchItem();

        /// <summary>
        /// Gate for the reloads triggered by text and filter handlers; the constructor clears it
        /// during setup and sets it again just before its own explicit loadStellplaetze, so the
        /// list is queried once at startup.
        /// </summary>
        private bool bAktualisiere = true;

        public StellplatzUebersicht(MainView oMain) : base(oMain)
        {
            // The field initializer has already set this to true, so it must be cleared here,
            // before InitializeComponent and the filter registration can raise change events.
            bAktualisiere = false;

            OCStellplatzPos = new ObservableCollection<cylatroWarenlagereingang>();


            InitializeComponent();

            lvStellplaetze.ConfigurationElementId = 358;
            lvStellplaetzePos.ConfigurationElementId = 359;

			// Both buttons stay disabled until lvStellplaetze_SelectionChanged sees a selected
			// row.
			this.btPrint.IsEnabled = false;
			this.btBearbeiten.IsEnabled = false;

            // Batch and best-before columns are shown only when the warehouse option equals
            // exactly 1; any other value hides them in the positions list.
            if(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen != 1)
            {
                this.lvStellplaetzePos.HideHeader("cChargenNr");
            }
            if(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD != 1)
            {
                this.lvStellplaetzePos.HideHeader("dMHD");
            }

            // The values are strings matched in loadStellplaetze: "0" to "3" are compared against
            // nStatus, and "-1" falls to the default branch and adds no condition.
            this.lvStellplaetze.RegisterComboBoxFilter("cbStatus", new List<ComboBoxItem>
            {
                new ComboBoxItem("Alle Plätze", "-1"),
                new ComboBoxItem("Aktive Plätze", "0"),
                new ComboBoxItem("Gesperrte Plätze", "1"),
                new ComboBoxItem("Inventur-gesperrte Plätze", "2"),
                new ComboBoxItem("Inaktive Plätze", "3")
            });

            // "1" adds no condition; "2" and "3" test whether the stock join found an entry, and
            // "4" requires a reserved quantity.
            this.lvStellplaetze.RegisterComboBoxFilter("cbBelegt", new List<ComboBoxItem>
            {
                new ComboBoxItem("Belegt und frei", "1"),
                new ComboBoxItem("Nur freie Plätze", "2"),
                new ComboBoxItem("Nur belegte Plätze", "3"),
                new ComboBoxItem("Nur mit Reservierungen", "4")
            });

            // "0" is the entry for all types; loadStellplaetze filters only when the value is
            // greater than 0, so it adds no condition.
            var aList = new List<ComboBoxItem>();
            var oWarenlagerPlatztypList = new cylatroWarenlagerplatztypList();
            oWarenlagerPlatztypList.fillListFromDB("select * from twarenlagerplatztyp order by kwarenlagerplatztyp", MissingPropertiesMode.Ignore);
            aList.Add(new ComboBoxItem("Alle Platztypen", "0"));
            aList.AddRange(oWarenlagerPlatztypList.Select(oWarenlagerPlatzTyp => new ComboBoxItem(oWarenlagerPlatzTyp.cName, oWarenlagerPlatzTyp.kWarenLagerPlatzTyp.ToString())));

            lvStellplaetze.RegisterComboBoxFilter("cbWarenlagerPlatzTyp", aList);

            var oLagerbereichList = new List<ComboBoxItem>();

            // Areas are listed by their short code, but the combo value is the area key that
            // loadStellplaetze puts into its EXISTS condition.
            var oLagerbereiche = new cylatroWmslagerbereichList();
            oLagerbereiche.fillListFromDB($"SELECT * FROM tWMSLagerBereich ORDER BY cKuerzel", MissingPropertiesMode.Ignore);

            oLagerbereichList.Add(new ComboBoxItem("Alle Lagerbereiche", "0"));
            oLagerbereichList.AddRange(oLagerbereiche.Select(oLagerbereich => new ComboBoxItem(oLagerbereich.cKuerzel, oLagerbereich.kWMSLagerBereich.ToString())));

            lvStellplaetze.RegisterComboBoxFilter("cbLagerbereiche", oLagerbereichList);


            // Attached only after all filters are registered, so registering them cannot trigger a
            // query.
            this.lvStellplaetze.FilterChanged += lvStellplaetze_FilterChanged;
            bAktualisiere = true;

            loadStellplaetze();

            // Attached after the first load, so cell edits are handled only once the list holds
            // data.
            this.lvStellplaetze.EditEnd += lvStellplaetze_EditEnd;

            InitialFocus = tbWarenlagerPlatz;
        }

        public void Reload()
        {
            loadStellplaetze();
        }

        /// <summary>
        /// Doubles single quotes so typed text stays inside the SQL literal, e.g. O'Neil becomes
        /// O''Neil; null stays null. A typed % or _ still acts as a LIKE wildcard.
        /// </summary>
        private static string SqlEscape(string cText)
        {
            return cText == null ? null : cText.Replace("'", "''");
        }

        /// <summary>
        /// Builds the location query from the fixed part plus each active filter, appends GROUP BY
        /// last, then loads it and empties the positions list so no rows from a former selection
        /// remain.
        /// </summary>
        public void loadStellplaetze()
        {
            // Stock entries are LEFT JOINed with positive quantity and article key, so empty
            // locations still appear with an article count of 0 and a null sum. Number and name
            // are filled only when exactly one distinct article is stored, e.g. a location holding
            // two articles shows count 2 and null for both. Locations of type 10 or with status 4
            // are left out.
            string cQry = string.Format(@"select tWarenlagerplatz.kWarenLagerPlatz,tWarenLagerPlatz.cName as cPlatzName,tWarenLagerPlatzTyp.cName as PlatzTyp
                                        ,case 	WHEN MAX(tWarenLagerPlatz.nStatus) = 0 THEN 'aktiv'
	                                        WHEN MAX(tWarenLagerPlatz.nStatus) = 1 THEN 'gesperrt'
	                                        WHEN MAX(tWarenLagerPlatz.nStatus) = 2 THEN 'Inventur-gesperrt'
	                                        WHEN MAX(tWarenLagerPlatz.nStatus) = 3 THEN 'Inaktiv'
	                                        ELSE 'unbekannt' END as cStatus
                                        , COUNT(distinct tWarenLagerEingang.kArtikel) as nAnzahlArtikel
                                        ,case WHEN COUNT(distinct tWarenLagerEingang.kArtikel) = 1 THEN MAX(tartikel.cArtNr)
	                                        ELSE  NULL	END as nArtikelNr
                                        ,case WHEN COUNT(distinct tWarenLagerEingang.kArtikel) = 1 THEN MAX(tArtikelBeschreibung.cName)
	                                        ELSE  NULL	END as nArtikelName
                                        ,CONVERT(FLoat,SUM(tWarenLagerEingang.fAnzahlAktuell)) as fAnzAktuell
                                        ,tWarenLagerPlatz.fLaenge,tWarenLagerPlatz.fBreite,tWarenLagerPlatz.fHoehe,CAST(tWarenLagerPlatz.fGewichtMax AS FLOAT) fGewichtMax,tWarenLagerPlatz.nSort,tWarenLagerPlatz.nGesperrt
                                        from tWarenLagerPlatz
                                    JOIN tWarenLager ON (tWarenLager.kWarenLager = tWarenLagerPlatz.kWarenLager)
                                    LEFT JOIN tWarenLagerPlatzTyp ON (tWarenLagerPlatzTyp.kWarenLagerPlatzTyp = tWarenLagerPlatz.kWarenLagerPlatzTyp)
                                    LEFT JOIN tWarenLagerEingang ON (tWarenLagerEingang.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz and tWarenLagerEingang.fAnzahlAktuell > 0 AND tWarenLagerEingang.kArtikel > 0)
                                    LEFT JOIN tArtikel ON (tArtikel.kArtikel = tWarenLagerEingang.kArtikel)
                                    LEFT JOIN tSpracheUsed ON 1=1 AND tSpracheUsed.nStandard = 1
                                    LEFT JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1
                                    WHERE twarenlagerplatz.kwarenlager = {0} 
                                    AND twarenlagerplatz.kWarenlagerPlatzTyp 
                                    != 10 
                                    AND twarenlagerplatz.nStatus != 4 ", GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

            // Prefix match on active numbers in tArtikelSpeicher, linked through the outer
            // tartikel row; locations without stock have no article and so drop out under this
            // filter.
            if (!string.IsNullOrWhiteSpace(this.tbArtikelNr.Text))
            {
                cQry += $" AND exists (select kArtikel from tArtikelSpeicher where tartikel.kArtikel = tArtikelSpeicher.kArtikel and tArtikelSpeicher.cNummer like '{SqlEscape(this.tbArtikelNr.Text.Trim())}%' AND tArtikelSpeicher.nAktiv = 1) ";
            }

            // Prefix match on the location name; unlike the article filters this text is not
            // trimmed.
            if (!string.IsNullOrWhiteSpace(this.tbWarenlagerPlatz.Text))
            {
                cQry += string.Format(" AND tWarenlagerPlatz.cName like '{0}%' ", SqlEscape(this.tbWarenlagerPlatz.Text));
            }

            // Only "0" to "3" add a condition; any other value, including "-1", lists every
            // status.
            switch(oSearchItem.Get("cbStatus").asString())
            {
                case "0":// aktiv
                case "1":// gesperrt
                case "2":// Inventur-gesperrt
                case "3":// Inaktiv
                    cQry += string.Format(" and tWarenlagerPlatz.nStatus = {0} ", oSearchItem.Get("cbStatus").asString());
                    break;

                default: break;
            }

            // These conditions act on the joined rows before grouping: "2" keeps locations where
            // the join found no entry, and with "4" the article count and quantity sum cover only
            // entries that carry a reservation.
            switch(oSearchItem.Get("cbBelegt").asString())
            {
                case "2":
                    cQry += " and twarenlagereingang.kwarenlagereingang is null ";
                    break;
                case "3":
                    cQry += " and twarenlagereingang.kwarenlagereingang is not null ";
                    break;
                case "4":
                    cQry += " and twarenlagereingang.fAnzahlReserviertPickpos > 0 ";
                    break;

                default: break;
            }

            // Only a positive type key filters; the "0" entry and any value that yields 0 or less
            // list all types.
            if (oSearchItem.Get("cbWarenlagerPlatzTyp").asInt() > 0)
            {
                cQry += string.Format(" and twarenlagerplatz.kWarenlagerPlatzTyp = {0} ", oSearchItem.Get("cbWarenlagerPlatzTyp").asInt());
           }

            // Keeps a location only if the link table assigns it to the chosen area.
            if(oSearchItem.Get("cbLagerbereiche").asInt() > 0)
            {
                cQry += $" and EXISTS(SELECT * FROM tWMSLagerBereich\r\n\t                                                JOIN tWMSLagerBereichPlatz ON tWMSLagerBereichPlatz.kWMSLagerBereich = tWMSLagerBereich.kWMSLagerBereich\r\n\t                                                WHERE tWMSLagerBereich.kWMSLagerBereich = {oSearchItem.Get("cbLagerbereiche").asInt()} AND tWMSLagerBereichPlatz.kWarenLagerPlatz = twarenlagerplatz.kWarenLagerPlatz) ";
            }

            // Contains match on the default-language description for platform 1, so locations
            // without such a description row are left out.
            if (tbArtikelName.Text.Trim().Length > 0)
            {
                cQry += $" AND tArtikelBeschreibung.cName LIKE '%{SqlEscape(tbArtikelName.Text.Trim())}%' ";
            }

            // Must follow every WHERE condition; it lists each non-aggregated column of the select
            // list.
            cQry += @"group by tWarenlagerplatz.kWarenLagerPlatz,tWarenLagerPlatz.cName,tWarenLagerPlatzTyp.cName,tWarenLagerPlatz.fLaenge,tWarenLagerPlatz.fBreite,tWarenLagerPlatz.fHoehe,tWarenLagerPlatz.fGewichtMax,tWarenLagerPlatz.nSort,tWarenLagerPlatz.nGesperrt";
            lvStellplaetze.Initialize(cQry, "cPlatzName");
            lvStellplaetzePos.Initialize("", "");
        }

        /// <summary>
        /// Inner joins keep only entries with positive quantity, an article in vWMSArtikel and a
        /// default-language description. Rows are grouped by article, batch (null folded to '') and
        /// best-before date, so two entries of one article with the same batch and date become one
        /// row with summed quantities. The reserved sum is returned twice, once raw and once as
        /// FLOAT in cReserviert.
        /// </summary>
        public void loadStellplatzPos(int kWarenlagerPlatz)
        {
            var cQry = $@"  SELECT tArtikel.kArtikel, tArtikel.cArtNr, tArtikel.cEinheit, tArtikelBeschreibung.cName, tArtikel.cBarcode, 
                                            CAST(ISNULL(tWarenLagerEingang.cChargenNr,'') as varchar) cChargenNr, 
                                            tWarenlagereingang.dmhd dMHD, 
                                            CONVERT(FLOAT,isnull(SUM(fAnzahlAktuell),0)) as fAnzahlAkt, isnull(SUM(fAnzahlReserviertPickpos),0) as fAnzahlReserviert,
                                            CONVERT(FLOAT,ISNULL(SUM(fAnzahlReserviertPickpos),0)) cReserviert
                                            FROM tWarenLagerPlatz
                                            JOIN tWarenLagerEingang ON (tWarenLagerEingang.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz and tWarenLagerEingang.fAnzahlAktuell > 0)
                                            JOIN vWMSArtikel tArtikel ON (tArtikel.kArtikel = tWarenLagerEingang.kArtikel)
                                            JOIN tSpracheUsed ON 1=1 AND tSpracheUsed.nStandard = 1
                                            JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1
                                            WHERE tWarenLagerPlatz.kwarenlagerplatz = {kWarenlagerPlatz}
                                            GROUP BY  tArtikel.kArtikel, tArtikel.cArtNr, tArtikelBeschreibung.cName, tArtikel.cEinheit, tArtikel.cBarcode, ISNULL(tWarenLagerEingang.cChargenNr,''), tWArenlagereingang.dmhd ";
            this.lvStellplaetzePos.Initialize(cQry, "cArtNr");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot leave a null handler.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Both buttons are enabled for any selection, but editing stays enabled only for exactly
        /// one row with a parsable key; otherwise positions are cleared and the details panel
        /// hidden, while printing stays available for several rows.
        /// </summary>
        private void lvStellplaetze_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lvStellplaetze.SelectedItem != null)
            {
                cylatroObject oObject = (cylatroObject)lvStellplaetze.SelectedItem;

                this.btBearbeiten.IsEnabled = true;
				this.btPrint.IsEnabled = true;

                int kWarenlagerPlatz;
                if (int.TryParse(oObject.GetStringOrDefault("kWarenLagerPlatz"), out kWarenlagerPlatz) && lvStellplaetze.SelectedItems.Count == 1)
                {
                    loadStellplatzPos(kWarenlagerPlatz);
                }
                else
                {
                    this.btBearbeiten.IsEnabled = false;
                    lvStellplaetzePos.Initialize("", "");
                    ArtikelDetails.Artikel = 0;
                    ArtikelDetails.Visibility = Visibility.Collapsed;
                }
            }
        }

        private void lvStellplaetzePos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lvStellplaetzePos.SelectedItem != null)
            {
                cylatroObject oObject = (cylatroObject)lvStellplaetzePos.SelectedItem;

                int kArtikel;
                // A missing or unparsable key leaves kArtikel at 0, which hides the details panel.
                int.TryParse(oObject.GetStringOrDefault("kArtikel"), out kArtikel);
                ArtikelDetails.Artikel = kArtikel;
                ArtikelDetails.Visibility = kArtikel == 0 ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        private void tbWarenlagerPlatz_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The selection is cleared first so no stale position list stays tied to a location
            // the new query may not return.
            this.lvStellplaetze.gvMain.UnselectAll();
            if (bAktualisiere)
                this.loadStellplaetze();
        }

        /// <summary>
        /// Shows article details only when the position list has exactly one row; with several rows
        /// kArtikel stays 0 and the panel hides, and an empty list leaves the panel as it was.
        /// </summary>
        private void lvStellplaetzePos_DataLoaded(object sender, EventArgs e)
        {
            if (lvStellplaetzePos.cylatroObjects.Count > 0)
            {
                int kArtikel = 0;
                if (((cylatroVirtualListView)sender).VirtualListSize == 1)
                    int.TryParse(lvStellplaetzePos.cylatroObjects[0].GetStringOrDefault("kArtikel"), out kArtikel);
                ArtikelDetails.Artikel = kArtikel;
                ArtikelDetails.Visibility = kArtikel == 0 ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Opens the modal location editor for the selected row; if the key cannot be parsed an
        /// error text is shown instead.
        /// </summary>
        public void oeffnePlatzDetails()
        {
            if (lvStellplaetze.SelectedItem != null)
            {
                cylatroObject oObject = (cylatroObject)lvStellplaetze.SelectedItem;

                int kWarenLagerPlatz;
                if (int.TryParse(oObject.GetStringOrDefault("kWarenlagerPlatz"), out kWarenLagerPlatz))
                {
                    var oLagerplatz = new WarenLagerPlatzEdit(kWarenLagerPlatz);
                    oLagerplatz.ShowDialog();
                }
                else
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000057), MessageType.Error);
                }
            }
        }

        /// <summary>
        /// Requires the location management right; the key defaults to 0 when it cannot be parsed,
        /// and the overlay opens only if loading from the database yields a positive key.
        /// </summary>
        private void lvStellplaetze_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvStellplaetze.SelectedItem == null) return;

            if (!Rechte.Instance.CheckRecht(BenutzerRecht.cStellplatzVerwalten))
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000075), MessageType.Error);
                return;
            }

            cylatroObject oObject = (cylatroObject)lvStellplaetze.SelectedItem;
            int kWarenLagerPlatz;
            int.TryParse(oObject.GetStringOrDefault("kWarenLagerPlatz"), out kWarenLagerPlatz);
            var oWarenlagerplatz = new cylatroWarenlagerplatz();
            oWarenlagerplatz.fillFromDB(kWarenLagerPlatz);
            if (oWarenlagerplatz.kWarenLagerPlatz > 0)
            {
                var oWarenlagerplatzAnlegen = new WarenlagerplatzAnlegen(fr, oWarenlagerplatz);
                oWarenlagerplatzAnlegen.cylatroLagerplatzClosed += this.oStellplatzUebersicht_cylatroLagerPlatzClosed;
                ShowOverlay(oWarenlagerplatzAnlegen, true);
                // The list is emptied here and repopulated when the overlay raises
                // cylatroLagerplatzClosed.
                lvStellplaetze.Initialize("", "");
            }
        }

        private void btEdit_Click(object sender, RoutedEventArgs e)
        {
            // Reuses the double-click path; its event arguments are not read there, so null is
            // passed.
            this.lvStellplaetze_MouseDoubleClick(sender, null);
        }

        private void tbArtikelNr_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            this.lvStellplaetze.gvMain.UnselectAll();
            if(bAktualisiere)
                this.loadStellplaetze();
        }

        /// <summary>
        /// Raised when the edit overlay closes; reloading refills the list that was emptied when
        /// the overlay opened.
        /// </summary>
        private void oStellplatzUebersicht_cylatroLagerPlatzClosed(cylatroLagerplatzClosed e)
        {
            loadStellplaetze();
        }

        /// <summary>
        /// Loads each selected location again by key, skips those that do not resolve to a positive
        /// key, then shows the print overlay before passing it the list.
        /// </summary>
        private void BtPrint_OnClick(object sender, RoutedEventArgs e)
        {
			var oDruckControl = new cylatroDruckControl(this.fr);

	        var lst = new cylatroWarenlagerplatzList();

	        foreach (cylatroObject oObj in this.lvStellplaetze.SelectedItems)
	        {
		        int kWarenLagerplatz;
		        int.TryParse(oObj.GetStringOrDefault("kWarenLagerPlatz"), out kWarenLagerplatz);
		        var oWarenlagerplatz = new cylatroWarenlagerplatz(kWarenLagerplatz);

		        if (oWarenlagerplatz.kWarenLagerPlatz > 0)
		        {
			        lst.Add(oWarenlagerplatz);
		        }
	        }

			this.ShowOverlay(oDruckControl, false, 500);
	        oDruckControl.PushInformation(lst);
        }

		private void lvStellplaetze_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            // The whole search is replaced, so loadStellplaetze always sees the full current set
            // of combo values.
            oSearchItem = e.Search;
            if(bAktualisiere)
                this.loadStellplaetze();
        }

        /// <summary>
        /// Handles only length, width, height and maximum weight. Every "kg" and "m" is stripped
        /// before parsing with the current culture, e.g. "1,5 m" becomes "1,5". On a parse error a
        /// message is shown and e.Valid is left unchanged. Otherwise an object is built from the
        /// key with FilledFromDB set, not loaded, only the edited field is assigned, and it is
        /// saved before the edit is marked valid.
        /// </summary>
        private void lvStellplaetze_EditEnd(object sender, EditEndChangedEventArgs e)
        {
            if(e.Key == "fLaenge" || e.Key == "fBreite" || e.Key == "fHoehe" || e.Key == "fGewichtMax")
            {
                double fValue;
                string cVal = e.Value.Replace("kg", "").Replace("m", "");
                if(!double.TryParse(cVal.Trim(), out fValue))
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(203000156), MessageType.Error);
                    return;
                }

                cylatroObject oObject = (cylatroObject)lvStellplaetze.SelectedItem;
                int kWarenLagerPlatz;
                int.TryParse(oObject.GetStringOrDefault("kWarenlagerPlatz"), out kWarenLagerPlatz);

                var oWarenlagerplatz = new cylatroWarenlagerplatz() { kWarenLagerPlatz = kWarenLagerPlatz, FilledFromDB = true };

                switch(e.Key)
                {
                    case "fLaenge":
                        {
                            oWarenlagerplatz.fLaenge = fValue;
                            break;
                        }
                    case "fBreite":
                        {
                            oWarenlagerplatz.fBreite = fValue;
                            break;
                        }
                    case "fHoehe":
                        {
                            oWarenlagerplatz.fHoehe = fValue;
                            break;
                        }
                    case "fGewichtMax":
                        {
                            oWarenlagerplatz.fGewichtMax = fValue;
                            break;
                        }
                }

                oWarenlagerplatz.Save();
                e.Valid = true;
            }
        }

        private void tbArtikelName_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            this.lvStellplaetze.gvMain.UnselectAll();
            // Every change requeries, because loadStellplaetze reads the current text.
            if (bAktualisiere)
                this.loadStellplaetze();
        }

        /// <summary>
        /// Copies the selected location's name to the clipboard; does nothing without a selection.
        /// </summary>
        private void cmLagerplatzKopieren(object sender, RoutedEventArgs e)
        {
            if (lvStellplaetze.SelectedItem == null) return;

            var oObject = (cylatroObject)lvStellplaetze.SelectedItem;
            Clipboard.SetText(oObject.GetStringOrDefault("cPlatzName"));
        }

        /// <summary>
        /// Copies the selected position's article number to the clipboard; does nothing without a
        /// selection.
        /// </summary>
        private void cmArtNrKopieren(object sender, RoutedEventArgs e)
        {
            if (lvStellplaetzePos.SelectedItem == null) return;

            var oObject = (cylatroObject)lvStellplaetzePos.SelectedItem;
            Clipboard.SetText(oObject.GetStringOrDefault("cArtNr"));
        }
    }
}
