using System.Linq;
using System.Windows;
using System.Windows.Input;
using prireTec.classes.solsaTec;
using WMS.Controls;
using WMS.Core;

namespace WMS.Views.WA
{
    /// <summary>
    /// The packing view's helpers that its other parts call and that no file of the first commit holds: the shipment lock
    /// of the order, the shipping method and weight of the order, packing the order at once or what is scanned so far,
    /// and the choice of a pick list from the list.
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
        /// The button is disabled during the check and enabled again only when it fails.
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
    }
}
