/*
 * Lets the user pick either a cylatroLieferant or a cylatroLieferantenbestellung for the current
 * warehouse, then opens the Wareneingang view with a WE_Controller built from that choice. Scanned
 * codes collect in lScan, and each new scan reruns both searches over the whole list. When nothing
 * matches, the code falls back to a search by own order number and then shows a message saying
 * why. oLieferantSelected and oBestellungSelected hold the choice, and the selection handlers keep
 * at most one of them set; btOK_Click and btDetails_Click read them. Before an order is used,
 * CheckWarenLager may move it to the current warehouse and save it.
 */
using WMS.Controls;
using WMS.Core;
using melveFen.Classes.WMS_Alt;
using prireTec;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WMS.Views.WE
{
    /// <summary>
    /// Interaktionslogik für WEAuswahl.xaml
    /// </summary>
    public partial class WEAuswahl : BaseView
    {
        private cylatroLieferantList       lLieferanten;
        private cylatroLieferantenbestellungList lBestellungen;
        private List<string> lScan;
        private cylatroLieferant oLieferantSelected;
        private cylatroLieferantenbestellung oBestellungSelected;
        /// <summary>
        /// Date text passed to WE_Controller; it is an empty string whenever the date picker is
        /// hidden, so the picker's visibility decides whether a delivery date is sent at all.
        /// </summary>
        private string cGeliefertAm
        {
            get { return dtpLieferscheinDate.Visibility == Visibility.Visible ? dtpLieferscheinDate.Text : ""; }
        }

        public WEAuswahl(MainView oMain) : base(oMain)
        {
            InitializeComponent();
            InitEvents();

            lvLieferanten.ConfigurationElementId = 366;
            lvBestellungen.ConfigurationElementId = 327;

            lLieferanten = new cylatroLieferantList();
            lBestellungen = new cylatroLieferantenbestellungList();
            lScan = new List<string>();

            tbLieferscheinNR.Text = "";

            InitialFocus = tbScanfeld;

            // Stays disabled until exactly one order is selected in lvBestellungen (see
            // lvBestellungen_SelectionChanged).
            btDetails.IsEnabled = false;

            // Defaults the date to today; the value only reaches the controller while the picker
            // is visible.
            dtpLieferscheinDate.SelectedDate = DateTime.Now;
        }

        private void InitEvents()
        {
            // Removing before adding means a repeated call never attaches the load handler twice.
            Loaded -= BaseView_Loaded;
            Loaded += BaseView_Loaded;
        }

        ~WEAuswahl()
        {
            Loaded -= BaseView_Loaded;
        }

        public void Reload()
        {
            // Reruns both searches with the scans collected so far, so the current scan filter is
            // kept.
            LoadLieferantenAndBestellungen();
        }

        /// <summary>
        /// Doppelklick in den Lieferanten
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvLieferanten_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The double-clicked supplier becomes the only choice, and the OK path is reused;
            // btOK_Click ignores its sender and event arguments, so passing null is enough.
            oLieferantSelected = (cylatroLieferant)lvLieferanten.SelectedItem;
            oBestellungSelected = null;

            btOK_Click(null, null);
        }

        /// <summary>
        /// Doppelklick in den Bestellungen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvBestellungen_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Mirrors the supplier double-click; clearing the supplier makes btOK_Click build the
            // controller from the order.
            oBestellungSelected = (cylatroLieferantenbestellung)lvBestellungen.SelectedItem;
            oLieferantSelected = null;

            btOK_Click(null, null);
        }

        /// <summary>
        /// OK-Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOK_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected, a message is shown and the user stays in this view.
            if (oLieferantSelected == null && oBestellungSelected == null)
            {
                cylatroMessageControl oMsg = new cylatroMessageControl();
                oMsg.InitControl(cylatroMessageControl.ControlMode.Nachricht, GlobalWMS.Instance.getFehlertext(201000050),
                                 GlobalWMS.Instance.getFehlertext(201000051), GlobalWMS.Instance.getFehlertext(201000052), null);
                fr.ShowDialog(oMsg, false, 300);
                return;
            }
            
            //Warenlager von der Bestellung und ausgewähltem Lager unterscheiden sich
            if (oBestellungSelected != null && CheckWarenLager())
            {
                return;
            }
        
            // Asked only when the delivery note number is blank and istKeineLiefNachfrage is off;
            // a Yes answer stops here and keeps the user in this view, any other answer continues
            // with the blank number.
            if (String.IsNullOrWhiteSpace(tbLieferscheinNR.Text) && !GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istKeineLiefNachfrage)
            {
                cylatroMessageControl oMsg = new cylatroMessageControl();
                oMsg.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(201000053),
                                 GlobalWMS.Instance.getFehlertext(201000054), null, null);
                if (fr.ShowDialog(oMsg, false, 300) == ModalUserControl.ModalDialogResult.Yes)
                        return;
            }

            WE_Controller oController;

            // The selection handlers keep at most one choice set, so the supplier branch runs only
            // when no order is selected.
            if (oLieferantSelected != null)
                oController = new WE_Controller(oLieferantSelected, GlobalWMS.Instance.cylatroWarenlager, tbLieferscheinNR.Text, cGeliefertAm, false);
            else
                oController = new WE_Controller(oBestellungSelected, GlobalWMS.Instance.cylatroWarenlager, tbLieferscheinNR.Text, cGeliefertAm, false);

            //View anzeigen
            fr.ShowView(Core.Hilfsklassen.Views.Wareneingang, oController);            
        }

        /// <summary>
        /// Returns true when the caller must abort. If the order's kLager differs from the current
        /// warehouse, the user is asked: Yes overwrites kLager and saves the order at once, so the
        /// change stays even if the receipt is not completed; No returns true.
        /// </summary>
        private bool CheckWarenLager()
        {
            if (oBestellungSelected.kLager != GlobalWMS.Instance.cylatroWarenlager.kWarenLager)
            {
                // Loaded only to show the order's warehouse name in the question.
                cylatroWarenlager oWarenlager = new cylatroWarenlager(oBestellungSelected.kLager);

                cylatroMessageControl oMsgLager = new cylatroMessageControl();
                oMsgLager.InitControl(cylatroMessageControl.ControlMode.Frage, "Falsches Warenlager", String.Format("Die Bestellung ist für das Lager {0} vorgesehen, soll die Bestellung dennoch in diesem Lager entgegen genommen werden?", oWarenlager.cName), null, null);
                if (fr.ShowDialog(oMsgLager, false, 300) == ModalUserControl.ModalDialogResult.Yes)
                {
                    oBestellungSelected.kLager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
                    oBestellungSelected.Save();
                }
                else
                    return true;
            }
            return false; 
        }

        private void tbScanfeld_Barcode(object sender, BarcodeEventArgs e)
        {
            // Empty or whitespace scans are ignored, and the scan field is left as it is.
            if (String.IsNullOrWhiteSpace(e.Code))
            {
                return;
            }

            // Codes are compared after Trim, so " 4001 " and "4001" count as the same scan; a
            // repeat shows a warning and is not searched again.
            if (lScan.Contains(e.Code.Trim()))
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(201000055), MessageType.Warning, false);
                tbScanfeld.Text = "";
                return;
            }

            lScan.Add(e.Code.Trim());

            // Both searches take every code collected so far, not only the latest one, and are
            // limited to the current warehouse.
            lLieferanten.SearchLieferantenWithOpenOrdersByScannedEANs(lScan, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, 20);
            lBestellungen.SearchOpenOrdersByScannedEANs(lScan, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWEFremdeWarenlagerAnzeigen);

            // Fallback when no scan matched: treat the latest code as an own order number.
            // Suppliers with an order of that number in this warehouse fill lLieferanten, and
            // lBestellungen is replaced by the orders with that number whose nStatus is at most
            // 50.
            if (lLieferanten.Count == 0 && lBestellungen.Count == 0)
            {
                //suche Scan nach eigener Bestellnr.
                lLieferanten.fillListFromDB(string.Format(@"Select * from tLieferant 
                                                            JOIN tLieferantenbestellung ON tLieferantenBestellung.kLieferant = tLieferant.kLieferant
                                                            WHERE tLieferantenbestellung.cEigeneBestellNummer = '{0}'
                                                              AND tLieferantenbestellung.kLager = {1}
                                                             ", e.Code.Trim().Replace("'", "''"), GlobalWMS.Instance.cylatroWarenlager.kWarenLager), MissingPropertiesMode.Ignore);

                lBestellungen = new cylatroLieferantenbestellungList();
                lBestellungen.AddRange(cylatroLieferantenbestellungList.FindByEigeneBestellnummer(e.Code.Trim()).Where(o => (int)o.nStatus <= 50).ToList());
            }

            // Still nothing found: report why, then drop the code from lScan so it does not filter
            // later searches and is not flagged as a duplicate when scanned again.
            if (lLieferanten.Count == 0 && lBestellungen.Count == 0)
            {
                if (cylatroLieferantList.AreScansInLieferantenInAllLager(lScan))
                    ShowMessage("Keine offene Bestellung mit den Artikeln gefunden, es gibt aber passende Bestellungen in anderen Lägern.", MessageType.Error, false);
                else
                {
                    // Repeats the supplier search with 0 in place of 20; a hit here is reported as
                    // an order in the wrong status, and lLieferanten is then replaced by an empty
                    // list.
                    lLieferanten.SearchLieferantenWithOpenOrdersByScannedEANs(lScan, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, 0);
                    if (lLieferanten.Count > 0)
                    {
                        //Es wurde eine Bestellung im falschen Status gefunden
                        ShowMessage("Es wurde eine Bestellung im falschen Status zu diesem Artikel gefunden. Setzen Sie die Bestellung auf \"In Bearbeitung\".", MessageType.Error, false);                        
                        lLieferanten = new cylatroLieferantList();
                    }
                    else
                    {
                        // Singular or plural error text, depending on how many codes lScan holds.
                        ShowMessage(lScan.Count > 1 ? GlobalWMS.Instance.getFehlertext(201000056) : GlobalWMS.Instance.getFehlertext(201000057), MessageType.Error, false);
                    }                    
                }
                
                lScan.Remove(e.Code.Trim());
            }
            else
            {
                // Setting an empty list before the real one makes each view rebind; assigning the
                // same list instance again would leave ItemsSource unchanged.
                lvLieferanten.ItemsSource = new cylatroLieferantList();
                lvLieferanten.ItemsSource = lLieferanten;
                lvBestellungen.ItemsSource = new cylatroLieferantenbestellungList();
                lvBestellungen.ItemsSource = lBestellungen;

                // The scanned-codes list is rebuilt from lScan on each hit, wrapping each code in
                // a cylatroObject with a cName member for display.
                lvScannedArtikel.Items.Clear();
                foreach (string cScan in lScan)
                {
                    cylatroObject oScan = new cylatroObject();
                    oScan.addOrSetMember("cName", cScan);
                    lvScannedArtikel.Items.Add(oScan);
                }
                tbBisherigeScans.Visibility = Visibility.Visible;
            }

            // Cleared and refocused after every non-empty scan, whatever the outcome.
            tbScanfeld.Text = "";
            tbScanfeld.Focus();
        }

        /// <summary>
        /// Lieferantauswahl
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvLieferanten_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selecting a supplier clears the order choice, both in state and in the grid, so the
            // two choices stay exclusive.
            if (lvLieferanten.SelectedItem != null)
            {
                oLieferantSelected = (cylatroLieferant)lvLieferanten.SelectedItem;
                oBestellungSelected = null;
                lvBestellungen.gvMain.UnselectAll();
            }
        }

        /// <summary>
        /// Bestellungauswahl
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvBestellungen_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a single selected order counts as a choice and enables btDetails; with none or
            // several selected, the button is disabled.
            if (lvBestellungen.SelectedItem != null && lvBestellungen.SelectedItems.Count == 1)
            {
                oBestellungSelected = (cylatroLieferantenbestellung)lvBestellungen.SelectedItem;
                oLieferantSelected = null;
                btDetails.IsEnabled = true;

                lvLieferanten.gvMain.UnselectAll();
            }
            else
            {
                btDetails.IsEnabled = false;
            }
        }

        private void btDetails_Click(object sender, RoutedEventArgs e)
        {
            // Opens the order details as an overlay instead of the Wareneingang view. It runs the
            // same warehouse check as btOK_Click but not the blank delivery note question, and
            // passes a WE_Controller built from the same inputs.
            if (oBestellungSelected == null)
                return;

            //Warenlager von der Bestellung und ausgewähltem Lager unterscheiden sich
            if (CheckWarenLager())
            {
                return;
            }

            var oLieferantenbestellungDetails = new LieferantenbestellungDetails(fr, oBestellungSelected, 0, new WE_Controller(oBestellungSelected, GlobalWMS.Instance.cylatroWarenlager, tbLieferscheinNR.Text, cGeliefertAm, false));
            ShowOverlay(oLieferantenbestellungDetails, true, 1024d, ColorMode.Normal);
        }

        /// <summary>
        /// BaseView Loaded Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseView_Loaded(object sender, RoutedEventArgs e)
        {
            LoadLieferantenAndBestellungen();
        }

        /// <summary>
        /// Liste mit Lieferanten von DB befüllen
        /// </summary>
        private void LoadLieferantenAndBestellungen()
        {
            // Runs the same two searches as a scan with the current lScan, then rebinds both lists
            // the same way tbScanfeld_Barcode does.
            lLieferanten.SearchLieferantenWithOpenOrdersByScannedEANs(lScan, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, 20);
            lBestellungen.SearchOpenOrdersByScannedEANs(lScan, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWEFremdeWarenlagerAnzeigen);

            lvLieferanten.ItemsSource = new cylatroLieferantList();
            lvLieferanten.ItemsSource = lLieferanten;
            lvBestellungen.ItemsSource = new cylatroLieferantenbestellungList();
            lvBestellungen.ItemsSource = lBestellungen;
        }
    }
}
