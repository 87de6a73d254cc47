/*
 * Partial class of a WPF modal view for a pick-and-pack shipping screen: loading a pick list by
 * its number, scanning article barcodes, picking a shipping method, starting packing and checking
 * for re-picks. The key handlers on tbPickliste and tbArtikel read the scanned text and pass it to
 * LadePickliste or m3C3j9csFS, which fill the shared fields UsNKJiEYBo and NdPKb5CK79 and the
 * control Tags that later handlers read back. Packing and the re-pick check do their UI work
 * through Dispatcher.Invoke or a task continuation, so the long work can run off the UI thread.
 * FokusSchleife keeps calling FokusSetzen while the active view is EazyShipping, so focus keeps
 * returning to the scan box.
 */
#pragma warning disable 1591

namespace WMS.Views.WA
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Threading;

    using WMS.Controls;
    using WMS.Core.Hilfsklassen;
    using prireTec.classes;

    public partial class EazyShipping : ModalUserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Checks each position in NdPKb5CK79 and logs a history entry for every one that reports a
        /// nonzero iMin. If at least one position reports zero, it loads the warehouse-entry list
        /// for Lagereingang and SPId and runs xftKwVgX8C on the UI thread. Otherwise it runs
        /// e2YKUc1gFD. UI work goes through Dispatcher.Invoke, so the method can be called from a
        /// worker thread.
        /// </summary>
        private void PruefeNachpicken(int SPId, int Lagereingang)
        {
            // The collected steps are shown only on failure, when the catch block passes them to
            // ConfirmPick.setDebugInfo.
            List<string> lDebugListe = new List<string>();

            try
            {
                this.oK5KhEUFWX(5, "");
                lDebugListe.Add("Prüfe Pick-Status");

                // One position with iMin 0 is enough to take the warehouse-entry branch, even if
                // every other position was re-picked.
                bool Vorhanden = false;

                foreach (solsaTec.cylatroPicklistepos jpPosNachpicken in this.NdPKb5CK79)
                {
                    lDebugListe.Add(uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(148876));

                    int iMin = obLpw0jM8aSBE1WxSWe(
                        jpPosNachpicken,
                        0,
                        xRlC70NLhEOMYESNp8kQ(jpPosNachpicken, uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(148900), false),
                        INWTTWjxf2RfMIEhvrG(jpPosNachpicken, "fLagerMin", true),
                        INWTTWjxf2RfMIEhvrG(jpPosNachpicken, "fMenge", true),
                        (solsaTec.cylatroPicklisteposstatus.Status)30);

                    // Example: for three positions returning 2, 0 and 0, only the first gets a
                    // history entry, and Vorhanden ends up true.
                    if (iMin != 0)
                    {
                        lDebugListe.Add(string.Format("nachgepickt, iMin = {0}", iMin));
                        this.PushHistory(
                            string.Format((string)anMcQmM9hHBexs3EQVR(CMCW5IMiCW9VusGkNOV(), 203000111), (object)rnoaLtNLiodV0WcNiBx6(jpPosNachpicken), (object)iMin),
                            xYDcBTjo4NPybeQR3LM(),
                            (solsaTec.zenreNo.Typ)14,
                            true);
                    }
                    else
                    {
                        Vorhanden = true;
                    }
                }

                if (Vorhanden == true)
                {
                    solsaTec.cylatroWarenlagereingangList jwleList = new solsaTec.cylatroWarenlagereingangList();
                    // The list is filled for this Lagereingang and SPId before UUkK3ExAYo gets it,
                    // so both calls must use the same Lagereingang.
                    VPrUcJjz2E3xa6bwCLi(jwleList, Lagereingang, SPId);

                    this.UUkK3ExAYo(Lagereingang, jwleList);
                    NfGD8pNL95IYeQCdg7LK(CMCW5IMiCW9VusGkNOV());
                    // Invoke waits until the UI thread has run the action, so this method returns
                    // only after xftKwVgX8C has finished.
                    this.Dispatcher.Invoke(new Action(this.xftKwVgX8C));
                }
                else
                {
                    this.Dispatcher.Invoke(new Action(this.e2YKUc1gFD));
                }

            }
            catch (Exception ex)
            {
                Dispatcher.Invoke(new Action(() =>
                    {
                        // The message is added inside the UI callback, so the list is complete
                        // when setDebugInfo receives it.
                        lDebugListe.Add("Fehler: " + ex.Message);
                        ConfirmPick.setDebugInfo(lDebugListe);
                        this.PushHistory(ex.Message, this.ff1rBIclPB(), solsaTec.zenreNo.Typ.Warning, true);
                    }));
            }
        }

        private void btPLAuswahl_Click(object sender, RoutedEventArgs e)
        {
            // Reuses the double-click handler with null sender and args, so that handler must not
            // depend on either.
            this.lvPicklisten_MouseDoubleClick(null, null);
        }

        /// <summary>
        /// Stops at once when JY6KdUG3lM rejects the number. Otherwise it replaces UsNKJiEYBo with
        /// a fresh object for kPickliste and, unless the check on its Bestellung returns 1, resets
        /// through wRkKVoFe21(false) and stops.
        /// </summary>
        private void LadePickliste(int kPickliste)
        {
            if (!this.JY6KdUG3lM(kPickliste))
                return;

            // Runs before UsNKJiEYBo is replaced, so it still sees the previously loaded pick
            // list.
            this.Dd1KKMDeB2();
            this.UsNKJiEYBo = new HsKmwk0EAfhbGTCp4E.kIttq0SUJ9tt1tBWSP(kPickliste);

            if (eZqP0SNLCjrVayDycjgD(this.UsNKJiEYBo.Bestellung) != 1)
            {
                this.wRkKVoFe21(false);
                return;
            }

            GOwSOOjDKC9EpfbwWxK(this.NdPKb5CK79, (int)A7PjFfz5QKLXuAEOtZA(ctkogeNLR2hojo23sk8e(this.UsNKJiEYBo)));
            // The same value goes to both Tags: btVerpacken_Click parses btVerpacken.Tag as
            // kBestellung, and tbArtikel_KeyDown parses lvArtikel.Tag as kPickliste.
            this.btVerpacken.Tag = (object)A7PjFfz5QKLXuAEOtZA(ctkogeNLR2hojo23sk8e(this.UsNKJiEYBo));
            this.lvArtikel.Tag = (object)A7PjFfz5QKLXuAEOtZA(ctkogeNLR2hojo23sk8e(this.UsNKJiEYBo));
            this.u0kK0CO8VM((int)A7PjFfz5QKLXuAEOtZA(ctkogeNLR2hojo23sk8e(this.UsNKJiEYBo)), null, false, false);
            this.wRkKVoFe21(false);

            this.vShowPickPos = Visibility.Collapsed;
            this.btLastArt.Visibility = Visibility.Collapsed;
            RS8FMxjAn7JSDATcQrp(this.NdPKb5CK79);

            // tbMenge is shown and cleared only when this check returns 1. Otherwise it keeps its
            // earlier visibility and text.
            if (GqeyGWzPk10NwcCXcgd(irZBPoMRCDvcOEaaqdZ(nQcAfPMC4OTqpnntDGe(CMCW5IMiCW9VusGkNOV()))) != 1)
                return;

            this.tbMenge.Visibility = Visibility.Visible;
            this.tbMenge.Text = "";
        }

        private void FokusSetzen()
        {
            // Leaves focus alone when any of these controls passes its check, so a user working in
            // them is not interrupted.
            if (vBmfe6NLyBFSTC9hOLXX(this.btNeuPaket)
                || vBmfe6NLyBFSTC9hOLXX(this.btPickliste)
                || vBmfe6NLyBFSTC9hOLXX(this.btVerpacken)
                || vBmfe6NLyBFSTC9hOLXX(this.btLastArt)
                || d7yOnyNLrC1kC8CiR9Io(this.cbVersandart)
                || vBmfe6NLyBFSTC9hOLXX(this.tbArtikel))
            {
                return;
            }

            if (!EUYuTwjGkxvON5ySTCq(this.tbArtikel) && this.vShowtbVersand != Visibility.Visible)
                return;

            // Both numpads must pass aRBWStM5I8HAAIYAEe1 and tbArtikel must fail it before focus
            // is moved.
            if (!aRBWStM5I8HAAIYAEe1(this.tbMenge.oNumpad)
                || !aRBWStM5I8HAAIYAEe1(this.tbGewicht.oNumpad)
                || aRBWStM5I8HAAIYAEe1(this.tbArtikel))
            {
                return;
            }

            if (this.IsOverlayVisible)
                return;

            // tbVersand takes precedence while it is visible; otherwise the article scan box gets
            // focus.
            if (this.vShowtbVersand == Visibility.Visible)
                imVA9lM0VkEkHoWoQ7T(this.tbVersand);
            else
                imVA9lM0VkEkHoWoQ7T(this.tbArtikel);
        }

        /// <summary>
        /// Loops until the active view is no longer EazyShipping. Thread.Sleep blocks the calling
        /// thread, so on the UI thread this would freeze the screen. DelaySec 2 gives one focus
        /// attempt every 2000 ms, while DelaySec 0 retries without pause.
        /// </summary>
        private void FokusSchleife(int DelaySec)
        {
            while (OBXWYVNLHhL9aR1KIUm6(CMCW5IMiCW9VusGkNOV()) == global::WMS.Core.Hilfsklassen.Views.EazyShipping)
            {
                Dispatcher.Invoke(new Action(this.FokusSetzen));

                Thread.Sleep(DelaySec * 1000);
            }
        }

        private void cbVersandart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.HideMessage();

            if (this.cbVersandart.SelectedItem == null)
                return;

            if (D5dEDgNL3DXn5giXbSV3(this.cbVersandart) <= 0)
                return;

            // Tag must hold the cylatroPicklistepos the selection belongs to. Without it, the order to
            // update cannot be found.
            if (this.cbVersandart.Tag == null)
                return;

            long Versandart;
            WMS.Controls.ComboBoxItem cbiItem = this.cbVersandart.SelectedItem as WMS.Controls.ComboBoxItem;
            // If the value does not parse, Versandart stays 0 and the order is left unchanged.
            // Only the weight and ysGKYZ2QZZ handling below still runs.
            long.TryParse((string)PGKi20MpPxGQrTcS4GV(cbiItem), out Versandart);
            solsaTec.cylatroVersandart jVersandart = (solsaTec.cylatroVersandart)JLSxslNLQlw6W57mOoSw(cbiItem);

            solsaTec.cylatroPicklistepos jpPos =
                (solsaTec.cylatroPicklistepos)this.cbVersandart.Tag;

            // Example: selecting "12" for an order whose current method is 7 runs both update
            // calls. Selecting "7" skips them.
            if (Versandart > 0
                && Versandart != kojOQCNLf8rHAKJum6Cy(this.UsNKJiEYBo.Bestellung[(long)v160WUjZMeGYgAPZEIB(jpPos, uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(149002), false)]))
            {
                RgBL6dz7n7rXbj7ukQX(this.UsNKJiEYBo.Bestellung[(long)v160WUjZMeGYgAPZEIB(jpPos, uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(149052), false)], Versandart);
                oI64nWNL43aG1IFpvjRh(this.UsNKJiEYBo.Bestellung[(long)v160WUjZMeGYgAPZEIB(jpPos, uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(149102), false)], new solsaTec.cylatroVersandart(Versandart));
            }

            // When this check on the chosen method returns 1, ysGKYZ2QZZ takes over for the
            // position. In every other case the weight box is hidden and its Tag and text are
            // cleared.
            if (kB9DMxNLIm51DBYvSGZ7(jVersandart) == 1)
            {
                this.ysGKYZ2QZZ(jpPos, true);
                return;
            }

            this.tbGewicht.Tag = null;
            this.tbGewicht.Visibility = Visibility.Hidden;
            this.tbGewicht.Text = "";
        }

        private void btVerpacken_Click(object sender, RoutedEventArgs e)
        {
            // Disabled first so that a second click cannot start packing twice. It is re-enabled
            // only when one of the two checks fails.
            this.btVerpacken.IsEnabled = false;

            if (!this.PhD3JRCxq5() || !this.kw1KExNvpn())
            {
                this.btVerpacken.IsEnabled = true;
                return;
            }

            this.vVerpackstatus = Visibility.Visible;
            this.btPickliste.IsEnabled = false;
            this.bm.oNaviPresenter.IsEnabled = false;
            this.btNeuPaket.IsEnabled = false;
            this.btZurückstellen.IsEnabled = false;
            vShowtbVersand = Visibility.Collapsed;

            int kBestellung;
            // If the Tag does not parse, kBestellung stays 0 and is passed on as it is.
            Int32.TryParse(this.btVerpacken.Tag.ToString(), out kBestellung);

            int kPickliste = 0;
            prireTec.cylatroLocalizer.TryParseInt32((string)g7H4wvMVoNjcKwCtSBM(this.tbPickliste.Text), ref kPickliste);

            // hJJKuYsC38 runs on a pool thread and XEkKaPodXU runs afterwards on the scheduler
            // from NkPcNdMwqVtUR3R6ihV. Nothing here re-enables the controls disabled above.
            Task.Factory.StartNew(new Action(() =>
            {
                this.hJJKuYsC38(kBestellung, kPickliste);
            })).ContinueWith(new Action<Task>(this.XEkKaPodXU), (TaskScheduler)this.NkPcNdMwqVtUR3R6ihV());
        }

        private void tbArtikel_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key != Key.Tab && e.Key != System.Windows.Input.Key.Return)
                return;

            if (this.tbArtikel.Text.Length <= 0)
                return;

            this.JSo3bXcq9c(true);
            // Set before m3C3j9csFS runs, which may change it; the switch below reads the final
            // value to choose the next focus target.
            this.WyI4hn3Cp8 = EazyShipping.ziDs2BY8PIQHmSMwyL.Artikel;

            // PickBarcode ermitteln
            string cBarcode = (string)g7H4wvMVoNjcKwCtSBM(this.tbArtikel.Text);
            // The box is cleared and locked before processing, so each scan is handled once and a
            // rejected barcode leaves the box empty.
            this.tbArtikel.Text = "";
            this.tbArtikel.IsEnabled = false;

            int kPickliste = 0;
            if (this.lvArtikel.Tag != null)
            {
                int.TryParse(this.lvArtikel.Tag.ToString(), out kPickliste);
            }

            this.m3C3j9csFS((string)g7H4wvMVoNjcKwCtSBM(this.tbPickliste.Text), cBarcode, kPickliste, true, null, null, false);

            // tbArtikel is unlocked again only when the check on btVerpacken is false.
            if (!EUYuTwjGkxvON5ySTCq(this.btVerpacken))
            {
                this.tbArtikel.IsEnabled = true;
            }

            this.btNeuPaket.IsEnabled = true;
            this.JSo3bXcq9c(false);

            switch (this.WyI4hn3Cp8)
            { 
                case EazyShipping.ziDs2BY8PIQHmSMwyL.Artikel:
                    EQBv2ZjXoKYSUYIyqAQ(this.bm, this.tbArtikel);
                    break;
                case EazyShipping.ziDs2BY8PIQHmSMwyL.Gewicht:
                    UIgyPxNLTv41GQIFELw0(BQD0RkNLoqFPq9dwiE62(this.tbGewicht));
                    EQBv2ZjXoKYSUYIyqAQ(this.bm, this.tbGewicht);
                    break;
                case EazyShipping.ziDs2BY8PIQHmSMwyL.Versandart:
                    EQBv2ZjXoKYSUYIyqAQ(this.bm, this.cbVersandart);
                    break;
            }

            // Set only after a scan was processed, so this Tab or Return does not move focus any
            // further. Keys that returned early keep their normal behaviour.
            e.Handled = true;
        }

        private void tbPickliste_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key != System.Windows.Input.Key.Return && e.Key != System.Windows.Input.Key.Tab)
                return;

            if (((string)g7H4wvMVoNjcKwCtSBM(this.tbPickliste.Text)).Length <= 0)
                return;
            
            int Pickliste = 0;
            // If the text does not parse, Pickliste stays 0 and LadePickliste(0) still runs, where
            // JY6KdUG3lM decides whether anything loads.
            prireTec.cylatroLocalizer.TryParseInt32((string)g7H4wvMVoNjcKwCtSBM(this.tbPickliste.Text), ref Pickliste);

            this.LadePickliste(Pickliste);
        }
    }
}
