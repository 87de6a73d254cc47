/*
 * Builds the pack list for one box: the rows loaded for the box ID in the current warehouse become
 * BoxPackItem objects, one per order position, and later rows for the same position only add pack
 * units and supplier numbers. Scans then run through CheckAndAddArtikel, which converts pack-unit
 * scans to pieces and spreads the quantity over matching WMSArtikel items in list order. CanPack
 * and IsStuecklisteKomplettVerpackt read the resulting open quantities, and GetArtikelAnmerkungen
 * collects item remarks as an HTML fragment for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using prireTec.classes.solsaTec;
using WMS.Core;

namespace WMS.Views.WA
{
    //==============================================================================================================
    // Diese Klasse nimmt alle Artikel einer Verpackungsbox auf
    // und stellt diese als eigene Liste dar
    //==============================================================================================================
    public class BoxPackListe
    {
        /// <summary>
        /// One item per kBestellpos in load order; that order decides which item CheckAndAddArtikel
        /// fills first.
        /// </summary>
        public List<BoxPackItem> lBoxPackItems = new List<BoxPackItem>();
        /// <summary>
        /// Order key taken from the first loaded row, with -1 passed as the default; stays 0 when
        /// the box has no rows.
        /// </summary>
        public int kBestellung;
        public BoxPackListe(string cBoxId)
        {
            var oLhmList = new cylatroLhmList();
            oLhmList.getArtikelDateByLhmId(cBoxId, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            if (oLhmList.Any())
                kBestellung = oLhmList[0].GetInt32OrDefault("tBestellung_kBestellung", -1);

            foreach (var oLhm in oLhmList)
            {
                bool bFound = false;
                // Rows are merged by kBestellpos, so rows reading -1 for it all land in one item.
                foreach (var oBestellungsPackItems in lBoxPackItems)
                {
                    if (oBestellungsPackItems.kBestellpos == oLhm.GetInt32OrDefault("kBestellpos", -1))
                    {
                        CheckGebinde(oLhm, oBestellungsPackItems);
                        CheckLiefArtNr(oLhm.GetStringOrDefault("cLiefArtNr"), oBestellungsPackItems);
                        bFound = true;
                    }
                }
                if (!bFound)
                {
                    #region Hinzufuegen
                    // The first row of a position supplies all the item's data; its type ID is
                    // mapped through GetFreiPosTyp.
                    var neu = new BoxPackItem(oLhm.GetInt32OrDefault("kArtikel", -1),
                                              oLhm.GetInt32OrDefault("kBestellstueckliste", -1),
                                              oLhm.GetInt32OrDefault("tBestellung_kBestellung", -1),
                                              oLhm.GetInt32OrDefault("kBestellpos", -1),
                                              oLhm.GetStringOrDefault("cArtNr"),
                                              oLhm.GetStringOrDefault("cName"),
                                              oLhm.GetDoubleOrDefault("Menge"), GetFreiPosTyp(oLhm.GetInt32OrDefault("nFreiPosTyp")),
                                              oLhm.GetInt32OrDefault("nIsVater"),
                                              oLhm.GetInt32OrDefault("nCheckVisible"),
                                              oLhm.GetInt32OrDefault("nIsChecked"),
                                              oLhm.GetStringOrDefault("cBarcode"),
                                              oLhm.GetStringOrDefault("cISBN"),
                                              oLhm.GetStringOrDefault("cHAN"),
                                              oLhm.GetStringOrDefault("cUPC"),
                                              oLhm.GetStringOrDefault("cASIN"),
                                              oLhm.GetDecimalOrDefault("fGebAnzahl"),
                                              oLhm.GetInt32OrDefault("kGebinde"),
                                              oLhm.GetStringOrDefault("cGebindeEAN"),
                                              oLhm.GetStringOrDefault("cLiefArtNr"),
                                              oLhm.GetInt32OrDefault("nIsKonfiArt"),
                                              oLhm.GetStringOrDefault("cAnmerkung"),
                                              oLhm.GetStringOrDefault("cUnique"),
                                              oLhm.GetInt32OrDefault("kKonfigitem"));
                    lBoxPackItems.Add(neu);
                    // The first row's pack unit and supplier number count as those of the further rows do.
                    CheckGebinde(oLhm, neu);
                    CheckLiefArtNr(oLhm.GetStringOrDefault("cLiefArtNr"), neu);
                    #endregion
                }
            }
        }

        //==============================================================================================================
        // Gibt für eine FreiPos-Id einen Enum des Frei-PositionsTyps zurück
        //==============================================================================================================
        private BoxPackItem.eFreiPosTyp GetFreiPosTyp(int nFreiPosID)
        {
            // Maps the stored ID to the enum: 0 to 5 map to their own values, 6 maps to
            // StücklistenVater whose enum value is 99, and every other ID, 99 and -1 included,
            // gives WMSArtikel.
            switch (nFreiPosID)
            {
                case (int)BoxPackItem.eFreiPosTyp.FreiPos: return BoxPackItem.eFreiPosTyp.FreiPos;
                case (int)BoxPackItem.eFreiPosTyp.VariationsArtikel: return BoxPackItem.eFreiPosTyp.VariationsArtikel;
                case (int)BoxPackItem.eFreiPosTyp.OhneLagerbestand: return BoxPackItem.eFreiPosTyp.OhneLagerbestand;
                case (int)BoxPackItem.eFreiPosTyp.InaktivArtikel: return BoxPackItem.eFreiPosTyp.InaktivArtikel;
                case (int)BoxPackItem.eFreiPosTyp.Geschenckverpackung: return BoxPackItem.eFreiPosTyp.Geschenckverpackung;
                case (int)BoxPackItem.eFreiPosTyp.EbayFremdangebot: return BoxPackItem.eFreiPosTyp.EbayFremdangebot;
                case 6: return BoxPackItem.eFreiPosTyp.StücklistenVater;
                default: return BoxPackItem.eFreiPosTyp.WMSArtikel;
            }
        }

        public double GetGesammtMenge()
        {
            // Sums the target quantities of all items except StücklistenVater rows, adding in
            // decimal and converting the total back to double.
            return (double)lBoxPackItems.Where(boxPackItem => boxPackItem.eTyp != BoxPackItem.eFreiPosTyp.StücklistenVater).Sum(boxPackItem => (decimal)boxPackItem.fMenge);
        }

        //==============================================================================================================
        // Gibt die menge eines gebindeartikels zurück
        //==============================================================================================================
        private double GetRealGebindeMenge(string cInput, double fMenge)
        {
            // Uses the first item that knows the scanned code as a pack-unit EAN, even if that
            // item is full or not a WMSArtikel; e.g. an EAN for 12 pieces scanned with fMenge 2
            // yields 24. With no match the amount stays as given.
            foreach (var oBoxPackItem in lBoxPackItems)
            {
                double fGebindeFaktor;
                if (oBoxPackItem.CheckForGebinde(cInput, out fGebindeFaktor))
                {
                    return fMenge * fGebindeFaktor;
                }
            }
            return fMenge;
        }

        //==============================================================================================================
        // check Gebinde
        //==============================================================================================================
        private void CheckGebinde(cylatroLhm oLhm, BoxPackItem oBestellungsPackItems)
        {
            // Only rows with a positive kGebinde carry a pack unit; AddGebinde skips EANs already
            // registered.
            if (oLhm.GetInt32OrDefault("kGebinde", -1) > 0)
            {
                oBestellungsPackItems.AddGebinde(oLhm.GetDoubleOrDefault("fGebAnzahl"), oLhm.GetStringOrDefault("cGebindeEAN"));
            }
        }

        private void CheckLiefArtNr(string cLiefArtNr, BoxPackItem oBestellungsPackItems)
        {
            // Empty supplier numbers are not registered, so an empty scan cannot match through
            // them.
            if (cLiefArtNr.Length <= 0) return;
            oBestellungsPackItems.AddLieferArtNrIfNotExisting(cLiefArtNr);
        }

        public bool CheckAndAddArtikel(string cInput, double fMenge)
        {
            // Pack-unit conversion happens once up front, so the factor reported per item by
            // CheckIfArtikelIdValid is not used below.
            decimal fReturnMenge = (decimal)GetRealGebindeMenge(cInput, fMenge);
            bool bArtikelFound = false;
            foreach (var oBestellungsPackItems in lBoxPackItems)
            {
                bool bIsGebinde;
                double fGebindeFaktor;
                // Only WMSArtikel items that match the code and still have an open quantity take
                // part.
                if (oBestellungsPackItems.eTyp != BoxPackItem.eFreiPosTyp.WMSArtikel)
                    continue;
                if (!oBestellungsPackItems.CheckIfArtikelIdValid(cInput, out bIsGebinde, out fGebindeFaktor))
                    continue;
                if (oBestellungsPackItems.GetOffeneMenge() <= 0)
                    continue;
                // Each match takes what it can and hands the rest on. E.g. two matches open 3 and
                // 5, scan 6: the first takes 3, the second takes the remaining 3, the rest is 0
                // and the method returns true.
                var fRestMenge = oBestellungsPackItems.FillWithMenge(fReturnMenge);
                bArtikelFound = true;
                // The loop stops as soon as the remainder is zero within EPSILON.
                if (Math.Abs(fRestMenge) < (decimal)GlobalWMS.Instance.EPSILON)
                {
                    return true;
                }

                fReturnMenge = fRestMenge;
            }
            // Reached with leftover or without any match: true if some item took part of the scan,
            // the surplus being dropped; false if nothing matched or every match was already full.
            return bArtikelFound;
        }

        public string GetArtikelAnmerkungen()
        {
            // Joins non-blank remarks as "<BR> article: remark" entries; with none, an empty
            // string is returned and no frame is added.
            var cReturn = lBoxPackItems.Where(oBestellungsPackItem => oBestellungsPackItem.cArtikelAnmerkung != null && oBestellungsPackItem.cArtikelAnmerkung.Trim().Length > 0)
                                       .Aggregate("",
                                                  (current, oBestellungsPackItem) =>
                                                  current + $"<BR> {oBestellungsPackItem.cArtNr}: {oBestellungsPackItem.cArtikelAnmerkung}");
            if (cReturn.Length > 0)
            {
                string cFont = "<font face=\"Courier\">";
                cReturn = $@"{cFont}<BR><BR>------ Artikel Anmerkungen ------
                                                 {cReturn}
                                                 <BR>-------------------------------------</font>";
            }
            return cReturn;
        }

        /// <summary>
        /// Packing is allowed when box scanning is off, or when no item has an open quantity; items
        /// that started fully packed never block it.
        /// </summary>
        public bool CanPack() => 
            !GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istVersandboxenScan
            || lBoxPackItems.All(oBoxPackItem => oBoxPackItem.GetOffeneMenge() <= new decimal(0));

        public bool IsStuecklisteKomplettVerpackt(int kStueckliste)
        {
            // True when no item with this kBestellstueckliste, apart from the StücklistenVater
            // row, is below its target; the comparison uses no EPSILON, and a key with no items
            // counts as complete.
            return !(lBoxPackItems.Any(o => 
                o.kBestellstueckliste == kStueckliste && 
                o.eTyp != BoxPackItem.eFreiPosTyp.StücklistenVater && 
                o.fMenge > o.fMengeScanned));
        }
    }
}
