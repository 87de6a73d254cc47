/*
 * Models one order line on a packing table: the quantity to pack, the quantity packed so far, the
 * article's identifying numbers, and the batch, best-before and serial data recorded while
 * packing. A scanned ID is checked with CheckIfArtikelIdValid against the article numbers, the
 * packaging units (Gebinde) and the supplier article numbers. FillWithMenge and SubstractMenge
 * then move the packed quantity, and its setter recolours ItemState for stock articles. The eTyp
 * setter also sets ItemState. The plus/minus button visibilities depend on eTyp, the mobile-table
 * flag and warehouse options through IsWMSArtikelOrOptional. Splitt moves part of the target
 * quantity into a shallow copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using JetBrains.Annotations;
using prireTec.classes.solsaTec;
using WMS.Core;


namespace WMS.Views.WA
{
    public class BestellungsPackItem : INotifyPropertyChanged
    {
        public string ArtAnmerkung = "";
        public bool bIsChargeMand;
        public bool bIsKonfiArt;
        public bool bIsMHDMand;
        public string cUnique;
        /// <summary>
        /// Only written through eTyp's setter. The first constructor assigns it, the second does
        /// not, so there it keeps the enum default 0, which is FreiPos.
        /// </summary>
        private eFreiPosTyp _eTyp;
        /// <summary>
        /// Packaging units, each keyed by EAN and/or UPC with a per-unit quantity factor;
        /// AddGebinde keeps the keys unique.
        /// </summary>
        private cylatroGebindeList lGebinde = new cylatroGebindeList();
        private double _fAnzahlGepackt;
        private List<string> lLieferArtikelNr = new List<string>();
        private cylatroWmspackitemdataList _lWmspackitemdataListe;
        /// <summary>
        /// Per-article entries naming which alternate number kinds are active; the constructors and
        /// CheckIfArtikelIdValid only honour a number whose kind appears here for this article.
        /// </summary>
        private readonly jallaZaspeicherList lArtikelspeicherAktiv;
        public int kKonfigItem;
        public double fGewicht;
        public int kBestellPos;
        public int kStueckliste;
        public decimal nMaxAnzahlStuecklisteOnStart;
        public bool HasStueckListeKeineOffeneKomponenten;
        public bool HasStueckListeKeineGepacktenKomponenten;
        /// <summary>
        /// Created on first access, so neither constructor allocates it; ClearAllPropertys calls
        /// Clear through this getter.
        /// </summary>
        public cylatroWmspackitemdataList lWmspackitemdataListe
        {
            get
            {
                if (_lWmspackitemdataListe == null)
                    _lWmspackitemdataListe = new cylatroWmspackitemdataList();
                return _lWmspackitemdataListe;
            }
        }

        public int nChargenAnzahl;
        public int nMHDAnzahl;

        public bool bMobilerPacktischArtikel;

        public jallaZa oArtikel = new jallaZa();
        public cylatroWmspackitem oWmspackitem = new cylatroWmspackitem();

        /// <summary>
        /// Builds a stock-article line: kBestellpos is 0, nothing is packed yet and eTyp ends as
        /// WMSArtikel.
        /// </summary>
        public BestellungsPackItem(
            string teilbar,
            string lagerArtikel,
            int kArtikel,
            decimal fAnzahl,
            int kPickliste,
            int kBestellung,
            string artNr,
            double fGewicht,
            string cArtEAN,
            string cArtISBN,
            string cArtHAN,
            string cArtUPC,
            string cArtName,
            int nIsChargeMand,
            int nChargenAnzahl, 
            int nIsMHDMand,
            int nMHDAnzahl,
            int nIsKonfiArt,
            string cArtASIN,
            int nSeriennummernVerfolgung,
            string cArtAnmerkung,
            string cUnique,
            bool bMobilerPacktischArtikel,
            jallaZaspeicherList lArtikelspeicherAktiv,
            int kBestellungsStueckliste, 
            int kKonfigItem
            )
        {
            oWmspackitem.kArtikel = kArtikel;
            oWmspackitem.kBestellung = kBestellung;
            oWmspackitem.kPickliste = kPickliste;
            oWmspackitem.kBestellpos = 0;
            oWmspackitem.kBestellStueckliste = kBestellungsStueckliste;
            // Rounded to four decimals with decimal banker's rounding, e.g. 1.23456 becomes
            // 1.2346; the value is stored in oWmspackitem.fMenge.
            fMaxAnzahl = (double)Math.Round(fAnzahl, 4);
            this.lArtikelspeicherAktiv = lArtikelspeicherAktiv;
            oArtikel.kArtikel = kArtikel;
            oArtikel.cTeilbar = teilbar;
            oArtikel.cArtNr = artNr;
            oArtikel.cLagerArtikel = lagerArtikel;
            this.cArtEAN = cArtEAN;
            // Each alternate number is kept only when its kind is active for this article,
            // otherwise it is stored empty; the same rule is repeated for HAN, UPC and ASIN.
            oArtikel.cISBN = lArtikelspeicherAktiv.Any(o =>
                o.kArtikel == kArtikel && o.nID == jallaZaspeicherBase.Nummernart.ISBN) ? cArtISBN : "";
            oArtikel.cHAN = lArtikelspeicherAktiv.Any(o =>
                o.kArtikel == kArtikel && o.nID == jallaZaspeicherBase.Nummernart.HAN) ? cArtHAN : "";
            oArtikel.cUPC = lArtikelspeicherAktiv.Any(o =>
                o.kArtikel == kArtikel && o.nID == jallaZaspeicherBase.Nummernart.UPC) ? cArtUPC : "";
            oArtikel.cASIN = lArtikelspeicherAktiv.Any(o =>
                o.kArtikel == kArtikel && o.nID == jallaZaspeicherBase.Nummernart.ASIN) ? cArtASIN : "";
            oArtikel.nSeriennummernVerfolgung = nSeriennummernVerfolgung;
            // The value equals the field's initial 0, so the setter leaves ItemState untouched
            // here.
            fAnzahlGepackt = 0;
            this.fGewicht = fGewicht;
            kStueckliste = 0;
            cArtNr = artNr;
            cName = cArtName;
            bIsChargeMand = nIsChargeMand == 1;
            this.nChargenAnzahl = nChargenAnzahl;
            bIsMHDMand = nIsMHDMand == 1;
            this.nMHDAnzahl = nMHDAnzahl;
            bIsKonfiArt = 1 == nIsKonfiArt;
            ArtAnmerkung = cArtAnmerkung ?? "";
            this.bMobilerPacktischArtikel = bMobilerPacktischArtikel;
            this.cUnique = cUnique;
            this.kKonfigItem = kKonfigItem;
            // Set through the property so the setter runs, but WMSArtikel has no case in its
            // switch, so ItemState stays unset until a packed quantity changes.
            eTyp = eFreiPosTyp.WMSArtikel;
        }

        /// <summary>
        /// Builds a line carrying its own kBestellpos and never assigns eTyp, so it stays FreiPos
        /// unless the caller sets it afterwards.
        /// </summary>
        public BestellungsPackItem(string artNr, 
            int kArtikel, 
            decimal fAnzahl, 
            string cArtName, 
            int nIsKonfiArt,
            string cArtEAN,
            string cArtISBN,
            string cArtHAN,
            string cArtUPC,
            string teilbar,
            string cArtASIN,
            int kPickliste,
            int kBestellung,
            int kBestellpos,
            bool bMobilerPacktischArtikel,
            string cArtAnmerkung,
            string cUnique,
            jallaZaspeicherList lArtikelspeicherAktiv,
            int kBestellungsStueckliste,
            double fGewicht, 
            int kKonfigItem)
        {
            oWmspackitem.kArtikel = kArtikel;
            oWmspackitem.kBestellung = kBestellung;
            oWmspackitem.kPickliste = kPickliste;
            oWmspackitem.kBestellpos = kBestellpos;
            oWmspackitem.kBestellStueckliste = kBestellungsStueckliste;
            this.lArtikelspeicherAktiv = lArtikelspeicherAktiv;
            // Must precede GetFreiPosMaxMenge below, which reads this flag.
            this.bMobilerPacktischArtikel = bMobilerPacktischArtikel;
            cArtNr = oArtikel.cArtNr = artNr;
            oArtikel.kArtikel = kArtikel;
            cName = cArtName;
            fMaxAnzahl = (double)Math.Round(fAnzahl, 4);
            // Evaluated while eTyp is still FreiPos. If the item gets plus/minus buttons, packing
            // starts at 0. Otherwise the full quantity counts as packed; e.g. fAnzahl 3, not
            // mobile, FreiPos buttons option off gives 3 of 3. eTyp is not WMSArtikel, so
            // ItemState is not set.
            fAnzahlGepackt = GetFreiPosMaxMenge(fAnzahl);
            bIsKonfiArt = 1 == nIsKonfiArt;
            oArtikel.cTeilbar = teilbar;
            this.cArtEAN = cArtEAN;
            oArtikel.cISBN = lArtikelspeicherAktiv.Any(o =>
                o.kArtikel == kArtikel && o.nID == jallaZaspeicherBase.Nummernart.ISBN) ? cArtISBN : "";
            oArtikel.cHAN = lArtikelspeicherAktiv.Any(o =>
                o.kArtikel == kArtikel && o.nID == jallaZaspeicherBase.Nummernart.HAN) ? cArtHAN : "";
            oArtikel.cUPC = lArtikelspeicherAktiv.Any(o =>
                o.kArtikel == kArtikel && o.nID == jallaZaspeicherBase.Nummernart.UPC) ? cArtUPC : "";
            oArtikel.cASIN = lArtikelspeicherAktiv.Any(o =>
                o.kArtikel == kArtikel && o.nID == jallaZaspeicherBase.Nummernart.ASIN) ? cArtASIN : "";
            ArtAnmerkung = cArtAnmerkung ?? "";
            // Keeps the minus button hidden for a parts-list father until the caller clears this
            // flag.
            HasStueckListeKeineGepacktenKomponenten = true;
            this.cUnique = cUnique;
            this.kKonfigItem = kKonfigItem;
            this.fGewicht = fGewicht;
        }

        /// <summary>
        /// Configurator articles get a "(K) " prefix, indented three extra spaces when kKonfigItem
        /// is positive. Parts-list components other than the father are indented six spaces; the
        /// first constructor sets kStueckliste to 0, so this needs a later assignment.
        /// </summary>
        public string cAnzeigeArtNr
        {
            get
            {
                if (bIsKonfiArt)
                {
                    if (kKonfigItem <= 0)
                        return "(K) " + cArtNr;
                    else
                        return "   (K) " + cArtNr;
                }
                else if (kStueckliste > 0 && _eTyp != eFreiPosTyp.StücklistenVater)
                    return "      " + cArtNr;
                else
                    return cArtNr;
            }
        }

        public string cArtNr { get; set; }
        public string ItemState { get; private set; }
        public string cName { get; set; }

        public double fAnzahlGepackt
        {
            get { return _fAnzahlGepackt; }
            set
            {
                // Only a real change on a WMSArtikel recolours: with fMaxAnzahl 5, setting 5 gives
                // PaleGreen and 3 gives MistyRose. It compares against fMaxAnzahl at that moment,
                // so a later AddArtikelMenge does not recolour.
                if (value != _fAnzahlGepackt && eTyp == eFreiPosTyp.WMSArtikel)
                    ItemState = Math.Abs((fMaxAnzahl - value) - 0.0) < GlobalWMS.Instance.EPSILON ? "PaleGreen" : "MistyRose";
                _fAnzahlGepackt = value;
            }
        }

        // The packing view's sort keys (EazyShipping2.Packliste): written from their caller, no file holds them.
        public VerpackStatus vVerpackStatus => fAnzahlGepackt <= 0 ? VerpackStatus.Offen : fAnzahlGepackt < fMaxAnzahl ? VerpackStatus.TeilweiseGepackt : VerpackStatus.Gepackt;
        public bool bNichtsGepackt => fAnzahlGepackt <= 0;
        // Written from its caller: no file sets them, so the (stable) sort keeps the list's order among equal rows.
        public string cKuerzel { get; set; } = "";
        public int nSortOhneAnzahlGepackt { get; set; }
        /// <summary>
        /// Not filled anywhere in this class; the list is shared with copies made by Splitt.
        /// </summary>
        public List<BestellungsPackItem> lBestellungsPackProduktionItems { get; } = new List<BestellungsPackItem>();

        /// <summary>
        /// Backed by oWmspackitem.fMenge, so it reads the same object that Splitt replaces and
        /// ClearAllPropertys nulls.
        /// </summary>
        public double fMaxAnzahl { get { return oWmspackitem.fMenge; } private set { oWmspackitem.fMenge = value; } }
        /// <summary>
        /// The EAN is the article's barcode, which CheckIfArtikelIdValid also treats as the
        /// external number.
        /// </summary>
        public string cArtEAN { get { return oArtikel.cBarcode; } set { oArtikel.cBarcode = value; } }


        public Visibility vShowPlusButtons
        {
            get
            {
                // && binds tighter than ||, so the button hides when the item is fully packed
                // (within 0.000001) and not a parts-list father, or when it gets no buttons at
                // all.
                if (Math.Abs(fMaxAnzahl - fAnzahlGepackt) < 0.000001 && (eTyp != eFreiPosTyp.StücklistenVater) || !IsWMSArtikelOrOptional())
                    return Visibility.Hidden;
                // A parts-list father hides its plus button once the caller reports no open
                // components.
                if (eTyp == eFreiPosTyp.StücklistenVater && HasStueckListeKeineOffeneKomponenten)
                    return Visibility.Hidden;
                return Visibility.Visible;
            }
        }

        public Visibility vShowMinusButtons
        {
            get
            {
                // Uses exact equality with 0, unlike the tolerance above.
                if (fAnzahlGepackt == 0 || !IsWMSArtikelOrOptional())
                    return Visibility.Hidden;
                if (eTyp == eFreiPosTyp.StücklistenVater && HasStueckListeKeineGepacktenKomponenten)
                    return Visibility.Hidden;
                return Visibility.Visible;
            }
        }

        public eFreiPosTyp eTyp
        {
            get { return _eTyp; }
            set
            {
                // WMSArtikel has no case here, so assigning it keeps the previous ItemState.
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

        public bool bIsSerNoArt => oArtikel.cLagerArtikel == "Y";

        public bool bIsSerNoArtOhneVerfolgung
            => oArtikel.cLagerArtikel == "Y" && oArtikel.nSeriennummernVerfolgung != 1;

        /// <summary>
        /// Traced case by case: a non-mobile WMSArtikel is always true. A non-mobile non-father is
        /// true when the FreiPos buttons option is on. A mobile item is true unless it is a father
        /// or a WMSArtikel. A non-mobile father is true only when the article button option is on.
        /// So a mobile WMSArtikel gets false.
        /// </summary>
        public bool IsWMSArtikelOrOptional()
        {
            if (eTyp == eFreiPosTyp.WMSArtikel && !bMobilerPacktischArtikel)
                return true;
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istEazyShippingFreiPosButtons && eTyp != eFreiPosTyp.StücklistenVater && !bMobilerPacktischArtikel)
                return true;
            if (bMobilerPacktischArtikel && eTyp != eFreiPosTyp.StücklistenVater && eTyp != eFreiPosTyp.WMSArtikel)
                return true;
            return eTyp == eFreiPosTyp.StücklistenVater && !bMobilerPacktischArtikel && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istEazyShippingArtikelButton;
        }

        public void AddArtikelMenge(double fMenge)
        {
            // Raises the target by the rounded amount without touching ItemState or the packed
            // quantity.
            fMaxAnzahl += Math.Round(fMenge, 4);
        }

        public void AddGebinde(double fAnzahl, string cEAN, string cUPC)
        {
            // Skips the unit when an existing one matches its non-empty EAN or its non-empty UPC;
            // a unit with both empty is always added.
            if (lGebinde.Any(oGeb => (oGeb.cEAN == cEAN && !string.IsNullOrEmpty(cEAN)) || (oGeb.cUPC == cUPC && !string.IsNullOrEmpty(cUPC))))
                return;

            var oGebinde = new cylatroGebinde();
            oGebinde.fAnzahl = fAnzahl;
            if (!string.IsNullOrEmpty(cEAN))
                oGebinde.cEAN = cEAN;
            if (!string.IsNullOrEmpty(cUPC))
                oGebinde.cUPC = cUPC;

            lGebinde.Add(oGebinde);
        }

        public void AddLieferArtNrIfNotExisting(string cLiefArtNr)
        {
            // Keeps the supplier article numbers unique with an exact, case-sensitive comparison.
            if (lLieferArtikelNr.Any(cIsLiefArtNr => cIsLiefArtNr == cLiefArtNr))
                return;
            lLieferArtikelNr.Add(cLiefArtNr);
        }

        public bool CheckForGebinde(string cArtikelID, out double fGebindeFaktor)
        {
            fGebindeFaktor = 0;

            // The first unit whose EAN or UPC equals the ID exactly, case-sensitive, supplies the
            // factor; with no match the factor stays 0.
            foreach (var gebinde in lGebinde.Where(gebinde => gebinde.cEAN == cArtikelID || gebinde.cUPC == cArtikelID))
            {
                fGebindeFaktor = gebinde.fAnzahl;
                return true;
            }

            return false;
        }

        public bool CheckForLiefArtNr(string cArtikelID)
        {
            return lLieferArtikelNr.Where(liefartnr => liefartnr == cArtikelID).Any();
        }

        /// <summary>
        /// Checks in this order: article numbers case-insensitively, then packaging units
        /// case-sensitively, then supplier numbers. Gebinde is set only on a unit match. ToUpper is
        /// called on every stored number, so none may be null.
        /// </summary>
        public bool CheckIfArtikelIdValid(string cArtikelID, out cylatroGebinde Gebinde)
        {
            Gebinde = null;

            // The barcode counts as an external number only when that kind is active for this
            // article; otherwise an empty entry takes its place in the array.
            var cExternalNumber = lArtikelspeicherAktiv.Any(o =>
                o.kArtikel == oArtikel.kArtikel && o.nID == jallaZaspeicherBase.Nummernart.ExterneNummer)
                ? oArtikel.cBarcode.ToUpper()
                : "";
            if (new[] { oArtikel.cArtNr.ToUpper(), cExternalNumber, oArtikel.cISBN.ToUpper(), oArtikel.cHAN.ToUpper(), oArtikel.cUPC.ToUpper(), oArtikel.cASIN.ToUpper() }.Contains(cArtikelID.ToUpper()))
                return true;

            foreach (var gebinde in lGebinde.Where(gebinde => gebinde.cEAN == cArtikelID || gebinde.cUPC == cArtikelID))
            {
                Gebinde = gebinde;
                return true;
            }

            if (CheckForLiefArtNr(cArtikelID))
                return true;
            return false;
        }

        /// <summary>
        /// Same article-number comparison as the overload above, without packaging units or
        /// supplier numbers.
        /// </summary>
        public bool CheckIfArtikelIdValid(string cArtikelID)
        {
            var cExternalNumber = lArtikelspeicherAktiv.Any(o =>
                o.kArtikel == oArtikel.kArtikel && o.nID == jallaZaspeicherBase.Nummernart.ExterneNummer)
                ? oArtikel.cBarcode.ToUpper()
                : "";
            return new[] { oArtikel.cArtNr.ToUpper(), cExternalNumber, oArtikel.cISBN.ToUpper(), oArtikel.cHAN.ToUpper(), oArtikel.cUPC.ToUpper(), oArtikel.cASIN.ToUpper() }.Contains(cArtikelID.ToUpper());
        }

        /// <summary>
        /// Only when fAnzahl is below the target: e.g. target 5, split 2 gives a copy targeting 2
        /// and leaves 3 here. It returns null when fAnzahl is equal to or above the target.
        /// </summary>
        public BestellungsPackItem Splitt(double fAnzahl)
        {
            if (fMaxAnzahl > fAnzahl)
            {
                // A shallow copy, so oArtikel, both lists and the pack data list are shared with
                // this item, and the packed quantity is copied too.
                var oNew = (BestellungsPackItem) MemberwiseClone();
                // A fresh packitem is needed because fMaxAnzahl lives in it; sharing one would
                // give both items the same target.
                oNew.oWmspackitem = new cylatroWmspackitem();
                oNew.oWmspackitem.kArtikel = oWmspackitem.kArtikel;
                oNew.oWmspackitem.kBestellung = oWmspackitem.kBestellung;
                oNew.oWmspackitem.kPickliste = oWmspackitem.kPickliste;
                oNew.oWmspackitem.kBestellpos = oWmspackitem.kBestellpos;
                oNew.oWmspackitem.kBestellStueckliste = oWmspackitem.kBestellStueckliste;
                oNew.oWmspackitem.fMenge = oWmspackitem.fMenge;
                oNew.fMaxAnzahl = fAnzahl;
                // Subtracted in decimal so 0.3 minus 0.1 yields 0.2 instead of a double residue.
                fMaxAnzahl = (double)((decimal)fMaxAnzahl - (decimal)fAnzahl);
                return oNew;
            }
            return null;
        }

        public decimal GetOffeneMenge()
        {
            // Decimal arithmetic avoids double residues; the result is negative if more was packed
            // than targeted.
            return (decimal) fMaxAnzahl - (decimal) fAnzahlGepackt;
        }

        /// <summary>
        /// Returns the part of the scan that did not fit. With target 5 and 3 packed, a scan of 4
        /// fills to 5 and returns 2; a scan of 2 also fills to 5 but returns 0.
        /// </summary>
        public decimal FillWithMenge(decimal fScanMenge)
        {
            if (fScanMenge > GetOffeneMenge())
            {
                var fanzahl = fScanMenge - GetOffeneMenge();
                fAnzahlGepackt = fMaxAnzahl;
                return fanzahl;
            }
            fAnzahlGepackt = (double)((decimal) fAnzahlGepackt + fScanMenge);
            return 0;
        }

        public void SubstractMenge(decimal fScanMenge)
        {
            var fNewGepackt = (decimal) fAnzahlGepackt - fScanMenge;
            // Clamped at zero: with 2 packed, subtracting 3 leaves 0.
            fAnzahlGepackt = fNewGepackt < 0 ? 0 : (double) fNewGepackt;
        }

        /// <summary>
        /// A row without a serial number but with a batch or best-before date adds to an existing
        /// row that has the same batch and the same parsed date. Otherwise a new row is added, so
        /// each serial number gets its own row. Adding batch A with one best-before date twice, 1
        /// then 2, gives one row of 3.
        /// </summary>
        public void AddPackDataItem(string cCharge, string cMHD, string cSerNo, decimal fMenge)
        {
            DateTime dtMHD = new DateTime();
            // TryParse uses the current culture; an unparseable date leaves the default DateTime,
            // which is then compared and stored like any other.
            if (!string.IsNullOrEmpty(cMHD))
                DateTime.TryParse(cMHD, out dtMHD);

            if (!string.IsNullOrEmpty(cMHD) || !string.IsNullOrEmpty(cCharge))
            {
                if (string.IsNullOrEmpty(cSerNo))
                {
                    foreach (var oItem in lWmspackitemdataListe)
                    {
                        if (oItem.cChargenNr == cCharge && oItem.dMHD == dtMHD)
                        {
                            oItem.fMenge = (double)((decimal)oItem.fMenge + fMenge);
                            return;
                        }
                    }
                }
            }

            var oItemData = new cylatroWmspackitemdata();

            oItemData.cChargenNr = cCharge;
            if (!string.IsNullOrEmpty(cMHD))
                oItemData.dMHD = dtMHD;
            oItemData.cChargenNr = cCharge;
            oItemData.cSerNo = cSerNo;
            oItemData.fMenge = (double)fMenge;

            lWmspackitemdataListe.Add(oItemData);
        }

        public bool IsMHDOrChargeOrSerNoArtikel() => bIsChargeMand || bIsMHDMand || bIsSerNoArt;

        private double GetFreiPosMaxMenge(decimal fInputmenge)
        {
            // Items with plus/minus buttons start unpacked; the rest start fully packed.
            if (IsWMSArtikelOrOptional())
                return 0;
            return (double) fInputmenge;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void onPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Afterwards fMaxAnzahl, cArtEAN and the ID checks dereference null and throw. The Clear
        /// also empties the pack data list of any copy made by Splitt, since that list is shared.
        /// </summary>
        public void ClearAllPropertys()
        {
            lGebinde = null;
            lLieferArtikelNr = null;
            oArtikel = null;
            oWmspackitem = null;
            lWmspackitemdataListe.Clear();
        }

        /// <summary>
        /// WMSArtikel is -1, so an unassigned eTyp (0) reads as FreiPos; StücklistenVater marks a
        /// parts-list father.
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
            StücklistenVater = 99,
        }

    }
}
