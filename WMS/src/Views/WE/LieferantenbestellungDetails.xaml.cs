/*
 * Shows one supplier order as a detail view and lets the user book its open positions into stock.
 * The constructor fills the header text blocks from the order, its delivery address and its
 * supplier records, registers the list filters and loads the positions. loadPositionen builds the
 * positions query from the latest filter state kept in a field, and rebuilds it on every filter
 * change. Selecting a row drives the article detail panel, article editing and label printing.
 * Booking all selected rows splits them into plain and tracked ones, asks the user in a modal
 * dialog, and then BucheAufPlatz books the plain ones onto the goods-in slot, a default slot or a
 * chosen slot before reloading the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.WMS_Alt;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using WMS.Views.Intern;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.WE
{
    /// <summary>
    /// Interaktionslogik für LieferantenbestellungDetails.xaml
    /// </summary>
    public partial class LieferantenbestellungDetails : BaseView
    {
        /// <summary>
        /// Kept for the whole view life, because BucheAufPlatz reads its key after booking.
        /// </summary>
        protected cylatroLieferantenbestellung oLieferantenbestellung;

        private int kSessionID;
        private WE_Controller WEController;
        private int kLieferantenBestellung;

        /// <summary>
        /// Holds the current filter values. It starts empty, so the first load has no article join
        /// and no HAVING clause, and every filter change replaces it.
        /// </summary>
        private SearchItem oSearchItem = new SearchItem();

        public LieferantenbestellungDetails(MainView oMain, cylatroLieferantenbestellung oBestellung, int kSessionID, WE_Controller WEController)
        {
            InitializeComponent();

            lvPositionen.ConfigurationElementId = 363;

            fr = oMain;
            this.oLieferantenbestellung = oBestellung;
            this.kSessionID = kSessionID;
            this.WEController = WEController;

            // The key is copied once so that filter reloads pass it without going back to the
            // order object.
            kLieferantenBestellung = oBestellung.kLieferantenBestellung;


            // The delivery address is a separate record loaded by its own key, and its fields are
            // joined with commas into one header line.
            cylatroLieferantenbestellungla oLA = new cylatroLieferantenbestellungla();
            oLA.fillFromDB(oBestellung.kLieferantenBestellungLA);
            // Clears the article detail panel until a row is selected; the selection handler sets
            // it again.
            ArtikelDetails.Artikel = 0;

            // Without the article-edit right the button is flagged as needing permission, which
            // showArtikelDetail checks first; with the right it stays disabled until
            // LvPositionen_OnSelectionChanged enables it.
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.Intern_Artikel_Bearbeiten))
            {
                btnEditArtikel.PermissionNeeded = true;
            }
            else
            {
                btnEditArtikel.IsEnabled = false;
            }
            tbLiefbestellungUeberschrift.Text = "Bestellung: " + oBestellung.cEigeneBestellnummer;
            tbLiefbestellungErstellt.Text = "Erstellt am: " + oBestellung.dErstellt.ToShortDateString() + "    " +
                                            "Lieferdatum: " + oBestellung.dLieferdatum.ToShortDateString() + "  ";
            tbLiefbestellungFremdbelegnummer.Text = "Fremdbelegnummer: " + oBestellung.cFremdbelegnummer;
            tbLiefbestellungLA.Text = "Lieferadresse: " + oLA.cFirma + ", " + oLA.cStrasse + ", " + oLA.cPLZ + " " + oLA.cOrt + ", " + oLA.cLandISO;

            cylatroLieferantenbestellunglieferant oLiefLief = new cylatroLieferantenbestellunglieferant();
            oLiefLief.fillFromDB(oBestellung.kLieferantenBestellungLieferant);

            tbLieferantLieferant.Text = string.Format("Lieferant: {0}, {1}, {2} {3}, {4}", oLiefLief.cFirma, oLiefLief.cStrasse,
                                                        oLiefLief.cPLZ, oLiefLief.cOrt, oLiefLief.cLandISO);
            // The supplier number comes from the order's Lieferant object, not from the
            // order-specific supplier record loaded above.
            tbLieferantNummer.Text = "Nummer: " + oBestellung.Lieferant.cLiefNr;
            tbLieferantUeberschrift.Text = "Lieferant: " + oLiefLief.cFirma;
            // An empty or whitespace contact value gives an empty line instead of a bare label.
            tbLieferantTel.Text = string.IsNullOrWhiteSpace(oLiefLief.cTel) ? "" : "Tel.: " + oLiefLief.cTel;
            tbLieferantFax.Text = string.IsNullOrWhiteSpace(oLiefLief.cFax) ? "" : "Fax: " + oLiefLief.cFax;
            tbLieferantMobil.Text = string.IsNullOrWhiteSpace(oLiefLief.cMobil) ? "" : "Mobil.: " + oLiefLief.cMobil;
            tbLieferantEmail.Text = string.IsNullOrWhiteSpace(oLiefLief.cMail) ? "" : "Email.: " + oLiefLief.cMail;

            // btnAllesBuchen_OnClick and BucheAufPlatz read the key and name of this global
            // goods-in slot, so without a slot (null or key 0) the button is hidden; with a slot
            // but without the goods-in right it is only flagged as needing permission.
            if (GlobalWMS.Instance.WarenlagerPlatz_WE == null || GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz == 0)
            {
                btnAllesBuchen.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (!Rechte.Instance.CheckRecht(BenutzerRecht.Intern_WE))
                {
                    btnAllesBuchen.PermissionNeeded = true;
                }
            }

            // Filters are registered before the first load, which then runs with the empty
            // SearchItem.
            LoadFilter();
            loadPositionen(kLieferantenBestellung);

        }

        private void LoadFilter()
        {
            // The values "1" to "5" are read back as numbers by the switch in loadPositionen; "1"
            // matches no case, so it adds no filter.
            List<ComboBoxItem> oList = new List<ComboBoxItem>();
            oList.Add(new ComboBoxItem("Alles", "1"));
            oList.Add(new ComboBoxItem("Gelieferte", "2"));
            oList.Add(new ComboBoxItem("Nicht geliefert", "3"));
            oList.Add(new ComboBoxItem("Teilgeliefert", "4"));
            oList.Add(new ComboBoxItem("Nicht und Teilgeliefert", "5"));

            lvPositionen.RegisterComboBoxFilter("cbLieferStatus", oList);
            lvPositionen.RegisterTextBoxFilter("tbArtikel", "Artikel");
            lvPositionen.FilterChanged += lvPositionen_FilterChanged;
        }

        void lvPositionen_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            // The new state is stored before reloading, because loadPositionen reads only this
            // field.
            oSearchItem = e.Search;
            loadPositionen(kLieferantenBestellung);
        }

        private void loadPositionen(int kLieferantenBestellung)
        {
            string Join = "";
            string having = "";
            // A non-empty article text adds an inner join to the distinct articles whose active
            // stored number starts with it, so "AB" gives LIKE 'AB%'. Single quotes are doubled to
            // keep the text inside the SQL literal. The join is on tartikel.kArtikel, so positions
            // without an article drop out while this filter is set.
            if (oSearchItem.Get("tbArtikel").asString().Length > 0)
            {
                Join = String.Format(" JOIN (\r\n                                                SELECT distinct kArtikel\r\n                                                FROM tArtikelSpeicher\r\n                                                WHERE tArtikelSpeicher.cNummer LIKE '{0}%'\r\n                                                AND tArtikelSpeicher.nAktiv = 1) auswahl ON tartikel.kArtikel = auswahl.kArtikel \r\n                                                ", oSearchItem.Get("tbArtikel").asString().Replace("'", "''"));
            }

            // Maps the status combo to a HAVING clause: 2 fully delivered, 3 nothing delivered, 4
            // partly delivered, 5 anything below the ordered quantity, any other value no clause.
            // With 10 ordered and 4 delivered, a row matches 4 and 5 but not 2 or 3.
            switch (oSearchItem.Get("cbLieferStatus").asInt())
            {
                case 2:
                    having = " HAVING tLieferantenBestellungPos.fMengeGeliefert >= tLieferantenBestellungPos.fMenge ";
                    break;
                case 3:
                    having = " HAVING tLieferantenBestellungPos.fMengeGeliefert = 0";
                    break;
                case 4:
                    having = " HAVING tLieferantenBestellungPos.fMengeGeliefert > 0 AND tLieferantenBestellungPos.fMengeGeliefert < tLieferantenBestellungPos.fMenge ";
                    break;
                case 5:
                    having = " HAVING tLieferantenBestellungPos.fMengeGeliefert >= 0 AND  tLieferantenBestellungPos.fMengeGeliefert < tLieferantenBestellungpos.fMenge  ";
                    break;
            }

            // Returns only positions of type 0 or 1 of this order. ItemState is Success when
            // delivered is at least ordered, Warning when partly delivered, otherwise Error.
            // fOffeneMenge is ordered minus delivered, so 10 and 4 give 6, and over-delivery gives
            // a negative value. A missing article yields kArtikel 0, and kWMSArtikel is 0 when the
            // article is not in vWMSArtikel. Every selected column is grouped, so the status
            // filters can use HAVING.
            string sql = String.Format(@"SELECT ISNULL(tartikel.kArtikel,0) kArtikel, tLieferantenBestellungpos.nPosTyp, tLieferantenBestellungPos.kLieferantenBestellungPos,tLieferantenBestellungPos.cArtnr, tLieferantenBestellungPos.clieferantenartnr, tLieferantenBestellungPos.cName,
                                        tLieferantenBestellungpos.fmenge, tLieferantenBestellungpos.dlieferdatum, tLieferantenBestellungpos.chinweis,
                                        (tLieferantenBestellungPos.fMengeGeliefert) AS fAktuelleMenge,
                                        tEinheitSprache.cname AS cEinheit,ISNULL(tLieferantenBestellungPos.fEKNetto,0) fEKNetto
                                        ,CASE WHEN (tLieferantenBestellungPos.fMengeGeliefert >= tLieferantenBestellungPos.fMenge) THEN 'Success'ELSE
	                                            CASE WHEN tLieferantenBestellungPos.fMengeGeliefert > 0 AND  tLieferantenBestellungPos.fMengeGeliefert < tLieferantenBestellungpos.fMenge THEN 'Warning' ELSE 'Error' 
			                                        END END as ItemState, tArtikel.nMHD,tArtikel.nCharge,tArtikel.nSeriennummernVerfolgung, tArtikel.cLagerVariation,
                                        (tLieferantenBestellungPos.fMenge - tLieferantenBestellungPos.fMengeGeliefert)  AS fOffeneMenge,
                                        isNull(vWMSArtikel.kArtikel,0) kWMSArtikel, tArtikel.cLagerAktiv
                                        FROM tLieferantenBestellungPos  
                                        LEFT JOIN tartikel ON tArtikel.kArtikel = tLieferantenBestellungPos.kartikel 
                                        LEFT JOIN tLieferantenbestellung ON tLieferantenbestellung.kLieferantenbestellung = tLieferantenBestellungPos.kLieferantenBestellung
                                        JOIN tSpracheUsed ON 1 = 1 AND tSpracheUsed.nStandard = 1
                                        LEFT JOIN tEinheitSprache ON tEinheitSprache.kEinheit = tArtikel.kVerkaufsEinheit AND tEinheitSprache.kSprache = tSpracheUsed.kSprache
                                        {1} 
                                        LEFT JOIN vWMSArtikel ON vWMSArtikel.kArtikel = tartikel.kArtikel
                                        WHERE tLieferantenBestellungPos.kLieferantenBestellung = {0} AND nPosTyp IN (0,1) 
                                        GROUP BY tartikel.kArtikel, tLieferantenBestellungpos.nPosTyp, tLieferantenBestellungPos.kLieferantenBestellungPos,tLieferantenBestellungPos.cArtnr,
                                                 tLieferantenBestellungPos.clieferantenartnr, tLieferantenBestellungPos.cName, tLieferantenBestellungpos.fmenge, 
                                                 tLieferantenBestellungpos.dlieferdatum, tLieferantenBestellungpos.chinweis, tEinheitSprache.cname,tLieferantenBestellungPos.kArtikel, tArtikel.nMHD,tArtikel.nCharge,
                                                 tArtikel.nSeriennummernVerfolgung,tArtikel.cLagerVariation,tLieferantenBestellungPos.fEKNetto,vWMSArtikel.kArtikel,tLieferantenBestellungPos.fMengeGeliefert, tArtikel.cLagerAktiv {2} ", kLieferantenBestellung, Join, having);

            // Passes the query to the list with kLieferantenBestellungPos as key column and
            // ascending sort; each filter change calls this again with the rebuilt query.
            lvPositionen.Initialize(sql, "kLieferantenBestellungPos", 120, true, ListSortDirection.Ascending);
        }

        private void btnSchließen_Click(object sender, RoutedEventArgs e)
        {
            HideOverlay(false);
        }

        private void showArtikelDetail()
        {
            if (lvPositionen.SelectedItem != null)
            {
                // The flag set in the constructor blocks opening silently; the right is checked
                // again so that a missing right gets an error message.
                if (btnEditArtikel.PermissionNeeded)
                    return;
                if (!Rechte.Instance.CheckRecht(BenutzerRecht.Intern_Artikel_Bearbeiten))
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000076), MessageType.Error);
                    return;
                }

                cylatroObject oLWE = (cylatroObject)lvPositionen.SelectedItem;

                int kArtikel;
                // A missing or non-numeric value leaves 0, and the edit view opens only when the
                // loaded article has a key above 0, so positions without an article open nothing.
                int.TryParse(oLWE.GetStringOrDefault("kArtikel",null), out kArtikel);
                jallaZa oArtikel = new jallaZa();
                oArtikel.fillFromDB(kArtikel);
                if (oArtikel.kArtikel > 0)
                {
                    ArtikelAnlegen oDetailView = new ArtikelAnlegen(fr, oArtikel);
                    ShowOverlay(oDetailView);
                }
            }
        }

        private void BtnEditArtikel_OnClick(object sender, RoutedEventArgs e)
        {
            showArtikelDetail();
        }

        private void LvPositionen_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            showArtikelDetail();
        }

        private void LvPositionen_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Printing needs a selected row, so the button follows the selection.
            if (lvPositionen.SelectedItem == null)
            {
                btPrint.IsEnabled = false;
                return;
            }
            btPrint.IsEnabled = true;

            cylatroObject oObj = (cylatroObject)lvPositionen.SelectedItem;
            // The query maps a missing article to 0; -1 is only the fallback when the value cannot
            // be read.
            ArtikelDetails.Artikel = oObj.GetInt32OrDefault("kArtikel",-1);
            btnEditArtikel.IsEnabled = true;
        }

        private void btPrint_Click(object sender, RoutedEventArgs e)
        {
            if (lvPositionen.SelectedItems.Count == 0) return;

            var oPrintControl = new cylatroDruckControl(fr);
            cylatroObject oArt = (cylatroObject)lvPositionen.SelectedItem;

            // With one row, the print control gets its article and the ordered quantity rounded up
            // to a whole number, so 2.5 becomes 3.
            if (lvPositionen.SelectedItems.Count == 1)
            {


                if (oArt != null)
                {
                    var oLwe = new cylatroWarenlagereingang();
                    oLwe.fillFromCylatroObject(oArt);
                    ShowOverlay(oPrintControl, false, 500);
                    oPrintControl.PushInformation(oLwe.Artikel, (int)Math.Ceiling(oLwe.GetDoubleOrDefault("fmenge", -1)));
                }
            }
            else
            {
                // Several rows need a label printer set for the workstation; without one an error
                // is shown and no print control opens.
                if (string.IsNullOrWhiteSpace(GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerLabel))
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000212), MessageType.Error);
                    return;
                }

                
                // oArt is only used as a guard here; the list below is built from all selected
                // rows.
                if (oArt != null)
                {
                    var oLwe = new cylatroWarenlagereingang();
                    oLwe.fillFromCylatroObject(oArt);
                    ShowOverlay(oPrintControl, false, 500);
                    // Each selected row becomes a pair of its rounded-up ordered quantity and its
                    // article key; here fmenge is read as decimal, while the single-row path reads
                    // it as double.
                    List<Tuple<int, int>> liTemp = (from cylatroObject oArtikel in lvPositionen.SelectedItems select new Tuple<int, int>((int)Math.Ceiling(oArtikel.GetDecimalOrDefault("fmenge", -1)), oArtikel.GetInt32OrDefault("kArtikel", -1))).ToList();
                    oPrintControl.PushInformation(liTemp);
                }
            }
        }

        private void btnAllesBuchen_OnClick(object sender, RoutedEventArgs e)
        {
            if (lvPositionen.SelectedItems.Count > 0)
            {
                // j sums the open quantity of tracked rows that bulk booking skips; j2 sums the
                // open quantity of rows it can book.
                decimal j = 0;
                decimal j2 = 0;
                bool bChekeMHD = false;
                bool bChargen = false;
                bool bSeriennr = false;
                bool bVariation = false;
                bool bNurLagerAktiv = false;

                foreach (cylatroObject oArt in lvPositionen.SelectedItems)
                {
                    // The checks run in this order and each row falls into the first matching
                    // group only, so a row with both MHD and batch tracking counts as MHD.
                    if (oArt.GetInt32OrDefault("nMHD", -1) == 1)
                    {
                        j += oArt.GetDecimalOrDefault("fOffeneMenge", -1);
                        bChekeMHD = true;
                    }
                    else if (oArt.GetInt32OrDefault("nCharge", -1) == 1)
                    {
                        j += oArt.GetDecimalOrDefault("fOffeneMenge", -1);
                        bChargen = true;
                    }
                    else if (oArt.GetInt32OrDefault("nSeriennummernVerfolgung",-1) == 1)
                    {
                        j += oArt.GetDecimalOrDefault("fOffeneMenge", -1);
                        bSeriennr = true;
                    }
                    else if (oArt.GetStringOrDefault("cLagerVariation", null) == "Y")
                    {
                        j += oArt.GetDecimalOrDefault("fOffeneMenge", -1);
                        bVariation = true;
                    }
                    else if (oArt.GetStringOrDefault("cLagerAktiv", null) == "Y" && (oArt.GetInt32OrDefault("kWMSArtikel", -1) == 0))
                    {
                        j += oArt.GetDecimalOrDefault("fOffeneMenge", -1);
                        bNurLagerAktiv = true;
                    }
                    else
                    {
                        // Negative open quantities, from over-delivery or the -1 fallback, count
                        // as zero, so a selection of only fully delivered plain rows leaves j2 at
                        // 0.
                        j2 += oArt.GetDecimalOrDefault("fOffeneMenge", -1) < 0 ? 0 : oArt.GetDecimalOrDefault("fOffeneMenge", -1);
                    }
                }

                // With nothing bookable, a selection containing tracked rows gets one message and
                // any other selection gets the second message below; both paths stop without
                // booking.
                if (j2 == 0)
                {
                    if (bChekeMHD || bChargen || bSeriennr || bVariation || bNurLagerAktiv)
                    {
                        ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000688)), MessageType.Error);
                        return;
                    }
                }

                if (j2 == 0)
                {
                    ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000689)),
                        MessageType.Error);
                    return;
                }

               
                
                // States the bookable total and the name of the global goods-in slot that the
                // constructor checked.
                string text = String.Format(GlobalWMS.Instance.getFehlertext(203000690),(double)j2, GlobalWMS.Instance.WarenlagerPlatz_WE.cName);
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWeAufVorgabeplatz)
                {
                    text += $"{Environment.NewLine}Artikel werden auf ihre Vorgabeplätze gebucht, falls hinterlegt.{Environment.NewLine}";
                }

                // When tracked rows were selected, their total and one note per kind are appended;
                // BucheAufPlatz skips these rows.
                if (j > 0)
                {
                    text += String.Format(GlobalWMS.Instance.getFehlertext(203000691), (double)j, "\r\n");
                    if (bChekeMHD)
                    {
                        text += String.Format(GlobalWMS.Instance.getFehlertext(203000692),"\r\n");
                    }
                    if (bChargen)
                    {
                        text += String.Format(GlobalWMS.Instance.getFehlertext(203000693), "\r\n");
                    }

                    if (bVariation)
                    {
                        text += String.Format(GlobalWMS.Instance.getFehlertext(203000709), "\r\n");
                    }

                    if (bNurLagerAktiv)
                    {
                        text += String.Format(GlobalWMS.Instance.getFehlertext(203000709), "\r\n");
                    }

                    if (bSeriennr)
                    {
                        text += GlobalWMS.Instance.getFehlertext(203000694);
                    }
                }

                text += String.Concat(" ", "\r\n", "Oder wählen Sie 'Platz auswählen' und buchen Sie alle Artikel auf einen Platz ihrer Wahl.");

                cylatroMessageControl oMessage = new cylatroMessageControl();
                oMessage.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(203000695), text,
                    GlobalWMS.Instance.getFehlertext(203000696), GlobalWMS.Instance.getFehlertext(203000697),
                    "", "", "Platz auswählen");
                // Yes books onto the goods-in slot with default slots allowed; Opt1 opens the slot
                // picker, whose close handler books onto the chosen slot without default slots;
                // any other result books nothing.
                ModalUserControl.ModalDialogResult oModalResult = fr.ShowDialog(oMessage);
                if (oModalResult == ModalUserControl.ModalDialogResult.Yes)
                {
                    BucheAufPlatz(GlobalWMS.Instance.WarenlagerPlatz_WE.kWarenLagerPlatz, true);
                }
                else if (oModalResult == ModalUserControl.ModalDialogResult.Opt1)
                {
                    cylatroLagerplatz oPlatz = new cylatroLagerplatz(fr, 0, cylatroLagerplatz.DialogOpenMode.Wareneingang);
                    oPlatz.cylatroLagerplatzClosed += oPlatz_cylatroLagerplatzClosed;
                    ShowOverlay(oPlatz);
                }
            }
        }

        private void BucheAufPlatz(int kBuchungsPlatz, bool AufVorgabePlatz)
        {
            // Starts a fresh receipt list for this booking; the stretch-storage removal and the
            // history entry below both read it, so it is reset before the loop.
            WEController.WarenLagerEingaengeDieserBuchung = new cylatroWarenlagereingangList();
            foreach (cylatroObject oLWE in lvPositionen.SelectedItems)
            {
                // Uses the same exclusions as btnAllesBuchen_OnClick plus a positive open
                // quantity, so only plain rows with something still open are booked.
                if (oLWE.GetInt32OrDefault("nMHD", -1) != 1 && oLWE.GetInt32OrDefault("nCharge", -1) != 1 && oLWE.GetInt32OrDefault("nSeriennummernVerfolgung", -1) != 1 && oLWE.GetDoubleOrDefault("fOffeneMenge", -1) > 0 && oLWE.GetStringOrDefault("cLagerVariation", null) != "Y" &&
                    !(oLWE.GetStringOrDefault("cLagerAktiv", null) == "Y" && oLWE.GetInt32OrDefault("kWMSArtikel", -1) == 0))
                {
                    int kPositionsPlatz = kBuchungsPlatz;
                    if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWeAufVorgabeplatz)
                    {
                        // Each item starts from the slot passed in. When an item has no default
                        // slot, it is booked onto the slot passed in.
                        if (AufVorgabePlatz)
                        {
                            cylatroWarenlagerartikeloptionen oVorgabePlatz = cylatroWarenlagerartikeloptionenList.FindByArtikel(oLWE.GetInt32OrDefault("kArtikel", -1)).Where(o => o.kWarenlager == GlobalWMS.Instance.cylatroWarenlager.kWarenLager).FirstOrDefault();
                            if (oVorgabePlatz != null && oVorgabePlatz.kWarenLagerPlatz > 0)
                            {
                                kPositionsPlatz = oVorgabePlatz.kWarenLagerPlatz;
                            }
                        }
                    }

                    // A goods receipt is created only for stock-active articles found in
                    // vWMSArtikel; other rows only get their delivered quantity raised.
                    if (oLWE.GetStringOrDefault("cLagerAktiv", null) == "Y" && oLWE.GetInt32OrDefault("kWMSArtikel", -1) > 0)
                    {
                        WEController.WarenLagerEingaengeDieserBuchung.Add(
                            WarenLagerBestandsBuchung.erzeugeWareneingang(oLWE.GetInt32OrDefault("kArtikel", -1),
                                oLWE.GetDoubleOrDefault("fOffeneMenge", -1), kPositionsPlatz, null,
                                null, "",
                                kSessionID, oLWE.GetInt32OrDefault("kLieferantenBestellungPos", -1), 0, DB.kAngemeldeterBenutzer,
                                oLWE.GetDoubleOrDefault("fEKNetto", -1), WEController.cLieferscheinNr, DateTime.Now.ToString(), false, true, 1));
                    }

                    // The position is reloaded by key, its delivered quantity is raised by the
                    // whole open quantity, so 4 of 10 becomes 10, and it is passed to the stored
                    // procedure.
                    cylatroLieferantenbestellungpos oBestellpos = new cylatroLieferantenbestellungpos(oLWE.GetInt32OrDefault("kLieferantenBestellungPos", -1));
                    oBestellpos.fMengeGeliefert += oLWE.GetDoubleOrDefault("fOffeneMenge", -1);

                    StoredProcedures.SpLieferantenBestellungPosBearbeiten(oBestellpos);
                }
            }
            // Once all rows are done, the order is checked for completeness, stretch-storage stock
            // is booked out for this booking's receipts, and the list is reloaded so the booked
            // rows show their new state.
            WEController.checkBestellungKomplett(oLieferantenbestellung.kLieferantenBestellung);
            cylatroUmlagerung.ArtikelAusStreckenlagerAusbuchen(oLieferantenbestellung.kLieferantenBestellung, WEController.WarenLagerEingaengeDieserBuchung);
            loadPositionen(oLieferantenbestellung.kLieferantenBestellung);

            // The history entry uses the slot passed in. Default slots are reported only when the warehouse
            // option is enabled.
            WEController.SchreibeWarenlagereingaengeInHistorieFromExtern(kBuchungsPlatz, GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWeAufVorgabeplatz ? AufVorgabePlatz : false);
            // The success message is shown even when no row passed the filter above.
            ShowMessage(GlobalWMS.Instance.getFehlertext(203000698), MessageType.Success);
        }

        void oPlatz_cylatroLagerplatzClosed(cylatroLagerplatzClosed e)
        {
            // A key of 0 or less means no slot was chosen, so nothing is booked.
            if (e.ValuePK > 0)
            {
                BucheAufPlatz(e.ValuePK, false);
            }
        }
    }
}
