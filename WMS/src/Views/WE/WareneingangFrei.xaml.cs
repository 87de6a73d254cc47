/*
 * Drives a free goods-receipt screen: each scan runs PerformSearch, which resolves an article and
 * collects quantity, best-before date, batch and serial numbers through modal dialogs. It then
 * books the receipt in one of three ways: onto a preset place from the article options, onto a
 * place chosen in an overlay whose close event calls BucheAufPlatz, or straight onto the global
 * receipt place in scanner mode. The fields oArtikel, cMHD, cCharge and lSerNoList carry the
 * pending receipt between these steps, and ShowData clears part of them and reloads the list.
 * Every booking carries a session id drawn once in the constructor, and the list query, quantity
 * reduction and put-away list print all filter by it. A background task keeps pulling focus back
 * to the scan field while this view is current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using melveFen.Classes;
using melveFen.Classes.WMS_Alt;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Classes.Rechteverwaltung;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Controller;
using WMS.Core.Hilfsklassen;
using WMS.Views.WA;
using WMS.Views.Intern;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using prireTec.classes.virtualDBClasses;
using prireTec.Exceptions;
using ComboBoxItem = WMS.Controls.ComboBoxItem;
using ProtokollTyp = prireTec.classes.solsaTec.zenreNoBase.Typ;

namespace WMS.Views.WE
{
    /// <summary>
    /// Interaktionslogik für WareneingangFrei.xaml
    /// </summary>
    public partial class WareneingangFrei : BaseView, System.ComponentModel.INotifyPropertyChanged
    {
        private string _cSessionAnzeige = "";
        /// <summary>
        /// Drawn once in the constructor and passed to every booking, so loadWareneingaenge,
        /// btReduce_Click and the put-away list only see receipts made from this screen instance.
        /// </summary>
        private readonly int SessionID;

        private string _cBenutzer;

        /// <summary>
        /// Article of the receipt in progress; PerformSearch sets it and ShowData clears it, so
        /// BucheAufPlatz books nothing once it is null.
        /// </summary>
        private prireTec.classes.solsaTec.jallaZa oArtikel;
        private string cCharge = "";
        private string cMHD = "";
        /// <summary>
        /// Serial numbers captured for the current scan; a non-empty list makes the booking pass
        /// bLagerArtikel as false and triggers schreibeSeriennummern afterwards.
        /// </summary>
        private List<string> lSerNoList = new List<string>();
        /// <summary>
        /// Resolves scanned codes to articles in PerformSearch; Reload swaps in a new instance.
        /// </summary>
        private ArtikelSpeicher oArtikelSpeicher = new ArtikelSpeicher(true);
        /// <summary>
        /// Tells BucheAufPlatz how the place was found: Platzwahl comes from the place dialog,
        /// Vorgabeplatz from the article's preset place, which silences place errors and changes
        /// the message type in ShowData.
        /// </summary>
        private enum eVorgang
        {
            Platzwahl = 1,
            Vorgabeplatz = 2
        }

        public WareneingangFrei(MainView oMain)
            : base(oMain)
        {
            InitializeComponent();

            lvWareneingang2.ConfigurationElementId = 365;

            btReduce.Text = GlobalWMS.Instance.getFehlertext(203000432);
            btReduce.ToolTip = GlobalWMS.Instance.getFehlertext(203000433);

            // Without receipt rights the reduce button is marked with PermissionNeeded rather than
            // having its visibility changed.
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.WARENEINGANG))
            {
                btReduce.PermissionNeeded = true;
            }

            //Soll neuer Artikel button enabled werdem?
            btnNeuerArtikel.Visibility = GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWENeuenArtikelAnlegen == 1 ? Visibility.Visible : Visibility.Collapsed;

            // Making the picker visible is what lets cGeliefertAm return its text; the date starts
            // at today.
            dtpLieferscheinDate.Visibility = Visibility.Visible;
            dtpLieferscheinDate.SelectedDate = DateTime.Now;
            dtpLieferscheinDate.Text = "Lieferdatum auswählen";

            //wenn kein Admin, dann Neu Button auf disabled setzen
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.ARTIKELVERWALTUNG))
            {
                btnNeuerArtikel.PermissionNeeded = true;
            }

            //oVerfallsdatumsliste anzeigen oder nicht?
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD == 0)
            {
                // The best-before, batch and open-order columns are each hidden when their
                // warehouse option is off, so the grid shows only the data the warehouse records.
                lvWareneingang2.HideHeader("dMHD");
            }

            //oChargenliste anzeigen oder nicht?
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 0)
            {
                lvWareneingang2.HideHeader("cChargenNr");
            }

            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWEOffeneBestellungsmengenZeigen == 0)
            {
                lvWareneingang2.HideHeader("fAnzahlOffen");
            }

            // This second visibility assignment is the one that takes effect, so with the option
            // off the button is Hidden and keeps its layout space.
            btnNeuerArtikel.Visibility = GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWENeuenArtikelAnlegen == 1 ? Visibility.Visible : Visibility.Hidden;
            tbMenge.Text = "";
            // Printing stays off until a row is selected in lvWareneingang2_SelectionChanged.
            btnPrint.IsEnabled = false;

            //Eigene Session-ID ermitteln
            prireTec.classes.solsaTec.cylatroWarenlagereingang oWEEingang = new prireTec.classes.solsaTec.cylatroWarenlagereingang();
            // Only the new session id is taken from this object; the object itself is not kept.
            SessionID = oWEEingang.SessionID_New;


            // Goes through the property setter so bindings get a change notification.
            cBenutzer = GlobalWMS.Instance.AngemeldeterBenutzer.cName;
            
            lvWareneingang2.Initialize("", "", 120, true, System.ComponentModel.ListSortDirection.Ascending);

            // Scanner mode: the combo box is filled with the receipt places of the warehouse and
            // the place already stored in GlobalWMS is preselected.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nUseScannerImWE == 1)
            {
                prireTec.classes.solsaTec.cylatroWarenlagerplatzList oWE_Plaetzelist = new prireTec.classes.solsaTec.cylatroWarenlagerplatzList();
                oWE_Plaetzelist.FillWMS_WE_Plaetze(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nBesondereWEPlaetze);
                // Each item keeps the place key as its string value and the place object itself as
                // ValueObject, which cbWarenlagerplatz_SelectionChanged reads back.
                var cbi = from oWE_Plaetze in oWE_Plaetzelist select new ComboBoxItem(oWE_Plaetze.cName, oWE_Plaetze.kWarenLagerPlatz.ToString(), oWE_Plaetze);
                foreach (ComboBoxItem elem in cbi)
                {
                    cbWarenlagerplatz.Items.Add(elem);
                    if (elem.Value == GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz.ToString())
                    {
                        cbWarenlagerplatz.SelectedItem = elem;
                    }
                }
                // Subscribed only after filling, so the preselection above does not run the
                // handler and overwrite the global place.
                cbWarenlagerplatz.SelectionChanged += cbWarenlagerplatz_SelectionChanged;


                // In scanner mode the put-away list button is collapsed; otherwise it is shown in
                // the else branch.
                btnEinlagerungsliste.Visibility = Visibility.Collapsed;

                //Pruefen, ob in GlobalWMS schon ein Platz gesetzt wurde; falls nicht: Lokale aus GUI setzen
                if (GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz == 0 || cbWarenlagerplatz.SelectedItem == null || string.IsNullOrWhiteSpace(cbWarenlagerplatz.Text))
                {
                    //Ist ein Platz (vom Arbeitsplatz) vorbelegt aber noch nicht in GlobalWMS gesetzt?
                    if (GlobalWMS.Instance.ArbeitsplatzInfos.LocalWePlatz == 0 && GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz > 0)
                    {
                        // Reached when the global place is missing or not among the listed items;
                        // if GlobalWMS has a place but the workstation has none, it is copied to
                        // the workstation, persisted, and the screen stays usable.
                        GlobalWMS.Instance.ArbeitsplatzInfos.LocalWePlatz = GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz;
                        GlobalWMS.Instance.ArbeitsplatzInfos.speicherInRegistryOrFile();
                    }
                    else
                    {
                        // Otherwise the user is asked to choose a place and scanning is disabled
                        // until cbWarenlagerplatz_SelectionChanged enables it again; the early
                        // return also skips the initial focus and the focus task below.
                        cylatroMessageControl oMsg = new cylatroMessageControl();
                        oMsg.InitControl(cylatroMessageControl.ControlMode.Hinweis, GlobalWMS.Instance.getFehlertext(203000674), GlobalWMS.Instance.getFehlertext(203000675), null, null, "", "", "");
                        oMain.ShowDialog(oMsg, false, 250, true);
                        tbScanfeld.IsEnabled = false;        //Scannen nicht möglich, wenn noch kein Platz definiert ist
                        return;
                    }
                }
            }
            else
            {
                btnEinlagerungsliste.Visibility = Visibility.Visible;
            }

            //Warenlagerplatzauswahl nicht ausblenden, wenn keine händische Auswahl möglich ist aber Auswahl vom Scanner kommen kann
            if (cbWarenlagerplatz.Items.Count == 1 || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nUseScannerImWE == 0)
            {
                // With a single place there is nothing to choose, and without scanner mode the
                // place is picked per booking in a dialog, so the combo box is hidden in both
                // cases.
                cbWarenlagerplatz.Visibility = Visibility.Hidden;
            }


            // The task started below runs keepArtikelFocus with a one-second interval until
            // another view becomes current.
            InitialFocus = tbScanfeld;
            //Immer Artikelfocus setzen, wenn kein anderes Steuerelement gerade den Focus hat
            Task.Factory.StartNew(() => keepArtikelFocus(1));
        }

        public string cBenutzer { get => _cBenutzer; set { _cBenutzer = value; OnPropertyChanged("cBenutzer"); } }
        public string cSessionAnzeige
        {
            get => _cSessionAnzeige;
            set { _cSessionAnzeige = value; OnPropertyChanged("cSessionAnzeige"); }
        }

        /// <summary>
        /// Quantity as typed in tbMenge; the setter writes back to tbMenge, which raises
        /// tbMenge_TextChanged.
        /// </summary>
        private double Menge
        {
            get
            {
                if (!string.IsNullOrEmpty(tbMenge.Text))
                {
                    // The parsed value is returned as it is, so an entered 0 reaches the zero
                    // check in PerformSearch.
                    cylatroLocalizer.TryParseDouble(tbMenge.Text, out var value); // wenn der einzubuchende Text eine Zahl ist, wird die Zahl genommen
                    return value;
                }
                // So a scan with an empty quantity field books one unit.
                return 1.0;         // wenn kein Text existiert, soll mit Menge=1 gebucht werden
            }
            set
            {
                tbMenge.Text = value.ToString();
            }
        }

        /// <summary>
        /// Any non-zero option value counts as scanner mode here.
        /// </summary>
        private bool UseScanner => GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nUseScannerImWE > 0;

        /// <summary>
        /// Returns empty while the box still shows its label text, so the placeholder is never
        /// booked as a comment; cLieferschein below follows the same rule.
        /// </summary>
        private string cKommentar
        {
            get
            {
                return tbKommentar.Text != tbKommentar.LabelText ? tbKommentar.Text : "";
            }
        }

        private string cLieferschein
        {
            get
            {
                return tbLieferschein.Text != tbLieferschein.LabelText ? tbLieferschein.Text : "";
            }
        }

        /// <summary>
        /// Date text of the picker only while it is visible; only the scanner path of PerformSearch
        /// passes it to the booking.
        /// </summary>
        private string cGeliefertAm
        {
            get
            {
                return dtpLieferscheinDate.Visibility == Visibility.Visible ? dtpLieferscheinDate.Text : "";
            }
        }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Replaces the article lookup so later scans use a new ArtikelSpeicher.
        /// </summary>
        public void Reload()
        {
            oArtikelSpeicher = new ArtikelSpeicher(true);
        }

        /// <summary>
        /// schreibt übergebene seriennummern in die Datenbank
        /// </summary>
        /// <param name="lSeriennummern"></param>
        /// <param name="kArtikel"></param>
        public void schreibeSeriennummern(List<string> lSeriennummern, int kArtikel)
        {
            // One stock row per serial number is built with the key of the current oArtikel and
            // the current warehouse, with all other keys and prices zero, and all rows are
            // inserted together after the loop.
            bririLiaList listLagerartikel = new bririLiaList();
            string serNoString = "";

            foreach (string s in lSeriennummern)
            {
                bririLia oLagerArtikel = new bririLia
                {
                    kLager = 0, 
                    kLagerOrt = 0, 
                    kArtikel = oArtikel.kArtikel, 
                    cSeriennr = s, 
                    fEK = 0, 
                    cBeschreibung1 = "", 
                    cBeschreibung2 = "", 
                    kBestellPos = 0,
                    kLieferscheinPos = 0,
                    kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager,
                    kLieferant = 0
                };

                listLagerartikel.Add(oLagerArtikel);
                // The numbers are also joined into a history text that is logged and restarted
                // once it exceeds 150 characters; e.g. with 16-character numbers each adds 18
                // characters, so every ninth number (162 characters) writes an entry.
                serNoString += s + ", ";

                if (serNoString.Length > 150)
                {
                    PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(202000071), serNoString), ProtokollTyp.WARNUNG, true);
                    serNoString = "";
                }

            }
            // Inserted once after the loop; whatever history text is left over is logged
            // afterwards.
            listLagerartikel.insertInDB();
            if (!string.IsNullOrEmpty(serNoString))
            {
                PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(202000071), serNoString), ProtokollTyp.WARNUNG, true);
            }
        }

        /// <summary>
        /// Reloads the list with this session's receipts, grouped per article, purchase price,
        /// best-before date, batch, place, comment and load carrier, then scrolls to the group
        /// holding the latest booking.
        /// </summary>
        public void loadWareneingaenge()
        {
            cylatroObjectList<cylatroObject> olist = new cylatroObjectList<cylatroObject>();
            // ItemState is 'Success' only for the group whose highest receipt key equals the
            // highest key of the whole session, i.e. the most recent booking; where the place type
            // key is 6 the place column shows 'BOX: ' plus the carrier id instead of the place
            // name.
            string strQuery = "SELECT tArtikel.kArtikel, tArtikelBeschreibung.cName, tArtikel.cArtNr, vGeliefert.fAnzahl, vGeliefert.dMHD, vGeliefert.cChargenNr, tArtikel.cBarcode, tEinheitSprache.cName cEinheit,\r\n" +
                              "vGeliefert.kWarenLagerPlatz,        \r\n" +
                              "CASE  WHEN twarenlagerplatztyp.kWarenLagerPlatzTyp = 6 THEN 'BOX: ' + vGeliefert.cLhmId ELSE  tWarenLagerPlatz.cName  END as cNameLagerPlatz, \r\n" +
                              "vGeliefert.cKommentar,CASE nMaxWE WHEN nMaxWEInsgesamt THEN 'Success' ELSE '' END as 'ItemState' ";
            // SessionID is an int formatted into both subqueries; names and units come from the
            // language marked as standard, and descriptions from platform 1.
            string join = string.Format(" FROM tArtikel\r\n                JOIN \r\n                (\r\n\t                SELECT tWarenLagerEingang.kArtikel, SUM(tWarenLagerEingang.fanzahlaktuell) AS fAnzahl, \r\n\t                tWarenLagerEingang.fEKEinzel, CAST(tWarenLagerEingang.dMHD as DateTime) AS dMHD, tWarenLagerEingang.cChargenNr, tWarenLagerEingang.kWarenLagerPlatz, tWarenLagerEingang.cKommentar, MAX(tWarenLagerEingang.kWarenlagerEingang) as nMaxWE,tlhm.klhm,tlhm.cLhmId\r\n\t                FROM tWarenLagerEingang\r\n                    left join tLhm on tlhm.klhm = tWarenLagerEingang.klhm\r\n\t                WHERE tWarenLagerEingang.kSessionID = {0}\r\n\t                GROUP BY tWarenLagerEingang.kArtikel, tWarenLagerEingang.fEKEinzel, tWarenLagerEingang.dMHD, tWarenLagerEingang.cChargenNr, tWarenLagerEingang.kWarenLagerPlatz, tWarenLagerEingang.cKommentar,tlhm.klhm,tlhm.cLhmId\r\n                ) vGeliefert ON tArtikel.kArtikel = vGeliefert.kArtikel\r\n                JOIN \r\n                (\r\n\t                SELECT  MAX(tWE2.kWarenlagerEingang) as nMaxWEInsgesamt\r\n\t                FROM tWarenlagerEingang tWE2\r\n\t                where tWE2.kSessionID = {0}\r\n                ) vAktuellerWE ON 1 = 1\r\n                JOIN tSpracheUsed ON 1 = 1 AND tSpracheUsed.nStandard = 1\r\n                JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1\r\n                LEFT JOIN tEinheitSprache ON tEinheitSprache.kEinheit = tArtikel.kVerkaufsEinheit AND tEinheitSprache.kSprache = tSpracheUsed.kSprache\r\n                JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = vgeliefert.kWarenLagerPlatz \r\n                JOIN twarenlagerplatztyp on twarenlagerplatztyp.kwarenlagerplatztyp = twarenlagerplatz.kwarenlagerplatztyp ", SessionID);
            string strOrder = " order by tArtikel.cArtNr";

            // Open order quantity per article: open amounts of positions with type 1 or 11 in
            // orders not fully delivered, minus amounts on pick list positions below status 40,
            // for articles without a bill of materials; it is joined left so articles without open
            // orders still appear.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWEOffeneBestellungsmengenZeigen == 1)
            {
                strQuery += " ,vOffeneBestellungen.fAnzahlOffen ";
                join += " LEFT JOIN \r\n" +
                        "\t                        ( select tBestellPos.tartikel_kartikel, SUM(isnull(Versand.vBestellPosLieferInfo.fAnzahlOffen,0)) - SUM(isnull(PickPosAnzahl.fReserviert,0)) as fAnzahlOffen\r\n\t\t                        from tBestellung   \r\n\t\t                        JOIN tBestellPos ON (tBestellPos.tBestellung_kBestellung = tbestellung.kBestellung and (tBestellpos.nType = 1  or tBestellpos.nType = 11))   \r\n\t\t                        JOIN Versand.vBestellPosLieferInfo ON Versand.vBestellPosLieferInfo.kBestellpos = tBestellpos.kBestellpos \r\n\t\t                        JOIN tArtikel ON tArtikel.kArtikel = tBestellPos.tArtikel_kArtikel AND ISNULL(tArtikel.kStueckliste,0) = 0   \r\n\t\t                        --Die Menge welche insgesamt Reserviert ist (Ab sTatus 40 gibts auch ne Lieferscheinpos)  \r\n\t\t                        LEFT JOIN (select tPicklistePos.kBestellpos, tPicklistePos.kArtikel, sum(fAnzahl) as fReserviert from tPicklistePos   \r\n\t\t\t\t\t                        WHERE tPicklistePos.nStatus < 40   \r\n\t\t\t\t\t                        GROUP BY tPicklistePos.kBestellpos, tPicklistePos.kArtikel) AS PickPosAnzahl ON (PickPosAnzahl.kBestellPos = tBestellPos.kBestellpos and PickPosAnzahl.kArtikel = tArtikel.kArtikel)   \r\n\t\t                        WHERE tBestellung.nKomplettAusgeliefert = 0\t\r\n\t\t                        group by tbestellpos.tartikel_kartikel\r\n\t\t                        )  vOffeneBestellungen ON vOffeneBestellungen.tartikel_kartikel = tArtikel.kArtikel ";
            }

            // The order clause is appended last because the optional join has to come before it.
            olist.fillListFromDB(strQuery + join + strOrder, MissingPropertiesMode.Ignore);
            lvWareneingang2.ItemsSource = olist;

            // Stops at the first 'Success' row; UpdateLayout runs first so the row can be scrolled
            // into view.
            foreach (var item in olist)
            {
                if (item.GetStringOrDefault("ItemState", null) == "Success")
                {
                    lvWareneingang2.GridView.UpdateLayout();
                    lvWareneingang2.GridView.ScrollIntoView(item);
                    break;
                }
            }
        }

        /// <summary>
        /// The handler is copied to a local first so that a subscriber removed between the null
        /// check and the call cannot cause a null invocation.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Runs on a worker thread: every nSek seconds it marshals setArtikelFocus to the UI
        /// thread, and it ends once GlobalWMS reports a different current view.
        /// </summary>
        private void keepArtikelFocus(int nSek)
        {
            while (GlobalWMS.Instance.CurrentView == WMS.Core.Hilfsklassen.Views.WareneingangFrei)
            {
                Dispatcher.Invoke(setArtikelFocus);
                System.Threading.Thread.Sleep(nSek * 1000);
            }
        }

        /// <summary>
        /// Pulls focus to the scan field only when no overlay is shown, the mouse is not over the
        /// expander, no input control or button has focus, the numpad is closed and the place
        /// drop-down is closed, so typing elsewhere is not interrupted.
        /// </summary>
        private void setArtikelFocus()
        {
            if (!IsOverlayVisible && !oExpander.IsMouseOver && !tbScanfeld.IsFocused && !tbMenge.IsFocused && !cbWarenlagerplatz.IsFocused && !btnNeuerArtikel.IsFocused && !btnEinlagerungsliste.IsFocused &&
                !btnPrint.IsFocused && !btReduce.IsFocused && tbMenge.oNumpad.Visibility != Visibility.Visible && !tbLieferschein.TextBox.IsFocused && !dtpLieferscheinDate.IsFocused && !tbKommentar.TextBox.IsFocused
                && !cbWarenlagerplatz.IsDropDownOpen)
            {
                tbScanfeld.SetFocus();    // Falls der Fokus nicht in einem definierten Feld liegt, dann setze ihn zurück. Durch das Prüfen ob ein Fokus gesetzt ist, ruckelt nichts. Schlimmsten Falls merkt es der Nutzer nicht.
            }
        }

        /// <summary>
        /// Runs only with one of the direct-shipping options on; it works through the booked
        /// quantity, letting WE_Pack_Controller assign it to pick positions round by round.
        /// </summary>
        private void starteVerpackung(prireTec.classes.solsaTec.cylatroWarenlagereingang oEingang, int kWarenlagerplatz, String cMHD, String cCharge)
        {

            if ((GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWE == 1
                        || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWADirektAusWE1Artikel == 1))
            {

                WE_Pack_Controller oWEPackController = new WE_Pack_Controller();
                int nAnzahlSchleifendurchlaeufe = 0;
                cylatroBestellungList oBestellListe = new cylatroBestellungList();

                decimal fMenge = (decimal)oEingang.fAnzahl;
                // Each round subtracts the quantity of the handled pick position; e.g. a receipt
                // of 10 with positions of 4 and 6 ends after two rounds, and the cap of ten rounds
                // ends the loop even if quantity remains.
                while (fMenge > 0 && nAnzahlSchleifendurchlaeufe < 10)
                {
                    nAnzahlSchleifendurchlaeufe++;
                    // oBestellListe collects the orders already handled by the shipping dialog and
                    // is passed into every round.
                    WE_Pack_Controller.Ergebnis_WE_Pack_Controller eErgebnis = oWEPackController.CheckeArtikelInLHM(oArtikel, fMenge, oEingang.kWarenLagerEingang, kWarenlagerplatz, oBestellListe);


                    if (eErgebnis == WE_Pack_Controller.Ergebnis_WE_Pack_Controller.VersandboxenDurchfuehren)
                    {
                        // Box branch: once the pick position is in the box, the carrier is
                        // reloaded and lit if pick-by-light is on. A modal hint then names the
                        // quantity and carrier, whether only part of the receipt went in, and
                        // whether the carrier is a parcel.
                        if (oWEPackController.aktuellePickposInBoxLegen(cCharge, cMHD))
                        {

                            cylatroWEInBoxPackenHinweis oHinweis = new cylatroWEInBoxPackenHinweis();
                            oWEPackController.oLHM.fillFromDB(oWEPackController.oLHM.kLHM);

                            if (cylatroOptions.PickByLight)
                            {
                                cylatroWmsbylightList.EnlightenBox(oWEPackController.oLHM.cLHMId, GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                            }
                            ShowMessage("", MessageType.Warning, true);

                            oHinweis.InitControl(oWEPackController.oPickpos.fAnzahl.ToString(), oWEPackController.oLHM.cLHMId, oWEPackController.oPickpos.fAnzahl != oEingang.fAnzahl, (oWEPackController.oLHM.Status.nStatus == cylatroLhmstatus.eStatus.Packstueck));

                            MessageControlModal oModalMsgHinweis = new MessageControlModal(fr);
                            oModalMsgHinweis.ShowDialog(oHinweis, false, 550, true);
                            PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(202000065), oWEPackController.oPickpos.fAnzahl, oArtikel.cArtNr, oWEPackController.oLHM.cLHMId), ProtokollTyp.WARNUNG, true);
                        }
                    }
                    else if (eErgebnis == WE_Pack_Controller.Ergebnis_WE_Pack_Controller.EazyShippingDurchfuehren)
                    {
                        // Shipping branch: a modal dialog is opened for the pick list, order,
                        // article number and quantity of the current pick position.
                        MessageControlModal oModalMsgHinweis = new MessageControlModal(fr);
                        EazyShipping2 oEazyShipping = new EazyShipping2(fr, oWEPackController.oPickpos.kPickliste, oWEPackController.oBestellung.kBestellung, oArtikel.cArtNr, (decimal)oWEPackController.oPickpos.fAnzahl);
                        if (oModalMsgHinweis.ShowDialog(oEazyShipping, false, 5000, true) != ModalUserControl.ModalDialogResult.OK)
                        {
                            //Wurde Too Much nicht bestätigt? Hier WE-Einlagerliste abbrechen!
                            return;
                        }

                        //Bestellungen auflisten für die EasyShipping schon durchlaufen wurde
                        oBestellListe.Add(oWEPackController.oBestellung);
                    }
                    else
                    {
                        //Rest der WE wird nicht Im LHM verpackt
                        return;
                    }
                    // Reached after either the box or the shipping branch, so both reduce the
                    // remaining quantity.
                    fMenge -= (decimal)oWEPackController.oPickpos.fAnzahl;
                }
            }
        }

        /// <summary>
        /// Handles one scan. It resolves the article, runs the checks and input dialogs, and then
        /// books on a preset place, through the place dialog or straight on the scanner place. The
        /// first check that fails returns.
        /// </summary>
        private void PerformSearch()
        {
            // Kept for the pack-barcode comparison further down, since several steps clear the
            // scan field before then.
            string cScannerEingabe = tbScanfeld.Text.Trim();

            // Best-before date, batch and serial numbers left from a previous scan are dropped
            // here.
            cCharge = "";
            cMHD = "";
            lSerNoList = new List<string>();

            //gesuchten Artikel ermitteln anhand des Barcodes
            oArtikel = oArtikelSpeicher.GetArtikelByScan(tbScanfeld.Text.Trim(), out jallaZaList oArtikelListe);


            // zusätzlich Artikelliste durch Gebinde / Barcode durchsuchen, wird bei "Barcode = " nicht gefunden
            if (oArtikel != null || oArtikelListe != null)
            {
                //Prüfung, ob ein Warenlagerplatz ausgewählt oder ermittelt worden ist; 
                if (cbWarenlagerplatz.Visibility == Visibility.Visible && cbWarenlagerplatz.Items.Count == 0 && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nUseScannerImWE == 1)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(201000030), MessageType.Error); //Es wurde kein Platz für den Wareneingang zugeordnet. Bitte wählen Sie einen Platz aus.
                    PushHistory(GlobalWMS.Instance.getFehlertext(201000030), ProtokollTyp.FEHLER, false);    //Es wurde kein Platz für den Wareneingang zugeordnet. Bitte wählen Sie einen Platz aus.
                    return;
                }

                // Several candidates without a unique hit open a selection dialog; cancelling
                // clears the scan and stops.
                if (oArtikel == null && oArtikelListe != null && oArtikelListe.Count > 1)
                {
                    jallaZaAuswahl oArtikelAuswahl = new jallaZaAuswahl(oArtikelListe);
                    if (fr.ShowDialog(oArtikelAuswahl, true, 600, true) == ModalUserControl.ModalDialogResult.OK)
                    {
                        oArtikel = oArtikelAuswahl.oArtikel;
                    }
                    else
                    {
                        tbScanfeld.Text = "";
                        return;
                    }
                }

                // Menge is 1 for an empty field, so this stops only an entered zero.
                if ((Menge == 0) || tbMenge.Text.Trim() == "0")
                {
                    cylatroMessageControl oMSg = new cylatroMessageControl();
                    oMSg.InitControl(cylatroMessageControl.ControlMode.Nachricht, "Bitte eine Menge eingeben", "Um Bestand einbuchen zu können, müssen Sie eine Menge eingeben.", null, null, "", "", "");
                    fr.ShowDialog(oMSg, false, 300);
                    return;
                }

                // For non-divisible articles the fractional part must be within EPSILON of zero;
                // e.g. 2.5 leaves 0.5 and is rejected, while 3 passes.
                if (oArtikel.cTeilbar == "N" && Math.Abs(Menge % 1 - 0) > GlobalWMS.Instance.EPSILON)
                {
                    cylatroMessageControl oMSg = new cylatroMessageControl();
                    oMSg.InitControl(cylatroMessageControl.ControlMode.Nachricht, GlobalWMS.Instance.getFehlertext(201000031), GlobalWMS.Instance.getFehlertext(201000032), null, null, "", "", "");
                    fr.ShowDialog(oMSg, false, 300);
                    return;
                }

                //Falls der Artikel ein MHD hat kommt zunächst der Artikel
                if (oArtikel.nMHD > 0)
                {
                    // Best-before dates are asked only when the warehouse has them enabled;
                    // otherwise the scan is refused.
                    tbScanfeld.Text = "";

                    if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD == 0)
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(202000063), MessageType.Error); //ACHTUNG! Artikel mit MHD gescannt! Falsche Konfiguration. Keine MHD Eingabe möglich.
                        return;
                    }

                    cylatroMessageControl oMSg = new cylatroMessageControl();
                    oMSg.InitControl(cylatroMessageControl.ControlMode.Eingabe_DateTime, GlobalWMS.Instance.getFehlertext(201000033));
                    oMSg.IsDateField = true;

                    MessageControlModal oModalMSg = new MessageControlModal(fr);
                    if (oModalMSg.ShowDialog(oMSg, false, 300, false) == ModalUserControl.ModalDialogResult.OK)
                    {
                        DateTime dCheck;
                        // A date that fails to parse stops the scan in the else branch with a
                        // message and a history entry.
                        if (DateTime.TryParse(oMSg.Eingabe, out dCheck))
                        {
                            // With the option set, any date up to and including now is refused
                            // without asking.
                            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nAbgelaufenesMHDNichtEinbuchen == 1 && dCheck <= DateTime.Now)
                            {
                                ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000482), dCheck.ToShortDateString(), oArtikel.cArtNr), MessageType.Error);   //MHD {0} ist abgelaufen, der Artikel {1} kann so nicht eingebucht werden.
                                PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000482), dCheck.ToShortDateString(), oArtikel.cArtNr), DateTime.Now, ProtokollTyp.WARNUNG, true);    //MHD {0} ist abgelaufen, der Artikel {1} kann so nicht eingebucht werden.
                                return;
                            }
                            // Otherwise a past date after 1800-01-01 needs confirmation, a date on
                            // or before it is refused as invalid, and a future date passes; e.g.
                            // yesterday asks, a year of 1799 is refused.
                            if (dCheck <= DateTime.Now && dCheck > new DateTime(1800, 01, 01, 0, 0, 0))
                            {
                                cylatroMessageControl messageControl = new cylatroMessageControl();
                                messageControl.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(202000089), GlobalWMS.Instance.getFehlertext(202000090), null, null, "", "", "", true);
                                MessageControlModal modal = new MessageControlModal(fr);
                                ModalUserControl.ModalDialogResult modalResult = modal.ShowDialog(messageControl, false, 250, false);
                                if (modalResult == ModalUserControl.ModalDialogResult.No)
                                {
                                    return;
                                }
                            }
                            else if (dCheck <= new DateTime(1800, 01, 01, 0, 0, 0))
                            {
                                ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000703), dCheck.ToShortDateString(), oArtikel.cArtNr), MessageType.Error);   //MHD {0} ist Ungültig, Artikel  {1} kann so nicht eingebucht werden.
                                PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000703), dCheck.ToShortDateString(), oArtikel.cArtNr), DateTime.Now, ProtokollTyp.WARNUNG, true);    //MHD {0} ist Ungültig, Artikel  {1} kann so nicht eingebucht werden.
                                return;
                            }

                            // Kept as short date text in the current culture and passed to the
                            // place check and the booking.
                            cMHD = dCheck.ToShortDateString();
                        }
                        else
                        {
                            ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(201000007), oMSg.Eingabe, oArtikel.cArtNr), MessageType.Error);   //Datum: {0} nicht im gültigen Format! Vorgang für Artikel: {1} wird abgebrochen!
                            PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(201000007), oMSg.Eingabe, oArtikel.cArtNr), DateTime.Now, ProtokollTyp.WARNUNG, true);    //Datum: {0} nicht im gültigen Format! Vorgang für Artikel: {1} wird abgebrochen!
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                //Falls der Artikel eine Charge hat kommt nun die Chargeneingabe
                if (oArtikel.nCharge > 0)
                {
                    tbScanfeld.Text = "";

                    // Batches need the warehouse batch option; a blank entry is refused with a
                    // message, and cancelling the dialog stops silently.
                    if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 0)
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(202000064), MessageType.Error); //ACHTUNG! Artikel mit Charge gescannt! Falsche Konfiguration. Keine Chargeneingabe möglich.
                        return;
                    }

                    cylatroMessageControl oMSg = new cylatroMessageControl();
                    oMSg.InitControl(cylatroMessageControl.ControlMode.Eingabe_Text, GlobalWMS.Instance.getFehlertext(201000036), null, null, null, GlobalWMS.Instance.getFehlertext(201000009), "", "");
                    if (fr.ShowDialog(oMSg, false, 300) == ModalUserControl.ModalDialogResult.OK)
                    {
                        if (!string.IsNullOrWhiteSpace(oMSg.Eingabe))
                        {
                            cCharge = oMSg.Eingabe;
                        }
                        else
                        {
                            oMSg = new cylatroMessageControl();
                            oMSg.InitControl(cylatroMessageControl.ControlMode.Nachricht, GlobalWMS.Instance.getFehlertext(201000010), GlobalWMS.Instance.getFehlertext(201000037), null, null, "", "", "");       //Keine Charge eingegeben! //Bitte Charge scannen.
                            new MessageControlModal(fr).ShowDialog(oMSg, false, 300, false);
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                // "PickByLight"-Modus kann bei Lite-Variante nicht benutzt werden. Exception mit Feedback an den User
                if (!GlobalWMS.Instance.checkLicence(melveFen.Classes.License.Config.Applications.Light_PickByListPickByLight) && oArtikel.cLagerArtikel == "Y")
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(203000197), MessageType.Error, true); //Artikel wird nicht akzeptiert. Diese Direktversion unterstützt keine Lagerartikel.
                    PushHistory(string.Format("Fehler: {0} ", GlobalWMS.Instance.getFehlertext(203000197)), DateTime.Now, ProtokollTyp.WARNUNG, true);
                    tbScanfeld.Text = "";
                    return;
                }

                //Das WMS erkennt Artikel mit Seriennummern. In dem Fall erscheint ein extra Fenster vespricht man die Eingabe der Seriennummern verlangen.
                if (oArtikel.nSeriennummernVerfolgung == 1 && oArtikel.cLagerArtikel == "Y")
                {
                    // An empty field becomes 1, matching Menge. The quantity must be whole because
                    // one serial number is asked per unit, e.g. 3 asks for three numbers and 2.5
                    // is refused.
                    if (tbMenge.Text == "") tbMenge.Text = "1";
                    decimal.TryParse(tbMenge.Text.Trim(), out decimal fAnzahl);
                    int nAnzahl = (int)fAnzahl;

                    if (nAnzahl < fAnzahl)
                    {
                        fr.ShowMessage("Dieser Artikel ist nicht teilbar. Bitte buchen Sie eine gerade Menge ein.", MessageType.Error, true);
                        tbMenge.Text = "";
                        return;
                    }
                    cylatroMessageScanIntoListViewControl oScanSeriennummern = new cylatroMessageScanIntoListViewControl();
                    oScanSeriennummern.initControl(cylatroMessageScanIntoListViewControl.ControlMode.SeriennummernWE, "Seriennummern erfassen", "OK", "Abbrechen", "", string.Format("Bitte geben Sie die zugehörigen {0} Seriennummern ein.", fAnzahl), nAnzahl, oArtikel.kArtikel, false, true);

                    if (fr.ShowDialog(oScanSeriennummern, false, 600) == ModalUserControl.ModalDialogResult.OK)
                    {
                        // The captured numbers are stored by schreibeSeriennummern only after the
                        // receipt is booked.
                        lSerNoList = oScanSeriennummern.ValueList;
                    }
                    else
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(203000052), MessageType.Error, true);     //Warenlagereingang mit Seriennummern wurde abgebrochen!
                        PushHistory(string.Format("Fehler: {0} ", GlobalWMS.Instance.getFehlertext(203000052)), DateTime.Now, ProtokollTyp.WARNUNG, true);     //Warenlagereingang mit Seriennummern wurde abgebrochen!
                        tbScanfeld.Text = "";
                        return;
                    }

                }

                // Articles not yet stock-active are switched on and saved before booking, and with
                // the warehouse option they may also go below zero.
                if (oArtikel.cLagerAktiv != "Y")
                {
                    oArtikel.cLagerAktiv = "Y"; //wenn Artikel über eine andere Rollle positiv gebucht wird, dann soll er im WMS auch gebucht werden können
                    if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nLagerKleinerNullImWESetzen == 1)
                    {
                        oArtikel.cLagerKleinerNull = "Y"; //ausserdem soll der LagerKleiner null überschreibbar gemacht werden
                    }
                    oArtikel.updateInDB();
                }

                //Prüfen ob eingescannter Barcode mit Längenangabe zu diesem Artikel passt
                if (oArtikel.GetDoubleOrDefault("fGebindeAnzahl", -1) > 0)
                {
                    // When the scanned code equals the pack EAN or UPC, ignoring case, the
                    // quantity is multiplied by the pack size; e.g. quantity 2 with a pack size of
                    // 12 writes 24 into tbMenge. A missing pack size reads as -1 and skips this.
                    if (cScannerEingabe.ToLower() == oArtikel.GetStringOrDefault("cGebindeEAN",null)?.ToLower()
                        || cScannerEingabe.ToLower() == oArtikel.GetStringOrDefault("cGebindeUPC", null)?.ToLower())
                    {
                        Menge *= oArtikel.GetDoubleOrDefault("fGebindeAnzahl", -1);
                    }
                }


                //nWEDirektAufVorgabeplatz
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWeAufVorgabeplatz)
                {
                    // All article options are loaded and the one for this warehouse and article is
                    // taken. A booking on its place ends the scan. A refused place falls through
                    // to the dialog or scanner path without a message.
                    var liste = prireTec.classes.solsaTec.cylatroWarenlagerartikeloptionenList.FindCompleteAll();
                    cylatroWarenlagerartikeloptionen oVorschlagsArtikel = liste.FirstOrDefault(oArt => oArt.kWarenlager == GlobalWMS.Instance.cylatroWarenlager.kWarenLager && oArt.kArtikel == oArtikel.kArtikel);
                    if (oVorschlagsArtikel != null && oVorschlagsArtikel.WarenLagerPlatz != null && oVorschlagsArtikel.WarenLagerPlatz.kWarenLagerPlatz > 0)
                    {
                        if (BucheAufPlatz(oVorschlagsArtikel.WarenLagerPlatz, eVorgang.Vorgabeplatz))
                        { return; }
                    }
                }

                // Without a scanner, the booking happens later in oPlatz_cylatroLagerplatzClosed.
                // Until then, oArtikel, cMHD, cCharge and lSerNoList hold the pending receipt. The
                // next scan resets cMHD, cCharge and lSerNoList and reassigns oArtikel.
                if (!UseScanner)
                {
                    tbScanfeld.Text = "";
                    // The dialog opens for this article; its close event books through
                    // BucheAufPlatz with Platzwahl.
                    cylatroLagerplatz oPlatz = new cylatroLagerplatz(fr, oArtikel.kArtikel, cylatroLagerplatz.DialogOpenMode.Wareneingang);
                    oPlatz.cylatroLagerplatzClosed += oPlatz_cylatroLagerplatzClosed;
                    ShowOverlay(oPlatz, true);
                    return;
                }
                else
                {
                    // A date or batch requires the check against the global receipt place; a
                    // positive error id stops the scan with its message.
                    if (!string.IsNullOrWhiteSpace(cMHD) || !string.IsNullOrWhiteSpace(cCharge))
                    {
                        int ErrorID = cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(oArtikel.kArtikel, GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz, cCharge, cMHD);
                        if (ErrorID > 0)
                        {
                            ShowMessage(GlobalWMS.Instance.getFehlertext(ErrorID), MessageType.Error);
                            return;
                        }
                    }

                    //Check: ist der Artikel ein Lagerartikel? Falls ja, MHD, Charge und Seriennummern null setzen
                    bool bLagerArtikel;
                    // When serial numbers were captured, bLagerArtikel is false, because
                    // schreibeSeriennummern stores them separately.
                    if (lSerNoList.Count > 0)
                    {
                        bLagerArtikel = false;
                    }
                    else
                    {
                        bLagerArtikel = oArtikel.cLagerArtikel == "Y";
                    }

                    //User hat Artikel UND Platz gescannt. Jetzt direkt im Warenlagerplatz buchen.
                    cylatroWarenlagereingang oEingang = WarenLagerBestandsBuchung.erzeugeWareneingang(oArtikel.kArtikel,
                        Menge,
                        GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz,
                        cMHD,
                        cCharge,
                        cKommentar,
                        SessionID,
                        0,
                        0,
                        GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer,
                        oArtikel.fEKNetto,
                        cLieferschein, 
                        cGeliefertAm, 
                        false, 
                        false, 
                        1,
                        cylatroBuchungsart.Buchungsart.WareneingangLieferant, 
                        bLagerArtikel,
                        0,
                        0,
                        0);
                    // Written only after the receipt exists.
                    if (lSerNoList.Count > 0)
                    {
                        schreibeSeriennummern(lSerNoList, oArtikel.kArtikel);
                    }

                    tbScanfeld.Text = "";

                    // ShowData comes last because it reads Menge for its message before clearing
                    // tbMenge.
                    starteVerpackung(oEingang, GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz, cMHD, cCharge);
                    //Alles gegangen, jetzt wieder auf Start setzen, quasi: Request completed!
                    ShowData(oEingang, GlobalWMS.Instance.WarenlagerPlatz_WE.cName);
                }
            }
            else
            {   //ermittelter Artikel ist null und ermittelter Artikel kommt nicht aus einer Liste
                float fMengeTest;
                // A number shorter than five characters scanned into the article field is taken as
                // the quantity when the option allows it; e.g. '12' sets the quantity, while
                // '12345' is reported as not found.
                if (float.TryParse(tbScanfeld.Text.Trim(), out fMengeTest) && tbScanfeld.Text.Trim().Length < 5 && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nWEMengeInArtField == 1)
                {
                    tbMenge.Text = tbScanfeld.Text.Trim();
                    ShowMessage(string.Format("Eingabe {0} als Mengeneingabe erkannt und übernommen", tbScanfeld.Text), MessageType.Warning, false);
                    PushHistory(string.Format("Eingabe {0} als Mengeneingabe erkannt und übernommen", tbScanfeld.Text), ProtokollTyp.FEHLER, false);
                }
                else
                {
                    ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(201000039), tbScanfeld.Text), MessageType.Error); //Artikel {0} nicht gefunden!
                }
                tbScanfeld.Text = "";
            }
            tbScanfeld.Focus();
        }

        /// <summary>
        /// Reports a booking and resets for the next one. The message type is Information when the
        /// preset place was used or preset booking is off. It is Completed when preset booking is
        /// on but another place was used.
        /// </summary>
        private void ShowData(prireTec.classes.solsaTec.cylatroWarenlagereingang oWarenlagerEingang, String cWarenlagerplatz, Boolean IsVorgabePlatzscanned = false)
        {
            MessageType eMessageType = (IsVorgabePlatzscanned || !GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWeAufVorgabeplatz) ? MessageType.Information : MessageType.Completed;
            // Menge is read here before tbMenge is cleared below, so the message shows the booked
            // quantity.
            string cMessagetext = string.Format(GlobalWMS.Instance.getFehlertext(201000038), oWarenlagerEingang.Artikel.cArtNr, Convert.ToDouble(Menge), cWarenlagerplatz); // Artikelnummer {0} eingebucht mit Menge {1} auf Platz {2}
            ShowMessage(cMessagetext, eMessageType);
            PushHistory(cMessagetext, ProtokollTyp.WARNUNG, true);

            // Clears article, date and batch, reloads the list and empties the scan and quantity
            // fields.
            oArtikel = null;
            cMHD = "";
            cCharge = "";

            loadWareneingaenge();

            tbScanfeld.Text = "";
            tbMenge.Text = "";
            tbScanfeld.Focus();
        }

        /// <summary>
        /// Runs when the place dialog closes: loads the chosen place by key, closes the overlay and
        /// books the pending article on it.
        /// </summary>
        private void oPlatz_cylatroLagerplatzClosed(cylatroLagerplatzClosed e)
        {
            cylatroWarenlagerplatz oPlatzBuchen = new cylatroWarenlagerplatz();
            // e.ValuePK is formatted into the query as the place key.
            oPlatzBuchen.fillFromDB(string.Format("SELECT *" + "\r\n" + "FROM tWarenLagerPlatz" + "\r\n" + "WHERE kWarenLagerPlatz = {0}", e.ValuePK), true);

            HideOverlay(false);

            BucheAufPlatz(oPlatzBuchen, eVorgang.Platzwahl);

        }

        /// <summary>
        /// im gewählten Platz buchen
        /// </summary>
        /// <param name="oPlatzBuchen"></param>
        /// <param name="Vorgang"></param>
        /// <returns></returns>
        private Boolean BucheAufPlatz(prireTec.classes.solsaTec.cylatroWarenlagerplatz oPlatzBuchen, eVorgang Vorgang)
        {
            // Nothing is booked without a pending article from PerformSearch.
            if (oArtikel == null)
                return false;

            // With a date or batch the target place must accept them; on a preset place the error
            // stays silent so PerformSearch can fall back to the other paths.
            if (!string.IsNullOrWhiteSpace(cMHD) || !string.IsNullOrWhiteSpace(cCharge))
            {
                int ErrorID = cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(oArtikel.kArtikel, oPlatzBuchen.kWarenLagerPlatz, cCharge, cMHD);
                if (ErrorID > 0)
                {
                    if (Vorgang != eVorgang.Vorgabeplatz)
                        ShowMessage(GlobalWMS.Instance.getFehlertext(ErrorID), MessageType.Error);
                    return false;
                }
            }

            //Check: ist der Artikel ein Lagerartikel? Falls ja, MHD, Charge und Seriennummern null setzen
            bool bLagerArtikel;
            // Same serial rule as in PerformSearch; the booking below passes an empty delivery
            // note and no delivery date.
            if (lSerNoList.Count > 0)
            {
                bLagerArtikel = false;
            }
            else
            {
                bLagerArtikel = oArtikel.cLagerArtikel == "Y";
            }


            //User hat Artikel UND Platz gescannt. Jetzt direkt im Warenlagerplatz buchen.
            prireTec.classes.solsaTec.cylatroWarenlagereingang oEingang = WarenLagerBestandsBuchung.erzeugeWareneingang(oArtikel.kArtikel,
                Menge,
                oPlatzBuchen.kWarenLagerPlatz,
                cMHD,
                cCharge,
                cKommentar,
                SessionID,
                0,
                0,
                GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer,
                oArtikel.fEKNetto,
                "", 
                null, 
                false, 
                false, 
                1,
                cylatroBuchungsart.Buchungsart.WareneingangLieferant, 
                bLagerArtikel,
                0,
                0,
                0);

            if (lSerNoList.Count > 0)
            {
                schreibeSeriennummern(lSerNoList, oArtikel.kArtikel);
            }

            starteVerpackung(oEingang, oPlatzBuchen.kWarenLagerPlatz, cMHD, cCharge);
            ShowData(oEingang, oPlatzBuchen.cName, Vorgang == eVorgang.Vorgabeplatz);
            tbMenge.Text = "";
            // True tells PerformSearch that the preset place took the booking.
            return true;
        }

        private void cbWarenlagerplatz_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            ComboBoxItem cbi = (ComboBoxItem)cbWarenlagerplatz.SelectedItem;
            // ValueObject is always the cylatroWarenlagerplatz put in by the constructor.
            prireTec.classes.solsaTec.cylatroWarenlagerplatz oWeGesamt = (prireTec.classes.solsaTec.cylatroWarenlagerplatz)cbi.ValueObject;
            // Stores the chosen place globally, where the scanner path of PerformSearch books, and
            // enables scanning that the constructor may have disabled.
            GlobalWMS.Instance.WarenlagerPlatz_WE = oWeGesamt;
            tbScanfeld.IsEnabled = true;

        }

        private void cylatroScanfeld1_Barcode(object sender, BarcodeEventArgs e)
        {
            // Empty codes are ignored; PerformSearch reads the scan field itself, not e.Code.
            if (e.Code.Length > 0)
            {
                PerformSearch();
            }
        }

        private void btnNeuerArtikel_Click(object sender, RoutedEventArgs e)
        {
            // Opens article creation as an overlay.
            ArtikelAnlegen oWindow = new ArtikelAnlegen(fr);
            ShowOverlay(oWindow);
        }

        /// <summary>
        /// Prints labels for the selected receipts, with quantities rounded up to whole labels;
        /// e.g. 2.3 becomes 3.
        /// </summary>
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            cylatroDruckControl oDruck = new cylatroDruckControl(fr);
            cylatroObject selected = (cylatroObject)lvWareneingang2.SelectedItem;
            // A single selection prints the label for its one article and quantity.
            if (lvWareneingang2.SelectedItems.Count == 1)
            {
                if (selected != null)
                {
                    cylatroWarenlagereingang oEingang = new cylatroWarenlagereingang();
                    oEingang.fillFromCylatroObject(selected);
                    ShowOverlay(oDruck, false, 500);
                    oDruck.PushInformation(oEingang.Artikel, (int)Math.Ceiling(oEingang.fAnzahl));
                }
            }
            else
            {
                // Several rows need a label printer configured on the workstation. Each row then
                // becomes a pair of rounded-up quantity and article key, with -1 for missing
                // values.
                if (string.IsNullOrWhiteSpace(GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerLabel))
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000212), MessageType.Error, false);    //ACHTUNG: Druckauftrag muss für jeden Wareneingang einzeln gemacht werden! Gescannte Artikel können nicht zusammen ausgedruckt werden.
                    return;
                }

                if (selected != null)
                {
                    cylatroWarenlagereingang oEingang = new cylatroWarenlagereingang();
                    oEingang.fillFromCylatroObject(selected);
                    ShowOverlay(oDruck, false, 500);

                    List<Tuple<int, int>> anzahlkArtikel = lvWareneingang2.SelectedItems.Cast<cylatroObject>().Select(oArt => new Tuple<int, int>((int)Math.Ceiling(oArt.GetDecimalOrDefault("fAnzahl", -1)), oArt.GetInt32OrDefault("kArtikel", -1))).ToList();
                    oDruck.PushInformation(anzahlkArtikel);
                }
            }
        }

        /// <summary>
        /// Lowers the quantity of one selected receipt group of this session; serial-tracked stock
        /// articles are refused.
        /// </summary>
        private void btReduce_Click(object sender, RoutedEventArgs e)
        {
            if (lvWareneingang2.SelectedItems.Count == 1)
            {
                cylatroObject oItemSelected = (cylatroObject)lvWareneingang2.SelectedItem;
                if (oItemSelected != null)
                {
                    prireTec.classes.solsaTec.jallaZa oArtikelSelected = new jallaZa(oItemSelected.GetInt32OrDefault("kArtikel", -1));
                    if (oArtikelSelected.kArtikel > 0 && oArtikelSelected.nSeriennummernVerfolgung == 1 && oArtikelSelected.cLagerArtikel == "Y")
                    {
                        ShowMessage("Bei Artikeln mit Seriennummernverfolgung darf keine Menge reduziert werden,", MessageType.Error);
                        return;
                    }

                    //Menge reduzieren wird hier geklärt, nicht bei der schon vorhandenen Einlagerungsliste, da dies nur bei aktueller Session möglich sein soll!
                    cylatroMessageControl oMsgCtrl = new cylatroMessageControl();
                    oMsgCtrl.InitControl(cylatroMessageControl.ControlMode.Eingabe_Zahl, GlobalWMS.Instance.getFehlertext(203000429), GlobalWMS.Instance.getFehlertext(203000430), null, null, null);
                    if (fr.ShowDialog(oMsgCtrl, false, 350) == ModalUserControl.ModalDialogResult.OK)
                    {                       
                        // Input that does not parse leaves 0. Non-divisible articles need a whole
                        // number, e.g. 1.5 is refused.
                        decimal.TryParse(oMsgCtrl.Eingabe, out decimal fAnzahl);
                        if (oArtikelSelected.cTeilbar != "Y")
                        {
                            int nTeilanzahl = (int)fAnzahl;
                            if (nTeilanzahl < fAnzahl)
                            {
                                fr.ShowMessage("Dieser Artikel ist nicht teilbar. Bitte geben Sie eine gerade Menge ein.", MessageType.Error, false);
                                return;
                            }
                        }
                        cylatroWarenlagereingangList oEingangsListe = new cylatroWarenlagereingangList();
                        // Finds the receipts in this warehouse and session that match the row's
                        // article, place, best-before date and batch, so only this screen's
                        // bookings can be reduced.
                        oEingangsListe.getWarenlagerEingaengeForSessionId(oItemSelected.GetInt32OrDefault("kArtikel", -1), oItemSelected.GetInt32OrDefault("kWarenLagerPlatz", -1), GlobalWMS.Instance.cylatroWarenlager.kWarenLager, SessionID, oItemSelected.GetDateTimeOrDefault("dMHD"), oItemSelected.GetStringOrDefault("cChargenNr",null));

                        //Menge reduzieren, ist aber grad schon alles eingelagert/ausgebucht, melden.
                        if (!oEingangsListe.reduceMenge(fAnzahl, out decimal fBisherigeMenge))
                        {
                            ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000431), (double)fBisherigeMenge), MessageType.Error); //"Es konnte nicht weiter reduziert werden. Der bisherige Wert ist: {0} Stück"
                            PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000431), (double)fBisherigeMenge), DateTime.Now, ProtokollTyp.WARNUNG, true);  //"Es konnte nicht weiter reduziert werden. Der bisherige Wert ist: {0} Stück"
                            return;
                        }
                        // Reloaded only after a successful reduction, so the list shows the new
                        // quantity.
                        loadWareneingaenge();
                    }
                }
            }
        }

        /// <summary>
        /// Tab or Return in a non-empty quantity field moves focus to the scan field for the next
        /// scan.
        /// </summary>
        private void tbMenge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                if (tbMenge.Text.Trim().Length > 0)
                {
                    tbScanfeld.Focus();
                }
            }
        }

        /// <summary>
        /// Opens the selected article for editing when the user has the edit right.
        /// </summary>
        private void lvArtikel_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Zur Artikelverwaltung wechseln
            if (lvWareneingang2.SelectedItem == null)
                return;

            if (!Rechte.Instance.CheckRecht(BenutzerRecht.ARTIKEL_BEARBEITEN))
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000076), MessageType.Error, false);

                return;
            }

            cylatroObject oItem = (cylatroObject)lvWareneingang2.SelectedItem;
            int kArtikel;
            // A key that does not parse stays 0, and the editor opens only when the load finds an
            // article with a positive key.
            Int32.TryParse(oItem.GetStringOrDefault("kArtikel", null), out kArtikel);

            jallaZa oArtikelCylatro = new jallaZa();

            oArtikelCylatro.fillFromDB(kArtikel);
            if (oArtikelCylatro.kArtikel > 0)
            {
                ArtikelAnlegen oWindow = new ArtikelAnlegen(fr, oArtikelCylatro);
                ShowOverlay(oWindow);
            }
        }

        private void lvWareneingang2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Printing needs at least one selected row.
            btnPrint.IsEnabled = lvWareneingang2.SelectedItem != null;
        }

        /// <summary>
        /// Prints the put-away list for this session on the standard printer when the list has
        /// rows; a missing template is reported instead of thrown.
        /// </summary>
        private void btnEinlagerungslist_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lvWareneingang2.Items.Count > 0)
                {
                    EinlagerungslisteAusgabeElement eael = new EinlagerungslisteAusgabeElement(new cylatroEinlagerungsliste(SessionID));
                    GlobalWMS.Drucken(eael, GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard, 1);
                }
            }
            catch (VorlageNichtGefundenException)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000208), MessageType.Error, false);   //Die Vorlage Wareneinlagerungsliste konnte nicht gefunden werden. Haben Sie im Drucker eine Standard-Vorlage?
                PushHistory(GlobalWMS.Instance.getFehlertext(202000208), ProtokollTyp.WARNUNG, true);    //Die Vorlage Wareneinlagerungsliste konnte nicht gefunden werden. Haben Sie im Drucker eine Standard-Vorlage?
            }
        }

        /// <summary>
        /// Caps and rounds the quantity as it is typed.
        /// </summary>
        private void tbMenge_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (tbMenge.Text.Trim().Length > 0)
            {
                // Only the part before the first comma is checked against the cap; e.g.
                // '1000000000' is cleared, while '999999999,5' passes this check.
                long.TryParse(tbMenge.Text.Trim().Split(',')[0], out long nTest);
                if (nTest > 999999999)
                {
                    fr.ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error, false);    //Die Zahl muss zwischen 0,0001 und 999 999 999 liegen.
                    tbMenge.Text = "";
                    return;
                }


                long.TryParse(tbMenge.Text.Trim().Split(',')[0], out long nMenge);
                // A value above its integer part has decimals. It is rounded to four places and
                // written back, and if rounding changed it, focus moves to the scan field. E.g.
                // with a comma as the culture's decimal separator, 1,23456 becomes 1,2346.
                double.TryParse(tbMenge.Text.Trim(), out double dmenge);
                if (dmenge > nMenge)
                {
                    double round = Math.Round(dmenge, 4);
                    if (dmenge != round)
                    {
                        tbScanfeld.Focus();
                    }
                    e.Handled = true;

                    tbMenge.Text = round.ToString();
                }
            }
        }
    }
}
