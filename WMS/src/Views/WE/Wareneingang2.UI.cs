/*
 * Runs the goods-receipt screen: a scanned code is resolved to an article, then quantity,
 * best-before date, batch and serial numbers are gathered through modal dialogs before the WE
 * controller tests and books the receipt. Booking goes to the article's preset bin when that
 * option applies, otherwise to the receiving bin in scanner mode, or to a bin picked in an
 * overlay. The scan handler leaves oArtikel, dMenge, cMHD, cCharge and lSerNoList in fields, and
 * BucheAufPlatz, Ueberbuchung and starteVerpackung read them later, so they describe the latest
 * scan only. A background task keeps pulling focus back to the scan field while this view is
 * current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WMS.Core.Controller;
using WMS.Controls;
using WMS.Core;
using WMS.Views.WA;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using prireTec.Exceptions;
using static melveFen.Classes.License.Config;
using static WMS.Controls.ModalUserControl;
using melveFen.Classes.Rechteverwaltung;
using BuchungsErgebnis_WE_Controller = melveFen.Classes.WMS_Alt.WE_Controller.BuchungsErgebnis_WE_Controller;

namespace WMS.Views.WE
{
	/// <summary>
	/// Wareneingang.xaml 的交互逻辑
	/// </summary>
	public partial class Wareneingang2 : BaseView
	{
        /// <summary>
        /// Controller handed in by the caller; it holds the supplier or supplier order, tests and
        /// books receipts, and owns the receipt lists that the grid is bound to.
        /// </summary>
        melveFen.Classes.WMS_Alt.WE_Controller WEController;

        /// <summary>
        /// Taken once in the constructor from a fresh cylatroWarenlagereingang, then passed to
        /// every TestAction, the quantity correction, the details overlay and the putaway list, so
        /// all of these work on the bookings of this screen instance.
        /// </summary>
        int kSessionID;

        /// <summary>
        /// Article of the latest scan. The bin overlay callback and starteVerpackung read it later,
        /// so a new scan replaces the article they work on.
        /// </summary>
        jallaZa oArtikel;

        /// <summary>
        /// Quantity of the current scan in article units: 1 when the quantity field is empty or
        /// unreadable, multiplied by the pack count for pack codes, and possibly cut to the allowed
        /// quantity before booking.
        /// </summary>
        double dMenge;

        /// <summary>
        /// Best-before date as a short date string, or empty when the article has none; reset at
        /// the start of each scan before the prompts run.
        /// </summary>
        String cMHD = "";
        String cCharge = "";
        List<String> lSerNoList = new List<String>();
        /// <summary>
        /// Read on every access, so it follows the current warehouse options; only the value 1
        /// counts as scanner mode.
        /// </summary>
        private bool UseScanner { get => ((cylatroWarenlageroptionenBase)GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen).nUseScannerImWE == 1; }
        /// <summary>
        /// Sets up the header for supplier-order or plain supplier mode, hides grid columns for
        /// disabled features, fills the receiving-bin combo box, then either starts the focus loop
        /// or stops early when no receiving bin can be chosen.
        /// </summary>
        public Wareneingang2(MainView oMain, melveFen.Classes.WMS_Alt.WE_Controller o)
		{
			this.InitializeComponent();

            this.lvGebucht.ConfigurationElementId = 364;

            fr = oMain;
            WEController = o;

            // Button text and tooltip, like most texts on this screen, come from getFehlertext
            // lookups by numeric id.
            btReduce.Text = GlobalWMS.Instance.getFehlertext(203000432);
            btReduce.ToolTip = GlobalWMS.Instance.getFehlertext(203000433);


            // The reduce button is not hidden when the right is missing; it is only flagged with
            // PermissionNeeded.
            if (!Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.LIEFERANTENBESTELLUNGEN_MODIFY))
            {
                btReduce.PermissionNeeded = true;
            }

            // In supplier-order mode the order grid is filled from Bestellung and the supplier
            // grid is hidden; otherwise the supplier grid is filled from Lieferant and the order
            // grid is hidden.
            if (WEController.LieferantenBestellungsModus)
            {
                // Address fields come from this separately loaded row, while the country in the
                // same text is read from Bestellung.Lieferant.
                cylatroLieferantenbestellunglieferant oLBLieferant = new cylatroLieferantenbestellunglieferant();

                oLBLieferant.fillFromDB(WEController.Bestellung.kLieferantenBestellungLieferant);

                gridLieferantenbestellung.Visibility = Visibility.Visible;
                gridLieferant.Visibility = Visibility.Hidden;

                tbLiefbestellungUeberschrift.Text = string.Format(GlobalWMS.Instance.getFehlertext(201000047), WEController.Bestellung.cEigeneBestellnummer);
                tbLiefbestellungErstellt.Text = string.Format(GlobalWMS.Instance.getFehlertext(201000046), WEController.Bestellung.dErstellt.ToShortDateString(), WEController.Bestellung.dLieferdatum.ToShortDateString());
                tbLiefbestellungFremdbelegnummer.Text = string.Format(GlobalWMS.Instance.getFehlertext(201000045), WEController.Bestellung.cFremdbelegnummer);
                tbLiefbestellungLieferant.Text = string.Format(GlobalWMS.Instance.getFehlertext(201000041), oLBLieferant.cFirma, oLBLieferant.cStrasse, oLBLieferant.cPLZ, oLBLieferant.cOrt, WEController.Bestellung.Lieferant.cLand);
                // The flag is set right before OffeneMenge is read for the open-quantity text;
                // keep that order if these lines move.
                WEController.Bestellung.RefreshDataFromDB = true;
                tbLiefbestellungOffenePositionen.Text = string.Format(GlobalWMS.Instance.getFehlertext(201000040), ((Double)WEController.Bestellung.OffeneMenge).ToString());
            }
            else
            {
                gridLieferant.Visibility = Visibility.Visible;
                gridLieferantenbestellung.Visibility = Visibility.Hidden;

                tbLieferantLieferant.Text = string.Format(GlobalWMS.Instance.getFehlertext(201000041), WEController.Lieferant.cFirma, WEController.Lieferant.cStrasse, WEController.Lieferant.cPLZ, WEController.Lieferant.cOrt, WEController.Lieferant.cLand);
                tbLieferantNummer.Text = string.Format(GlobalWMS.Instance.getFehlertext(201000042), WEController.Lieferant.cLiefNr);
                tbLieferantID.Text = string.Format(GlobalWMS.Instance.getFehlertext(201000043), WEController.Lieferant.cLieferantID);

                // In supplier mode no open quantity is shown; PushHistoryForArtikel clears this
                // text again after each booking.
                tbLieferantOffenePositionen.Text = "";

                WEController.Lieferant.RefreshDataFromDB = true;

                tbLieferantUeberschrift.Text = string.Format(GlobalWMS.Instance.getFehlertext(201000044), WEController.Lieferant.cFirma);
            }

            // The putaway-list button is only offered when scanner mode is off.
            btnEinlagerungsliste.Visibility = (UseScanner) ? Visibility.Collapsed : Visibility.Visible;

            // Grid columns for best-before date, batch and open order quantity are hidden when the
            // matching warehouse option is 0.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD == 0)
            {
                lvGebucht.HideHeader("MHD");
            }

            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 0)
            {
                lvGebucht.HideHeader("Charge");
            }

            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWEOffeneBestellungsmengenZeigen == 0)
            {
                lvGebucht.HideHeader("fAnzahlOffen");
            }

            // Stays disabled until a grid row is selected, see lvArtikel_SelectionChanged.
            btnPrint.IsEnabled = false;

            cylatroWarenlagereingang oEingang = new cylatroWarenlagereingang();

            kSessionID = oEingang.SessionID_New;

            cylatroWarenlagerplatzList oZielplaetze = new cylatroWarenlagerplatzList();

            // Loads the receiving bins of the current warehouse; the nBesondereWEPlaetze option is
            // passed on to decide which bins qualify.
            oZielplaetze.FillWMS_WE_Plaetze(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nBesondereWEPlaetze);

            // Stays -1 when the globally set receiving bin is not among the loaded bins. Example:
            // bins with ids 5, 7 and 9 and a global bin 7 give index 1.
            int nSelectedIndex = -1;
            for (int i = 0; i < oZielplaetze.Count; ++i)
            {
                cylatroWarenlagerplatz oPlatz = oZielplaetze[i];

                WMS.Controls.ComboBoxItem oBoxItem = new WMS.Controls.ComboBoxItem(oPlatz.cName, oPlatz.kWarenLagerPlatz.ToString(), oPlatz);

                cbWarenlagerplatz.Items.Add(oBoxItem);

                if (oPlatz.kWarenLagerPlatz == GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz)
                {
                    nSelectedIndex = i;
                }
            }

            // A selection is made only when the global bin was found; otherwise the combo box
            // starts without a selection.
            if (cbWarenlagerplatz.Items.Count > 0 && nSelectedIndex >= 0)
            {
                cbWarenlagerplatz.SelectedIndex = nSelectedIndex;
            }

            //Es ist ein PC/Laptop ohne Wareneingangslagerplatz
            if (GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz == 0 || nSelectedIndex < 0)
            {
                //der Anwender möchte den Lagerplatz selbst auswählen
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nUseScannerImWE == 1)
                {
                    //der PC hat noch keinen Wareneingangslagerplatz zugeordnet und der Benutzer hat einen Wareneingangsplatz
                    //dann automatisch den ersten vom Benutzer auswählen
                    if (GlobalWMS.Instance.ArbeitsplatzInfos.LocalWePlatz == 0 && GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz > 0)
                    {
                        // Reached when the global receiving bin is set but not in the list; it
                        // becomes this workstation's local receiving bin and is stored.
                        GlobalWMS.Instance.ArbeitsplatzInfos.LocalWePlatz = GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz;

                        //Speichere die Änderung des Wareneingangslagerplatzes in der Registry bzw. Datei
                        GlobalWMS.Instance.ArbeitsplatzInfos.speicherInRegistryOrFile();
                    }
                    else
                    {
                        // No bin can be chosen automatically: a hint is shown, the scan field is
                        // disabled and the constructor returns, so the combo box stays visible,
                        // InitialFocus is not set and the focus loop never starts.
                        cylatroMessageControl oMMC = new cylatroMessageControl();

                        oMMC.InitControl(cylatroMessageControl.ControlMode.Hinweis,
                                         GlobalWMS.Instance.getFehlertext(203000674), GlobalWMS.Instance.getFehlertext(203000675),
                                         null, null);

                        this.fr.ShowDialog(oMMC, false, 250, true, ColorMode.Normal);

                        // cbWarenlagerplatz_SelectionChanged enables the field again once the user
                        // picks a bin.
                        tbScanfeld.IsEnabled = false;

                        return;
                    }
                }
            }

            //Wenn es nur einen Lagerplatz gibt, dann kann er nicht geändert werden
            //oder der Anwender möchte keine Scannermöglichkeit nutzen
            if (cbWarenlagerplatz.Items.Count == 1 || (!UseScanner))
            {
                // With one bin or without scanner mode the combo box is emptied and hidden;
                // because it is no longer visible, the empty-list check in the scan handler does
                // not block scans.
                cbWarenlagerplatz.Items.Clear();

                cbWarenlagerplatz.IsEnabled = false;
                cbWarenlagerplatz.Visibility = Visibility.Hidden;
            }

            InitialFocus = tbScanfeld;

            // Starts keepArtikelFocus with a one-second interval on a pool thread; it ends on its
            // own once another view becomes current.
            Task.Factory.StartNew(() => { keepArtikelFocus(1); });
        }

        /// <summary>
        /// Main path of a receipt: validate and parse the quantity, resolve the article, check
        /// divisibility and pack codes, ask for best-before date and batch, try the preset bin,
        /// then either book onto the receiving bin (scanner mode) or open the bin overlay. Each
        /// failed step shows a message and returns without booking.
        /// </summary>
        private void cylatroScanfeld1_Barcode(object sender, BarcodeEventArgs e)
        {
            // Empty or blank scans are ignored and leave the quantity field untouched.
            if (String.IsNullOrWhiteSpace(e.Code))
            {
                return;
            }

            //Wenn bisher kein Platz für den Wareneingang gesetzt wurde, kann kein Scan zugelassen werden
            if (cbWarenlagerplatz.Visibility == Visibility.Visible && cbWarenlagerplatz.Items.Count == 0 &&
              GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nUseScannerImWE == 1)
            {
                // Scanner mode with a visible but empty bin list means no receiving bin exists, so
                // the scan is refused.
                ShowMessage(GlobalWMS.Instance.getFehlertext(201000030), MessageType.Error, true);
                PushHistory(GlobalWMS.Instance.getFehlertext(201000030), zenreNoBase.Typ.Aktion, false);
                return;
            }

            // A typed quantity is parsed with the localizer: unreadable text falls back to 1, zero
            // or negative is refused. Example: "abc" gives 1, "0" gives the error and keeps the
            // quantity field for correction.
            if (string.IsNullOrWhiteSpace(tbMenge.Text) == false)
            {
                if (!cylatroLocalizer.TryParseDouble(tbMenge.Text, out dMenge))
                {
                    dMenge = 1;
                }
                else if (dMenge <= 0)
                {
                    ShowMessage("Die Menge muß größer als 0 sein.", MessageType.Error, true);
                    PushHistory("Die Menge muß größer als 0 sein.", zenreNoBase.Typ.Aktion, false);
                    tbScanfeld.Text = "";
                    return;
                }
            }
            else
            {
                dMenge = 1;
            }

            // The quantity field is cleared before the lookup, so a typed quantity applies to this
            // one scan, even if the code then turns out to be unknown.
            tbMenge.Text = "";

            // The lookup can return no article, one article or several; each case is handled
            // below.
            jallaZaList oArtikel_List = WEController.GetArtikelByScan(e.Code);

            if (oArtikel_List.Count == 0)
            {
                float dCode;

                //Eingabe als Mengeneingabe interpretieren
                if (float.TryParse(e.Code.Trim(), out dCode) && e.Code.Trim().Length < 5)
                {
                    //Wenn gescannt wurde, dann nur als Menge interpretieren,
                    //wenn auch als Mengeneingabe gescannt wurde (Einstellung 183004 == 1)
                    if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWEMengeInArtField == 1)
                    {
                        // A short numeric code is taken as the quantity for the next scan.
                        // Example: "12" is moved to the quantity field, while "12345" (five
                        // characters) is treated as an unknown article code.
                        tbMenge.Text = e.Code.Trim();
                        ShowMessage(String.Format("Eingabe {0} als Mengeneingabe erkannt und übernommen", e.Code), MessageType.Warning, false);
                        PushHistory(String.Format("Eingabe {0} als Mengeneingabe erkannt und übernommen", e.Code), zenreNoBase.Typ.Aktion, false);
                        tbScanfeld.Text = "";
                        return;
                    }
                }

                // Unknown code: the error goes through the main view's ShowMessage and the scan
                // field is cleared.
                tbScanfeld.Text = "";
                fr.ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(201000003), e.Code), MessageType.Error, true);
                return;
            }
            //Mehrere Treffer bei der Suche in platzbis_EAN und platzbis_ISBN
            if (oArtikel_List.Count > 1)
            {
                // Several matches: the user picks one article; cancelling clears the scan field
                // and ends the scan.
                jallaZaAuswahl oAA = new jallaZaAuswahl(oArtikel_List);

                if (fr.ShowDialog(oAA, false, 600, true, ColorMode.Normal) == ModalDialogResult.OK)
                {
                    oArtikel = oAA.oArtikel;
                }
                else
                {
                    tbScanfeld.Text = "";
                    return;
                }
            }
            else
            {
                oArtikel = oArtikel_List.First<jallaZa>();
            }

            // Articles that are not divisible, and all stock articles, need a whole quantity.
            // Example: 2.5 gives nGanze 2, which is less than 2.5, so the scan is refused; 3.0
            // passes. The check runs on the entered count, before pack conversion.
            if (oArtikel.cTeilbar != "Y" || oArtikel.cLagerArtikel == "Y")
            {
                //Teilbarkeit überprüfen
                int nGanze = (int)dMenge;

                if (nGanze < dMenge)
                {
                    fr.ShowMessage(GlobalWMS.Instance.getFehlertext(201000004), MessageType.Error, true);
                    return;
                }
            }

            //Umrechnung der eigescannten Gebinde-Menge in die Artikel-Menge
            if (!String.IsNullOrEmpty(oArtikel.GetStringOrDefault("cGebindeEAN", null)) &&
                e.Code.ToLower() == oArtikel.GetStringOrDefault("cGebindeEAN", null).ToLower() ||
                !String.IsNullOrEmpty(oArtikel.GetStringOrDefault("cGebindeUPC", null)) &&
                e.Code.ToLower() == oArtikel.GetStringOrDefault("cGebindeUPC", null).ToLower())
            {
                // A scan of the pack EAN or pack UPC (compared case-insensitively) counts packs,
                // so the quantity is scaled by the pack size. Example: quantity 3 with
                // fGebindeAnzahl 12 gives 36.
                dMenge *= oArtikel.GetDoubleOrDefault("fGebindeAnzahl", -1);
            }


            // Per-scan values are reset before any prompt, so a value left from an earlier scan
            // cannot reach this booking.
            cMHD = "";
            cCharge = "";
            lSerNoList = new List<string>();
            if (oArtikel.nMHD > 0)
            {
                // Articles with best-before tracking cannot be received while the warehouse option
                // for best-before dates is off.
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD == 0)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000063), MessageType.Error, true);
                    tbScanfeld.Text = "";
                    return;
                }

                tbScanfeld.Text = "";

                cylatroMessageControl oMMC = new cylatroMessageControl();

                // Date input dialog; on OK the text is parsed with DateTime.TryParse using the
                // current culture.
                oMMC.InitControl(cylatroMessageControl.ControlMode.Eingabe_DateTime,
                    GlobalWMS.Instance.getFehlertext(201000005), null,
                    null, null);
                oMMC.IsDateField = true;
                MessageControlModal modalDialog = new MessageControlModal(fr);
                if (modalDialog.ShowDialog(oMMC, false, 250, false, ColorMode.Normal) == ModalDialogResult.OK)
                {
                    DateTime MHD;

                    if (DateTime.TryParse(oMMC.Eingabe, out MHD))
                    {
                        // With this option an expired date is refused outright. The comparison is
                        // against the current time, so today's date, parsed as midnight, already
                        // counts as expired.
                        if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nAbgelaufenesMHDNichtEinbuchen == 1 && MHD <= DateTime.Now)
                        {
                            ShowMessage(String.Format(GlobalWMS.Instance.getFehlertext(203000482), MHD.ToShortDateString(), oArtikel.cArtNr),
                                MessageType.Error, true);

                            PushHistory(
                                String.Format(GlobalWMS.Instance.getFehlertext(203000482), MHD.ToShortDateString(), oArtikel.cArtNr),
                                DateTime.Now,
                                zenreNoBase.Typ.Fehler, true);
                            return;
                        }

                        // Without that option a past date later than 1800-01-01 only asks for
                        // confirmation; a No answer ends the scan, any other answer continues.
                        if (MHD <= DateTime.Now && MHD > new DateTime(1800, 1, 1, 0, 0, 0))
                        {
                            cylatroMessageControl oMMCMHD = new cylatroMessageControl();

                            oMMCMHD.InitControl(cylatroMessageControl.ControlMode.Frage,
                                GlobalWMS.Instance.getFehlertext(202000089), GlobalWMS.Instance.getFehlertext(202000090),
                                null, null, "", "", "", true);

                            MessageControlModal modalDialogMHD = new MessageControlModal(fr);
                            if (modalDialogMHD.ShowDialog(oMMCMHD, false, 250, false, ColorMode.Normal) == ModalDialogResult.No)
                            {
                                return;
                            }
                        }
                        else if (MHD <= new DateTime(1800, 1, 1, 0, 0, 0))
                        {
                            ShowMessage(String.Format(GlobalWMS.Instance.getFehlertext(203000703), MHD.ToShortDateString(), oArtikel.cArtNr),
                                MessageType.Error, true);

                            PushHistory(
                                String.Format(GlobalWMS.Instance.getFehlertext(203000703), MHD.ToShortDateString(), oArtikel.cArtNr),
                                DateTime.Now,
                                zenreNoBase.Typ.Fehler, true);
                            return;
                        }

                        // Kept as a culture-formatted short date string, which is what the later
                        // checks and bookings receive.
                        cMHD = MHD.ToShortDateString();
                    }
                    else
                    {
                        // Parsing failed, so the message shows what was typed.
                        ShowMessage(String.Format(GlobalWMS.Instance.getFehlertext(201000007), oMMC.Eingabe, oArtikel.cArtNr),
                            MessageType.Error, true);

                        PushHistory(
                            String.Format(GlobalWMS.Instance.getFehlertext(201000007), oMMC.Eingabe, oArtikel.cArtNr),
                            DateTime.Now,
                            zenreNoBase.Typ.Fehler, true);
                        return;
                    }
                }
                else
                {
                    // Cancelling the date dialog ends the scan silently; the scan field was
                    // already cleared before the dialog.
                    return;
                }
            }

            // Batch articles need the batch option enabled; the batch number is then asked for in
            // a text dialog.
            if (oArtikel.nCharge > 0)
            {
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 0)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000064), MessageType.Error, true);
                    tbScanfeld.Text = "";
                    return;
                }


                cylatroMessageControl oMCC = new cylatroMessageControl();

                oMCC.InitControl(cylatroMessageControl.ControlMode.Eingabe_Text,
                    GlobalWMS.Instance.getFehlertext(201000008), null, null, null,
                    GlobalWMS.Instance.getFehlertext(201000009), "", "");

                MessageControlModal modalDialog = new MessageControlModal(fr);
                if (modalDialog.ShowDialog(oMCC, false, 250, false, ColorMode.Normal) == ModalDialogResult.OK)
                {
                    if (!String.IsNullOrWhiteSpace(oMCC.Eingabe))
                    {
                        // Stored exactly as typed; only blank input is refused.
                        cCharge = oMCC.Eingabe;

                        tbScanfeld.Text = "";
                    }
                    else
                    {
                        // Blank input shows a message and ends the scan without a booking.
                        oMCC = new cylatroMessageControl();

                        oMCC.InitControl(cylatroMessageControl.ControlMode.Nachricht, GlobalWMS.Instance.getFehlertext(201000010),
                            GlobalWMS.Instance.getFehlertext(201000011), null, null);
                        modalDialog = new MessageControlModal(fr);
                        modalDialog.ShowDialog(oMCC, false, 250, false, ColorMode.Normal);
                        tbScanfeld.Text = "";
                        return;
                    }
                }
                else
                {
                    tbScanfeld.Text = "";
                    return;
                }
            }

            // With this option the article's preset bin for the current warehouse is tried first,
            // found by filtering all loaded article options in memory. A true result from
            // BucheAufPlatz ends the scan; false falls through to the normal path with the same
            // fields.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWeAufVorgabeplatz)
            {
                cylatroWarenlagerartikeloptionenList aaaoArtOpl = cylatroWarenlagerartikeloptionenList.FindCompleteAll();

                cylatroWarenlagerartikeloptionen oArtOptPlatz = (from oArt in aaaoArtOpl
                                                             where oArt.kWarenlager == GlobalWMS.Instance.cylatroWarenlager.kWarenLager
                                                                   && oArt.kArtikel == oArtikel.kArtikel
                                                             select oArt).FirstOrDefault();

                if (oArtOptPlatz != null && oArtOptPlatz.WarenLagerPlatz != null && oArtOptPlatz.WarenLagerPlatz.kWarenLagerPlatz > 0
                    && BucheAufPlatz(oArtOptPlatz.WarenLagerPlatz, eVorgang.Vorgabeplatz))
                {
                    return;
                }
            }


            // Scanner mode books onto the global receiving bin, without asking the user for a bin.
            if (UseScanner)
            {
                int nError;

                //prüfen od der Zeugs überhaupt ins WA wo ich gerade scanne darf
                if (cMHD != null && cMHD != "" || cCharge != null && cCharge != "")
                {
                    // Only run when a best-before date or batch was entered; a positive result is
                    // a text id for the refusal reason.
                    nError = cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(oArtikel.kArtikel, GlobalWMS.Instance.
                       WarenlagerPlatz_WE.kWarenLagerPlatz, cCharge, cMHD);

                    if (nError > 0)
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(nError), MessageType.Error, true);
                        tbScanfeld.Text = "";
                        return;
                    }
                }

                // Dry run of the booking for the receiving bin; its result decides the switch
                // below, and ErlaubteMenge is read after this call.
                BuchungsErgebnis_WE_Controller eErgebnis = WEController.TestAction(oArtikel, dMenge, cMHD, cCharge,
                    GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz, "", kSessionID);

                cylatroMessageControl oMCErg;

                // Set only when the user accepted the full over-delivery of a serial-tracked
                // article, so Ueberbuchung books without asking again.
                bool bSerNoUbermengeCheck = false;
                //SeriennummernVerfolgung checken
                if (oArtikel.nSeriennummernVerfolgung == 1 && oArtikel.cLagerArtikel == "Y")
                {
                    if (GlobalWMS.Instance.checkLicence(Applications.Seriennummern) == false)
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(203000197), MessageType.Error, true);
                        PushHistory(string.Format("Fehler: {0} ", GlobalWMS.Instance.getFehlertext(203000197)), DateTime.Now, zenreNoBase.Typ.Fehler);
                        tbScanfeld.Text = "";
                        return;
                    }

                    //Wenn nicht genug Mengen erlaubt sind, dann zuerst fragen ob man abbrechen möchte und die erlaubte Menge einbuchen
                    if (eErgebnis == BuchungsErgebnis_WE_Controller.Ueberlieferung)
                    {
                        // If the full over-delivery is not confirmed, the quantity is cut to the
                        // allowed amount and booked as a normal receipt. Example: 10 scanned,
                        // ErlaubteMenge 6, gives dMenge 6 and result Erfolg; an allowed amount of
                        // 0 ends the scan.
                        if (Ueberbuchung_Frage(WEController.ErlaubteMenge) != BuchungsErgebnis_WE_Controller.Erfolg)
                        {
                            if (WEController.ErlaubteMenge > 0)
                            {
                                dMenge = WEController.ErlaubteMenge;
                                eErgebnis = BuchungsErgebnis_WE_Controller.Erfolg;
                                ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000165), dMenge), MessageType.Error, true);
                                PushHistory(string.Format("Hinweis: {0} ", string.Format(GlobalWMS.Instance.getFehlertext(203000165), dMenge)), DateTime.Now, zenreNoBase.Typ.Fehler);
                            }
                            else
                            {
                                ShowMessage(GlobalWMS.Instance.getFehlertext(203000166), MessageType.Error, true);
                                PushHistory(string.Format("Fehler: {0} ", GlobalWMS.Instance.getFehlertext(203000166)), DateTime.Now, zenreNoBase.Typ.Fehler);
                                tbScanfeld.Text = "";
                                return;
                            }
                        }
                        else
                        {
                            bSerNoUbermengeCheck = true;
                        }
                    }

                    // Asked after any cut, so the dialog expects as many serial numbers as will be
                    // booked, e.g. 6 after the example cut; the count is the whole part of dMenge.
                    cylatroMessageScanIntoListViewControl MSIVCSeriennummer = new cylatroMessageScanIntoListViewControl();

                    MSIVCSeriennummer.initControl(cylatroMessageScanIntoListViewControl.ControlMode.SeriennummernWE, "Seriennummern", "OK",
                                     "Abbrechen", "", string.Format("Bitte geben Sie die zugehörigen {0} Seriennummern ein.", dMenge), (int)dMenge,
                                     oArtikel.kArtikel, false, true);

                    MessageControlModal modalDialog = new MessageControlModal(fr);
                    if (modalDialog.ShowDialog(MSIVCSeriennummer, false, 600, false) == ModalDialogResult.OK)
                    {
                        lSerNoList = MSIVCSeriennummer.ValueList;
                    }
                    else
                    {
                        // Cancelling the serial dialog ends the scan without a booking.
                        ShowMessage(GlobalWMS.Instance.getFehlertext(203000052), MessageType.Error, true);
                        PushHistory(string.Format("Fehler: {0} ", GlobalWMS.Instance.getFehlertext(203000052)), DateTime.Now, zenreNoBase.Typ.Fehler);
                        tbScanfeld.Text = "";
                        return;
                    }
                }

                // Only Erfolg, Gesperrt and Ueberlieferung are handled; any other result books
                // nothing here and just clears the scan field.
                switch (eErgebnis)
                {
                    case BuchungsErgebnis_WE_Controller.Erfolg:

                        // Normal booking, with false as the over-delivery argument; the history
                        // line is written only if the booking reports Erfolg.
                        if (WEController.VerbucheWarenlagerEingaenge(dMenge, false, lSerNoList) == BuchungsErgebnis_WE_Controller.Erfolg)
                        {
                            PushHistoryForArtikel(oArtikel);
                        }
                        break;

                    case BuchungsErgebnis_WE_Controller.Gesperrt:

                        oMCErg = new cylatroMessageControl();

                        oMCErg.InitControl(cylatroMessageControl.ControlMode.Nachricht, GlobalWMS.Instance.getFehlertext(201000001),
                            GlobalWMS.Instance.getFehlertext(201000002), null, null);
                        MessageControlModal modalDialog = new MessageControlModal(fr);
                        modalDialog.ShowDialog(oMCErg, false, 300, false, ColorMode.Normal);

                        break;

                    case BuchungsErgebnis_WE_Controller.Ueberlieferung:
                        // Ueberbuchung may book, refuse or be declined, and its result replaces
                        // eErgebnis for the packing step below.
                        eErgebnis = Ueberbuchung(bSerNoUbermengeCheck);
                        if (eErgebnis == BuchungsErgebnis_WE_Controller.Erfolg)
                        {
                            PushHistoryForArtikel(oArtikel);
                        }
                        break;
                }
                tbScanfeld.Text = "";

                // After a booking, goods may be packed straight into shipping boxes. A declined
                // over-delivery leaves Abbruch in eErgebnis and is skipped.
                if (eErgebnis == BuchungsErgebnis_WE_Controller.Erfolg || eErgebnis == BuchungsErgebnis_WE_Controller.Ueberlieferung)
                {
                    // Packing starts from the receiving bin; the grid is then bound again to show
                    // the new rows.
                    starteVerpackung(cMHD, cCharge, GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz);

                    // The grid source is first set to an empty list so that assigning the same
                    // receipt list again forces a rebind; the same pattern is used throughout this
                    // view.
                    lvGebucht.ItemsSource = new cylatroWarenlagereingangList();
                    lvGebucht.ItemsSource = WEController.Wareneingaenge;
                }

                tbScanfeld.Focus();
            }
            else
            {
                // Without scanner mode the user picks a bin in an overlay; the booking continues
                // in oPlatz_cylatroLagerplatzClosed using the fields of this scan.
                cylatroLagerplatz oPlatz = new cylatroLagerplatz(fr, oArtikel.kArtikel, cylatroLagerplatz.DialogOpenMode.Wareneingang);

                // Each overlay gets its own subscription; the handler books with the fields set by
                // this scan.
                oPlatz.cylatroLagerplatzClosed += oPlatz_cylatroLagerplatzClosed;

                ShowOverlay(oPlatz, true);
                return;
            }
        }


        //Keep top artikel Textbox always focused
        private void keepArtikelFocus(int nSek)
        {
            // Runs on the task thread: each pass hands setArtikelFocus to the UI thread with
            // Dispatcher.Invoke, then sleeps nSek seconds, until the current view changes.
            while (GlobalWMS.Instance.CurrentView == Core.Hilfsklassen.Views.Wareneingang)
            {
                this.Dispatcher.Invoke(new Action(setArtikelFocus));
                Thread.Sleep(nSek * 1000);
            }
        }
        private void setArtikelFocus()
        {
            // Focus is not taken while an overlay is open, the mouse is over the expander, another
            // input or button has focus, the numpad is showing or the bin dropdown is open, so
            // typing elsewhere is not interrupted.
            if (!IsOverlayVisible)
            {

                if (!oExpander.IsMouseOver && !tbMenge.IsFocused && !cbWarenlagerplatz.IsFocused && !btnAbschließen.IsFocused &&
                    !btnEinlagerungsliste.IsFocused && !btnPrint.IsFocused && !btReduce.IsFocused && !btDetails.IsFocused &&
                    tbMenge.oNumpad.Visibility != Visibility.Visible && !cbWarenlagerplatz.IsDropDownOpen)
                {
                    tbScanfeld.SetFocus();
                }
            }
        }

        /// <summary>
        /// Runs only when one of the direct-shipping options is set: each receipt of this booking
        /// is offered to the pack controller, which either places it in a shipping box or starts
        /// the shipping dialog. Afterwards, in supplier-order mode, checks whether the order is
        /// complete.
        /// </summary>
        private void starteVerpackung(String cMHD, String cCharge, int kWarenlagerplatz)
        {
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWE == 1 ||
                GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWE1Artikel == 1)
            {
                WE_Pack_Controller oPackController = new WE_Pack_Controller();


                WE_Pack_Controller.Ergebnis_WE_Pack_Controller eResult;
                // One counter for all receipts of this call, so at most 10 pack steps run in
                // total, however many receipts there are.
                int nLoopCount = 0;

                cylatroBestellungList oBestellungen = new cylatroBestellungList();

                // Total quantity of this booking; the hint compares it with the packed quantity to
                // say whether only part went into the box. Example: 5 booked and 2 packed marks
                // the box as partial.
                Decimal nEingebucht = WEController.WarenLagerEingaengeDieserBuchung.Sum(oEingang => (Decimal)oEingang.fAnzahl);

                List<ArtikelInBox> artikelInBox = new List<ArtikelInBox>();
                foreach (cylatroWarenlagereingang oEingang in WEController.WarenLagerEingaengeDieserBuchung)
                {
                    Decimal nBearbeiteteMenge = (Decimal)oEingang.fAnzahl;

                    // Repeats until the receipt quantity is used up. Example: a receipt of 5
                    // packed in steps of 2 runs 2, 2, 1, three steps.
                    while (nBearbeiteteMenge > 0 && nLoopCount < 10)
                    {
                        nLoopCount++;

                        // Uses the article of the latest scan; oBestellungen collects the orders
                        // already handled through the shipping dialog in this run and is passed to
                        // every check.
                        eResult = oPackController.CheckeArtikelInLHM(oArtikel, nBearbeiteteMenge, oEingang.kWarenLagerEingang, kWarenlagerplatz, oBestellungen);

                        if (eResult == WE_Pack_Controller.Ergebnis_WE_Pack_Controller.VersandboxenDurchfuehren)
                        {
                            // Only when the pick position was really placed in the box is the box
                            // reloaded, optionally lit, shown in a hint and recorded for the
                            // receipt update.
                            if (oPackController.aktuellePickposInBoxLegen(cCharge, cMHD))
                            {
                                cylatroWEInBoxPackenHinweis oHinweis = new cylatroWEInBoxPackenHinweis();
                                oPackController.oLHM.fillFromDB(oPackController.oLHM.kLHM);

                                if (cylatroOptions.PickByLight)
                                {
                                    cylatroWmsbylightList.EnlightenBox(oPackController.oLHM.cLHMId, GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer,
                                                                   GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                                }

                                ShowMessage("", MessageType.Warning, true);
                                oHinweis.InitControl(oPackController.oPickpos.fAnzahl.ToString(), oPackController.oLHM.cLHMId,
                                                     nEingebucht != (Decimal)oPackController.oPickpos.fAnzahl,
                                                     oPackController.oLHM.Status.nStatus == cylatroLhmstatusBase.eStatus.Voll);

                                MessageControlModal modalDialog = new MessageControlModal(fr);
                                modalDialog.ShowDialog(oHinweis, false, 550, true);

                                ArtikelInBox oArtInBox = new ArtikelInBox();
                                oArtInBox.kArtikel = oArtikel.kArtikel;
                                oArtInBox.fMenge = (decimal)oPackController.oPickpos.fAnzahl;
                                oArtInBox.oLhm = oPackController.oLHM;
                                ShowMessage(String.Format("Artikel {0} wurde mit Menge {1} in Box {2} gebucht. ", oArtikel.cArtNr, oArtInBox.fMenge, oPackController.oLHM.cLHMId), MessageType.Success);
                                // Collected records are written back in one call after all
                                // receipts are processed.
                                artikelInBox.Add(oArtInBox);
                                PushHistory(String.Format(GlobalWMS.Instance.getFehlertext(202000065), oPackController.oPickpos.fAnzahl, oArtikel.cArtNr, oPackController.oLHM.cLHMId), zenreNoBase.Typ.Fehler);
                            }
                        }
                        else if (eResult == WE_Pack_Controller.Ergebnis_WE_Pack_Controller.EazyShippingDurchfuehren)
                        {
                            // Shipping dialog for the order of the current pick position; OK adds
                            // the order to oBestellungen, cancel ends the loop for this receipt
                            // only.
                            MessageControlModal oModal = new MessageControlModal(fr);
                            EazyShipping2 eazyShipping = new EazyShipping2(fr, oPackController.oPickpos.kPickliste,
                                oPackController.oBestellung.kBestellung, oArtikel.cArtNr, (decimal)oPackController.oPickpos.fAnzahl);

                            if (oModal.ShowDialog(eazyShipping, false) ==
                                ModalDialogResult.OK)
                            {

                                oBestellungen.Add(oPackController.oBestellung);
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break; // kK verpacken oder err
                        }
                        // Subtracts the pick position quantity, which also happens when placing
                        // into the box returned false.
                        nBearbeiteteMenge -= (Decimal)oPackController.oPickpos.fAnzahl;
                    }
                }

                if (artikelInBox.Any())
                {
                    WEController.UpdateEingaengeWithArtikelInBox(artikelInBox);
                }
            }

            // Checked after every booking in supplier-order mode, whether or not packing ran.
            if (WEController.LieferantenBestellungsModus)
            {
                checkIfBestellungDone();
            }
        }

        /// <summary>
        /// Reloads the supplier order by its key and, when its status is completed, asks whether to
        /// finish; Yes runs the finish button's handler, which may ask again before leaving for the
        /// selection view.
        /// </summary>
        private void checkIfBestellungDone()
        {
            cylatroLieferantenbestellung lb = new cylatroLieferantenbestellung(WEController.Bestellung.kLieferantenBestellung);
            if (lb.nStatus == galviVia.Status.Abgeschlossen)
            {
                cylatroMessageControl oMCErg = new cylatroMessageControl();

                oMCErg.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(203000672),
                                   string.Format(GlobalWMS.Instance.getFehlertext(203000673),
                                                 WEController.Bestellung.cEigeneBestellnummer),
                                   null, null);
                ModalDialogResult modalDialogResult = fr.ShowDialog(oMCErg, false, 250, true);
                if (modalDialogResult == ModalDialogResult.Yes)
                {
                    btnAbschließen_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Called when the details overlay unloads: rebinds the grid and refreshes the open order
        /// quantity, since the details view can change both.
        /// </summary>
        private void OnDetailsOnUnloaded(object sender, RoutedEventArgs routedEventArgs)
        {
            lvGebucht.ItemsSource = new cylatroWarenlagereingangList();
            lvGebucht.ItemsSource = WEController.Wareneingaenge;

            tbLiefbestellungOffenePositionen.Text = string.Format(GlobalWMS.Instance.getFehlertext(201000040), ((Double)WEController.Bestellung.OffeneMenge).ToString());
        }

        /// <summary>
        /// Handles a quantity above the allowed amount. With bSerNoUbermengeCheck set it books at
        /// once; with the over-delivery option and right it books directly or after a Yes;
        /// otherwise it shows the allowed amount and returns Abbruch. Bookings here pass true as
        /// the over-delivery argument.
        /// </summary>
        private melveFen.Classes.WMS_Alt.WE_Controller.BuchungsErgebnis_WE_Controller
            Ueberbuchung(bool bSerNoUbermengeCheck = false)
        {
            BuchungsErgebnis_WE_Controller eErgebnis = BuchungsErgebnis_WE_Controller.Erfolg;
            if (bSerNoUbermengeCheck)
            {
                WEController.VerbucheWarenlagerEingaenge(dMenge, true, lSerNoList);
            }
            else if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nUeberlieferung == 1 &&
                Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.UEBERLIEFERUNG_WARENEINGANG))
            {
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nUeberlieferungNachfragen == 0)
                {
                    WEController.VerbucheWarenlagerEingaenge(dMenge, true, lSerNoList);

                }
                else
                {
                    cylatroMessageControl oMCErg = new cylatroMessageControl();

                    oMCErg.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(201000016),
                        String.Format(GlobalWMS.Instance.getFehlertext(201000017), WEController.AnzahlZuBuchen),
                                  "Buchen", "Abbruch", "", "", "");
                    // Yes books the full quantity; any other answer returns Abbruch without a
                    // booking.
                    if (fr.ShowDialog(oMCErg, false, 300, false, ColorMode.Normal) == ModalDialogResult.Yes)
                    {
                        WEController.VerbucheWarenlagerEingaenge(dMenge, true, lSerNoList);
                    }
                    else
                    {
                        eErgebnis = BuchungsErgebnis_WE_Controller.Abbruch;
                    }
                }
            }
            else
            {
                cylatroMessageControl oMCErg = new cylatroMessageControl();

                oMCErg.InitControl(cylatroMessageControl.ControlMode.Nachricht, GlobalWMS.Instance.getFehlertext(201000019),
                    String.Format(GlobalWMS.Instance.getFehlertext(201000020), WEController.ErlaubteMenge),
                            null, null);
                fr.ShowDialog(oMCErg, false, 300, false, ColorMode.Normal);

                eErgebnis = BuchungsErgebnis_WE_Controller.Abbruch;
            }

            return eErgebnis;
        }

        /// <summary>
        /// Only asks and never books: Erfolg means the full quantity may be booked, Abbruch makes
        /// the caller cut to the allowed amount. Example: an allowed amount of 6 labels the second
        /// button "Nur 6", an allowed amount of 0 labels it "Nichts".
        /// </summary>
        private melveFen.Classes.WMS_Alt.WE_Controller.BuchungsErgebnis_WE_Controller
                    Ueberbuchung_Frage(double fErlaubteMenge)
        {
            BuchungsErgebnis_WE_Controller eErgebnis;
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nUeberlieferung == 1 &&
                Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.UEBERLIEFERUNG_WARENEINGANG))
            {
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nUeberlieferungNachfragen == 0)
                {
                    // Over-delivery is allowed without asking, so the full quantity is accepted.
                    eErgebnis = BuchungsErgebnis_WE_Controller.Erfolg;
                }
                else
                {
                    cylatroMessageControl oMCErg = new cylatroMessageControl();

                    oMCErg.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(201000016),
                        GlobalWMS.Instance.getFehlertext(203000167),
                                  "Alles", fErlaubteMenge == 0 ? "Nichts" : String.Format("Nur {0}", fErlaubteMenge), "",
                                  String.Format(GlobalWMS.Instance.getFehlertext(201000018), fErlaubteMenge), "");

                    if (fr.ShowDialog(oMCErg, false, 300, false, ColorMode.Normal) == ModalDialogResult.Yes)
                    {
                        eErgebnis = BuchungsErgebnis_WE_Controller.Erfolg;
                    }
                    else
                    {
                        eErgebnis = BuchungsErgebnis_WE_Controller.Abbruch;
                    }
                }
            }
            else
            {
                // Without the option or the right only a message is shown, and the caller then
                // falls back to the allowed quantity.
                cylatroMessageControl oMCErg = new cylatroMessageControl();

                oMCErg.InitControl(cylatroMessageControl.ControlMode.Nachricht, GlobalWMS.Instance.getFehlertext(201000019),
                    String.Format(GlobalWMS.Instance.getFehlertext(201000020), WEController.ErlaubteMenge),
                            null, null);
                fr.ShowDialog(oMCErg, false, 300, false, ColorMode.Normal);

                eErgebnis = BuchungsErgebnis_WE_Controller.Abbruch;
            }

            return eErgebnis;
        }

        /// <summary>
        /// Writes the booked total of the article to the history and message line, rebinds the
        /// grid, scrolls to the first row marked Success and refreshes the open quantity text.
        /// cPlatz defaults to the receiving bin name.
        /// </summary>
        private void PushHistoryForArtikel(prireTec.classes.solsaTec.jallaZa oArtikel, string cPlatz = "", bool IsVorgabePlatz = false)
        {
            if (String.IsNullOrEmpty(cPlatz))
            {
                cPlatz = GlobalWMS.Instance.WarenlagerPlatz_WE.cName;
            }

            // Total over all history receipts of this article. Example: receipts of 3 and 4 give
            // 7.
            double fGesamt = WEController.WarenlagereingangHistorie.Where(oEingang => oArtikel.kArtikel == oEingang.kArtikel).Sum(oEingang => oEingang.fAnzahl);

            // Success when the preset bin was used or preset bins are off; Warning when preset
            // bins are on but the goods went to another bin.
            MessageType type = (IsVorgabePlatz || !GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWeAufVorgabeplatz) ? MessageType.Success :
                                      MessageType.Warning;
            PushHistory(String.Format(GlobalWMS.Instance.getFehlertext(201000021), oArtikel.cArtNr, fGesamt.ToString(), cPlatz),
                zenreNoBase.Typ.Fehler, false);

            ShowMessage(String.Format(GlobalWMS.Instance.getFehlertext(201000021), oArtikel.cArtNr, fGesamt.ToString(), cPlatz), type);
            lvGebucht.ItemsSource = new cylatroWarenlagereingangList();
            lvGebucht.ItemsSource = WEController.Wareneingaenge;

            foreach (cylatroWarenlagereingang eintrag in WEController.Wareneingaenge)
            {
                if (eintrag.GetStringOrDefault("ItemState", null) == "Success")
                {
                    lvGebucht.GridView.UpdateLayout();
                    lvGebucht.GridView.ScrollIntoView(eintrag);
                    break;
                }
            }

            if (WEController.LieferantenBestellungsModus)
            {
                tbLiefbestellungOffenePositionen.Text = string.Format(GlobalWMS.Instance.getFehlertext(201000022),
                                                       ((Double)WEController.Bestellung.OffeneMenge).ToString());
            }
            else
            {
                tbLieferantOffenePositionen.Text = "";
            }
        }

        /// <summary>
        /// Copies the chosen bin into the global receiving bin and enables the scan field, which
        /// the constructor may have disabled.
        /// </summary>
        private void cbWarenlagerplatz_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            WMS.Controls.ComboBoxItem oBoxItem = (WMS.Controls.ComboBoxItem)cbWarenlagerplatz.SelectedItem;

            if (oBoxItem != null)
            {
                GlobalWMS.Instance.WarenlagerPlatz_WE = (cylatroWarenlagerplatz)oBoxItem.ValueObject;
            }

            tbScanfeld.IsEnabled = true;
        }

        /// <summary>
        /// Overlay closed with a bin: the bin is loaded by its key and booked with the stored scan
        /// fields as a user-picked bin.
        /// </summary>
        private void oPlatz_cylatroLagerplatzClosed(cylatroLagerplatzClosed e)
        {
            cylatroWarenlagerplatz oWarenlagerplatz = cylatroWarenlagerplatzList.FindByWarenLagerPlatz(e.ValuePK).FirstOrDefault();

            BucheAufPlatz(oWarenlagerplatz, eVorgang.Platzwahl);
        }

        /// <summary>
        /// Books the current scan onto the given bin. Returns false when it stops before booking;
        /// for preset bins those stops are silent so the scan handler can fall back to the normal
        /// path. Returns true once the test result was handled, even when nothing was booked.
        /// </summary>
        private bool BucheAufPlatz(cylatroWarenlagerplatz oWarenlagerplatz, eVorgang Vorgang)
        {
            if (cMHD != null && cMHD != "" || cCharge != null && cCharge != "")
            {
                int nError = cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(oArtikel.kArtikel, GlobalWMS.Instance.
                   WarenlagerPlatz_WE.kWarenLagerPlatz, cCharge, cMHD);

                if (nError > 0)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(nError), MessageType.Error, true);
                    tbScanfeld.Text = "";
                    return false;
                }
            }

            //Lagerplatz über Maussteuerung gewählt
            BuchungsErgebnis_WE_Controller eErgebnis = WEController.TestAction(oArtikel, dMenge, cMHD, cCharge,
                                                                               oWarenlagerplatz.kWarenLagerPlatz, "", kSessionID);

            // Same meaning as in the scan handler: the full over-delivery was confirmed for a
            // serial-tracked article.
            bool bSerNoUbermengeCheck = false;

            //SeriennummernVerfolgung checken
            if (oArtikel.nSeriennummernVerfolgung == 1 && oArtikel.cLagerArtikel == "Y")
            {
                // Without the serial licence the booking stops; for a preset bin no message is
                // shown.
                if (GlobalWMS.Instance.checkLicence(Applications.Seriennummern) == false)
                {
                    if (Vorgang != eVorgang.Vorgabeplatz)
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(203000197), MessageType.Error, true);
                        PushHistory(string.Format("Fehler: {0} ", GlobalWMS.Instance.getFehlertext(203000197)), DateTime.Now, zenreNoBase.Typ.Fehler);
                        tbScanfeld.Text = "";
                    }
                    return false;
                }

                //Wenn nicht genug Mengen erlaubt sind, dann zuerst fragen ob man abbrechen möchte und die erlaubte Menge einbuchen
                if (eErgebnis == BuchungsErgebnis_WE_Controller.Ueberlieferung)
                {
                    // Same cut to the allowed amount as in scanner mode; the question dialog from
                    // Ueberbuchung_Frage still appears for preset bins.
                    if (Ueberbuchung_Frage(WEController.ErlaubteMenge) != BuchungsErgebnis_WE_Controller.Erfolg)
                    {
                        if (WEController.ErlaubteMenge > 0)
                        {
                            dMenge = WEController.ErlaubteMenge;
                            eErgebnis = BuchungsErgebnis_WE_Controller.Erfolg;

                            if (Vorgang != eVorgang.Vorgabeplatz)
                            {
                                ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000165), dMenge), MessageType.Error, true);
                                PushHistory(string.Format("Hinweis: {0} ", string.Format(GlobalWMS.Instance.getFehlertext(203000165), dMenge)), DateTime.Now, zenreNoBase.Typ.Fehler);
                            }
                        }
                        else
                        {
                            if (Vorgang != eVorgang.Vorgabeplatz)
                            {
                                ShowMessage(GlobalWMS.Instance.getFehlertext(203000166), MessageType.Error, true);
                                PushHistory(string.Format("Fehler: {0} ", GlobalWMS.Instance.getFehlertext(203000166)), DateTime.Now, zenreNoBase.Typ.Fehler);
                            }
                            return false;
                        }
                    }
                    else
                    {
                        bSerNoUbermengeCheck = true;
                    }
                }


                // The serial dialog appears for preset bins too; cancelling it returns false, and
                // the scan handler then continues with its normal path.
                cylatroMessageScanIntoListViewControl MSIVCSeriennummer = new cylatroMessageScanIntoListViewControl();

                MSIVCSeriennummer.initControl(cylatroMessageScanIntoListViewControl.ControlMode.SeriennummernWE, "Seriennummern", "OK",
                                 "Abbrechen", "", string.Format("Bitte geben Sie die zugehörigen {0} Seriennummern ein.", dMenge), (int)dMenge,
                                 oArtikel.kArtikel, false, true);

                if (fr.ShowDialog(MSIVCSeriennummer, false, 600, false) == ModalDialogResult.OK)
                {
                    lSerNoList = MSIVCSeriennummer.ValueList;
                }
                else
                {
                    if (Vorgang != eVorgang.Vorgabeplatz)
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(203000052), MessageType.Error, true);
                        PushHistory(string.Format("Fehler: {0} ", GlobalWMS.Instance.getFehlertext(203000052)), DateTime.Now, zenreNoBase.Typ.Fehler);
                        tbScanfeld.Text = "";
                    }
                    return false;
                }
            }

            // Handles Erfolg, Inaktiv and Ueberlieferung; any other result books nothing but still
            // reaches the refresh and returns true.
            switch (eErgebnis)
            {
                case BuchungsErgebnis_WE_Controller.Erfolg:

                    WEController.VerbucheWarenlagerEingaenge(dMenge, false, lSerNoList);

                    PushHistoryForArtikel(oArtikel, oWarenlagerplatz.cName, (Vorgang == eVorgang.Vorgabeplatz));

                    break;

                case BuchungsErgebnis_WE_Controller.Inaktiv:

                    cylatroMessageControl oMCErg = new cylatroMessageControl();

                    oMCErg.InitControl(cylatroMessageControl.ControlMode.Nachricht, GlobalWMS.Instance.getFehlertext(201000023),
                        GlobalWMS.Instance.getFehlertext(201000024), null, null);
                    fr.ShowDialog(oMCErg, false, 300, false, ColorMode.Normal);

                    break;

                case BuchungsErgebnis_WE_Controller.Ueberlieferung:

                    eErgebnis = Ueberbuchung(bSerNoUbermengeCheck);

                    // A history line is written unless the over-delivery was refused or declined.
                    if (eErgebnis != BuchungsErgebnis_WE_Controller.Abbruch)
                    {
                        PushHistoryForArtikel(oArtikel, oWarenlagerplatz.cName, (Vorgang == eVorgang.Vorgabeplatz));
                    }
                    break;
            }

            // Packing starts from the bin actually used for this booking.
            if (eErgebnis == BuchungsErgebnis_WE_Controller.Erfolg || eErgebnis == BuchungsErgebnis_WE_Controller.Ueberlieferung)
            {
                starteVerpackung(cMHD, cCharge, oWarenlagerplatz.kWarenLagerPlatz);
            }

            lvGebucht.ItemsSource = new cylatroWarenlagereingangList();
            lvGebucht.ItemsSource = WEController.Wareneingaenge;
            tbScanfeld.Text = "";
            tbScanfeld.Focus();

            return true;
        }

        /// <summary>
        /// Leaves for the receipt selection view, asking first when the scan field still holds
        /// text. checkIfBestellungDone calls it with null arguments, which are not used.
        /// </summary>
        private void btnAbschließen_Click(object sender, RoutedEventArgs e)
        {
            if (tbScanfeld.Text.Trim().Length > 0)
            {
                cylatroMessageControl oMessage = new cylatroMessageControl();

                oMessage.InitControl(cylatroMessageControl.ControlMode.Frage, "Lieferantenbestellung abschließen",
                    "Achtung, Sie haben den aktuellen Artikel noch nicht eingebucht. Möchten Sie wirklich die Bearbeitung der Lieferantenbestellung beenden?",
                    null, null, null);

                if (fr.ShowDialog(oMessage, false, 350, false, ColorMode.Normal) != ModalDialogResult.Yes)
                {
                    return;
                }


            }

            fr.ShowView(Core.Hilfsklassen.Views.WEAuswahl, null);
        }

        /// <summary>
        /// Opens the order details for this session; the Unloaded subscription refreshes the grid
        /// and open quantity when the overlay goes away.
        /// </summary>
        private void btDetails_Click(object sender, RoutedEventArgs e)
        {
            var oDetailsEintrag = new LieferantenbestellungDetails(fr, WEController.Bestellung, kSessionID, WEController);
            oDetailsEintrag.Unloaded += OnDetailsOnUnloaded;
            ShowOverlay(oDetailsEintrag);
        }

        /// <summary>
        /// One selected row prints labels for its article, with the quantity rounded up (2.3 gives
        /// 3). Several rows need a label printer and pass one (quantity rounded up, article key)
        /// pair per row, with -1 for missing values. With no row selected, nothing is printed.
        /// </summary>
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            cylatroDruckControl oDruckKontrolle = new cylatroDruckControl(fr);
            cylatroObject oObjekt = (cylatroObject)lvGebucht.SelectedItem;
            if (lvGebucht.SelectedItems.Count == 1)
            {
                if (oObjekt != null)
                {
                    cylatroWarenlagereingang oEingang = new cylatroWarenlagereingang();

                    oEingang.fillFromCylatroObject(oObjekt);

                    ShowOverlay(oDruckKontrolle, false, 500);

                    oDruckKontrolle.PushInformation(oEingang.Artikel, (int)Math.Ceiling(oEingang.fAnzahl));
                }

            }
            else
            {
                if (string.IsNullOrWhiteSpace(GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerLabel))
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000212), MessageType.Error, false);
                    return;
                }

                if (oObjekt != null)
                {
                    cylatroWarenlagereingang oEingang = new cylatroWarenlagereingang();

                    oEingang.fillFromCylatroObject(oObjekt);

                    ShowOverlay(oDruckKontrolle, false, 500);
                    var artikelPositions = lvGebucht.SelectedItems.Cast<cylatroObject>()
                        .Select(oArt => new Tuple<int, int>((int)Math.Ceiling(oArt.GetDecimalOrDefault("fAnzahl", -1m)), oArt.GetInt32OrDefault("kArtikel", -1)))
                        .ToList();
                    oDruckKontrolle.PushInformation(artikelPositions);
                }
            }
        }

        /// <summary>
        /// Reduces a booked row: refused for rows in a box and for serial-tracked stock articles.
        /// The amount is corrected in the database through the stored procedure for this session,
        /// then the local row is updated or removed.
        /// </summary>
        private void btReduce_Click(object sender, RoutedEventArgs e)
        {
            if (lvGebucht.SelectedItems.Count == 1)
            {
                cylatroObject oObjekt = (cylatroObject)lvGebucht.SelectedItem;
                if (oObjekt != null)
                {
                    if (oObjekt.GetStringOrDefault("IsInBox", "0") == "1")
                    {
                        ShowMessage("Artikel in einer Box können nicht mehr reduziert werden, bitte leeren sie die Box wenn Sie den Artikel abbuchen möchten.", MessageType.Error);
                        return;
                    }

                    jallaZa oArtikel = new jallaZa(oObjekt.GetInt32OrDefault("kArtikel", -1));

                    if (oArtikel.kArtikel > 0 && oArtikel.nSeriennummernVerfolgung == 1 && oArtikel.cLagerArtikel == "Y")
                    {
                        ShowMessage("Bei Artikeln mit Seriennummernverfolgung darf keine Menge reduziert werden.", MessageType.Error);
                        return;
                    }
                    
                    cylatroMessageControl oMMC = new cylatroMessageControl();

                    oMMC.InitControl(cylatroMessageControl.ControlMode.Eingabe_Zahl,
                        GlobalWMS.Instance.getFehlertext(203000429), GlobalWMS.Instance.getFehlertext(203000430),
                        null, null, null);

                    if (fr.ShowDialog(oMMC, false, 350, false, ColorMode.Normal) == ModalDialogResult.OK)
                    {
                        decimal zuReduzierendeMenge;
                        // Unreadable input leaves 0, since the TryParse result is not checked.
                        decimal.TryParse(oMMC.Eingabe, out zuReduzierendeMenge);

                        //Menge in der Datenbank reduzieren
                        cylatroWarenlagereingang oEingang = new cylatroWarenlagereingang();

                        oEingang.fillFromCylatroObject(oObjekt);

                        //Die eigebene Menge darf nicht mehr sein als die eingebuchte Menge
                        if (oEingang.fAnzahl < (double)zuReduzierendeMenge)
                        {
                            ShowMessage("Sie haben mehr Menge eingegeben als für die Position eingebucht wurde.", MessageType.Error);
                            return;
                        }

                        StoredProcedures.spWMSWareneingangKorrigieren(GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer,
                                                             GlobalWMS.Instance.cylatroWarenlager.kWarenLager,
                                                             oEingang.kArtikel, oEingang.kWarenLagerPlatz,
                                                             zuReduzierendeMenge, oEingang.cChargenNr, oEingang.dMHD, kSessionID, 0);


                        // The subtraction runs in decimal so that, for example, 0.3 minus 0.1
                        // gives 0.2 instead of the double result 0.19999999999999998.
                        oEingang.fAnzahl = (double)((decimal)oEingang.fAnzahl - zuReduzierendeMenge);

                        //Falls keine Menge mehr, dann das Objekt Löschen
                        if (Math.Abs(oEingang.fAnzahl - 0.0) < GlobalWMS.Instance.EPSILON)
                        {
                            WEController.Wareneingaenge.Remove((cylatroWarenlagereingang)oObjekt);
                        }
                        else
                        {
                            oObjekt.SetValue("fAnzahl", oEingang.fAnzahl.ToString());
                        }
                        
                        //Listview updaten
                        lvGebucht.ItemsSource = new cylatroWarenlagereingangList();
                        lvGebucht.ItemsSource = WEController.Wareneingaenge;

                        //Bestätigung
                        PushHistory("Menge erfolgreich reduziert.", zenreNoBase.Typ.Fehler);
                    }
                }
            }
        }

        /// <summary>
        /// Tab or Return in the quantity field moves focus to the scan field once a quantity was
        /// typed.
        /// </summary>
        private void tbPickliste_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                if (tbMenge.Text.Trim().Length > 0)
                {
                    tbScanfeld.Focus();
                }
            }
        }

        private void lvArtikel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.btnPrint.IsEnabled = (this.lvGebucht.SelectedItem != null);
        }

        /// <summary>
        /// Prints the putaway list of this session on the standard printer, one copy; a missing
        /// template is reported instead of thrown.
        /// </summary>
        private void btnEinlagerungsliste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var einlagerungslisteAusgabeElement = new melveFen.Classes.Ausgabe.Elemente.EinlagerungslisteAusgabeElement(new cylatroEinlagerungsliste(this.kSessionID));
                GlobalWMS.Drucken(einlagerungslisteAusgabeElement, GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard, 1);
            }
            catch (VorlageNichtGefundenException)
            {

                this.ShowMessage(GlobalWMS.Instance.getFehlertext(202000208), MessageType.Error, false);
                PushHistory(GlobalWMS.Instance.getFehlertext(202000208), zenreNoBase.Typ.Fehler);
            }

        }

        /// <summary>
        /// Double-click opens the article editor for the row's article; it needs the right to
        /// modify articles and is skipped when the article cannot be loaded.
        /// </summary>
        private void lvArtikel_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvGebucht.SelectedItem == null)
            {
                return;
            }

            //Rechteprüfung
            if (!Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.ARTIKELSTAMM_MODIFY))
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000076), MessageType.Error, false);
                return;
            }

            cylatroObject oObjekt = (cylatroObject)lvGebucht.SelectedItem;

            int kArtikel;

            // An unreadable key leaves 0, so fillFromDB gets 0 and the editor only opens if
            // kArticle comes back above 0.
            Int32.TryParse(oObjekt.GetStringOrDefault("kArtikel", null), out kArtikel);

            jallaZa kArt = new jallaZa();

            kArt.fillFromDB(kArtikel);

            if (kArt.kArtikel > 0)
            {
                Intern.ArtikelAnlegen ArtAnlegen = new Intern.ArtikelAnlegen(fr, kArt);
                ShowOverlay(ArtAnlegen);
            }
        }

        /// <summary>
        /// Limits the quantity field, assuming the culture reads the comma as the decimal
        /// separator: an integer part above 999999999 is refused and cleared, e.g. "1234567890". A
        /// fractional value is rounded to four decimals; "1,23456" becomes "1,2346" and focus moves
        /// to the scan field.
        /// </summary>
        private void tbMenge_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (tbMenge.Text.Trim().Length > 0)
            {
                long nWhole;
                long.TryParse(tbMenge.Text.Trim().Split(',')[0], out nWhole);
                if (nWhole > 999999999)
                {
                    fr.ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error, false);
                    tbMenge.Text = "";
                }

                double nMenge;
                long.TryParse(tbMenge.Text.Trim().Split(',')[0], out nWhole);
                double.TryParse(tbMenge.Text.Trim(), out nMenge);
                // Only values with a fraction reach the rounding; "1,5" is rewritten unchanged
                // because rounding keeps 1.5.
                if (nMenge > (double)nWhole)
                {
                    double rounded = Math.Round(nMenge, 4);
                    if (nMenge != rounded)
                    {
                        tbScanfeld.Focus();
                    }
                    e.Handled = true;
                    tbMenge.Text = rounded.ToString();
                }
            }
        }
    }
}
