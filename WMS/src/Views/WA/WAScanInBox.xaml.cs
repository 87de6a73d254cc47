/*
 * Runs a scan screen that puts picked articles into boxes for one pick list at a time. Each scan
 * first selects a pick list, then names articles; nZustand decides whether the next scan is an
 * article, an MHD, a charge or a quantity. oVersandboxPosition gathers the pick list, article,
 * charge, MHD, box and quantity until mengeBuchen calls PutInBox, and updateAfterPick then
 * refreshes the lists and resets that state. A 30-second DispatcherTimer refreshes the open pick
 * lists while none is chosen, a 4-second timer clears the result hint, and a background loop keeps
 * focus on the scan field.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using prireTec;
using prireTec.classes.solsaTec;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using cyteVo;
using prireTec.classes.virtualDBClasses;
using lormeDor;
using lormeDor.Extensions;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Domain.Base;
using WMS.Classes;
using System.Windows.Input;
using System.Windows.Markup;
using System.ComponentModel;
using System.Windows.Threading;

namespace WMS.Views.WA
{
    public partial class WAScanInBox : BaseView
    {
        /// <summary>
        /// Clears the result hint four seconds after startTimer runs; oTimer_Tick stops it so it
        /// fires once per booking.
        /// </summary>
        private System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Rebuilt on every updateAlreadyPicked call and bound as the ItemsSource of
        /// lvPositionenInBox.
        /// </summary>
        private cylatroPicklisteposList lPicklisteposListen_AlreadyPicked;
        /// <summary>
        /// Label text for the scan field in article mode; it is read once in the constructor and
        /// restored after each scan.
        /// </summary>
        private string cArt;
        /// <summary>
        /// False means the next scan is read as a pick list number. True means a pick list is open
        /// and scans are article numbers; computePickliste sets it and newPickliste clears it.
        /// </summary>
        private bool bArtEnterMode;
        /// <summary>
        /// Taken from the warehouse options once in the constructor; it decides whether MHD
        /// selection can be asked for.
        /// </summary>
        private bool bExistsMHD;
        private bool bExistsCharge;
        /// <summary>
        /// computePickliste also sets 3 while the two quantity buttons are shown, and
        /// VerarbeiteArtikelScan then reads the scan as a quantity choice.
        /// </summary>
        private int nZustand; // 0=offen 1=MHD 2=Charge 
        private DispatcherTimer timerRefresh;
        /// <summary>
        /// Article numbers already used to narrow the pick list selection; a non-empty list also
        /// stops the 30-second refresh so it can't replace the narrowed list.
        /// </summary>
        private List<string> lPickListIDArtikel = new List<string>();
        /// <summary>
        /// Working state of the current scan. clearArtikelMember replaces it after each booking or
        /// error and keeps only kPickliste while in article mode.
        /// </summary>
        private VersandBoxPosition oVersandboxPosition;

        public WAScanInBox(MainView oMain)
            : base(oMain)
        {
            InitializeComponent();            
            lvPositionenOffen.ConfigurationElementId = 338;
            lvPositionenInBox.ConfigurationElementId = 339;
            lvMhd.ConfigurationElementId = 340;
            lvChargen.ConfigurationElementId = 341;
            lvPicklisten.ConfigurationElementId = 367;

            // Both position lists start with an empty query; updatePickliste and
            // updateAlreadyPicked fill them later through ItemsSource.
            lvPositionenInBox.Initialize("", "", 120, true, ListSortDirection.Ascending);
            lvPositionenOffen.Initialize("", "", 120, true, ListSortDirection.Ascending);

            // Option flags equal to 1 switch on MHD and charge handling; any other value switches
            // it off for the life of this view.
            bExistsMHD = ((cylatroWarenlageroptionenBase)GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen).nMHD == 1;
            bExistsCharge = ((cylatroWarenlageroptionenBase)GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen).nChargen == 1;
            cArt = GlobalWMS.Instance.getFehlertext(203000420);

            Header.Title = GlobalWMS.Instance.getFehlertext(203000424);
            tbPicklisteUeberschrift.Text = GlobalWMS.Instance.getFehlertext(203000425);
            bNewPickliste.Content = GlobalWMS.Instance.getFehlertext(203000426);
            textBlock3.Text = GlobalWMS.Instance.getFehlertext(203000427);
            textBlock4.Text = GlobalWMS.Instance.getFehlertext(203000428);

            // Starts in pick list selection mode with the open pick lists loaded.
            newPickliste();

            this.InitialFocus = tbArtikelNr;
            // Runs the focus loop on a thread-pool thread with a 1-second period; the loop ends by
            // itself once another view becomes current.
            Task.Factory.StartNew(() => keepArtikelFocus(1));

            // The refresh reloads the open pick list list every 30 seconds; timer_Tick stops it as
            // soon as a pick list or article filter is active.
            timerRefresh = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(30) };
            timerRefresh.Tick += timer_Tick;
            timerRefresh.Start();

            this.DataContext = this;
        }

        /// <summary>
        /// Puts focus back on the scan field only when nothing else should keep it. The checks
        /// leave alone the buttons, an open overlay, and a row selected in a visible pick list,
        /// charge or MHD list, so a keyboard selection there isn't overwritten each second.
        /// </summary>
        private void setArtikelFocus()
        {
            if (!btTopLeft.IsFocused
                && !btTopRight.IsFocused
                && !bNewPickliste.IsFocused
                && !tbArtikelNr.IsFocused
                && tbArtikelNr.IsEnabled
                && (!lvPicklisten.IsVisible || lvPicklisten.SelectedIndex < 0)
                && tbArtikelNr.Visibility == Visibility.Visible
                && !IsOverlayVisible
                && !(lvChargen.SelectedIndex >= 0 && lvChargen.IsVisible)
                && !(lvMhd.SelectedIndex >= 0 && lvMhd.IsVisible))
            {
                tbArtikelNr.SetFocus();
            }
        }

        /// <summary>
        /// Loops on a background thread and marshals each focus check onto the UI thread with
        /// Dispatcher.Invoke, since controls may only be touched there. It sleeps nSek seconds
        /// between checks, e.g. 1 gives one check per second.
        /// </summary>
        private void keepArtikelFocus(int nSek)
        {
            while (GlobalWMS.Instance.CurrentView == WMS.Core.Hilfsklassen.Views.WAScanInBox)
            {
                this.Dispatcher.Invoke(new Action(() => setArtikelFocus()));
                System.Threading.Thread.Sleep(nSek * 1000);
            }
        }

        /// <summary>
        /// Refreshes only while this view is current, no pick list number is shown and no article
        /// filter is active. Otherwise it stops the timer, and StartPicklistenTimer has to start it
        /// again.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (GlobalWMS.Instance.CurrentView == WMS.Core.Hilfsklassen.Views.WAScanInBox && this.tbPickliste.Text.Length == 0 && !lPickListIDArtikel.Any())
            {
                // A refresh runs only while DB.kAngemeldeterBenutzer is above zero.
                if (DB.kAngemeldeterBenutzer > 0)
                {
                    this.loadOffenePicklisten();
                }
            }
            else
            {
                timerRefresh.Stop();
            }
        }

        /// <summary>
        /// Reloads whatever mode is active: the open pick lists when none is chosen, otherwise the
        /// open and already-boxed positions of the current pick list.
        /// </summary>
        public void Reload()
        {
            if (tbPickliste.Text.Length == 0)
            {
                // The article filter is dropped first so the full open list comes back and the
                // refresh timer can keep running.
                lPickListIDArtikel.Clear();
                loadOffenePicklisten();
                StartPicklistenTimer();
            }
            else
            {
                updatePickliste();
                ListViewSelectedItemInfo oListViewSelectedItemInfo = new ListViewSelectedItemInfo();
                updateAlreadyPicked(oListViewSelectedItemInfo);
            }
        }

        /// <summary>
        /// Restarts the 4-second countdown: a running timer is stopped first, so a new booking gets
        /// the full interval again.
        /// </summary>
        private void startTimer()
        {
            if (oTimer.Enabled)
                oTimer.Stop();
            if (!oTimer.Enabled)
            {
                oTimer.Interval = 4000;
                // Removing the handler before adding it keeps exactly one subscription no matter
                // how often startTimer runs.
                oTimer.Tick -= new EventHandler(oTimer_Tick);
                oTimer.Tick += new EventHandler(oTimer_Tick);
                oTimer.Start();
            }
        }

        private void oTimer_Tick(Object myObject, EventArgs myEventArgs)
        {
            oTimer.Stop();
            hideHint1();
        }

        /// <summary>
        /// Handles one scan in either mode. Without a pick list it opens the scanned one through
        /// updatePickliste(true). In article mode it looks up the matching position, asks for a
        /// charge, MHD or quantity when needed (returning with nZustand set), and otherwise books
        /// the quantity. Each branch ends with the scan field emptied for the next scan.
        /// </summary>
        private void computePickliste()
        {
            // Collects the steps taken so far; the catch attaches them to the exception for the
            // error dialog.
            List<string> lDebug = new List<string>();
            try
            {
                nZustand = 0;
                if (!bArtEnterMode)
                {
                    lDebug.Add("Picklistennummer wirde eingegeben");
                    // Result 0 means the pick list was opened, 203000200 means several pick lists
                    // hold the scanned article and the selection list was narrowed, and a negative
                    // value is an error.
                    int nPicklistStateRes = updatePickliste(true);
                    if (nPicklistStateRes == 203000200)
                    {
                        setHint1(String.Format(String.Format(GlobalWMS.Instance.getFehlertext(203000715), tbArtikelNr.Text)),
                   MessageType.Warning, "", "", "", true);
                        tbArtikelNr.Text = "";
                    }
                    else if (nPicklistStateRes < 0)
                    {
                        // The negative result is passed to getFehlertext unchanged and formatted
                        // with the scanned text.
                        setHint1(String.Format(GlobalWMS.Instance.getFehlertext(nPicklistStateRes), tbArtikelNr.Text), MessageType.Error, "", "", "", true);
                        tbArtikelNr.Text = "";
                    }
                    else
                    {
                        // Switches the screen from pick list selection to article scanning for the
                        // opened pick list.
                        gArtikelGrid.Visibility = Visibility.Visible;
                        gPickListGrid.Visibility = Visibility.Collapsed;
                        tbPicklisteUeberschrift.Visibility = Visibility.Visible;
                        tbArtikelNr.Text = "";
                        tbArtikelNr.LabelText = cArt;
                        bArtEnterMode = true;
                        gMittleresGrid.Background = System.Windows.Media.Brushes.Transparent;
                    }
                    // Runs in every branch, so the boxed-positions list always matches
                    // oVersandboxPosition.kPickliste, even after an error.
                    updateAlreadyPicked();
                }
                else
                {
                    lDebug.Add("Artikelnummer wirde eingegeben");
                    cylatroPicklistepos oPicklistepos = new cylatroPicklistepos();
                    // Looks up the position for the current pick list, article, charge and MHD;
                    // charge and MHD stay empty until the user has picked them.
                    oPicklistepos.getPicklistePosDataForPick(bExistsMHD, bExistsCharge, oVersandboxPosition.kPickliste,
                   oVersandboxPosition.cCharge, oVersandboxPosition.cMhd, oVersandboxPosition.cArtikelNr,
                   GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                    lDebug.Add($"Picklistepos: {oPicklistepos.kPicklistePos}");
                    if (oPicklistepos.kPicklistePos > 0)
                    {
                        int nNumCharges;
                        if (bExistsCharge)
                        {
                            // The charge count comes in as text; a value that won't parse leaves
                            // nNumCharges at 0, so the charge prompt is skipped.
                            Int32.TryParse(oPicklistepos.GetStringOrDefault("nChargeCnt"), out nNumCharges);
                            // A charge is asked for only when the article needs one, more than one
                            // charge is possible and none is chosen yet. With a single charge the
                            // lookup runs without a charge.
                            if (oPicklistepos.GetStringOrDefault("nArtChargeMand") == "1" &&
                   nNumCharges > 1 &&
                   String.IsNullOrEmpty(oVersandboxPosition.cCharge))
                            {
                                lDebug.Add("Chargen werden geladen");
                                loadChargenList(oPicklistepos.kArtikel, oPicklistepos.kPickliste);
                                // The method returns here; the next scan or a double-click in
                                // lvChargen fills cCharge and calls computePickliste again.
                                nZustand = 2;
                                tbArtikelNr.Text = "";
                                tbArtikelNr.LabelText = GlobalWMS.Instance.getFehlertext(203000128);
                                return;
                            }
                        }
                        // Checked after the charge, so loadMhdList can narrow the MHDs to the
                        // charge already chosen. nNumCharges is reused here for the MHD count.
                        if (bExistsMHD)
                        {
                            Int32.TryParse(oPicklistepos.GetStringOrDefault("nMHDCnt"), out nNumCharges);
                            if (oPicklistepos.GetStringOrDefault("nArtMhdMand") == "1" &&
                       nNumCharges > 1 &&
                       String.IsNullOrEmpty(oVersandboxPosition.cMhd))
                            {
                                lDebug.Add("MHDs werden geladen");
                                loadMhdList(oPicklistepos.kArtikel, oPicklistepos.kPickliste, oVersandboxPosition.cCharge);
                                nZustand = 1;
                                tbArtikelNr.Text = "";
                                tbArtikelNr.LabelText = GlobalWMS.Instance.getFehlertext(203000129);
                                return;
                            }
                        }
                        // From here the position is fully identified and its article, order, box
                        // and display details are copied into oVersandboxPosition for booking.
                        oVersandboxPosition.kArtikel = oPicklistepos.kArtikel;
                        Int32.TryParse(oPicklistepos.GetStringOrDefault("tBestellung_kBestellung"), out oVersandboxPosition.kBestellung);
                        cylatroLhm oLhm = oPicklistepos.getVersandBox();
                        oVersandboxPosition.kLhm = oLhm.kLHM;
                        oVersandboxPosition.kPicklistepos = oPicklistepos.kPicklistePos;
                        oVersandboxPosition.cArtName = oPicklistepos.GetStringOrDefault("cArtName");
                        oVersandboxPosition.cTeilbar = oPicklistepos.GetStringOrDefault("cTeilbar");
                        oVersandboxPosition.cLagerArtikel = oPicklistepos.GetStringOrDefault("cLagerArtikel");
                        oVersandboxPosition.cBoxId = oLhm.cLHMId;

                        // A position with no box (kLHM 0) can't be booked; showError also resets
                        // oVersandboxPosition.
                        if (oVersandboxPosition.kLhm == 0)
                        {
                            showError(GlobalWMS.Instance.getFehlertext(203000058), "");
                            return;
                        }
                        decimal gebAnzahl;
                        Decimal.TryParse(oPicklistepos.GetStringOrDefault("fGebAnzahl"), out gebAnzahl);
                        // For an article with a packing unit the whole unit is booked at once. If
                        // at most 5 may still go into the box but the unit holds 12, the scan is
                        // rejected and has to be repeated.
                        if (gebAnzahl > 0)
                        {
                            decimal maxMenge = cylatroPickliste.GetMaxMengeOfArtikelToPutInBox(oVersandboxPosition.kPickliste,
                                      oVersandboxPosition.kArtikel,
                                      GlobalWMS.Instance.cylatroWarenlager.kWarenLager,
                                      oVersandboxPosition.cMhd,
                                      oVersandboxPosition.cCharge,
                                oVersandboxPosition.kBestellung);
                            if (maxMenge < gebAnzahl)
                            {
                                // This message is fixed German text built here with the remaining
                                // quantity, not one looked up through getFehlertext.
                                showError($"Es werden nur { maxMenge.ToString("0.#####") } Artikel und nicht das komplette Gebinde benötigt. Bitte nochmal Scannen.", "");
                                tbArtikelNr.LabelText = cArt;
                                tbArtikelNr.Text = "";
                                tbArtikelNr.Focus();
                                return;
                            }

                            oVersandboxPosition.fpickmenge = gebAnzahl;
                        }
                        else if (oVersandboxPosition.fpickmenge == 0)
                        {
                            lDebug.Add("Pickmenge noch nicht eingegeben");
                            if ((double)oPicklistepos.fAnzahl < 1 && (double)oPicklistepos.fAnzahl > 0)
                                oVersandboxPosition.fpickmenge = (decimal)(double)oPicklistepos.fAnzahl;
                            else
                                oVersandboxPosition.fpickmenge = 1;

                            // With the multi-article option on, the largest quantity that may
                            // still go into the box decides whether to offer a choice.
                            if (isWarenLagerMehrArt())
                            {
                                decimal maxMenge = cylatroPickliste.GetMaxMengeOfArtikelToPutInBox(oVersandboxPosition.kPickliste,
                                   oVersandboxPosition.kArtikel,
                                   GlobalWMS.Instance.cylatroWarenlager.kWarenLager,
                                   oVersandboxPosition.cMhd,
                                   oVersandboxPosition.cCharge,
                             oVersandboxPosition.kBestellung);
                                // Above 1 the user gets two options: the left button books the
                                // single default quantity, and the right button books a copy
                                // holding maxMenge, e.g. 1 or 6. nZustand 3 makes the next scan
                                // choose between them.
                                if (maxMenge > 1)
                                {
                                    lDebug.Add("Abfrage wieviel Menge picken");
                                    //Anzahl im Lager größer als Anzahl im PL, zweite Buchungsmöglichkeit bereitstellen
                                    VersandBoxPosition oMaxVersandboxPosition = new VersandBoxPosition(oVersandboxPosition);
                                    oMaxVersandboxPosition.fpickmenge = maxMenge;
                                    btTopLeft.Tag = oVersandboxPosition;
                                    btTopRight.Tag = oMaxVersandboxPosition;
                                    btTopLeft.Content = GlobalWMS.Instance.getFehlertext(203000421) + 1;
                                    btTopRight.Content = GlobalWMS.Instance.getFehlertext(203000421) + (float)maxMenge;
                                    makeVisible("gButtons");
                                    nZustand = 3;
                                    tbArtikelNr.Text = "";
                                    tbArtikelNr.LabelText = GlobalWMS.Instance.getFehlertext(203000130);
                                    return;
                                }
                                else if (maxMenge > 0 && maxMenge < 1)
                                {
                                    oVersandboxPosition.fpickmenge = maxMenge;
                                }
                            }
                        }

                        lDebug.Add("Vor Menge Buchen");
                        // Books the quantity and starts the 4-second countdown that clears the
                        // success hint.
                        mengeBuchen(oVersandboxPosition.fpickmenge);
                        startTimer();
                        lDebug.Add("Menge gebucht");
                    }
                    else
                    {
                        // No open position matches the scanned article in this pick list; the
                        // scanned text is appended to the message.
                        showError(GlobalWMS.Instance.getFehlertext(203000059), tbArtikelNr.Text);
                        tbArtikelNr.LabelText = cArt;
                    }     // end else oPicklistepos.kPicklistePos > 0

                    tbArtikelNr.Text = "";
                    tbArtikelNr.LabelText = cArt;
                    tbArtikelNr.Focus();
                }
            }
            catch (Exception ex)
            {
                // Adds the step trail to the exception before the shared error dialog shows it.
                ex.AddDebugInformation("Debugliste", lDebug);
                cylatroErrorHandler.Show(GlobalWMS.Instance.getFehlertext(203000467), GlobalWMS.Instance.getFehlertext(203000468), ex);
            }
        }

        /// <summary>
        /// In article mode only the pick list key is carried into the new position, so the next
        /// scan stays on the same pick list. In selection mode everything is reset.
        /// </summary>
        private void clearArtikelMember()
        {
            if (bArtEnterMode)
                oVersandboxPosition = new VersandBoxPosition(oVersandboxPosition.kPickliste);
            else
                oVersandboxPosition = new VersandBoxPosition();
        }

        /// <summary>
        /// Called after every booking attempt. bWriteHistory false skips the hint, which the error
        /// path uses after showError. It then refreshes both position lists, marks the just-boxed
        /// row by article and box, and resets the scan state.
        /// </summary>
        private void updateAfterPick(string cLhmId, string cArtName, decimal fMenge, int kArtikel, int kLHM, bool bWriteHistory = true)
        {
            if (bWriteHistory)
            {
                // The message shows the quantity rounded to a whole number (2.5 becomes 2 with
                // decimal's default to-even rounding), while the quantity field below shows 2.5
                // unrounded.
                string cNachricht = String.Format(GlobalWMS.Instance.getFehlertext(203000131),
                    cArtName,
                    System.Math.Round(fMenge),
                    cLhmId);
                setHint1(cNachricht, MessageType.Success, String.Format(GlobalWMS.Instance.getFehlertext(203000422), cLhmId), cArtName, String.Format(GlobalWMS.Instance.getFehlertext(203000423), ((float)fMenge).ToString()), false);
            }
            // With pick-by-light switched on, the target box is lit for the logged-in user in this
            // warehouse.
            if (cylatroOptions.PickByLight)
            {
                cylatroWmsbylightList.EnlightenBox(cLhmId, GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            }
            tbArtikelNr.LabelText = cArt;
            nZustand = 0;
            updatePickliste();
            ListViewSelectedItemInfo oListViewSelectedItemInfo = new ListViewSelectedItemInfo { kArtikel = kArtikel, kLHM = kLHM };
            updateAlreadyPicked(oListViewSelectedItemInfo);
            clearArtikelMember();
        }

        /// <summary>
        /// Returns the screen to pick list selection: it clears scan state, the article filter,
        /// hints and position lists, and shows the selection grid instead of the article grid.
        /// </summary>
        private void newPickliste()
        {
            nZustand = 0;
            clearArtikelMember();
            lPickListIDArtikel.Clear();
            loadOffenePicklisten();
            // Any name that makeVisible doesn't handle, including the empty one, just collapses
            // the charge list, the MHD list and the quantity buttons.
            makeVisible("");
            bArtEnterMode = false;
            lvPositionenInBox.Initialize("", "", 120, true, ListSortDirection.Ascending);
            lvPositionenOffen.Initialize("", "", 120, true, ListSortDirection.Ascending);
            tbHint1.Text = "";
            tbHint1Artikel.Text = "";
            tbHint1Menge.Text = "";
            tbHint1Box.Text = "";
            gMittleresGrid.Background = System.Windows.Media.Brushes.Transparent;
            tbHint1.Background = tbHint1Menge.Background = tbHint1Artikel.Background = System.Windows.Media.Brushes.Transparent;
            tbPickliste.Text = "";
            tbPicklisteUeberschrift.Visibility = Visibility.Hidden;
            tbArtikelNr.Text = "";
            tbArtikelNr.LabelText = GlobalWMS.Instance.getFehlertext(203000132);
            tbArtikelNr.Focus();

            gArtikelGrid.Visibility = Visibility.Collapsed;
            gPickListGrid.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// A null argument loads every pick list open for boxing in this warehouse; a list narrows
        /// the query to those pick lists, which updatePickliste uses after an article scan.
        /// </summary>
        private void loadOffenePicklisten(cylatroPicklisteList lPicklisten = null)
        {
            cylatroPicklisteList PicklistenListe = new cylatroPicklisteList();

            lvPicklisten.Initialize(PicklistenListe.GetSqlWithOpenPLForBox(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, lPicklisten), "kPickliste", 120, true, ListSortDirection.Ascending);
        }

        private bool isWarenLagerMehrArt()
        {
            return ((cylatroWarenlageroptionenBase)GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen).nScanInMehrereArtikel == 1;
        }

        /// <summary>
        /// Colours the middle grid red, green or orange by message type. Only errors and successes
        /// also go to ShowMessage. Non-empty text is always written to the history.
        /// </summary>
        private void setHint1(string cText, MessageType cMessage, string cBox = "", string cArtikel = "", string cMenge = "", bool bShowInText = true)
        {
            switch (cMessage)
            {
                case MessageType.Error:
                    gMittleresGrid.Background = System.Windows.Media.Brushes.Red;
                    ShowMessage(cText, MessageType.Error, true);
                    break;
                case MessageType.Success:
                    gMittleresGrid.Background = System.Windows.Media.Brushes.Green;
                    ShowMessage(cText, MessageType.Success, true);
                    break;
                case MessageType.Warning:
                    gMittleresGrid.Background = System.Windows.Media.Brushes.Orange;
                    break;
            }
            makeVisible("tbHint1");
            // bShowInText false leaves the main hint empty, so the success hint shows only the
            // box, article and quantity fields.
            tbHint1.Text = bShowInText ? cText : "";
            tbHint1Artikel.Text = cArtikel;
            tbHint1Menge.Text = cMenge;
            tbHint1Box.Text = cBox;
            if (cText.Length > 0)
                PushHistory(cText, DateTime.Now, zenreNoBase.Typ.info);
        }

        /// <summary>
        /// Collapses all three pop-in panels first, so at most one of them is ever visible after
        /// the call.
        /// </summary>
        private void makeVisible(string cControl)
        {
            lvChargen.Visibility = Visibility.Collapsed;
            lvMhd.Visibility = Visibility.Collapsed;
            gButtons.Visibility = Visibility.Collapsed;

            if (cControl == "lvChargen")
            {
                lvChargen.Visibility = Visibility.Visible;
            }
            if (cControl == "lvMhd")
            {
                lvMhd.Visibility = Visibility.Visible;
            }
            if (cControl == "gButtons")
            {
                gButtons.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Reloads the positions of the current pick list already in a box. When an article and box
        /// are given, the first row matching both gets ItemState "Success" for highlighting and is
        /// scrolled into view.
        /// </summary>
        private void updateAlreadyPicked(ListViewSelectedItemInfo oListViewSelectedItemInfo = null)
        {
            lPicklisteposListen_AlreadyPicked = new cylatroPicklisteposList();
            lPicklisteposListen_AlreadyPicked.getAlreadyPicked(oVersandboxPosition.kPickliste,
                            GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

            if (oListViewSelectedItemInfo != null)
            {
                foreach (var oPicklistepos in lPicklisteposListen_AlreadyPicked)
                {
                    if (oPicklistepos.kArtikel == oListViewSelectedItemInfo.kArtikel)
                    {
                        // kLHM is compared as text because the row holds it as a string field.
                        if (oPicklistepos.GetStringOrDefault("kLHM") == oListViewSelectedItemInfo.kLHM.ToString())
                        {
                            oPicklistepos.AddVirtualProperty("ItemState", "Success");
                            break;
                        }
                    }
                }
            }

            lvPositionenInBox.ItemsSource = lPicklisteposListen_AlreadyPicked;
            foreach (cylatroPicklistepos oPicklistepos in lPicklisteposListen_AlreadyPicked.Where(oPicklistepos => oPicklistepos.GetStringOrDefault("ItemState") == "Success"))
            {
                // UpdateLayout runs first so the new ItemsSource has generated its rows before
                // ScrollIntoView looks for one; the break limits this to the first marked row.
                lvPositionenInBox.GridView.UpdateLayout();
                lvPositionenInBox.GridView.ScrollIntoView(oPicklistepos);
                break;
            }
        }

        /// <summary>
        /// Laedt offene Positionen in die lvPositionenOffen
        /// </summary>
        /// <returns>int</returns>
        private int updatePickliste(bool bLookForOther = false)
        {
            int nPicklistStateRes = 0;
            bool bNeuePickliste = false;

            cylatroPicklisteposList listOffeneArtikel = new cylatroPicklisteposList();
            listOffeneArtikel.getNotInBoxPos(oVersandboxPosition.kPickliste, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

            // No open positions under the scanned number. With bLookForOther the scanned text is
            // then tried as an article number across the other open pick lists.
            if (listOffeneArtikel.Count == 0)
            {
                if (bLookForOther)
                {
                    cylatroPicklisteList lOtherPicklisten = cylatroPicklisteList.GetAllWithArtikelForBox(tbArtikelNr.Text.Trim(),
                        GlobalWMS.Instance.cylatroWarenlager.kWarenLager,
                        lPickListIDArtikel);
                    // Several pick lists hold the article: the selection list is narrowed to them
                    // and the article is remembered. Scanning the same article again while they
                    // are shown returns -203000714.
                    if (lOtherPicklisten.Count > 1)
                    {
                        if (!lPickListIDArtikel.Contains(tbArtikelNr.Text.Trim()))
                        {
                            lPickListIDArtikel.Add(tbArtikelNr.Text.Trim());
                            loadOffenePicklisten(lOtherPicklisten);
                            bNeuePickliste = true;
                        }
                        else
                        {
                            return -203000714;
                        }
                    }
                    else if (lOtherPicklisten.Count == 1)
                    {
                        oVersandboxPosition.kPickliste = ((cylatroPicklisteBase)lOtherPicklisten[0]).kPickliste;
                        listOffeneArtikel.getNotInBoxPos(oVersandboxPosition.kPickliste, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                    }
                }
            }

            if (bNeuePickliste)
                nPicklistStateRes = 203000200;
            else if (!listOffeneArtikel.Any())
            {
                nPicklistStateRes = -203000057;
                // Only a plain reload clears the open positions list; a failed scan leaves the
                // list on screen as it was.
                if (!bLookForOther)
                    lvPositionenOffen.ItemsSource = listOffeneArtikel;
            }
            else if (listOffeneArtikel[0].GetStringOrDefault("nEinArtikelPickliste") == "1")
            {
                nPicklistStateRes = -203000109;
            }
            else
            {
                tbPickliste.Text = oVersandboxPosition.kPickliste.ToString();
                lvPositionenOffen.ItemsSource = listOffeneArtikel;
                lPickListIDArtikel.Clear();
            }

            return nPicklistStateRes;
        }

        /// <summary>
        /// Shows the error with the parameter appended, e.g. a message plus the scanned article
        /// number. It resets the scan state so a half-chosen charge or MHD is not carried over.
        /// </summary>
        private void showError(string cErrText, string cErrParam)
        {
            setHint1(cErrText + cErrParam, MessageType.Error);

            clearArtikelMember();
            tbArtikelNr.Text = "";
            tbArtikelNr.Focus();
            this.InitialFocus = tbArtikelNr;
        }

        //Chargen Liste laden
        private void loadChargenList(int kArtikel, int kPickliste)
        {
            // Loads the charges available for this article and pick list in the current warehouse
            // and shows only the charge list.
            cylatroWarenlagereingangList eingangList = new cylatroWarenlagereingangList();
            eingangList.getChargenList(kArtikel, kPickliste, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            lvChargen.ItemsSource = eingangList;
            makeVisible("lvChargen");
        }

        //MHD Liste laden
        private void loadMhdList(int kArtikel, int kPickliste, string cCharge)
        {
            cylatroWarenlagereingangList eingangList = new cylatroWarenlagereingangList();
            // Unlike the charge list, the MHD list is also narrowed by the charge chosen before,
            // which can be empty.
            eingangList.getMhdList(kArtikel, kPickliste, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, cCharge);
            lvMhd.ItemsSource = eingangList;
            makeVisible("lvMhd");
        }

        /// <summary>
        /// Clears every hint field and its colour; the 4-second timer calls it, and so does each
        /// new scan in state 0.
        /// </summary>
        private void hideHint1()
        {
            gMittleresGrid.Background = Brushes.Transparent;
            tbHint1.Background = Brushes.Transparent;
            tbHint1Artikel.Background = Brushes.Transparent;
            tbHint1Menge.Background = Brushes.Transparent;
            tbHint1.Text = "";
            tbHint1Artikel.Text = "";
            tbHint1Box.Text = "";
            tbHint1Menge.Text = "";
        }

        #region Eventhandler

        private void tbArtikelNr_KeyDown(object sender, KeyEventArgs e)
        {

            // Tab and Return both confirm a scan; an empty field is ignored.
            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                if (this.tbArtikelNr.Text.Length > 0)
                {
                    VerarbeiteArtikelScan();
                }

            }
        }

        /// <summary>
        /// Reads the scanned text according to nZustand and writes it into oVersandboxPosition
        /// before calling computePickliste. State 3 books a quantity directly instead.
        /// </summary>
        private void VerarbeiteArtikelScan()
        {
            switch (this.nZustand)
            {
                case 0:
                    if (bArtEnterMode)
                        oVersandboxPosition.cArtikelNr = tbArtikelNr.Text.Trim();
                    else
                        cylatroLocalizer.TryParseInt32(tbArtikelNr.Text.Trim(), out oVersandboxPosition.kPickliste);  //Artikel oder Picklistennr
                    this.hideHint1();
                    computePickliste();
                    break;
                case 1:
                    DateTime dt;
                    // The date is stored as dd.MM.yyyy text. Text that doesn't parse leaves dt at
                    // default(DateTime), which formats as 01.01.0001.
                    DateTime.TryParse(tbArtikelNr.Text.Trim(), out dt);
                    oVersandboxPosition.cMhd = dt.ToString("dd.MM.yyyy");
                    computePickliste();
                    break;
                case 2:
                    oVersandboxPosition.cCharge = tbArtikelNr.Text.Trim();
                    computePickliste();
                    break;
                case 3:
                    // In state 3, "1" picks the left button, "MAX" the right button, scanning the
                    // same article number again counts as one, and any other text is read as a
                    // quantity.
                    switch (tbArtikelNr.Text)
                    {
                        case "1":
                            btTopLeft_Click(null, null);
                            tbArtikelNr.Text = "";
                            break;

                        case "MAX":
                            btTopRight_Click(null, null);
                            tbArtikelNr.Text = "";
                            break;
                        default:
                            try
                            {
                                if (tbArtikelNr.Text.Trim() == ((VersandBoxPosition)btTopLeft.Tag).cArtikelNr)
                                {
                                    btTopLeft_Click(null, null);
                                }
                                else
                                {
                                    decimal fAnzahl = cylatroLocalizer.LocalizeDecimal(tbArtikelNr.Text);
                                    //Bestimmt ob wie viele Stellen nach dem Komma bei der Menge erlaubt ist.
                                    if (oVersandboxPosition.cTeilbar != "Y" || oVersandboxPosition.cLagerArtikel == "Y")
                                    {
                                        int nAnzahlNachKomma = (int)fAnzahl;
                                        if (nAnzahlNachKomma < fAnzahl)
                                        {
                                            ShowMessage(GlobalWMS.Instance.getFehlertext(203000060), MessageType.Error);
                                            // This break leaves the inner switch, so the rejected
                                            // quantity stays in the scan field instead of being
                                            // cleared.
                                            break;
                                        }
                                    }
                                    if (fAnzahl > 0)
                                    {
                                        mengeBuchen(fAnzahl);
                                        startTimer();
                                    }
                                    else
                                    {
                                        ShowMessage(GlobalWMS.Instance.getFehlertext(202000035), MessageType.Error);
                                    }
                                }
                            }
                            catch (Exception) { ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error); }
                            tbArtikelNr.Text = "";
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// A double-clicked charge row fills cCharge and reruns computePickliste, so the lookup
        /// continues with that charge.
        /// </summary>
        private void lvChargen_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvChargen.SelectedItems.Count == 1)
            {
                cylatroObject oEingangsposition = lvChargen.SelectedItem as cylatroObject;
                oVersandboxPosition.cCharge = oEingangsposition.GetStringOrDefault("cChargenNr");
            }
            this.computePickliste();
        }

        /// <summary>
        /// Works like the charge double-click, but fills cMhd from the row's cMhd field.
        /// </summary>
        private void lvMhd_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvMhd.SelectedItems.Count == 1)
            {
                cylatroObject oEingangsposition = lvMhd.SelectedItem as cylatroObject;
                oVersandboxPosition.cMhd = oEingangsposition.GetStringOrDefault("cMhd");
            }
            this.computePickliste();
        }
        /// <summary>
        /// Books fAnzahl, or the position's pick quantity when 0 is passed. A quantity above that
        /// is allowed only up to the right button's maximum copy. For example, 4 against a pick
        /// quantity of 1 and a maximum of 6 switches to the copy and books 4, while 7 is rejected.
        /// </summary>
        private void mengeBuchen(decimal fAnzahl = 0)
        {
            decimal fMan = fAnzahl == 0 ? oVersandboxPosition.fpickmenge : fAnzahl;
            //Prüfung, ob die gescannte Menge höher ist als die in der Pickliste vorgesehene Menge.
            if (fMan > oVersandboxPosition.fpickmenge)
            {
                VersandBoxPosition oMaxVersandbox = (VersandBoxPosition)btTopRight.Tag;
                if (oMaxVersandbox.fpickmenge >= fMan)
                {
                    oVersandboxPosition = (VersandBoxPosition)btTopRight.Tag;
                }
                else
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000036), MessageType.Error);
                    return;
                }
            }

            // The pick list is reloaded from the database right before booking; a negative result
            // from PutInBox is an error code shown after the message text.
            cylatroPickliste pl = new cylatroPickliste();
            pl.fillFromDB(oVersandboxPosition.kPickliste);
            int nError = pl.PutInBox(oVersandboxPosition.kArtikel, oVersandboxPosition.cMhd, oVersandboxPosition.cCharge, fMan, oVersandboxPosition.kBestellung, oVersandboxPosition.kLhm, 0, 30, 0);
            if (nError < 0)
            {
                showError(GlobalWMS.Instance.getFehlertext(203000133), nError.ToString());
                updateAfterPick("", "", 0, 0, 0, false);
            }
            else
            {
                // After a successful booking, if cyteVo.somethingToDo(6, 7) and a split order is
                // found for this order and box, the order is sent out as changed through
                // NotifyReceiver.
                if (cyteVo.cyteVo.somethingToDo(6, 7))
                {
                    cylatroBestellung oNewBuy = new cylatroBestellung();
                    oNewBuy.fillByBestellungInBoxGesplittetVon(oVersandboxPosition.kBestellung, oVersandboxPosition.kLhm);
                    if (oNewBuy.kBestellung > 0)
                    {
                        cyteVo.cyteVo.NotifyReceiver(new cylatroAuftrag(oVersandboxPosition.kBestellung), 7, NotifyArguments.CHANGED);
                    }
                }
                updateAfterPick(oVersandboxPosition.cBoxId, oVersandboxPosition.cArtName, fMan, oVersandboxPosition.kArtikel, oVersandboxPosition.kLhm, true);
            }
            // Called with a name makeVisible doesn't handle, so it only collapses the charge list,
            // MHD list and quantity buttons.
            makeVisible("tbHint1Box");
        }
        //1. Button
        private void btTopLeft_Click(object sender, RoutedEventArgs e)
        {
            // The left button's Tag holds the position with the single default quantity set in
            // computePickliste.
            VersandBoxPosition oVersandbox = (VersandBoxPosition)btTopLeft.Tag;
            cylatroPicklistepos oPicklistepos = new cylatroPicklistepos();
            oPicklistepos.fillFromDB(oVersandbox.kPicklistepos);
            mengeBuchen(oVersandbox.fpickmenge);
            makeVisible("tbHint1");
            tbArtikelNr.Focus();

            startTimer();
        }

        //2. Button
        private void btTopRight_Click(object sender, RoutedEventArgs e)
        {
            // Replaces the working position with the maximum copy from the Tag, so mengeBuchen
            // books its full fpickmenge.
            oVersandboxPosition = (VersandBoxPosition)btTopRight.Tag;
            mengeBuchen();

            startTimer();
            tbArtikelNr.Focus();
        }

        private void bNewPickliste_Click(object sender, RoutedEventArgs e)
        {
            // Restarts the 30-second refresh, which stopped while a pick list was open.
            StartPicklistenTimer();
            this.newPickliste();
        }

        private void StartPicklistenTimer()
        {
            if (!timerRefresh.IsEnabled)
                timerRefresh.Start();
        }

        private void lvPicklisten_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only a single selected row is used; an empty or multiple selection does nothing.
            if (lvPicklisten.SelectedItem == null || lvPicklisten.SelectedItems.Count > 1)
                return;

            cylatroObject jInDbObject = lvPicklisten.SelectedItem as cylatroObject;
            // The pick list key is written into the scan field and parsed from there, so the
            // double-click takes the same path as a scanned pick list number; a missing key gives
            // -1.
            int pickliste = jInDbObject.GetInt32OrDefault("kPickliste", -1);

            tbArtikelNr.Text = pickliste.ToString();
            //Picklistennr speichern
            cylatroLocalizer.TryParseInt32(tbArtikelNr.Text.Trim(), out oVersandboxPosition.kPickliste);

            this.hideHint1();
            computePickliste();
            fr.SetFocus(tbArtikelNr);
        }

        /// <summary>
        /// Double-clicking an open position acts like scanning its cIsArtNr, using the current
        /// nZustand; rows without that value are ignored.
        /// </summary>
        private void lvPositionenOffen_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvPositionenOffen.SelectedItem == null || lvPositionenOffen.SelectedItems.Count > 1)
                return;

            cylatroObject jInDbObject = lvPositionenOffen.SelectedItem as cylatroObject;
            string cArtNr = jInDbObject.GetStringOrDefault("cIsArtNr", "");

            if (!string.IsNullOrEmpty(cArtNr))
            {
                tbArtikelNr.Text = cArtNr;
                VerarbeiteArtikelScan();
            }
        }

        #endregion
    }

}
