using System.Linq;
using System.Windows;
using System.Windows.Input;
using prireTec.classes.Models.GlobaleEinstellungen;
using prireTec.classes.solsaTec;
using WMS.Controls;
using WMS.Core;

namespace WMS.Views.WA
{
    /// <summary>
    /// The packing view's helpers that its other parts call and that no file of the first commit holds: the shipment lock
    /// of the order, the shipping method and weight of the order, packing the order at once or what is scanned so far,
    /// the choice of a pick list from the list, and the order mode's pick list of one order.
    /// </summary>
    public partial class EazyShipping2
    {
        /// <summary>
        /// Takes the shipment lock (tWMSVersandLock) of the order for this session, so no other packing table packs it; the
        /// lock is released when the view goes back to the choice (GlobalWMS.unlockVersand). False when another session
        /// holds the order.
        /// </summary>
        private bool setVersandLock(int kPickliste, int kBestellung)
        {
            GlobalWMS.Instance.unlockVersand();
            cylatroWmsversandlock oSperre = cylatroWmsversandlock.Sperren(kPickliste, kBestellung,
                GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, GlobalWMS.Instance.GUID);
            if (oSperre == null)
            {
                showMessageAndHistory("Der Auftrag wird bereits an einem anderen Packtisch verpackt.",
                    "Der Auftrag wird bereits an einem anderen Packtisch verpackt.", true, MessageType.Error);
                return false;
            }

            GlobalWMS.Instance.oAktivInEazyShipLock = oSperre;
            return true;
        }

        /// <summary>
        /// Shipping method and weight are set up only while at most one article has been scanned: the order's shipping
        /// method is chosen in the combo box, and its weighing rule shows the weight field. Without a method, only the
        /// combo box is shown.
        /// </summary>
        private void CheckAndSetVersandUndGewicht(string cScanInput = "")
        {
            if (oGlobalBestellungsPackListe == null || !oGlobalBestellungsPackListe.HasOnlyOneOrZeroArtScanned(cScanInput))
            {
                return;
            }

            cbVersandart.Visibility = Visibility.Visible;
            cylatroVersandart oVersandart = oGlobalBestellungsPackListe.oVersandart;
            if (oVersandart == null)
            {
                return;
            }

            ComboBoxItem oItem = cbVersandart.Items.OfType<ComboBoxItem>().FirstOrDefault(o => o.Value == oVersandart.kVersandArt.ToString());
            if (oItem != null)
            {
                cbVersandart.SelectedItem = oItem;
            }

            switch (oVersandart.nVerwiegePflicht)
            {
                case cylatroVersandart.VersandartVerwiegepflichtTypes.MitBerechnet:
                    showGewichtFeldMitBerechnetenWerten(oGlobalBestellungsPackListe);
                    break;
                case cylatroVersandart.VersandartVerwiegepflichtTypes.OhneBerechnet:
                    showGewichtFeldOhneBerechnetenWerten(oGlobalBestellungsPackListe);
                    break;
            }
        }

        /// <summary>
        /// When the weight field is visible, a weight above 0 is required; a shipping method is always required. On
        /// failure, the field to focus after the next scan is recorded, and the shipping scan field or the combo box gets
        /// the focus.
        /// </summary>
        private bool checkIfVersandAndGewichtSet()
        {
            if (tbGewicht.Visibility == Visibility.Visible)
            {
                double fGewicht;
                prireTec.cylatroLocalizer.TryParseDouble(tbGewicht.Text, out fGewicht);
                if (fGewicht <= 0)
                {
                    eFocusedAfterScan = FocusedAfterScan.Gewicht;
                    ShowMessage(GlobalWMS.Instance.getFehlertext(203000045), MessageType.Warning, false);
                    return false;
                }
            }

            if (oGlobalBestellungsPackListe == null || oGlobalBestellungsPackListe.oVersandart == null)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000044), MessageType.Warning, false);
                if (tbVersand.Visibility == Visibility.Visible)
                {
                    tbVersand.SetFocus();
                }
                else
                {
                    eFocusedAfterScan = FocusedAfterScan.Versandart;
                    cbVersandart.Focus();
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks once per order whether the whole order is packed at once, when the pack list allows it (several pieces,
        /// one order, nothing scanned yet, the warehouse option on). Yes marks every article scanned except those that
        /// need a serial number, batch or best-before date, and packs when nothing is left to confirm.
        /// </summary>
        private void CheckForAllAtOneVerpack()
        {
            if (oGlobalBestellungsPackListe == null || !oGlobalBestellungsPackListe.CanAllAtOneVerpacken())
            {
                return;
            }

            oGlobalBestellungsPackListe.bAllAtOneVerpackenAsked = true;
            var oFrage = new cylatroMessageControl();
            oFrage.InitControl(cylatroMessageControl.ControlMode.Frage, "Ganze Bestellung verpacken",
                "Sollen alle Artikel der Bestellung auf einmal verpackt werden?", null, null, "", "", "", false, false, null);
            if (fr.ShowDialog(oFrage, false, 250, true, ColorMode.Normal) == ModalUserControl.ModalDialogResult.Yes)
            {
                CheckAllesVerpackenAktion("#AllesVerpacken#");
            }
        }

        /// <summary>
        /// Blocks the buttons and lists that change the order while a scan is processed, without changing whether they are
        /// enabled; false gives them back.
        /// </summary>
        private void LockGuiElements(bool bLock)
        {
            foreach (UIElement oElement in new UIElement[] { btPickliste, btPLAuswahl, btNeuPaket, btPackEntf, btZurückstellen,
                         btNichtLieferbare, btSplitt, btEdit, cbVersandart, lvArtikel, lvPakete, lvPickpos })
            {
                oElement.IsHitTestVisible = !bLock;
            }
        }

        /// <summary>
        /// Packs what is scanned so far (VerpackModus.Splitt): the rest of the order is split off by the packing procedure.
        /// As the pack button does, it keeps the order's other buttons and the navigation disabled while packing runs.
        /// </summary>
        private void btSplitt_Click(object sender, RoutedEventArgs e)
        {
            btSplitt.IsEnabled = false;
            if (CheckRueckhaltegrund() || !checkIfVersandAndGewichtSet() || !pruefePaketUndFuelleInListview(false))
            {
                btSplitt.IsEnabled = true;
                return;
            }

            vVerpackstatus = Visibility.Visible;
            btPickliste.IsEnabled = btNeuPaket.IsEnabled = btZurückstellen.IsEnabled = false;
            fr.oNaviPresenter.IsEnabled = false;
            int kPickliste = GetPickListe();
            int kBestellung = oGlobalBestellungsPackListe.oBestellung.kBestellung;
            System.Threading.Tasks.Task.Factory.StartNew(() => verpackenStart(kPickliste, kBestellung, VerpackModus.Splitt))
                .ContinueWith(_ =>
                {
                    btSplitt.IsEnabled = true;
                    setGuiAfterVerpacken();
                }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// An article scanned into the pick list (as the mobile packing table checks its scans): without an order yet, the
        /// scan picks the next order of the pick list that holds the article and opens it for packing. The article is checked
        /// against the order with the quantity field's amount (hidden or empty: 1); a batch, best-before date or serial
        /// numbers are asked for where the article needs them and the warehouse keeps them (<see cref="checkIfChargeValid"/>,
        /// <see cref="checkIfMhdValid"/>); then it counts as packed, and shipping method, weight and the list are updated.
        /// </summary>
        private void CheckArtikel(int kPickliste, string cInputArtikel, bool bDirektBuchenMöglich = true)
        {
            if (oGlobalBestellungsPackListe == null)
            {
                int kBestellung = cylatroPicklisteposList.EazyShippingGetNextBestellung(kPickliste, GlobalWMS.Instance.cylatroWarenlager.kWarenLager,
                    cInputArtikel, IsPacktischProcess);
                if (kBestellung <= 0)
                {
                    ShowScanFehler(BestellungsPackListe.eCheckArtikelErrors.ArtikelNichtInPickliste);
                    return;
                }

                setPicklistenAuswahlState(false, kBestellung);
                if (oGlobalBestellungsPackListe == null)
                {
                    return;
                }
            }

            double fMenge = 1;
            if (tbMenge.Visibility == Visibility.Visible && !string.IsNullOrWhiteSpace(tbMenge.Text))
            {
                prireTec.cylatroLocalizer.TryParseDouble(tbMenge.Text.Trim(), out fMenge);
            }

            BestellungsPackListe.eCheckArtikelErrors eFehler = fMenge <= 0
                ? BestellungsPackListe.eCheckArtikelErrors.UngueltigeMenge
                : oGlobalBestellungsPackListe.CheckArtikel(cInputArtikel, fMenge);
            if (eFehler != BestellungsPackListe.eCheckArtikelErrors.KeineFehler)
            {
                ShowScanFehler(eFehler);
                return;
            }

            BestellungsPackItem oItem = oGlobalBestellungsPackListe.oAktivBestellungsPackItem;
            int kArtikel = oItem.oWmspackitem.kArtikel;
            string cCharge = string.Empty;
            string cMHD = string.Empty;
            var lSerNo = new System.Collections.Generic.List<string>();
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 1 && oItem.bIsChargeMand && oItem.nChargenAnzahl > 1)
            {
                var lChargen = new cylatroWarenlagereingangList();
                lChargen.getChargenList(kArtikel, kPickliste, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                cCharge = AuswahlAusListe(lChargen, "cChargenNr", GlobalWMS.Instance.getFehlertext(203000205), false);
                eFehler = string.IsNullOrEmpty(cCharge) ? BestellungsPackListe.eCheckArtikelErrors.KeineChargeEingegeben
                    : !checkIfChargeValid(lChargen, cCharge, kArtikel, (decimal)fMenge) ? BestellungsPackListe.eCheckArtikelErrors.ChargeUngültig
                    : BestellungsPackListe.eCheckArtikelErrors.KeineFehler;
            }

            if (eFehler == BestellungsPackListe.eCheckArtikelErrors.KeineFehler && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD == 1
                && oItem.bIsMHDMand && oItem.nMHDAnzahl > 1)
            {
                var lMhd = new cylatroWarenlagereingangList();
                lMhd.getMhdList(kArtikel, kPickliste, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, cCharge);
                cMHD = AuswahlAusListe(lMhd, "cMhd", GlobalWMS.Instance.getFehlertext(203000208), true);
                eFehler = string.IsNullOrEmpty(cMHD) ? BestellungsPackListe.eCheckArtikelErrors.KeineMHDEingegeben
                    : !checkIfMhdValid(lMhd, cMHD, kArtikel, (decimal)fMenge, cCharge) ? BestellungsPackListe.eCheckArtikelErrors.MHDUngültig
                    : BestellungsPackListe.eCheckArtikelErrors.KeineFehler;
            }

            if (eFehler == BestellungsPackListe.eCheckArtikelErrors.KeineFehler && oItem.bIsSerNoArt)
            {
                var oSerNoScan = new cylatroMessageScanIntoListViewControl();
                oSerNoScan.initControl(cylatroMessageScanIntoListViewControl.ControlMode.Seriennummern, GlobalWMS.Instance.getFehlertext(203000209),
                    GlobalWMS.Instance.getFehlertext(203000206), GlobalWMS.Instance.getFehlertext(203000210), "",
                    string.Format(GlobalWMS.Instance.getFehlertext(203000211), fMenge), (int)fMenge, kArtikel, false, true,
                    oGlobalBestellungsPackListe.GetAllSerNoWithArtikel(), oItem.bIsSerNoArtOhneVerfolgung, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                if (fr.ShowDialog(oSerNoScan, false, 600, true, ColorMode.Normal) == ModalUserControl.ModalDialogResult.OK)
                {
                    lSerNo = oSerNoScan.ValueList;
                }
                else
                {
                    eFehler = BestellungsPackListe.eCheckArtikelErrors.KeineSerNoEingegeben;
                }
            }

            if (eFehler != BestellungsPackListe.eCheckArtikelErrors.KeineFehler)
            {
                ShowScanFehler(eFehler);
                return;
            }

            oGlobalBestellungsPackListe.AddArtikel(cInputArtikel, fMenge, cCharge, cMHD, lSerNo);
            CheckAndSetVersandUndGewicht(cInputArtikel);
            checkUndAktualisiereBestellung(oGlobalBestellungsPackListe);
            showMessageAndHistory(string.Format("Artikel {0} mit Menge {1} erfasst.", cInputArtikel, fMenge), "", false, MessageType.Success, false);
            btZurückstellen.IsEnabled = true;
        }

        /// <summary>
        /// The choice of a batch or best-before date from the receipts that hold it (the mobile packing table's dialog); empty
        /// when nothing was chosen.
        /// </summary>
        private string AuswahlAusListe(cylatroWarenlagereingangList lEingaenge, string cSpalte, string cTitel, bool bIstDatum)
        {
            var oAuswahl = new cylatroSelectFromListviewControl();
            oAuswahl.InitControl(cylatroSelectFromListviewControl.ControlMode.StringAuswahl, lEingaenge, cSpalte, cTitel,
                GlobalWMS.Instance.getFehlertext(203000206), GlobalWMS.Instance.getFehlertext(203000207), "", "", "", "", true);
            oAuswahl.IsDate = bIstDatum;
            fr.ShowDialog(oAuswahl, false, 600, true, ColorMode.Normal);
            return oAuswahl.cValue ?? string.Empty;
        }

        /// <summary>
        /// Opened from goods-in, putting the order back gives it free: the shipment lock is released, and the pick list that
        /// goods-in made for the received article (WE_Pack_Controller) is deleted with its positions, as goods-in deletes it
        /// once nothing is left on it.
        /// </summary>
        private void AuftragFreigebenUndPicklisteLöschen()
        {
            int kPickliste = GetPickListe();
            GlobalWMS.Instance.unlockVersand();
            if (kPickliste <= 0)
            {
                return;
            }

            cylatroPicklisteposList.FindByPickliste(kPickliste).deleteInDB();
            new cylatroPickliste(kPickliste).Delete();
        }

        /// <summary>
        /// A pick list chosen in the list (double click, or the choice button) is taken as if its number was scanned.
        /// </summary>
        private void lvPicklisten_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var oPickliste = lvPicklisten.SelectedItem as prireTec.cylatroObject;
            if (oPickliste == null)
            {
                return;
            }

            tbPickliste.Text = oPickliste.GetStringOrDefault("kPickliste", "");
            berechnePickliste(tbPickliste.Text.Trim());
        }

        /// <summary>
        /// An order chosen in the order list (double click, or the choice button) is opened as if its number was scanned.
        /// </summary>
        private void lvAuftraege_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var oAuftrag = lvAuftraege.SelectedItem as prireTec.cylatroObject;
            if (oAuftrag == null)
            {
                return;
            }

            initPackfensterForBestellung(oAuftrag.GetInt32OrDefault("kBestellung", 0), oAuftrag.GetInt32OrDefault("nLieferbarEigen", 0));
        }

        /// <summary>
        /// Order mode: the order gets a pick list of its own from the warehouse's free stock (a pick list without template for
        /// the order, <see cref="cylatroPicklistevorlage.Reservieren"/>), which is then packed as an order found on a pick list; after
        /// packing or putting back, its positions are deleted. An order whose customer is blocked, that is held back or
        /// blocked for the WMS, that has credit notes, or that with FIFO reservation is not (wholly) deliverable from the
        /// warehouse's own stock (<paramref name="nLieferbarEigen"/> 0: not, 1: partly) gets no pick list: the error is named.
        /// </summary>
        private void initPackfensterForBestellung(int kBestellung, int nLieferbarEigen)
        {
            var oBestellung = new cylatroBestellung(kBestellung);
            AuftragsPacktischPicklistenFehler? eFehler = null;
            if (new cylatroKunde(oBestellung.tKunde_kKunde).cSperre == "Y")
                eFehler = AuftragsPacktischPicklistenFehler.Kunde_gesperrt;
            else if (oBestellung.kRueckhalteGrund > 0)
                eFehler = AuftragsPacktischPicklistenFehler.Bestellung_Zurueckgehalten;
            else if (cylatroBestellungwmsfreigabe.GetWmsFreigabe(kBestellung)?.Sperre == true)
                eFehler = AuftragsPacktischPicklistenFehler.Bestellung_WMSGesperrt;
            else if (cylatroGutschriftpos.GetGutschriftenWertFromBestellung(kBestellung).GetDecimalOrDefault("GutschriftWert", 0) > 0)
                eFehler = AuftragsPacktischPicklistenFehler.Gutschriften_Vorhanden;
            else if (nLieferbarEigen < 2 && new WawiOptions().FIFOReservieren)
                eFehler = nLieferbarEigen == 1 ? AuftragsPacktischPicklistenFehler.FifoAktiv_NurTeilLieferbar : AuftragsPacktischPicklistenFehler.FifoAktiv_NichtlLieferbar;

            int kPickliste = 0;
            if (eFehler == null)
            {
                kPickliste = new cylatroPicklistevorlage { kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager, kBestellNr = kBestellung }.Reservieren();
                if (kPickliste <= 0)
                    eFehler = AuftragsPacktischPicklistenFehler.Unknown_Error;
            }

            if (eFehler != null)
            {
                string cFehler = string.Format("Für den Auftrag {0} konnte keine Pickliste erstellt werden: {1} ({2}).", oBestellung.cBestellNr, eFehler, (int)eFehler);
                showMessageAndHistory(cFehler, cFehler, true, MessageType.Error);
                return;
            }

            // As checkPickliste opens an order found on a pick list (its pick positions are not picked yet, status 10).
            tbPickliste.Text = kPickliste.ToString();
            setPicklistenAuswahlState(false, kBestellung);
        }

        /// <summary>
        /// The pick list is packed (no pick positions left): the view goes back to the pick list entry, as packing the last
        /// order does (EazyShipping2_Verpacken: btPickliste_Click).
        /// Written from its caller (EazyShipping2.Pakete): no file holds it.
        /// </summary>
        private void hide()
        {
            btPickliste_Click(null, null);
        }
    }
}
