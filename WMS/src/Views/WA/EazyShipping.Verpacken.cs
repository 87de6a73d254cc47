/*
 * Packing steps of the shipping view. AddToPackage snapshots the shared position list NdPKb5CK79
 * and restores it from that snapshot if any position fails to enter the package. The two Check
 * methods compare a receipt-entry value against a figure derived from the same list. ShowWeight
 * fills the weight box and caches the value in its Tag. ResolveDeficiency updates a position's
 * status, then either reports an error or reloads receipts and may end in ResetView, which clears
 * lists, tags and buttons and returns focus to article entry.
 */
using System;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using mellaRel;
using System.Windows;
using System.Windows.Controls;
using WMS.Controls;

namespace WMS.Views.WA
{
    /// <summary>
    /// Interaction logic for EazyShipping.xaml
    /// </summary>
    public partial class EazyShipping : WMS.Controls.ModalUserControl
    {

        #region Methods
        #region private

        private void AddToPackage(int row)
        {
            // The copy is taken before any change so that a failed entry can restore NdPKb5CK79
            // from it.
            cylatroPicklisteposList backup = new cylatroPicklisteposList();
            backup.copyFrom(NdPKb5CK79, true);
            cylatroPicklisteposList positions = new cylatroPicklisteposList();
            h0hgVfjc5oqJ8KBELi9(positions, row);
            foreach (var pos in positions)
            {
                // Each position is attempted as many times as iVJ9dVj7bCfxrqRtlQh returns for it,
                // so with zero or less it is skipped; the first failed attempt ends the method and
                // later positions are not processed.
                for (int i = 1; i <= iVJ9dVj7bCfxrqRtlQh(pos); i++)
                {
                    if (j2GKvL04nS(pos))
                    {
                        continue;
                    }
                    ShowMessage(strings.enterIntoPackge, MessageType.Error, true);
                    RS8FMxjAn7JSDATcQrp(NdPKb5CK79);
                    // Restoring from the backup also undoes attempts that succeeded earlier in
                    // this call.
                    NdPKb5CK79.copyFrom(backup, true);
                    return;
                }
            }
        }

        private void FocusArticle()
        {
            // The box is enabled first because a disabled WPF control cannot take focus.
            tbArtikel.IsEnabled = true;
            tbArtikel.Focus();
        }

        private bool CheckChargeQuantity(cylatroWarenlagereingangList entries, string cCharge, int kArtikel, decimal quantity)
        {
            decimal y;
            decimal count;
            // FirstOrDefault yields 0 when no entry matches the article and cCharge. The count
            // sums actual minus requested over all NdPKb5CK79 positions of the article; for
            // example, rows of 5−3 and 2−2 give 2.
            y = entries.Where(t => t.getKArtikel() == kArtikel && t.getCChargeNr() == cCharge).Select(t => t.getKWarenlagereingang()).FirstOrDefault();
            count = NdPKb5CK79.Where(t => t.getKArtikel() == kArtikel).Sum(t => t.getFAnzahlTatsaechlich() - t.getFMengeAngefordert());

            return tcQkCKj5u5swpGU58fF(y, lIJ5UAjOlhI2htQUP26(count, quantity));
        }

        private bool CheckMhdQuantity(cylatroWarenlagereingangList entries, string cMhd, int kArtikel, decimal quantity)
        {
            decimal y, count;
            // Works like CheckChargeQuantity but matches entries on cMhd instead of cCharge.
            y = entries.Where(t => t.getKArtikel() == kArtikel && t.getCMhd() == cMhd).Select(t => t.getKWarenlagereingang()).FirstOrDefault();
            count = NdPKb5CK79.Where(t => t.getKArtikel() == kArtikel).Sum(t => t.getFAnzahlTatsaechlich() - t.getFMengeAngefordert());
            return tcQkCKj5u5swpGU58fF(y, lIJ5UAjOlhI2htQUP26(count, quantity));
        }

        private void ShowWeight(cylatroPicklistepos pos, bool focusScale = false)
        {
            decimal weight;
            // The box is refilled only when it is empty or aRBWStM5I8HAAIYAEe1 holds for it;
            // otherwise the current entry stays.
            if (sKO8aEj4ctSsKPy1glR(tbGewicht.Text) || aRBWStM5I8HAAIYAEe1(tbGewicht))
            {
                // A value in Tag takes priority, so a weight computed once is reused until
                // ResetView clears the Tag.
                if (tbGewicht.Tag != null && !sKO8aEj4ctSsKPy1glR(tbGewicht.Tag.ToString()))
                {
                    tbGewicht.Text = tbGewicht.Tag.ToString();
                }
                else
                {
                    weight = pifaejjbwxVpqE7ms0c(IiQ8GMjpy7ko7SgexYd(pos));
                    // A weight of zero shows as an empty box. Other weights are rounded to four
                    // decimals, so 1.23456 becomes 1.2346.
                    tbGewicht.Text = weight == 0M ? "" : Math.Round(weight, 4).ToString();
                    tbGewicht.Tag = tbGewicht.Text;
                }
                tbGewicht.Visibility = Visibility.Visible;
            }
            if (focusScale)
            {
                EQBv2ZjXoKYSUYIyqAQ(bm, tbGewicht);
            }
            // The warning is shown on every call, whether or not the weight box was filled.
            ShowMessage(strings.WasNichtGewogenIstWirdMitNullVerpackt, MessageType.Warning, false);
        }

        private void ResolveDeficiency(cylatroPicklistepos pos, long key)
        {
            int s;
            cylatroWarenlagereingangList receipts;
            s = obLpw0jM8aSBE1WxSWe(pos, 0, 1M,
                INWTTWjxf2RfMIEhvrG(pos, uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(145748), true),
                INWTTWjxf2RfMIEhvrG(pos, uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(145766), true),
                cylatroPicklisteposstatus.Status.DefizitBehoben);
            // A negative result appends the value to the history entry, clears the article box and
            // shows the error, then stops before any receipts are loaded.
            if (s < 0)
            {
                PushHistory(strings.DeficiencyCleared + s, zenreNo.Typ.WMSDeficiency, true);
                odZaotMoGQXO7DHBb9M(tbArtikel, "");
                svAgfYjjSH9NFUbi7O9(tbArtikel);
                EnvK7cRIp7(strings.enterAlreadyEntered, "", false, MessageType.Error);
                return;
            }
            receipts = new cylatroWarenlagereingangList();
            VPrUcJjz2E3xa6bwCLi(receipts, v160WUjZMeGYgAPZEIB(pos, uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(145778), false), USFQHwjimhsvW2yZiB8(pos));
            // The receipts are loaded before this call so that UUkK3ExAYo receives the filled
            // list.
            EhaKZgFxAp(key);
            UUkK3ExAYo(v160WUjZMeGYgAPZEIB(pos, uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(145828), false), receipts);
            Dd1KKMDeB2();
            // A nonzero result for lvPickpos resets the whole view; otherwise iiGKHIxpym runs with
            // null arguments.
            if (U5oxpJzNP5pxT6XnGjG(w5BLSrzLRLytR2ZM0Xe(lvPickpos)) != 0)
            {
                ResetView();
                return;
            }
            iiGKHIxpym(null, null);
        }

        private void ResetView()
        {
            cylatroPicklisteposList items;
            lvArtikel.Tag = btVerpacken.Tag = cbVersandart.Tag = null;
            cbVersandart.SelectedIndex = 0;
            btLastArt.Visibility = lvPakete.Visibility = cbVersandart.Visibility = tbGewicht.Visibility = Visibility.Collapsed;
            gqfsU9zYpanACjuV34k(AuftragDetails, 0L);
            // A new list is assigned rather than the old one cleared, so other references to the
            // old list keep their contents.
            NdPKb5CK79 = new cylatroPicklisteposList();
            items = new cylatroPicklisteposList();
            vShowtbVersand = Visibility.Collapsed;
            rw1B9oM1y8tuYDANSvf(lvArtikel, items);
            btNeuPaket.IsEnabled = btPackEntf.IsEnabled = btVerpacken.IsEnabled = btVerpacken.IsEnabled = false;
            tbAnmerkung.Text = tbHint.Text = "";
            tbGewicht.Text = "";
            // Clearing the Tag drops the weight cached by ShowWeight.
            tbGewicht.Tag = null;
            vShowArtikel = vShowPickPos = vShowAuftragDet = Visibility.Visible;
            vShowPack = vShowArtikelDet = Visibility.Collapsed;
            vShowPl = vShowStueckliste = vShowFreiPos = vShowLagerAktiv = vShowVariation = vShowInAktiv = Visibility.Collapsed;
            lvPickpos.Visibility = Visibility.Visible;
            btZurückstellen.IsEnabled = false;
            btPickliste.IsEnabled = true;
            FocusArticle();
        }

        #endregion
        #endregion
    }
}
