/*
 * Books picked warehouse entries out of stock against delivery-note lines, creates delivery notes
 * and their lines from an order's undelivered lines, saves shipment records and looks up an
 * order's shipping method. bucheBestaende pairs each warehouse-entry row with the delivery-note
 * line of the same order line, then books serial numbers, stock and pick-list status for it.
 * erstelleLieferschein and erstelleVersand write through stored procedures and entity Save calls,
 * using the logged-in user from DB.
 */
using System;
using System.Data;
using System.Linq;
using prireTec.classes.solsaTec;
using System.Collections.Generic;
using prireTec;
using WMS.Core.Hilfsklassen;
using System.ComponentModel.DataAnnotations;
using cyteVo;
using System.Windows;
using System.Windows.Controls;

namespace WMS.Core.Controller
{
    public class Versand_Controller
    {
        /// <summary>
        /// Nothing here resets this field, so after bucheBestaende it keeps the first nonzero value
        /// from any earlier call on the same instance.
        /// </summary>
        public int klhm;

        public void bucheBestaende(cylatroWarenlagereingangList lWarenlagereingaenge, cylatroLieferscheinposList lLieferscheinPositionen, List<LagerArtikelInhalt> lLagerArtikelInhaltListe, TextBlock pbText = null)
        {
            cylatroLieferscheinpos oLieferscheinpos = null;

            int nCounter = 0;

            foreach (var oWarenlagerEingang in lWarenlagereingaenge)
            {
                nCounter++;
                // Recreated for every row so a match from the previous row is not reused.
                oLieferscheinpos = new cylatroLieferscheinpos();

                foreach (var lLieferscheinPosition in lLieferscheinPositionen)
                {
                    // If no delivery-note line has this order line, the empty cylatroLieferscheinpos
                    // created above is used, and its default keys flow into the serial, stock and
                    // pick-list bookings.
                    if (lLieferscheinPosition.kBestellPos == oWarenlagerEingang.GetInt32OrDefault("kBestellpos", -1)) { oLieferscheinpos = lLieferscheinPosition; break; }
                }

                // ToArray takes a snapshot because the loop removes items from the list, and
                // enumerating a List while removing from it would throw. Removing booked items
                // also stops later rows from booking them again.
                foreach (var oLagerArtikelInhalt in lLagerArtikelInhaltListe.ToArray().Where(oLagerArtikelInhalt => oLagerArtikelInhalt.kBestellPos == oLieferscheinpos.kBestellPos))
                {
                    // The assignment inside the argument writes the delivery-note line key onto
                    // the item before it is passed on.
                    bririLiaList.bucheSeriennummernAus(oLagerArtikelInhalt.lSeriennummern, oLagerArtikelInhalt.kBestellPos, oLagerArtikelInhalt.kArtikel, oLagerArtikelInhalt.kLieferScheinPos = oLieferscheinpos.kLieferscheinPos, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                    lLagerArtikelInhaltListe.Remove(oLagerArtikelInhalt);
                }

                // When the row lacks "fPickMenge", -1 is passed as the quantity.
                oWarenlagerEingang.BucheAus(oWarenlagerEingang.GetDecimalOrDefault("fPickMenge", -1), "", cylatroBuchungsart.Buchungsart.VK, oLieferscheinpos.kLieferscheinPos, 0);

                // The status record is stamped with the logged-in user and the current local time.
                var oPickPosStatus = new cylatroPicklisteposstatus {kPicklistePos = oWarenlagerEingang.GetInt32OrDefault("kPicklistePos", -1),
                        nStatus = cylatroPicklisteposstatus.Status.Gescannt,kbenutzer = DB.kAngemeldeterBenutzer, dZeitstempel = DateTime.Now};
                oPickPosStatus.Save();

                // Links the pick-list line to the delivery-note line used above.
                var oPickListePos = new cylatroPicklistepos(){kPicklistePos = oWarenlagerEingang.GetInt32OrDefault("kPicklistePos", -1), kLieferscheinPos = oLieferscheinpos.kLieferscheinPos};
                oPickListePos.updateInDB();

                // Only the first nonzero value is kept. A row without "klhm" stores 0, so a later
                // row can still set it.
                if (klhm == 0)
                {
                    klhm = oWarenlagerEingang.GetInt32OrDefault("klhm", 0);
                }

                if (pbText != null)
                {
                    // Invoke runs the update on the TextBlock's UI thread and waits for it, so
                    // this method can run on a worker thread. With 5 rows the text reads 1 / 5 up
                    // to 5 / 5.
                    pbText.Dispatcher.Invoke(() =>
                    {
                        pbText.Text = $"Bestände werden gebucht ({nCounter} / {lWarenlagereingaenge.Count})...";
                    });
                }


            }
        }

        public cylatroLieferschein erstelleLieferschein(int kBestellung)
        {
            int res = -1;
            StoredProcedures.Versand_spLieferscheinErstellen(null, kBestellung, DB.kAngemeldeterBenutzer, cylatroLieferschein.getLieferscheinNummer(kBestellung, false), "", DateTime.MinValue, DateTime.MinValue, 0, 0, 0, out res);
            // The procedure reports the new delivery-note key through res, and any value below 1
            // counts as failure.
            if (res < 1)
            {
                throw new Exception("Unerwartetes Ergebnis der SP spLieferscheinErstellen");
            }

            cylatroLieferschein oLieferschein = new cylatroLieferschein(res);
            // Receivers are told about the insert before the lines are added.
            cyteVo.cyteVo.NotifyReceiver(oLieferschein, cylatroDispatchClass.Order, NotifyArguments.Insert);

            var oBestPos = new cylatroBestellposList();
            oBestPos.fillNichtGeliefertePositionenByAuftrag(kBestellung, false);

            foreach (var _oBestPos in oBestPos)
            {
                int kLSPosTemp = 0;
                // Books the remaining quantity, for example ordered 10 with 4 delivered gives 6.
                // If "fAnzahlGeliefert" is missing, the default 0 yields 10.
                StoredProcedures.Versand_spLieferscheinPosErstellen(null, oLieferschein.kLieferschein, _oBestPos.kBestellPos, Convert.ToDecimal(_oBestPos.nAnzahl - _oBestPos.GetDoubleOrDefault("fAnzahlGeliefert", 0)), "", 0, out kLSPosTemp);
            }

            return oLieferschein;
        }

        /// <summary>
        /// Fills the delivery note through fillByNewestOfBestellung for this order and user.
        /// </summary>
        public cylatroLieferschein GetLieferschein(int kBestellung, int kBenutzer)
        {
            var oLieferschein = new cylatroLieferschein();
            oLieferschein.fillByNewestOfBestellung(kBestellung, kBenutzer);
            return oLieferschein;
        }

        public static cylatroVersand erstelleVersand(cylatroLieferschein oLieferschein, cylatroVersandart oVersandart, double fGewicht, int nVerpackZeitSek = 0)
        {
            var dVersandt = DateTime.Now;
            // A weight above this limit is saved as 0, and so is a packing time above 10000
            // seconds, so 12000 becomes 0 while 600 is kept.
            if (fGewicht > 9999999999999)
            {
                fGewicht = 0;
            }
            var oVersand = new cylatroVersand
            {
                fGewicht = fGewicht,
                kLieferschein = oLieferschein.kLieferschein,
                kVersandArt = oVersandart != null ?oVersandart.kVersandArt : 0,
                dErstellt = dVersandt,
                nVerpackZeitSek = nVerpackZeitSek > 10000 ? 0 : nVerpackZeitSek,
                kBenutzer = DB.kAngemeldeterBenutzer,
            };

            oVersand.Save();

            return oVersand;
        }

        public static int getVersandArtFromVersandposition(int kBestellung)
        {
            // Picks an order line of nType 2 whose cString matches the name of an active shipping
            // method. If that method has a main method, the main method's key is returned. A null
            // or 0 main key returns the method's own key.
            var cResult = DB.getScalar(@"SELECT TOP 1 CASE WHEN ISNULL(tVersandartMain.kVersandart,0) = 0 THEN tVersandart.kVersandart ELSE tVersandartMain.kVersandart END kVersandArt
FROM tBestellung
join tbestellpos on tbestellpos.tBestellung_kBestellung = tBestellung.kBestellung
join tVersandart on tVersandart.cName = tBestellpos.cString
left join tVersandart tVersandartMain on tVersandartMain.kVersandArt = tVersandart.kMainVersandart
where tbestellpos.nType = 2
  and tBestellung.kbestellung = " + kBestellung + @"
  and tVersandart.cAktiv = 'Y'
order by tbestellung.kBestellung desc");

            int res;
            // When no row matches or the result cannot be parsed, TryParse leaves res at 0, which
            // is returned.
            int.TryParse(cResult, out res);

            return res;
        }
    }
}
