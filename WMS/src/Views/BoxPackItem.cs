/*
 * Models one line of a packing box for a WPF packing view: it holds the article's codes and target
 * quantity, tracks how much has been scanned, and derives the row colour key (ItemState) and the
 * visibility of the plus/minus buttons from those values. Scanned codes are matched against the
 * article codes, registered pack-unit EANs and supplier article numbers; a pack-unit match also
 * reports how many pieces one scan counts for. Quantities are added through FillWithMenge, which
 * caps at the target and hands back the overflow, and removed through SubstractMenge, which floors
 * at zero. The constructor must set eTyp before the scanned quantity, because both the start value
 * and the colour update read the type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using prireTec.classes.solsaTec;
using WMS.Core;

namespace WMS.Views
{
    public class BoxPackItem
    {
        /// <summary>
        /// Backing value for fMengeScanned; only the property setter updates ItemState alongside
        /// it.
        /// </summary>
        private double _fMengeScanned;
        private int _kBestellung;
        private int _nIsVater;
        private eFreiPosTyp _eTyp;

        /// <summary>
        /// Colour key bound by the view, set from eTyp for most types and from scan progress for
        /// WMSArtikel items. The eTyp setter has no case for WMSArtikel, so a new WMSArtikel item
        /// keeps null here until its scanned quantity first changes.
        /// </summary>
        public string ItemState { get; private set; }
        public string cArtNr { get; private set; }
        public string cName { get; private set; }
        public double fMenge { get; private set; }

        public double fMengeScanned
        {
            get { return _fMengeScanned; }
            set
            {
                // Only a real change on a WMSArtikel item recolours the row: equal to fMenge
                // within EPSILON gives PaleGreen, anything else, under or over, gives MistyRose.
                // E.g. fMenge 3 and scanned set to 3 gives PaleGreen; set to 2 gives MistyRose.
                if (value != _fMengeScanned && eTyp == eFreiPosTyp.WMSArtikel)
                    ItemState = System.Math.Abs(fMenge - value - 0) < GlobalWMS.Instance.EPSILON ? "PaleGreen" : "MistyRose";
                _fMengeScanned = value;
            }
        }

        public int nCheckVisible { get; private set; }
        public int nIsChecked { get; set; }

        public Visibility vShowPlusButtons
        {
            get
            {
                // Plus buttons show while the scanned amount still differs from fMenge and the
                // item can be scanned or edited by hand; once the amounts match they hide.
                return !((System.Math.Abs(fMenge - fMengeScanned)) < 0.000001) && IsWMSArtikelOrOptional()
                    ? Visibility.Visible
                    : Visibility.Hidden;
            }
        }

        /// <summary>
        /// Minus buttons show once anything counts as scanned and the item can be scanned or edited
        /// by hand; at zero they hide, matching the floor in SubstractMenge.
        /// </summary>
        public Visibility vShowMinusButtons => fMengeScanned != 0 && IsWMSArtikelOrOptional() ? Visibility.Visible : Visibility.Hidden;

        /// <summary>
        /// Position kinds; WMSArtikel is the only kind whose scan progress drives ItemState and the
        /// only one CheckAndAddArtikel fills from scans.
        /// </summary>
        public enum eFreiPosTyp
        {
            WMSArtikel = -1,
            FreiPos = 0,
            VariationsArtikel = 1,
            OhneLagerbestand = 2,
            InaktivArtikel = 3,
            Geschenckverpackung = 4,
            EbayFremdangebot = 5,
            StücklistenVater = 99
        }

        public string cLiefArtNr { get; set; }
        public string cGebindeEAN { get; set; }
        public int kGebinde { get; set; }
        public decimal fGebAnzahl { get; set; }
        public string cASIN { get; set; }
        public string cUPC { get; set; }
        public string cHAN { get; set; }
        public string cISBN { get; set; }
        public string cBarcode { get; set; }
        public int kBestellpos { get; set; }
        public int kArtikel { get; set; }
        public int kBestellstueckliste { get; set; }
        public bool bIsKonfiArt { get; set; }
        public string cArtikelAnmerkung { get; set; }
        public string cUnique { get; set; }
        public int kKonfigItem { get; set; }

        public string cAnzeigeArtNr
        {
            get
            {
                // Builds the displayed article number: configuration articles get a (K) prefix,
                // indented when kKonfigItem is set, and rows with kBestellstueckliste > 0 other
                // than the StücklistenVater get four more spaces. E.g. cArtNr A1, konfi,
                // kKonfigItem 5, kBestellstueckliste 7 gives eight spaces then (K) A1.
                string cAnzeige = cArtNr;
                if (bIsKonfiArt)
                    cAnzeige = kKonfigItem > 0 ? "    (K) " + cArtNr : "(K) " + cArtNr;
                if (kBestellstueckliste > 0 && _eTyp != eFreiPosTyp.StücklistenVater)
                    cAnzeige = "    " + cAnzeige;
                return cAnzeige;
            }
        }

        public eFreiPosTyp eTyp
        {
            get { return _eTyp; }
            set
            {
                // Sets ItemState from the type before storing it; WMSArtikel has no case, so it
                // leaves ItemState as it was.
                switch (value)
                {
                    case eFreiPosTyp.FreiPos:
                        ItemState = "PowderBlue";
                        break;
                    case eFreiPosTyp.VariationsArtikel:
                        ItemState = "65535";
                        break;
                    case eFreiPosTyp.OhneLagerbestand:
                        ItemState = "OhneLagerbestand";
                        break;
                    case eFreiPosTyp.InaktivArtikel:
                        ItemState = "InaktivArtikel";
                        break;
                    case eFreiPosTyp.StücklistenVater:
                        ItemState = "16776960";
                        break;
                    case eFreiPosTyp.Geschenckverpackung:
                        ItemState = "EazyShipp_Geschenckverpackung";
                        break;
                    case eFreiPosTyp.EbayFremdangebot:
                        ItemState = "EazyShipp_EbayFremdangebot";
                        break;
                }
                _eTyp = value;
            }
        }

        /// <summary>
        /// Pack units known for this item, each an EAN with its pieces per unit; filled through
        /// AddGebinde with no duplicate EANs.
        /// </summary>
        private cylatroGebindeList lGebinde = new cylatroGebindeList();
        /// <summary>
        /// Supplier article numbers that also identify this item when scanned.
        /// </summary>
        private List<string> lLieferArtikelNr = new List<string>();

        public BoxPackItem() { }

        public BoxPackItem(int kArtikel, int kBestellstueckliste, int kBestellung, int kBestellpos, string cArtNr,
                           string cName, double Menge, eFreiPosTyp eFreiPosTyp, int nIsVater, int nCheckVisible,
                           int nIsChecked, string cBarcode, string cISBN, string cHAN, string cUPC, string cASIN,
                           decimal fGebAnzahl, int kGebinde, string cGebindeEAN, string cLiefArtNr, int nIsKonfiArt,
                           string cAnmerkung, string cUnique, int kKonfigItem)
        {
            this.kArtikel = kArtikel;
            this.kBestellstueckliste = kBestellstueckliste;
            _kBestellung = kBestellung;
            this.kBestellpos = kBestellpos;
            this.cArtNr = cArtNr;
            this.cName = cName;
            fMenge = Menge;
            // Must come before fMengeScanned: GetFreiPosMaxMenge and the fMengeScanned setter both
            // read eTyp.
            eTyp = eFreiPosTyp;
            _nIsVater = nIsVater;
            this.nCheckVisible = nCheckVisible;
            this.nIsChecked = nIsChecked;
            // Empty strings replace null codes so the ToUpper calls in CheckIfArtikelIdValid can
            // run on them.
            this.cBarcode = cBarcode ?? "";
            this.cISBN = cISBN ?? "";
            this.cHAN = cHAN ?? "";
            this.cUPC = cUPC ?? "";
            this.cASIN = cASIN ?? "";
            this.fGebAnzahl = fGebAnzahl;
            this.kGebinde = kGebinde;
            this.cGebindeEAN = cGebindeEAN ?? "";
            this.cLiefArtNr = cLiefArtNr ?? "";
            bIsKonfiArt = nIsKonfiArt == 1;
            // Items that are scanned or edited by hand start at zero; all others start fully
            // packed and so leave no open quantity. E.g. a FreiPos with Menge 2 and the option off
            // starts at 2.
            fMengeScanned = GetFreiPosMaxMenge(Menge);
            cArtikelAnmerkung = cAnmerkung;
            this.cUnique = cUnique;
            this.kKonfigItem = kKonfigItem;
        }

        /// <summary>
        /// Open quantity in decimal, both values converted before subtracting; negative if the
        /// scanned value exceeds fMenge.
        /// </summary>
        public decimal GetOffeneMenge() => (decimal)fMenge - (decimal)fMengeScanned;

        public bool CheckIfArtikelIdValid(string cArtikelID, out bool isGebinde, out double fGebindeFaktor)
        {
            isGebinde = false;
            fGebindeFaktor = 0;
            // Article number and the five codes match case-insensitively; this check runs first,
            // so a code that is also a pack-unit EAN is reported with isGebinde false.
            if (new[] { cArtNr.ToUpper(), cBarcode.ToUpper(), cISBN.ToUpper(), cHAN.ToUpper(), cUPC.ToUpper(),
                cASIN.ToUpper() }.Contains(cArtikelID.ToUpper()))
            {
                return true;
            }
           
            // Pack-unit EANs and supplier numbers compare case-sensitively; the first pack unit
            // with the EAN sets the factor.
            foreach (cylatroGebinde oGeb in lGebinde.Where(gebinde => (string)gebinde.cEAN == cArtikelID))
            {
                isGebinde = true;
                fGebindeFaktor = oGeb.fAnzahl;
                return true;
            }

            if (CheckForLiefArtNr(cArtikelID)) return true;
            return false;
        }

        public bool CheckForLiefArtNr(string cArtikelID)
        {
            // Exact, case-sensitive match against the collected supplier numbers.
            return lLieferArtikelNr.Where(liefartnr => liefartnr == cArtikelID).Any();
        }

        public bool CheckIfArtikelIdValid(string cArtikelID)
        {
            // Same case-insensitive test as the first step of the three-argument overload, without
            // pack units or supplier numbers.
            return new[]
                       {
                           cArtNr.ToUpper(), cBarcode.ToUpper(), cISBN.ToUpper(), cHAN.ToUpper(), cUPC.ToUpper(),
                           cASIN.ToUpper()
                       }.Contains(cArtikelID.ToUpper());
        }

        public bool CheckForGebinde(string cArtikelID, out double fGebindeFaktor)
        {
            fGebindeFaktor = 0;
            // Returns on the first pack unit with this EAN; no match leaves the factor at 0 and
            // returns false.
            foreach (cylatroGebinde oGeb in lGebinde.Where(gebinde => (string)gebinde.cEAN == cArtikelID))
            {
                fGebindeFaktor = oGeb.fAnzahl;
                return true;
            }
            return false;
        }

        public decimal FillWithMenge(decimal fScanMenge)
        {
            // Caps the scanned amount at fMenge and returns what did not fit, so the caller can
            // pass it on to the next matching item. E.g. fMenge 5, scanned 3, scan 4: open 2,
            // returns 2, scanned becomes 5; a scan of 1 instead returns 0 and scanned becomes 4.
            if (fScanMenge > GetOffeneMenge())
            {
                var fRestMenge = fScanMenge - GetOffeneMenge();
                fMengeScanned = fMenge;
                return fRestMenge;
            }
            
            fMengeScanned = (double)((decimal)fMengeScanned + fScanMenge);
            return new decimal(0);
        }

        public void AddGebinde(double fAnzahl, string cEAN)
        {
            // A second pack unit with the same EAN is ignored, so the factor from the first one
            // stays.
            if (lGebinde.Any(oGeb => (string)oGeb.cEAN == cEAN))
                return;

            var oNewGeb = new cylatroGebinde { fAnzahl = fAnzahl, cEAN = cEAN };
            lGebinde.Add(oNewGeb);
        }

        public void AddLieferArtNrIfNotExisting(string cLiefArtNr)
        {
            if (lLieferArtikelNr.Any(cIsLiefArtNr => cIsLiefArtNr == cLiefArtNr)) return;
            lLieferArtikelNr.Add(cLiefArtNr);
        }

        public bool IsWMSArtikelOrOptional()
        {
            // WMSArtikel items always count; other kinds only when the warehouse option
            // istVersandBoxenFreiPosButtons is on, and the StücklistenVater never does.
            return eTyp == eFreiPosTyp.WMSArtikel || (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istVersandBoxenFreiPosButtons && eTyp != eFreiPosTyp.StücklistenVater);
        }

        private double GetFreiPosMaxMenge(double fInputmenge)
        {
            // Start value for the scanned quantity: 0 where scanning or the buttons must supply
            // it, otherwise the full input.
            return IsWMSArtikelOrOptional() ? 0 : fInputmenge;
        }

        public void SubstractMenge(decimal fScanMenge)
        {
            // Removes a quantity but floors at zero; e.g. scanned 2 minus 3 gives 0.
            decimal fNewMengeScanned = (decimal)fMengeScanned - fScanMenge;
            fMengeScanned = fNewMengeScanned < 0 ? 0 : (double)fNewMengeScanned;
        }
    }
}
