/*
 * Copies a cylatroVwmsboxartikel one to one into settable properties, with no conversion, fallback
 * or check. Its values cover the article, the order with its address and shipping name, the box,
 * its status and place, and three quantities. Because every value is read through a typed member,
 * none falls back to a default the way the column-based models do.
 */
using System;
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    class WmsBoxenArtikelModel
    {
        /// <summary>
        /// A null source throws a NullReferenceException on the first member access, because there
        /// is no guard.
        /// </summary>
        public WmsBoxenArtikelModel(cylatroVwmsboxartikel vwmsboxartikel)
        {
            cArtNr = vwmsboxartikel.cArtNr;
            cBarcode = vwmsboxartikel.cBarcode;
            cBestellNr = vwmsboxartikel.cBestellNr;
            cEinheit = vwmsboxartikel.cEinheit;
            cLand = vwmsboxartikel.cLand;
            cLHMID = vwmsboxartikel.cLHMID;
            cLogistikName = vwmsboxartikel.cLogistikName;
            cName = vwmsboxartikel.cName;
            cOrt = vwmsboxartikel.cOrt;
            cPLZ = vwmsboxartikel.cPLZ;
            cStrasse = vwmsboxartikel.cStrasse;
            cVersName = vwmsboxartikel.cVersName;
            dBezahlt = vwmsboxartikel.dBezahlt;
            dErstellt = vwmsboxartikel.dErstellt;
            // fAnzahlAuftrag, fAnzahlGes and fAnzahlInBox are copied separately. Nothing checks
            // that the amount in the box stays within the order or total amount.
            fAnzahlAuftrag = vwmsboxartikel.fAnzahlAuftrag;
            fAnzahlGes = vwmsboxartikel.fAnzahlGes;
            fAnzahlInBox = vwmsboxartikel.fAnzahlInBox;
            kArtikel = vwmsboxartikel.kArtikel;
            kBestellung = vwmsboxartikel.kBestellung;
            // kBestellungDerLHM is kept apart from kBestellung, so the two may differ.
            kBestellungDerLHM = vwmsboxartikel.kBestellungDerLHM;
            kLHM = vwmsboxartikel.kLHM;
            kLHMStatus = vwmsboxartikel.kLHMStatus;
            kWarenlagerPlatz = vwmsboxartikel.kWarenlagerPlatz;
            nSperre = vwmsboxartikel.nSperre;
        }

        public string cArtNr { get; set; }
        public string cBarcode { get; set; }
        public string cBestellNr { get; set; }
        public string cEinheit { get; set; }
        public string cLand { get; set; }
        public string cLHMID { get; set; }
        public string cLogistikName { get; set; }
        public string cName { get; set; }
        public string cOrt { get; set; }
        public string cPLZ { get; set; }
        public string cStrasse { get; set; }
        public string cVersName { get; set; }
        public DateTime dBezahlt { get; set; }
        public DateTime dErstellt { get; set; }
        public double fAnzahlAuftrag { get; set; }
        public double fAnzahlGes { get; set; }
        public double fAnzahlInBox { get; set; }
        public int kArtikel { get; set; }
        public int kBestellung { get; set; }
        public int kBestellungDerLHM { get; set; }
        public int kLHM { get; set; }
        public int kLHMStatus { get; set; }
        public int kWarenlagerPlatz { get; set; }
        public int nSperre { get; set; }
    }
}
