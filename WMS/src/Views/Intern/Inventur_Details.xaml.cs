/*
 * Shows one inventory count in a modal view: a filterable list of the storage places assigned to
 * it and, for the selected place, its article rows. From there the user can seed target stock,
 * adjust counted quantities, add or delete positions, print a list and finally book the count. The
 * inventory's nStatus (1 new, 30 begun, 70 picked, 100 closed) is the shared state: nIsStatus
 * writes it through, loadPlaetze and loadArtikel pick their loaders by it, and setButtonsOnStatus
 * combines it with the place selection to enable buttons. Control runs from the constructor into
 * loadPlaetze, from a place selection into loadArtikel, and from each button into direct SQL or
 * log-row updates followed by a reload. Booking first writes uncounted stock as zero counts, asks
 * for confirmation, runs the booking procedure off the UI thread, then releases the places and
 * sets status 100.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using melveFen.Classes.Rechteverwaltung;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.Intern
{
    /// <summary>
    /// Interaktionslogik für Inventur_Details.xaml
    /// </summary>
    public partial class Inventur_Details : ModalUserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Main view used for dialogs, messages and history entries.
        /// </summary>
        private MainView oMain;
        /// <summary>
        /// Inventory record behind nIsStatus; it is saved explicitly after each status change.
        /// </summary>
        private cylatroWmsinventur oWmsinventur;
        /// <summary>
        /// Reads and writes oWmsinventur.nStatus directly. The setter only refreshes the title
        /// description; callers must call oWmsinventur.Save themselves and refresh the buttons,
        /// usually through setButtonsOnStatus or loadPlaetze.
        /// </summary>
        public int nIsStatus
        {
            get { return oWmsinventur.nStatus; }
            set 
            { 
                oWmsinventur.nStatus = value;
                setStatusText(nIsStatus);
            }
        }

        /// <summary>
        /// Current filter values of the place list; it is replaced on every filter change, and
        /// loadPlaetze reads cbBestand and cbPlatz from it.
        /// </summary>
        private SearchItem oSearchItem = new SearchItem();
        public Inventur_Details(MainView oMain, cylatroWmsinventur oWmsinventur)
        {
            this.oMain = oMain;
            this.oWmsinventur = oWmsinventur;
			// Must run before any named control is touched below.
			InitializeComponent();
           
            lvInvArtikel.ConfigurationElementId = 351;
            lvInvPlaetze.ConfigurationElementId = 352;

            Inventur_DetailsTitle.Title = GlobalWMS.Instance.getFehlertext(203000341); //Inventur
            btOnePosErstellen.Text = GlobalWMS.Instance.getFehlertext(203000342); //Position erstellen
            btOnePosLöschen.Text = GlobalWMS.Instance.getFehlertext(203000343); //Position löschen
            btBack.Text = GlobalWMS.Instance.getFehlertext(203000344); //Zurück
            btPosErstellen.Text = GlobalWMS.Instance.getFehlertext(203000345); //Positionen aufbauen
            btPosErstellen.ToolTip = GlobalWMS.Instance.getFehlertext(203000346); //Alle nicht bearbeiteten Plätze erstellen
            btBuchen.Text = GlobalWMS.Instance.getFehlertext(203000347); //Buchen
            btDruckList.Text = "Liste Drucken";

            // The batch and best-before columns stay visible only when the matching warehouse
            // option is exactly 1.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen != 1)
            {
                lvInvArtikel.HideHeader("cCharge");
            }

            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD != 1)
            {
                lvInvArtikel.HideHeader("dMHD");
            }

            // Replaces the plain title set above with one that carries the inventory key and its
            // comment.
            Inventur_DetailsTitle.Title = string.Format(GlobalWMS.Instance.getFehlertext(203000134), oWmsinventur.kWmsInventur, oWmsinventur.cKommentar); //Inventur {0} von {1}
            setStatusText(nIsStatus);
            // No place is selected yet, so for statuses 1, 30 and 70 the single-position buttons
            // start disabled.
            setButtonsOnStatus(nIsStatus);

            // Each missing right flags the matching buttons with PermissionNeeded; the plus and
            // minus handlers check the action right again on every click.
            if (!Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.WAWIFKT_INVENTUR_AKTION))
            {
                btOnePosLöschen.PermissionNeeded = true;
                btOnePosErstellen.PermissionNeeded = true;
            }
            if (!Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.WAWIFKT_INVENTUR_ANLEGEN))
            {
                btPosErstellen.PermissionNeeded = true;
            }
            if (!Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.WAWIFKT_INVENTUR_BUCHEN))
            {
                btBuchen.PermissionNeeded = true;
            }

            // Plus and minus stay disabled until the article list gets focus, and the step
            // quantity starts at 1.
            btPosMengeMinus.IsEnabled = false;
            btPosMengePlus.IsEnabled = false;
            tbMengePlus.Text = "1";


            // The values "0" to "3" reach the place loaders as the cbBestand filter through
            // oSearchItem.
            lvInvPlaetze.RegisterComboBoxFilter("cbBestand", new List<ComboBoxItem>(){ new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000331), "0"), //Alle
                                                                                       new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000332), "1"), //nicht Bestand
                                                                                       new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000333), "2"), //ausgewählte Bestände
                                                                                       new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000334), "3")});//Plätze mit Bestand

            lvInvPlaetze.RegisterTextBoxFilter("cbPlatz", GlobalWMS.Instance.getFehlertext(203000335)); //Platz
            // Every filter change stores the new search values and reloads the places.
            lvInvPlaetze.FilterChanged += new cylatroVirtualListView.MyFilterChanged(lvInvPlaetze_FilterChanged);

            // Runs last, so the first load already sees the status and the registered filters.
            loadPlaetze();
        }

        /// <summary>
        /// Only the four known statuses set a description; any other value leaves the previous
        /// description in place.
        /// </summary>
        private void setStatusText(int nIsStatus)
        {
            switch (nIsStatus)
            {
                case 1: //Neu erstellt
                    Inventur_DetailsTitle.Description = GlobalWMS.Instance.getFehlertext(203000327);
                    break;
                case 30: //Begonnen
                    Inventur_DetailsTitle.Description = GlobalWMS.Instance.getFehlertext(203000328);
                    break;
                case 70: //Komissioniert
                    Inventur_DetailsTitle.Description = GlobalWMS.Instance.getFehlertext(203000329);
                    break;
                case 100: //Abgeschlossen
                    Inventur_DetailsTitle.Description = GlobalWMS.Instance.getFehlertext(203000330);
                    break;
                default:
                    break;
            }
        }


        private void lvInvPlaetze_FilterChanged(object sender, FilterChangedEventArgs e)    
        {
            oSearchItem = e.Search;
            loadPlaetze();
        }

        /// <summary>
        /// Status 1 shows the "build all positions" button and blocks booking; 30 and 70 hide that
        /// button and allow booking; 100 disables everything. Other values change nothing. In the
        /// open states, creating or deleting a single position needs exactly one selected place.
        /// </summary>
        private void setButtonsOnStatus(int nStatus)
        {
            switch (nStatus)
            {
                case 1: //Neu erstellt
                    btPosErstellen.Visibility = Visibility.Visible;
                    btBuchen.IsEnabled = false;
                    if (lvInvPlaetze.SelectedItems.Count != 1)
                    {
                        btOnePosErstellen.IsEnabled = false;
                        btOnePosLöschen.IsEnabled = false;
                    }
                    else
                    {
                        btOnePosErstellen.IsEnabled = true;
                        btOnePosLöschen.IsEnabled = true;
                    }
                    break;
                case 30: //Begonnen
                    // Hidden keeps the button's layout space, unlike Collapsed.
                    btPosErstellen.Visibility = Visibility.Hidden;
                    btBuchen.IsEnabled = true;
                    if (lvInvPlaetze.SelectedItems.Count != 1)
                    {
                        btOnePosErstellen.IsEnabled = false;
                        btOnePosLöschen.IsEnabled = false;
                    }
                    else
                    {
                        btOnePosErstellen.IsEnabled = true;
                        btOnePosLöschen.IsEnabled = true;
                    }
                    break;
                case 70: //Komissioniert
                    btPosErstellen.Visibility = Visibility.Hidden;
                    btBuchen.IsEnabled = true;
                    if (lvInvPlaetze.SelectedItems.Count != 1)
                    {
                        btOnePosErstellen.IsEnabled = false;
                        btOnePosLöschen.IsEnabled = false;
                    }
                    else
                    {
                        btOnePosErstellen.IsEnabled = true;
                        btOnePosLöschen.IsEnabled = true;
                    }
                    break;
                case 100://Abgeschlossen
                    btPosErstellen.Visibility = Visibility.Hidden;
                    btBuchen.IsEnabled = false;
                    btOnePosErstellen.IsEnabled = false;
                    btOnePosLöschen.IsEnabled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reloads the places and keeps the previous selection by index rather than by key. After a
        /// filter change or a reordering, that index can therefore point to a different place.
        /// </summary>
        private void loadPlaetze()
        {
            int nSelectedFastItem = lvInvPlaetze.SelectedIndex;

            // Open counts (below 100) load places with their counted quantities; a closed count
            // uses getInvPlaetze. Both use the same filter values.
            if (nIsStatus < 100)
            {
                cylatroWarenlagerplatzList oSourceList = new cylatroWarenlagerplatzList();
                oSourceList.getInvPlatzMenge(oWmsinventur.kWmsInventur, oSearchItem.Get("cbBestand").asInt(), oSearchItem.Get("cbPlatz").asString());
                lvInvPlaetze.ItemsSource = oSourceList;
            }
            else
            {
                cylatroWarenlagerplatzList oSourceList = new cylatroWarenlagerplatzList();
                oSourceList.getInvPlaetze(oWmsinventur.kWmsInventur, oSearchItem.Get("cbBestand").asInt(), oSearchItem.Get("cbPlatz").asString());
                lvInvPlaetze.ItemsSource = oSourceList;
            }

            // SelectedIndex is -1 when nothing was selected. Setting it can raise
            // lvInvPlaetze_SelectionChanged, which reloads the article list.
            if (nSelectedFastItem >= 0)
            {
                lvInvPlaetze.SelectedIndex = nSelectedFastItem;
            }

            // Refreshes the buttons because the status or the selection may have changed.
            setButtonsOnStatus(nIsStatus);
        }
        /// <summary>
        /// The loader returns the query with its values as parameters, and the list view runs it itself.
        /// </summary>
        private void loadArtikel(int kWarenlagerplatz)
        {
            cylatroWmsinventurlogList oTempWmsInventurlog = new cylatroWmsinventurlogList();
            SqlAbfrage sSQL;
            // The last argument is 1 while the count is open and 0 once it is closed (status 100).
            if (nIsStatus < 100)
            {
                sSQL = oTempWmsInventurlog.getArtikelMengenWhileInventur(oWmsinventur.kWmsInventur, kWarenlagerplatz, 1);
            }
            else
            {
                sSQL = oTempWmsInventurlog.getArtikelMengenWhileInventur(oWmsinventur.kWmsInventur, kWarenlagerplatz, 0);
            }
            lvInvArtikel.Initialize(sSQL, "cArtNr", 120);
            // Keeps the buttons in step with the current status after every article reload,
            // including status changes made just before it.
            setButtonsOnStatus(nIsStatus);
        }

        /// <summary>
        /// Books stock into a place as a goods receipt of type WMS_INVENTUR, using the article's
        /// net purchase price. A history entry is written only when the booking returns a receipt
        /// key above 0.
        /// </summary>
        private void artikelZubuchen(int kWarenlagerPlatz, int kArtikel, DateTime dMHD, string cCharge, decimal fMenge)
        {
            jallaZa oArtikel = new jallaZa(kArtikel);
            // The quantity is converted to double, and the best-before date is passed as text in
            // the current culture's format. The last argument is whether the article's
            // cLagerArtikel equals "Y".
            var result = WarenLagerBestandsBuchung.erzeugeWareneingang(kArtikel, (double)fMenge, kWarenlagerPlatz, dMHD.ToString(), cCharge,
                                                "Inventur", 0, 0, 0, 0, oArtikel.fEKNetto, "", (string)null, false, false, 1, cylatroBuchungsartBase.Buchungsart.WMS_INVENTUR,
                                                oArtikel.cLagerArtikel == "Y");
            if (result.kWarenLagerEingang > 0)
            {
                oMain.PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000135), kWarenlagerPlatz, kArtikel, dMHD.ToString(), cCharge, fMenge), zenreNoBase.Typ.CYLATRO_AKTIONEN, true); //in Platz {0}: Artikel {1} am {2} Charge {3}, Menge {4}, zugebucht
            }
        }

        /// <summary>
        /// Books a quantity out of the existing receipts of one article, place, warehouse,
        /// best-before date and batch, taking from each receipt only what is neither used up nor
        /// reserved for pick positions.
        /// </summary>
        private void artikelAusbuchen(int kWarenlagerPlatz, int kArtikel, DateTime dMHD, string cCharge, decimal fMenge)
        {
            cylatroWarenlagereingangList oTempWarenlagereingang = new cylatroWarenlagereingangList();
            oTempWarenlagereingang.getWarenlagerEingaengeForWMSUmbuchung(kArtikel, kWarenlagerPlatz, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, dMHD, cCharge);
            string cLager = "";
            decimal fTemp;
            // The requested quantity is kept because fMenge is reduced inside the loop.
            decimal fOrgMenge = fMenge;
            foreach (cylatroWarenlagereingang item in oTempWarenlagereingang)
            {
                // After the loop cLager holds the value of the last receipt visited; it stays
                // empty when no receipt was found.
                cLager = item.GetStringOrDefault("cLagerartikel", (string)null);
                // Takes the smaller of the free quantity and the rest still to book. Example: 5
                // requested with receipts free 3 and 4 books 3, then 2, and stops. If the receipts
                // cover less than requested, the rest is simply not booked.
                fTemp = ((decimal)(item.fAnzahlAktuell - item.fAnzahlReserviertPickpos) > fMenge) ? fMenge : (decimal)(item.fAnzahlAktuell - item.fAnzahlReserviertPickpos);
                item.BucheAus((decimal)fTemp, "Inventur", cylatroBuchungsartBase.Buchungsart.WMS_INVENTUR);
                fMenge = fMenge - fTemp;
                if (fMenge <= 0) break;
            }
            if (cLager == "Y")
            {
                // The original quantity is truncated to int here, so 2.7 becomes 2.
                bririLiaList.löscheSeriennummern((int)fOrgMenge, kArtikel, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            }
        }

        /// <summary>
        /// Public entry point that reloads only the place list; the article list is reloaded
        /// through the selection.
        /// </summary>
        public void Reload()
        {
            loadPlaetze();
        }

        /// <summary>
        /// Busy flag for bindings; PropertyChanged is raised only when the value actually changes.
        /// </summary>
        private bool _isBusy = false;
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                if (value != _isBusy)
                {
                    _isBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }

        private void btZurück_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Limits the step quantity to at most 9 digits before the comma and at most 4 decimal
        /// places. The integer part is found by splitting at ',' while the whole value is parsed
        /// with the current culture.
        /// </summary>
        private void Menge_TextChanged(object sender, TextChangedEventArgs e)
        {
            long lVorkomma;
            // A failed parse leaves 0, so empty or non-numeric text passes this check.
            long.TryParse(tbMengePlus.Text.Trim().Split(',')[0], out lVorkomma);

            if (lVorkomma > 999999999)
            {
                oMain.ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error, false);  //Menge zu groß (Vorkommastellen)
                tbMengePlus.Text = "";
            }

            // This parse runs again on the text as it is now, so text cleared above gives 0 for
            // both values and skips the rounding.
            double d;
            long lMengeVorkomma;
            long.TryParse(tbMengePlus.Text.Trim().Split(',')[0], out lMengeVorkomma);
            double.TryParse(tbMengePlus.Text.Trim(), out d);

            // True only when there is a positive fractional part. Example: with comma decimals,
            // "2,123456" gives d = 2.123456 > 2, so it is rounded to 2.1235 and written back. A
            // negative value such as -2.5 is not greater than -2 and is left unrounded.
            if (d > lMengeVorkomma)
            {
                double rounded = Math.Round(d, 4);
                // Focus moves away only when rounding actually changed the value.
                if (d != rounded)
                {
                    btOnePosErstellen.Focus();
                }
                e.Handled = true;
                tbMengePlus.Text = rounded.ToString();
            }
        }

        /// <summary>
        /// Seeds the count with the current stock: each article, batch and best-before date on each
        /// place of this inventory is written as a log row whose counted quantity equals the summed
        /// stock, with difference 0. Afterwards the status becomes 70.
        /// </summary>
        private void btPosErstellen_Click(object sender, RoutedEventArgs e)
        {
            // Disabled at once so a second click cannot start a second insert while the question
            // is open; it is re-enabled only when the user declines.
            btPosErstellen.IsEnabled = false;

            cylatroMessageControl message = new cylatroMessageControl();
            message.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(203000193), GlobalWMS.Instance.getFehlertext(203000192), GlobalWMS.Instance.getFehlertext(203000194), GlobalWMS.Instance.getFehlertext(203000195));
            if (oMain.ShowDialog(message, false, 300, true) != ModalDialogResult.Yes)
            {
                btPosErstellen.IsEnabled = true;
                return;
            }

            // Only receipts with positive current stock on places carrying this inventory key are
            // included. Rows are grouped so each place, article, batch and best-before date gives
            // one row of type 1 for the logged-in user.
            string sSQL = string.Format (@"insert into tWmsInventurlog (kWarenlagerPlatz,kArtikel,dMHD,cCharge,fAnzahl,dZeitstempel,kBenutzer,fDifferenz,nTyp,kWmsInventur)
                                          select  tWarenlagereingang.kWarenlagerPlatz ,tWarenlagereingang.kArtikel,tWarenlagereingang.dMHD, tWarenlagereingang.cChargenNr,sum(isnull(tWarenlagereingang.fAnzahlAktuell,0)) fMenge, getDate() dZeitstempel, {0} kBenutzer, 0 fDifferenz, 1 nTyp, tWarenlagerPlatz.kWmsInventur
                                          from tWarenlagereingang
                                          join tWarenlagerPlatz on tWarenlagerPlatz.kWarenlagerPlatz = tWarenlagereingang.kWarenlagerPlatz
                                          where tWarenlagereingang.fAnzahlAktuell > 0 
                                          and tWarenlagerPlatz.kWmsInventur = {1}
                                          group by tWarenlagereingang.kWarenlagerPlatz,tWarenlagereingang.kArtikel,tWarenlagereingang.cChargenNr,tWarenlagereingang.dMHD,tWarenlagerPlatz.kWmsInventur"
                                          , DB.kAngemeldeterBenutzer, oWmsinventur.kWmsInventur);
            DB.executeCommandSQL(sSQL);

            // Setting status 70 through the property updates the description; the loadPlaetze
            // below then hides this button through setButtonsOnStatus.
            nIsStatus = 70;
            oWmsinventur.Save();

            oMain.PushHistory(GlobalWMS.Instance.getFehlertext(203000033), zenreNoBase.Typ.CYLATRO_AKTIONEN, true); //SOLL-Bestand zur Inventur aufgebaut
            loadPlaetze();
        }

        /// <summary>
        /// Before booking, writes a zero count for every stock combination on this inventory's
        /// places that has no log row yet. The difference is the negative summed stock, so
        /// uncounted stock is booked out. Example: 10 units of an article on an uncounted place
        /// give fAnzahl 0 and fDifferenz -10.
        /// </summary>
        private void posAuffüllen()
        {
            // The LEFT JOIN also yields one row for places without stock, with no article and
            // difference 0. A combination is skipped when a log row of this inventory has the same
            // batch (null treated as empty), the same article and the same best-before date, or a
            // null best-before date. For places without stock, any log row of the inventory
            // matches.
            string sSQL = string.Format(@"  INSERT INTO tWmsInventurlog (kWarenlagerPlatz,kArtikel,dMHD,cCharge,fAnzahl,dZeitstempel,kBenutzer,fDifferenz,nTyp,kWmsInventur)
                                            SELECT tWarenlagerPlatz.kWarenlagerPlatz ,tWarenlagereingang.kArtikel,tWarenlagereingang.dMHD, tWarenlagereingang.cChargenNr, 0 fSollMenge,getDate() dZeitstempel,{0} kBenutzer,(-1 * sum(isnull(tWarenlagereingang.fAnzahlAktuell,0))) fDifferenz, 1 nTyp ,  tWarenlagerPlatz.kWmsInventur
                                            FROM  tWarenlagerPlatz
                                            LEFT JOIN tWarenlagereingang on tWarenlagerPlatz.kWarenlagerPlatz = tWarenlagereingang.kWarenlagerPlatz and tWarenlagereingang.fAnzahlAktuell > 0
                                            WHERE tWarenlagerPlatz.kWmsInventur = {1}
                                            AND tWarenlagerPlatz.kWarenLagerPlatz not in (SELECT tWmsInventurlog.kWarenLagerPlatz 
                                                                                            FROM tWmsInventurlog 
                                                                                            WHERE (ISNULL(tWmsInventurlog.cCharge,'') = ISNULL(tWarenlagereingang.cChargenNr,'') AND (tWmsInventurlog.dMHD = tWarenlagereingang.dMHD  OR  tWmsInventurlog.dMHD IS NULL) AND  (tWmsInventurlog.kArtikel = tWarenlagereingang.kArtikel or tWarenlagereingang.kArtikel is null))
                                                                                            AND tWmsInventurlog.kWmsInventur = {1}
                                                                                            )
                                            GROUP BY tWarenlagerPlatz.kWarenlagerPlatz,tWarenlagereingang.kArtikel,tWarenlagereingang.cChargenNr,tWarenlagereingang.dMHD,tWarenlagerPlatz.kWmsInventur", DB.kAngemeldeterBenutzer, oWmsinventur.kWmsInventur);
            DB.executeCommandSQL(sSQL);

            // The status is set to 70 even if it already was 70; only the description is refreshed
            // here, and the caller handles the buttons.
            nIsStatus = 70;
            oWmsinventur.Save();
            oMain.PushHistory(GlobalWMS.Instance.getFehlertext(203000032), zenreNoBase.Typ.CYLATRO_AKTIONEN, true); //Bestand angepasst und Inventur auf "Komissioniert" gesetzt
        }
        /// <summary>
        /// Runs posAuffüllen before the confirmation, so the zero counts and status 70 remain even
        /// when the user declines.
        /// </summary>
        private void btBuchen_Click(object sender, RoutedEventArgs e)
        {
            btBuchen.IsEnabled = false;
            posAuffüllen();

            double[] dMengen = cylatroWmsinventur.getInventurBuchMengen(oWmsinventur.kWmsInventur);
            // The two quantities returned for this inventory are formatted into the confirmation
            // text.
            string sMessageText = String.Format(GlobalWMS.Instance.getFehlertext(203000336), dMengen[0], dMengen[1]);

            cylatroMessageControl message = new cylatroMessageControl();
            message.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(203000337), sMessageText, GlobalWMS.Instance.getFehlertext(203000338), GlobalWMS.Instance.getFehlertext(203000339));
            if (oMain.ShowDialog(message, false, 250, true) != ModalDialogResult.Yes)
            {

                // The fill-up may have added rows, so the selected place's articles are reloaded
                // before the button is released.
                if (lvInvPlaetze.SelectedItem != null)
                {
                    loadArtikel(((cylatroWarenlagerplatz)lvInvPlaetze.SelectedItem).kWarenLagerPlatz);
                }
                btBuchen.IsEnabled = true;
                return;
            }
            // Passed by ref to the stored procedure; the later continuation reads the same
            // captured variable to see its return code.
            int nRet = 0;

            // The first task sets IsBusy on the UI thread through the current synchronization
            // context. The continuations take the default scheduler here, so the stored procedure
            // runs on a pool thread. A failure in the procedure task shows up as f.IsFaulted in
            // the next continuation.
            Task.Factory.StartNew(() => { IsBusy = true; },
                System.Threading.CancellationToken.None,
                TaskCreationOptions.AttachedToParent,
                TaskScheduler.FromCurrentSynchronizationContext()
            ).ContinueWith(
                z => StoredProcedures.spInventurBuchen(oWmsinventur.kWmsInventur, GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, DateTime.Now, ref nRet)
                 ).ContinueWith(f =>
                 {
                     // A non-zero return code or an exception ends the booking; the UI is updated
                     // through the Dispatcher because this continuation is not on the UI thread.
                     if (nRet != 0 || f.IsFaulted)
                     {
                         this.Dispatcher.Invoke(() =>
                         {
                             oMain.ShowMessage(String.Format("Unbekannter Fehler {0} beim buchen der Bestände.", nRet), MessageType.Error, false);
                             IsBusy = false;
                             btBuchen.IsEnabled = true;
                         });
                         return;
                     }

                     // After a successful booking, every place of this inventory gets back the
                     // status it had before the count, an inventory date, no inventory key and a
                     // counted flag of 0. This runs on the pool thread.
                     string clear = string.Format("Update tWarenlagerplatz set nStatus = nPreInvStatus, dWmsInventurDatum = getDate(), kWmsInventur = null, nInvGezaehlt = 0 where kWmsInventur = {0}", oWmsinventur.kWmsInventur);
                     DB.executeCommandSQL(clear);
                     // Invoke blocks until the UI work finishes, so status 100 is set before the
                     // Save below runs.
                     this.Dispatcher.Invoke(() =>
                     {
                         nIsStatus = 100;
                         IsBusy = false;
                         setButtonsOnStatus(nIsStatus);
                         loadPlaetze();
                     });
                     oWmsinventur.Save();
                 });
        }

        /// <summary>
        /// Articles are loaded only for exactly one selected place; with none or several selected,
        /// the article list keeps its content.
        /// </summary>
        private void lvInvPlaetze_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lvInvPlaetze.SelectedItems.Count == 1)
            {
                cylatroWarenlagerplatz oInvPlaetze = (cylatroWarenlagerplatz)lvInvPlaetze.SelectedItem;
                loadArtikel(oInvPlaetze.kWarenLagerPlatz);
            }
        }

        /// <summary>
        /// Lowers the counted quantity of the selected log row by the step quantity, both in the
        /// database and in the shown row.
        /// </summary>
        private void btPosMengeMinus_Click(object sender, RoutedEventArgs e)
        {
            if (lvInvArtikel.SelectedItems.Count == 1)
            {
                // A key below 0 means the row has no kWmsInventurlog value, so the place's
                // articles are reloaded instead of changing anything.
                if (((cylatroObject)lvInvArtikel.SelectedItem).GetInt32OrDefault("kWmsInventurlog", -1) < 0)
                {
                    loadArtikel(((cylatroWarenlagerplatz)lvInvPlaetze.SelectedItem).kWarenLagerPlatz);
                }
                else
                {
                    if (Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.WAWIFKT_INVENTUR_AKTION))
                    {
                        try
                        {
                            cylatroObject oInvArtikel = (cylatroObject)lvInvArtikel.SelectedItem;
                            // Nothing is booked when the counted quantity is already 0 or missing.
                            if (oInvArtikel.GetDoubleOrDefault("fAnzahl", -1) > 0)
                            {
                                double fMenge;
                                cylatroLocalizer.TryParseDouble(tbMengePlus.Text.Trim(), out fMenge);
                                // Capping at the counted quantity keeps it from going below 0.
                                // Example: fAnzahl 3, fDifferenz -2 and input 5 give a step of 3,
                                // so 0 and -5 are stored.
                                fMenge = Math.Min(fMenge, oInvArtikel.GetDoubleOrDefault("fAnzahl", -1));
                                cylatroWmsinventurlog.UpdateAnzahl(oInvArtikel.GetInt32OrDefault("kWmsInventurlog", -1),
                                                                                              oInvArtikel.GetDoubleOrDefault("fAnzahl", -1) - fMenge,
                                                                                              oInvArtikel.GetDoubleOrDefault("fDifferenz", -1) - fMenge);

                                // The shown rows are updated in place so no reload is needed;
                                // fMengeSoll is set to the same new value as fAnzahl, and the
                                // place's counted total is reduced by the same step.
                                if (lvInvPlaetze.SelectedItems.Count == 1)
                                {
                                    cylatroWarenlagerplatz oSelectedPlatz = (cylatroWarenlagerplatz)lvInvPlaetze.SelectedItem;
                                    oInvArtikel.SetValue("fMengeSoll", oInvArtikel.GetDoubleOrDefault("fAnzahl", -1) - fMenge);
                                    oInvArtikel.SetValue("fAnzahl", oInvArtikel.GetDoubleOrDefault("fAnzahl", -1) - fMenge);
                                    oInvArtikel.SetValue("fDifferenz", oInvArtikel.GetDoubleOrDefault("fDifferenz", -1) - fMenge);
                                    oSelectedPlatz.SetValue("fMengeGez", oSelectedPlatz.GetDoubleOrDefault("fMengeGez", -1) - fMenge);
                                }
                                // The step quantity goes back to 1 after each change.
                                tbMengePlus.Text = "1";
                            }
                        }
                        catch (Exception)
                        {
                            oMain.ShowMessage("Unbekannter Fehler in der Mengeneingabe, bitte Menge überprüfen.", MessageType.Error, false);
                        }
                    }
                    else
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(203000184), MessageType.Error, false);
                    }
                }
            }
        }

        /// <summary>
        /// Raises the counted quantity of the selected article row by the step quantity. A row
        /// without a log entry is turned into a new log row.
        /// </summary>
        private void btPosMengePlus_Click(object sender, RoutedEventArgs e)
        {
            if (lvInvArtikel.SelectedItems.Count == 1)
            {
                if (((cylatroObject)lvInvArtikel.SelectedItem).GetInt32OrDefault("kWmsInventurlog", -1) < 0)
                {
                    loadArtikel(((cylatroWarenlagerplatz)lvInvPlaetze.SelectedItem).kWarenLagerPlatz);
                }
                else
                {
                    if (Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.WAWIFKT_INVENTUR_AKTION))
                    {
                        try
                        {
                            cylatroObject oInvArtikel = (cylatroObject)lvInvArtikel.SelectedItem;
                            double fMenge;
                            cylatroLocalizer.TryParseDouble(tbMengePlus.Text.Trim(), out fMenge);

                            // A log key of 0 with a real article marks a row from a place not yet
                            // counted. It gets a new manual log row (type 0) with the entered
                            // quantity and the difference to fMengeIst. Example: input 2 with
                            // fMengeIst 5 stores fAnzahl 2 and fDifferenz -3.
                            if ((oInvArtikel.GetInt32OrDefault("kWmsInventurlog", -1) == 0) && (oInvArtikel.GetInt32OrDefault("kArtikel", -1) > 0))
                            {
                                //es handelt sich um einen Artikel von einem nicht bearbeiteteten Platz
                                cylatroWmsinventurlog oNewWmslog = new cylatroWmsinventurlog();
                                oNewWmslog.kWmsInventur = oWmsinventur.kWmsInventur;
                                oNewWmslog.kArtikel = oInvArtikel.GetInt32OrDefault("kArtikel", -1);
                                oNewWmslog.kBenutzer = GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer;
                                oNewWmslog.kWarenlagerPlatz = ((cylatroWarenlagerplatz)lvInvPlaetze.SelectedItem).kWarenLagerPlatz;
                                // The best-before date is copied only when one is set, so a
                                // missing date stays unset in the new row.
                                if (oInvArtikel.GetDateTimeOrDefault("dMHD", DateTime.MinValue) > DateTime.MinValue)
                                {
                                    oNewWmslog.dMHD = oInvArtikel.GetDateTimeOrDefault("dMHD", DateTime.MinValue);
                                }
                                oNewWmslog.cCharge = oInvArtikel.GetStringOrDefault("cCharge");
                                oNewWmslog.fAnzahl = fMenge;
                                oNewWmslog.dZeitstempel = DateTime.Now;
                                oNewWmslog.fDifferenz = fMenge - oInvArtikel.GetDoubleOrDefault("fMengeIst", 0);
                                oNewWmslog.nTyp = 0;
                                oNewWmslog.Save();

                                // The first manual count moves a new inventory to "Begonnen" and
                                // saves it.
                                if (nIsStatus < 30)
                                {
                                    nIsStatus = 30;
                                    oWmsinventur.Save();
                                }
                            }
                            else
                            {
                                // Existing rows are raised by the step. Example: fAnzahl 4,
                                // fDifferenz 1 and input 2 give 6 and 3.
                                int nRowsAffected = cylatroWmsinventurlog.UpdateAnzahl(oInvArtikel.GetInt32OrDefault("kWmsInventurlog", -1),
                                                                                    oInvArtikel.GetDoubleOrDefault("fAnzahl", -1) + fMenge,
                                                                                    oInvArtikel.GetDoubleOrDefault("fDifferenz", -1) + fMenge);
                            }
                            if (lvInvPlaetze.SelectedItems.Count == 1)
                            {
                                cylatroWarenlagerplatz oSelectedPlatz = (cylatroWarenlagerplatz)lvInvPlaetze.SelectedItem;
                                oInvArtikel.SetValue("fMengeSoll", oInvArtikel.GetDoubleOrDefault("fAnzahl", -1) + fMenge);
                                oInvArtikel.SetValue("fAnzahl", oInvArtikel.GetDoubleOrDefault("fAnzahl", -1) + fMenge);
                                oInvArtikel.SetValue("fDifferenz", oInvArtikel.GetDoubleOrDefault("fDifferenz", -1) + fMenge);
                                oSelectedPlatz.SetValue("fMengeGez", oSelectedPlatz.GetDoubleOrDefault("fMengeGez", -1) + fMenge);
                            }
                            tbMengePlus.Text = "1";
                            // A newly inserted row still shows key 0. Reloading and reselecting
                            // the same index gives it its new key, so a further click updates that
                            // row instead of inserting another one; the reload also refreshes the
                            // buttons for the new status.
                            if (oInvArtikel.GetInt32OrDefault("kWmsInventurlog", -1) == 0)
                            {
                                int nSelectedIndex = lvInvArtikel.SelectedIndex;
                                loadArtikel(((cylatroWarenlagerplatz)lvInvPlaetze.SelectedItem).kWarenLagerPlatz);
                                lvInvArtikel.SelectedIndex = nSelectedIndex;
                            }
                        }
                        catch (Exception)
                        {
                            oMain.ShowMessage("Unbekannter Fehler in der Mengeneingabe, bitte Menge überprüfen.", MessageType.Error, false);
                        }
                    }
                    else
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(203000184), MessageType.Error, false);
                    }
                }
            }
        }

        /// <summary>
        /// Plus and minus become usable only while the count is not closed (status up to 70).
        /// </summary>
        private void lvInvArtikel_GotFocus(object sender, RoutedEventArgs e)
        {
            if (nIsStatus > 70) {  return; }
            btPosMengeMinus.IsEnabled = true;
            btPosMengePlus.IsEnabled = true;
        }

        /// <summary>
        /// Runs when the list's Focusable property changes, not on every loss of focus, and then
        /// disables both buttons.
        /// </summary>
        private void lvInvArtikel_FocusableChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            btPosMengeMinus.IsEnabled = false;
            btPosMengePlus.IsEnabled = false;
        }

        /// <summary>
        /// Opens the dialog for adding a position to the selected place. The result is read after
        /// ShowDialog returns, and only a created position leads to saving and reloading.
        /// </summary>
        private void btOnePosErstellen_Click(object sender, RoutedEventArgs e)
        {
            cylatroWarenlagerplatz oSelItem = (cylatroWarenlagerplatz)lvInvPlaetze.SelectedItem;
            if (oSelItem != null && oSelItem.kWarenLagerPlatz > 0)
            {
                Inventur_Details_NeuPos oInv_Details_NeuPos = new Inventur_Details_NeuPos(oMain, oWmsinventur.kWmsInventur, oSelItem.kWarenLagerPlatz);
                oMain.ShowDialog(oInv_Details_NeuPos, true, 800, false);
                if (oInv_Details_NeuPos.IsErstellt)
                {
                    // A new inventory moves to "Begonnen" here; the record is saved in either
                    // case.
                    if (nIsStatus < 30)
                    {
                        nIsStatus = 30;
                    }
                    oWmsinventur.Save();
                    loadPlaetze();
                    loadArtikel(oSelItem.kWarenLagerPlatz);
                }
            }
        }

        /// <summary>
        /// Deletes the selected article's log row after writing a history entry that names the
        /// article, plus its batch and best-before date when set.
        /// </summary>
        private void btOnePosLöschen_Click(object sender, RoutedEventArgs e)
        {
            if (lvInvArtikel.SelectedItems.Count == 1)
            {
                if (((cylatroObject)lvInvArtikel.SelectedItem).GetInt32OrDefault("kWmsInventurlog", -1) < 0)
                {
                    loadArtikel(((cylatroWarenlagerplatz)lvInvPlaetze.SelectedItem).kWarenLagerPlatz);
                }
                else
                {
                    // The place is captured before loadPlaetze, because that reload can change
                    // which place is selected.
                    cylatroWarenlagerplatz oWlPlatz = ((cylatroWarenlagerplatz)lvInvPlaetze.SelectedItem);

                    cylatroObject oInvArtikel = (cylatroObject)lvInvArtikel.SelectedItem;
                    cylatroWmsinventurlog oDelItem = new cylatroWmsinventurlog();
                    oDelItem.kWmsInventurlog = oInvArtikel.GetInt32OrDefault("kWmsInventurlog", -1);
                    // The row is loaded from the database so the history text uses the stored
                    // article, batch and date rather than the shown values.
                    oDelItem.fillFromDB(oDelItem.kWmsInventurlog);
                    oDelItem.addOrSetMember("cArtikelNr", oInvArtikel.GetStringOrDefault("cArtikelNr"));
                    oMain.PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000136),//"Artikel {0}{1}{2} gelöscht",
                                      oDelItem.Artikel.cArtNr, String.IsNullOrEmpty(oDelItem.cCharge) ? "" : GlobalWMS.Instance.getFehlertext(203000308) + ": " + oDelItem.cCharge,//"Charge"
                                      oDelItem.dMHD == DateTime.MinValue ? "" : GlobalWMS.Instance.getFehlertext(203000309) + ": " + oDelItem.dMHD.ToString()), zenreNoBase.Typ.CYLATRO_AKTIONEN, true); //MHD
                    oDelItem.Delete();
                    loadPlaetze();
                    loadArtikel(oWlPlatz.kWarenLagerPlatz);
                }
            }
        }

        /// <summary>
        /// A list that loads exactly one row selects it at once, which makes plus, minus and delete
        /// usable without a click.
        /// </summary>
        private void lvInvArtikel_DataLoaded(object sender, EventArgs e)
        {
            if (((WMS.Controls.Base.VirtualListView)sender).VirtualListSize == 1)
            {
                lvInvArtikel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// When an article is selected while no place is, the matching place is found by its key in
        /// the place list and selected.
        /// </summary>
        private void lvInvArtikel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((lvInvPlaetze.SelectedItems.Count == 0) && (lvInvArtikel.SelectedItems.Count == 1))
            {
                int i = 0;
                foreach (cylatroWarenlagerplatz oWlp in lvInvPlaetze.Items)
                {
                    if (oWlp.kWarenLagerPlatz == ((cylatroObject)lvInvArtikel.SelectedItem).GetInt32OrDefault("kWarenlagerPlatz", -1))
                    {
                        // The place handler is detached while selecting, because loadArtikel would
                        // reload the article list and drop the article selection just made.
                        lvInvPlaetze.SelectionChanged -= lvInvPlaetze_SelectionChanged;
                        lvInvPlaetze.SelectedIndex = i;
                        lvInvPlaetze.SelectionChanged += lvInvPlaetze_SelectionChanged;
                        break;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Shows the print control as an overlay first and then hands it this inventory's key.
        /// </summary>
        private void btDruckList_Click(object sender, RoutedEventArgs e)
        {
            cylatroDruckControl control = new cylatroDruckControl(oMain);
            ShowOverlay(control, false, 500);
            control.PushInformation(oWmsinventur.kWmsInventur);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local before the null check, so a subscriber removed between
        /// the check and the call cannot cause a null call.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
