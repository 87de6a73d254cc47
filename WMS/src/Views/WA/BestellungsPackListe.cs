/*
 * Holds the packing state of one order on a pick list. The constructor loads the order's pick
 * positions, reads order-level flags from the first row and merges rows of the same article into
 * BestellungsPackItem entries. BerechneFreiPositionen then adds free positions, and
 * bill-of-material fathers together with their components. CheckArtikel validates a scan and
 * AddArtikel books it, spreading the quantity over matching items and recording charge,
 * best-before and serial data. The Has, Can and Get queries read that one shared list, two side
 * lists tally charge and best-before quantities per place, and InBoxLegen finishes the order
 * through a stored procedure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;

using System.Data.SqlClient;
using WMS.Core;
using static WMS.Views.WA.EazyShipping2;

using System.Data;

namespace WMS.Views.WA
{
    /// <summary>
    /// One instance covers one order. If the constructor finds no order or no rows, it returns
    /// early and leaves oBestellung, oVersandart and ArtikelSpeicherAktivArtikel null and the item
    /// list empty. BerechneFreiPositionen and CanPackOneArtikel dereference oBestellung, so they
    /// need the constructor to have found an order.
    /// </summary>
    public class BestellungsPackListe
    {

        /// <summary>
        /// Running total of the quantity recorded for one article on one warehouse place when the
        /// article carries charges. SavePlatzMengeChargen keeps one entry per article and place
        /// pair by adding into an existing entry instead of appending a second one.
        /// </summary>
        public class ErfassteChargenArtikelProPlatz
        {
            private int _artikel;
            private int _warenlagerplatz;
            private decimal _menge;

            /// <summary>
            /// Stores the three key values as given; nothing is validated, so a zero or negative
            /// quantity is kept as it is.
            /// </summary>
            public ErfassteChargenArtikelProPlatz(int kArtikel, int kWarenlagerplatz, decimal fMenge)
            {
                _artikel = kArtikel;
                _warenlagerplatz = kWarenlagerplatz;
                _menge = fMenge;
            }

            public int kArtikel
            {
                get { return _artikel; }
                set { _artikel = value; }
            }


            public int kWarenlagerplatz
            {
                get { return _warenlagerplatz; }
                set { _warenlagerplatz = value; }
            }

            public decimal fMenge
            {
                get { return _menge; }
                set { _menge = value; }
            }

            /// <summary>
            /// Adds to the stored quantity; a negative argument lowers it.
            /// </summary>
            public void AddMenge(decimal fMenge1)
            {
                _menge += fMenge1;
            }
        }

        /// <summary>
        /// Same shape as the charge class but kept in its own list, lErfassteMhdArtikelProPlatz,
        /// for articles tracked by best-before date, so charge and best-before tallies for the same
        /// article and place never mix.
        /// </summary>
        public class ErfassteMhdArtikelProPlatz
        {
            private int _artikel;
            private int _warenlagerplatz;
            private decimal _menge;

            public ErfassteMhdArtikelProPlatz(int kArtikel, int kWarenlagerplatz, decimal fMenge)
            {
                _artikel = kArtikel;
                _warenlagerplatz = kWarenlagerplatz;
                _menge = fMenge;
            }

            public int kArtikel
            {
                get { return _artikel; }
                set { _artikel = value; }
            }


            public int kWarenlagerplatz
            {
                get { return _warenlagerplatz; }
                set { _warenlagerplatz = value; }
            }

            public decimal fMenge
            {
                get { return _menge; }
                set { _menge = value; }
            }

            /// <summary>
            /// Accumulates into the existing entry; SavePlatzMengeMhd calls it when the article and
            /// place pair is already listed.
            /// </summary>
            public void AddMenge(decimal fMenge1)
            {
                _menge += fMenge1;
            }
        }

        /// <summary>
        /// Both values come from the first pick-position row in the constructor and stay -1 when
        /// the column is missing. CanAllAtOneVerpacken needs nBestellungen to be exactly 1 and
        /// nPLStatus to be 10 or 20; MakeAllButSerNoArtikelScanned tests nPLStatus against 10.
        /// </summary>
        public int nBestellungen;
        public int nPLStatus;

        /// <summary>
        /// Both CheckArtikel overloads set this to the last matching item, and the
        /// GetKomponentenArtikelFromAktivVater methods use it as their default item. It stays
        /// unchanged when a scan matches nothing.
        /// </summary>
        public BestellungsPackItem oAktivBestellungsPackItem;
        /// <summary>
        /// Created in the constructor only when the first row carries a positive
        /// tBestellung_kBestellung; otherwise it stays null.
        /// </summary>
        public cylatroBestellung oBestellung;
        /// <summary>
        /// The last item AddArtikel put quantity into, so after a scan spread over several items it
        /// points at the final one.
        /// </summary>
        public BestellungsPackItem oLastBestellungsPackItem;
        /// <summary>
        /// Null unless the first row has a positive kVersandArt; CanPackOneArtikel tests for null
        /// before it reads nVerwiegePflicht.
        /// </summary>
        public cylatroVersandart oVersandart;

        /// <summary>
        /// Both start as an empty string, so HasHints can read Length even when the constructor
        /// returns before filling them. The constructor also sets them to an empty string when the
        /// matching warehouse option is off.
        /// </summary>
        public string cAnmerkung = "";
        public string cHint = "";
        /// <summary>
        /// True when the first row reports a positive nMengeNotInPickliste, except in the
        /// DirektVerpacken application, where it is always false.
        /// </summary>
        public bool bBestellungInPickListNotComplete;
        public bool bDirektVerpacken;
        public bool bTeillieferungErlaubt;

        /// <summary>
        /// May be null, because the constructor reads it with a null default.
        /// </summary>
        public string cKundenkommentar;
        public int kUmlagerung;
        /// <summary>
        /// Assigned only after the constructor has found rows. FindStücklistenChilds, and
        /// BerechneFreiPositionen in DirektVerpacken, pass it to their queries.
        /// </summary>
        public int kPickliste;

        /// <summary>
        /// The central list that every query in this class reads. Order matters: AddArtikel sorts
        /// by kStueckliste, but the first-match lookups use insertion order, and bill-of-material
        /// components are appended before their father.
        /// </summary>
        public List<BestellungsPackItem> lBestellungsPackItems = new List<BestellungsPackItem>();

        /// <summary>
        /// Filled only through SavePlatzMengeChargen and trimmed only through
        /// EntfernePlatzMengeChargen, which touches just the last entry.
        /// </summary>
        public List<ErfassteChargenArtikelProPlatz> lErfassteChargenArtikelProPlatz = new List<ErfassteChargenArtikelProPlatz>();

        public List<ErfassteMhdArtikelProPlatz> lErfassteMhdArtikelProPlatz = new List<ErfassteMhdArtikelProPlatz>();

        /// <summary>
        /// Keys of the pick positions already turned into or merged into pack items. The
        /// constructor uses it so one row adds its quantity only once even when several items share
        /// the article. BerechneFreiPositionen uses it to skip free positions that are already
        /// covered.
        /// </summary>
        private List<int> lPickPosList = new List<int>();

        /// <summary>
        /// Passed into every new BestellungsPackItem; SetMobilerPacktischModus also flags the items
        /// that already exist.
        /// </summary>
        public bool bMobilerPacktischModus;
        
        // ------------------------- Hilfsvariablen --------------//
        private double _fGesammtgewicht;
        /// <summary>
        /// Copied from the constructor argument; CanPackOneArtikel needs it to be true.
        /// </summary>
        private bool bDirektBuchenMöglich;
        /// <summary>
        /// Order total read from the first row, -1 when missing. CanPackOneArtikel requires exactly
        /// 1 and CanAllAtOneVerpacken requires more than 1.
        /// </summary>
        private decimal fGesamtAnzahlFuerAuftrag;
        /// <summary>
        /// Only the value 1 makes CheckBestellung report a block; the missing-column default -1
        /// passes.
        /// </summary>
        private int nBestellungwmsfreigabeSperre;
        private bool bBestellungNichtBezahlt;
        /// <summary>
        /// bIdentifiedByPackfensterFreipos is not read in this class. Once bAllAtOneVerpackenAsked
        /// is true, CanAllAtOneVerpacken returns false.
        /// </summary>
        public bool bIdentifiedByPackfensterFreipos;
        public bool bAllAtOneVerpackenAsked;

        /// <summary>
        /// Extra weight from the fZusatzGewicht column, 0 when missing; only fGesammtGewichtAuftrag
        /// adds it.
        /// </summary>
        private decimal fZusatzgewicht;

        /// <summary>
        /// Number-type entries loaded once per order by fillByBestellung. CheckGebinde and
        /// CheckLiefArtNr look here for an entry of the item's article with the matching Nummernart
        /// before they take a pack EAN, pack UPC or supplier number. Every new pack item also
        /// receives this list.
        /// </summary>
        private jallaZaspeicherList ArtikelSpeicherAktivArtikel;
        // ------------------------- Hilfsvariablen ENDE --------//

        public double fGesammtgewicht
        {
            get
            {
                // Converts to decimal to round to four places; for example, 1.23456 becomes
                // 1.2346. The setter stores the raw value.
                return (double)Math.Round((decimal)_fGesammtgewicht,4);
            }
            set
            {
                _fGesammtgewicht = value;
            }
        }
        public double fGesammtGewichtAuftrag
        {
            get
            {
                // Adds fZusatzgewicht before rounding, so 1.23456 plus 0.5 gives 1.7346.
                return (double)Math.Round((decimal)_fGesammtgewicht + fZusatzgewicht,4);
            }
        }

        /// <summary>
        /// Klasse Konstruktor
        /// </summary>
        /// <param name="kPickliste"></param>
        /// <param name="bDirektBuchenMöglich"></param>
        /// <param name="cArtikel"></param>
        /// <param name="kBestellung">bei 0 nimmt die Query die erste fehlende Bestellung in einer neuen</param>
        public BestellungsPackListe(int kPickliste, bool bDirektBuchenMöglich, string cArtikel, int kBestellung = 0, bool bPacktisch = false)
        {

            // Set when rows are found only through the Packtisch query. The article merge loop
            // below is then skipped, and the item list stays empty until BerechneFreiPositionen
            // runs.
            bool bPacktischModusOhne = false;
            if (kBestellung == 0)
            {
                // With no order given, asks for the next order of the pick list in the current
                // warehouse, filtered by cArtikel, with the last flag false.
                kBestellung = cylatroPicklisteposList.EazyShippingGetNextBestellung(kPickliste, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, cArtikel, false);
            }

            if (kBestellung == 0)
            {
                if (bPacktisch)
                {
                    // In Packtisch mode, a second lookup with the flag set to true is tried before
                    // giving up.
                    kBestellung = cylatroPicklisteposList.EazyShippingGetNextBestellung(kPickliste, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, cArtikel, true);
                }
            }

            // No order found: the object stays empty, with every field at its initial value.
            if (kBestellung == 0) return;

            cylatroPicklisteposList posList = new cylatroPicklisteposList();
            // Loads every pick position of the order. Best-before and charge data are requested
            // only when the warehouse options nMHD and nChargen are 1.
            posList.fillWithAllDataFromFirstBestellung(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD == 1,
                GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 1,
               kPickliste,
               GlobalWMS.Instance.cylatroWarenlager.kWarenLager, kBestellung, false);

            // With no rows, only Packtisch mode retries; every other caller gets an empty object.
            if (posList.Count == 0)
            {
                if (bPacktisch)
                {

                    // Packtisch fallback: the same query, with the last flag set to true.
                    posList.fillWithAllDataFromFirstBestellung(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD == 1,
                GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen == 1,
               kPickliste,
               GlobalWMS.Instance.cylatroWarenlager.kWarenLager, kBestellung, bPacktisch);
                    if (posList.Count == 0)
                    {
                        return;
                    }
                    bPacktischModusOhne = true;
                }
                else
                {
                    return; // Bestellung beendet
                }
            }

            // bestellungwmsfreigabeSperre holen
            this.kPickliste = kPickliste;
            // Order-level values come from the first row only. A default of -1, null, 0 or an
            // empty string stands in when a column is missing, and flags are compared against 1,
            // so a default reads as false.
            nBestellungwmsfreigabeSperre = posList[0].GetInt32OrDefault("bestellungwmsfreigabeSperre", -1);
            bBestellungNichtBezahlt = posList[0].GetInt32OrDefault("bBestellungNichtBezahlt", -1) == 1;
            fGesamtAnzahlFuerAuftrag = posList[0].GetDecimalOrDefault("fGesamtAnzahlFuerAuftrag", -1); // Gesamtanzahl auch in delayed-mode holen
            nPLStatus = posList[0].GetInt32OrDefault("nPLStatus", -1);
            nBestellungen = posList[0].GetInt32OrDefault("nBestellungen", -1);
            // In DirektVerpacken, the completeness flag is forced to false, and direct packing
            // follows the warehouse option IstDirektBuchenAktiv instead of the row's
            // nDirektVerpacken.
            bBestellungInPickListNotComplete = GlobalWMS.Instance.AktivApplication == Applikation.DirektVerpacken ? false : (posList[0].GetInt32OrDefault("nMengeNotInPickliste", -1) > 0 ? true : false);
            bDirektVerpacken = GlobalWMS.Instance.AktivApplication == Applikation.DirektVerpacken ? GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.IstDirektBuchenAktiv : posList[0].GetInt32OrDefault("nDirektVerpacken", -1) == 1 ? true : false;
            bTeillieferungErlaubt = posList[0].GetInt32OrDefault("nTeillieferungErlaubt", -1) == 1 ? true : false;
            cKundenkommentar = posList[0].GetStringOrDefault("cKundenkommentar", null);
            kUmlagerung = posList[0].GetInt32OrDefault("kUmlagerung", -1);
            fZusatzgewicht = posList[0].GetDecimalOrDefault("fZusatzGewicht", 0);
            // The hint and the note are kept only when the warehouse options
            // nVerpackenBestellhinweis and nVerpackenAnmerkung are 1; otherwise they stay empty,
            // so HasHints ignores them.
            cHint = GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenBestellhinweis == 1 ? posList[0].GetStringOrDefault("cBestellHinweis", "") : "";
            cAnmerkung = GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenAnmerkung == 1 ? posList[0].GetStringOrDefault("cBestellAnmerkung", "") : "";


            // Loaded before any pack item is built, because every item constructor and every
            // CheckGebinde and CheckLiefArtNr call below needs it.
            jallaZaspeicherList artSpeicher = new jallaZaspeicherList();
            artSpeicher.fillByBestellung(kBestellung);
            ArtikelSpeicherAktivArtikel = artSpeicher;

            // Only a positive kVersandArt creates the shipping-method object.
            if (posList[0].GetInt32OrDefault("kVersandArt", -1) > 0)
            {
                oVersandart = new cylatroVersandart(posList[0].GetInt32OrDefault("kVersandArt", -1));
            }

            if (posList[0].GetInt32OrDefault("tBestellung_kBestellung", -1) > 0)
            {
                // The order object is built from the row's tBestellung_kBestellung, not from the
                // kBestellung argument.
                oBestellung = new cylatroBestellung(posList[0].GetInt32OrDefault("tBestellung_kBestellung", -1));
            }

            this.bDirektBuchenMöglich = bDirektBuchenMöglich;

            // Merge loop: builds one pack item per article and feeds it from all of that article's
            // rows.
            if (!bPacktischModusOhne)
            {
                foreach (var pos in posList)
                {
                    // Skips rows without pick-position stock (nHatPickposBestand of 0) and rows
                    // marked as a variation (nIstVariation above 0); a -1 default lets the row
                    // through.
                    if ((!(pos.GetInt32OrDefault("nHatPickposBestand", -1) == 0 || pos.GetInt32OrDefault("nIstVariation", -1) > 0)))
                    {
                        bool bIstArtikel = false;
                        // Checks every existing item, not just the first hit, so the row's pack
                        // barcodes and supplier number reach all items of the article.
                        foreach (var packItem in lBestellungsPackItems)
                        {


                            // Adds the quantity only if this pick position has not been counted
                            // yet and neither side is a configuration article. Because
                            // kPicklistePos then goes into lPickPosList, later items of the same
                            // article fall into the else branch and only receive barcode data, so
                            // the quantity is counted once. Example: rows of 2 and then 3 units of
                            // article 5 pass the 3 to AddArtikelMenge of the item created for the
                            // first row.
                            if ((packItem.oWmspackitem.kArtikel == pos.GetInt32OrDefault("kArtikel", -1) &&
                                    !lPickPosList.Contains(pos.kPicklistePos) && !packItem.bIsKonfiArt && pos.GetInt32OrDefault("nIsKonfiArt", -1) != 1))
                            {
                                packItem.AddArtikelMenge(pos.fAnzahl); // menge aufaddieren
                                CheckGebinde(pos, packItem, ArtikelSpeicherAktivArtikel);
                                CheckLiefArtNr(pos.GetStringOrDefault("cLiefArtNr", null), packItem, ArtikelSpeicherAktivArtikel);
                                bIstArtikel = true;

                                lPickPosList.Add(pos.kPicklistePos);
                            }
                            else if (packItem.oWmspackitem.kArtikel == pos.GetInt32OrDefault("kArtikel", -1) && lPickPosList.Contains(pos.kPicklistePos))
                            {
                                // Same article and a position already counted: only the pack
                                // barcode and supplier number are merged.
                                CheckGebinde(pos, packItem, ArtikelSpeicherAktivArtikel);
                                CheckLiefArtNr(pos.GetStringOrDefault("cLiefArtNr", null), packItem, ArtikelSpeicherAktivArtikel);
                                bIstArtikel = true;
                            }
                        }

                        // Reached for the first row of an article, and for configuration rows not
                        // yet counted, so each configuration row gets its own item.
                        if (!bIstArtikel)
                        { 
                            // Builds a new item from the row; numeric columns default to -1 and
                            // text columns to null when missing.
                            var bpi = new BestellungsPackItem(
                            pos.GetStringOrDefault("cTeilbar", null),
                            pos.GetStringOrDefault("cLagerArtikel", null),
                            pos.GetInt32OrDefault("kArtikel", -1),
                            pos.GetDecimalOrDefault("fAnzahl", -1),
                            pos.GetInt32OrDefault("kPickliste", -1),
                            pos.GetInt32OrDefault("kBestellung", -1),
                            pos.GetStringOrDefault("cArtNr", null),
                            pos.GetDoubleOrDefault("fGewicht", -1),
                            pos.GetStringOrDefault("cBarcode", null),
                            pos.GetStringOrDefault("cISBN", null),
                            pos.GetStringOrDefault("cHAN", null),
                            pos.GetStringOrDefault("cUPC", null),
                            pos.GetStringOrDefault("cArtName", null),
                            pos.GetInt32OrDefault("nArtChargeMand", -1),
                            pos.GetInt32OrDefault("nChargeCnt", -1),
                            pos.GetInt32OrDefault("nArtMhdMand", -1),
                            pos.GetInt32OrDefault("nMHDCnt", -1),
                            pos.GetInt32OrDefault("nIsKonfiArt", -1),
                            pos.GetStringOrDefault("cASIN", null),
                            pos.GetInt32OrDefault("nSeriennummernVerfolgung", -1),
                            pos.GetStringOrDefault("cArtAnmerkung", null),
                            pos.GetStringOrDefault("cUnique", null),
                            bMobilerPacktischModus,
                            ArtikelSpeicherAktivArtikel,
                            0,
                            pos.GetInt32OrDefault("kKonfigitem", -1)
                            );

                            lBestellungsPackItems.Add(bpi);
                            // Recorded so that a later row with the same kPicklistePos does not
                            // add its quantity a second time.
                            lPickPosList.Add(pos.kPicklistePos);
                            CheckGebinde(pos, bpi, ArtikelSpeicherAktivArtikel);
                            CheckLiefArtNr(pos.GetStringOrDefault("cLiefArtNr", null), bpi, ArtikelSpeicherAktivArtikel);
                        }
                    }
                }
            }
            // Computes the weight from the items built so far; BerechneFreiPositionen and
            // FindStücklistenChilds recompute it after adding more.
            SetGesammtGewichtArtikel();
        }

        /// <summary>
        /// Hilfsfunktion schaut ob im Auftrag Hinweise vorhanden sind
        /// </summary>
        /// <returns></returns>
        public bool HasHints()
        {
            // Reads Length, so both strings must be non-null; the field initialisers and the
            // constructor keep them as an empty string when unused.
            return cHint.Length > 0 || cAnmerkung.Length > 0;
        }

        /// <summary>
        /// Schaut ob der gescannte Artikel in der Bestellung enthalten ist.
        /// Falls vorhanden, setzt <see cref="oAktivBestellungsPackItem"/> auf den BestellpackItem 
        /// </summary>
        /// <param name="cInput"></param>
        /// <returns></returns>
        public eCheckArtikelErrors CheckArtikel(string cInput, double fMenge)
        {
            // Each CheckIfArtikelIdValid call overwrites oGebinde. Only a non-null result from a
            // matching non-father item sets bGebindeUsed, and the last such pack count wins.
            cylatroGebinde oGebinde = null;
            bool bGebindeUsed = false;
            double fGebindeToAdd = 0;

            int kArtikel = 0;
            decimal fTotalOpenMenge = 0;
            decimal fMengeGesamt = (decimal)fMenge;

            // Ignores items with kArtikel 0. A bill-of-material father takes part only while it
            // still has open components.
            foreach (var oBestellungsPackItem in lBestellungsPackItems.Where(u => u.oArtikel.kArtikel > 0 && (u.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater ||
                (u.eTyp == BestellungsPackItem.eFreiPosTyp.StücklistenVater && u.HasStueckListeKeineOffeneKomponenten == false)))) //HOOK_WMS_CHECKARTIKEL_BP
            {

                // A scan that matches items of two different articles stops with
                // ArtikelNichtEindeutig; by then oAktivBestellungsPackItem may already point at an
                // item of the first article.
                if (oBestellungsPackItem.CheckIfArtikelIdValid(cInput, out oGebinde))
                {
                    // Bestellung splitten verhindern wenn mehr als 1 Artikel 
                    if ((kArtikel > 0) && (kArtikel != oBestellungsPackItem.oArtikel.kArtikel))
                        return eCheckArtikelErrors.ArtikelNichtEindeutig;

                    // A father becomes the active item but adds no open quantity, so the quantity
                    // check below is skipped for it.
                    if (oBestellungsPackItem.eTyp == BestellungsPackItem.eFreiPosTyp.StücklistenVater)
                    {
                        kArtikel = oBestellungsPackItem.oArtikel.kArtikel;
                        oAktivBestellungsPackItem = oBestellungsPackItem;
                    }
                    else //HOOK_WMS_CHECKARTIKEL_GEF 
                    {
                        kArtikel = oBestellungsPackItem.oArtikel.kArtikel;
                        // Sums the open quantity over all matching items of the article, so one
                        // scan may cover several items: items with 2 and 3 open accept up to 5.
                        fTotalOpenMenge += oBestellungsPackItem.GetOffeneMenge();
                        oAktivBestellungsPackItem = oBestellungsPackItem;

                        if (oGebinde != null)
                        {
                            bGebindeUsed = true;
                            fGebindeToAdd = oGebinde.fAnzahl;
                        }

                    }


                }
            }

            if (bGebindeUsed)
            {
                // A pack barcode multiplies the entered count: 2 scans of a pack of 6 are checked
                // as 12.
                fMengeGesamt = fMengeGesamt * (decimal)fGebindeToAdd;
            }


            // kArtikel stays 0 only when nothing matched. After that, a quantity above the summed
            // open amount returns MengeZuGroß, unless the active item is a father.
            if (kArtikel == 0)
                return eCheckArtikelErrors.WrongArtikel;

            //HOOK_WMS_CHECKARTIKEL_ST 
            if (fMengeGesamt > fTotalOpenMenge && oAktivBestellungsPackItem.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater)
                return eCheckArtikelErrors.MengeZuGroß;

            return eCheckArtikelErrors.KeineFehler;
        }

        /// <summary>
        /// Schaut optional ob der scann und die Menge ok sind.
        /// </summary>
        /// <param name="cInput"></param>
        /// <returns></returns>
        public eCheckArtikelErrors CheckArtikel(string cInput, double fMenge, int kArtikel)
        {
            cylatroGebinde oGebinde = null;
            bool bGebindeUsed = false;
            double fGebindeToAdd = 0;

            bool bArtikelfound = false;
            decimal fTotalOpenMenge = 0;
            decimal fMengeGesamt = (decimal)fMenge;

            // Unlike the first overload, this tries only items of the given kArtikel and excludes
            // fathers, so it has no ambiguity result; the quantity and pack rules are the same.
            foreach (var oBestellungsPackItem in lBestellungsPackItems.Where(u => u.oArtikel.kArtikel == kArtikel && u.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater))
            {

                if (oBestellungsPackItem.CheckIfArtikelIdValid(cInput, out oGebinde))
                {
                    bArtikelfound = true;
                    // Open quantities add up across all items of the article that match the scan,
                    // and the last match becomes the active item.
                    fTotalOpenMenge += oBestellungsPackItem.GetOffeneMenge();
                    oAktivBestellungsPackItem = oBestellungsPackItem;

                    if (oGebinde != null)
                    {
                        bGebindeUsed = true;
                        fGebindeToAdd = oGebinde.fAnzahl;
                    }

                }
            }

            if (bGebindeUsed)
            {
                // Converts pack scans into units: a count of 3 on a pack of 4 is checked as 12
                // against the open total.
                fMengeGesamt = fMengeGesamt * (decimal)fGebindeToAdd;
            }

            if (!bArtikelfound)
                return eCheckArtikelErrors.WrongArtikel;

            if (fMengeGesamt > fTotalOpenMenge)
                return eCheckArtikelErrors.MengeZuGroß;

            return eCheckArtikelErrors.KeineFehler;
        }

        public void AddArtikel(string cInput, double fMenge, string cCharge, string cMHD, List<string> lSerNoList)
        {
            cylatroGebinde oGebinde = null;

            // Resolves pack barcodes first, so fMengeToAdd is already in single units.
            // GetRealGebindeMenge takes the factor from the first item whose pack barcode matches.
            decimal fMengeToAdd = (decimal)GetRealGebindeMenge(cInput, fMenge);

            // Ordering by kStueckliste fills items with a lower key, such as standalone items with
            // 0, before bill-of-material components; OrderBy keeps list order among equal keys.
            foreach (var oPackItem in lBestellungsPackItems.OrderBy(o => o.kStueckliste))//HOOK_WMS_ADDARTIKEL_BP
            {
                // Only items of a real article that match the scan and still have open quantity
                // take part; full items are passed over.
                if (oPackItem.oArtikel.kArtikel > 0 && oPackItem.CheckIfArtikelIdValid(cInput, out oGebinde) && (oPackItem.GetOffeneMenge() > 0))
                {
                    // FillWithMenge returns what did not fit, so fMengeToAdd - fRest is the part
                    // booked on this item, and that is what the pack-data entry records. Example:
                    // with items of 3 and 5 open, a scan of 4 books 3 on the first (rest 1) and 1
                    // on the second (rest 0).
                    decimal fRest = oPackItem.FillWithMenge(fMengeToAdd);

                    // Chargendaten eintragen
                    if (!String.IsNullOrEmpty(cCharge) && !String.IsNullOrEmpty(cMHD))
                    {
                        // Charge and best-before together make one entry; otherwise whichever of
                        // the two is given is stored alone.
                        oPackItem.AddPackDataItem(cCharge, cMHD, null, fMengeToAdd - fRest);
                    }
                    else if (!String.IsNullOrEmpty(cCharge))
                    {
                        oPackItem.AddPackDataItem(cCharge, null, null, fMengeToAdd - fRest);
                    }
                    else if (!String.IsNullOrEmpty(cMHD))
                    {
                        oPackItem.AddPackDataItem(null, cMHD, null, fMengeToAdd - fRest);
                    }


                    // Stores each serial number as its own entry with quantity 1 on the item being
                    // filled in this pass.
                    if (lSerNoList != null && lSerNoList.Count > 0)
                    {//HOOK_WMS_SER_ADD_ARTIKEL_METHODE_LISTE
                        foreach (var sSerNo in lSerNoList)
                        {
                            oPackItem.AddPackDataItem(null, null, sSerNo, 1);
                        }
                    }

                    // Filling a component changes whether its father still has open or packed
                    // components, so both father flags are refreshed.
                    if (oPackItem.kStueckliste > 0 && oPackItem.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater)
                    {
                        CheckStuecklistenButtonVisibilityFromKomponenten(oPackItem.kStueckliste);
                    }

                    oLastBestellungsPackItem = oPackItem;

                    // Compares the rest against the global EPSILON instead of zero; once it is
                    // that small, the scan is fully booked and the loop stops.
                    if (Math.Abs(fRest) < (decimal)GlobalWMS.Instance.EPSILON)
                    {
                        break;
                    }

                    // The remainder carries on to the next matching item; with no more matching
                    // items, the loop simply ends.
                    fMengeToAdd = fRest;
                }
            }
        }

        /// <summary>
        /// Schaut ob die Bestellung für WMS freigegeben wurde.
        /// </summary>
        /// <returns>bei Erfolg true</returns>
        public eCheckArtikelErrors CheckBestellung()
        {

            // The block is checked before payment, so an order that is both blocked and unpaid
            // reports BestWMSGesperrt.
            if (nBestellungwmsfreigabeSperre == 1)
                return eCheckArtikelErrors.BestWMSGesperrt;

            if (bBestellungNichtBezahlt)
                return eCheckArtikelErrors.BestellungNichtBezahlt;

            return eCheckArtikelErrors.KeineFehler;
        }

        /// <summary>
        /// Berechnet Freipositionen, die in der Bestellung sind, aber keien Artikel haben.
        /// </summary>
        public void BerechneFreiPositionen()
        {
            // Reads oBestellung.kBestellung, so it needs an order found by the constructor.
            cylatroPicklisteposList oFreiPosListe = new cylatroPicklisteposList();

            // In DirektVerpacken, reads the positions tied to this pick list; otherwise it looks
            // them up by warehouse.
            if (GlobalWMS.Instance.AktivApplication == Applikation.DirektVerpacken)
            {
                oFreiPosListe.fillBEstellposWithAllNoWMSPosToObjektOnPickliste(oBestellung.kBestellung, kPickliste);
            }
            else
            {
                oFreiPosListe.fillBEstellposWithAllNoWMSPosToObjekt(oBestellung.kBestellung, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            }


            foreach (var oFreiPos in oFreiPosListe)
            {

                // A row whose article already has a pack item, and whose positive kPicklistePos
                // was already consumed, only passes its pack barcode and supplier number on to
                // those items; no new item is created.
                if (lBestellungsPackItems.Any(oItem => oItem.oArtikel.kArtikel == oFreiPos.kArtikel) && lPickPosList.Contains(oFreiPos.GetInt32OrDefault("kPicklistePos", -1)) && oFreiPos.GetInt32OrDefault("kPicklistePos", -1) > 0)
                {
                    foreach (var packItem in lBestellungsPackItems.Where(oItem => oItem.oArtikel.kArtikel == oFreiPos.kArtikel))
                    {
                        CheckGebinde(oFreiPos, packItem, ArtikelSpeicherAktivArtikel);
                        CheckLiefArtNr(oFreiPos.GetStringOrDefault("cLiefArtNr", null), packItem, ArtikelSpeicherAktivArtikel);
                    }
                    continue; // dont add the Pos
                }

                // This constructor overload takes the packed count from fAnzahlPicked and the
                // order and pick-list keys from this object.
                var bpi = new BestellungsPackItem(oFreiPos.GetStringOrDefault("cArtNr", null),
                    oFreiPos.GetInt32OrDefault("kArtikel", -1),
                    oFreiPos.GetDecimalOrDefault("fAnzahlPicked", -1),
                    oFreiPos.GetStringOrDefault("cArtName", null),
                    oFreiPos.GetInt32OrDefault("nIsKonfi", -1),
                    oFreiPos.GetStringOrDefault("cBarcode", null),
                    oFreiPos.GetStringOrDefault("cISBN", null),
                    oFreiPos.GetStringOrDefault("cHAN", null),
                    oFreiPos.GetStringOrDefault("cUPC", null),
                    oFreiPos.GetStringOrDefault("cTeilbar", null),
                    oFreiPos.GetStringOrDefault("cASIN", null),
                    kPickliste,
                    oBestellung.kBestellung,
                    oFreiPos.GetInt32OrDefault("kBestellPos", 0),
                    bMobilerPacktischModus,
                    oFreiPos.GetStringOrDefault("cArtAnmerkung", ""),
                    oFreiPos.GetStringOrDefault("cUnique", ""),
                    ArtikelSpeicherAktivArtikel,
                    0,
                    oFreiPos.GetDoubleOrDefault("fGewicht", 0),
                    oFreiPos.GetInt32OrDefault("kKonfigitem", -1));

                bpi.eTyp = GetFreiPosTyp(oFreiPos.GetInt32OrDefault("nFreiPosTyp", -1));

                // A row whose kstueckliste equals its own kBestellPos is the father of a bill of
                // material.
                if (oFreiPos.GetInt32OrDefault("kstueckliste", -1) > 0 && oFreiPos.GetInt32OrDefault("kstueckliste", -1) == oFreiPos.GetInt32OrDefault("kBestellPos", -1))
                {
                    //Hook_WMS_STUECKLISTE_STUECKLISTENVATER 
                    bpi.eTyp = BestellungsPackItem.eFreiPosTyp.StücklistenVater;
                    bpi.fAnzahlGepackt = bpi.fMaxAnzahl; // Vaterposition ist immer voll gepackt, da sie den Bestand nicht verringert
                    // The set count comes from the fAnzahl column, read as an integer.
                    // AddComponentsForStuecklistenVater and RemoveComponentsForStuecklistenVater
                    // divide by this value, so it must not be zero.
                    bpi.nMaxAnzahlStuecklisteOnStart = oFreiPos.GetInt32OrDefault("fAnzahl", 0);
                    bpi.kStueckliste = oFreiPos.GetInt32OrDefault("kstueckliste", -1); // kStückliste auch im Parent setzen

                    // FindStücklistenChilds appends the components to the list before the father
                    // is added here. If no component rows exist, the father is dropped, and the
                    // continue also skips its barcode data and its pick-position record.
                    if (!FindStücklistenChilds(bpi.kStueckliste, oBestellung.kBestellung, bpi.bIsKonfiArt))
                        continue;
                }
                else
                {
                    bpi.eTyp = GetFreiPosTyp(oFreiPos.GetInt32OrDefault("nFreiPosTyp", -1));
                    if (bpi.eTyp == BestellungsPackItem.eFreiPosTyp.VariationsArtikel)
                    {
                        // Only variation items take kBestellPos from the row here.
                        bpi.kBestellPos = oFreiPos.GetInt32OrDefault("kBestellPos", -1);
                    }
                    // Non-father rows default kStueckliste to 0, which marks them as standalone.
                    bpi.kStueckliste = oFreiPos.GetInt32OrDefault("kstueckliste", 0);
                }

                CheckGebinde(oFreiPos, bpi, ArtikelSpeicherAktivArtikel);
                CheckLiefArtNr(oFreiPos.GetStringOrDefault("cLiefArtNr", null), bpi, ArtikelSpeicherAktivArtikel);

                // Records only positive pick-position keys.
                if (oFreiPos.GetInt32OrDefault("kPicklistePos", -1) > 0)
                {
                    lPickPosList.Add(oFreiPos.GetInt32OrDefault("kPicklistePos", -1));
                }

                lBestellungsPackItems.Add(bpi);

            }

            // Recomputed after all additions, so it now includes the father items that the
            // recalculation inside FindStücklistenChilds did not yet see.
            SetGesammtGewichtArtikel();
        }

        /// <summary>
        /// Schaut ob direkt verpackt werden kann, und der Benutzer die Option verwendet hat.
        /// </summary>
        /// <returns></returns>
        public bool CanPackOneArtikel()
        {
            //HOOK_WMS_CHECKCANPACKONEARTIKEL
            if (fGesamtAnzahlFuerAuftrag == 1 &&
                bDirektVerpacken &&
                oVersandart != null && //HOOK_BP_NULL_CHECK
                oVersandart.nVerwiegePflicht == cylatroVersandart.VersandartVerwiegepflichtTypes.KeineVerwiegung &&
                oBestellung.kRueckhalteGrund == 0 &&
                !HasFreiposOhneStuecklistenVater() &&
                !HasHints() &&
                bDirektBuchenMöglich &&
                IsOneArtTeilbar() == false
                )
            {
                // Every condition must hold. The checks run left to right and stop at the first
                // false, so oVersandart is tested for null before nVerwiegePflicht is read, and
                // the -1 default of fGesamtAnzahlFuerAuftrag fails the test for exactly 1.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hilfsfunktion schaut ob noch Freipositionen in der Bestellung sind.
        /// </summary>
        /// <returns></returns>
        public bool HasFreipos()
        {
            // Compares the enum's underlying value with 0; which members count depends on the
            // numbering in BestellungsPackItem.eFreiPosTyp.
            if (lBestellungsPackItems.Any(oBestellungsPackItem => oBestellungsPackItem.eTyp >= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hilfsfunktion schaut Freipositionen in der Bestellung sind.
        /// </summary>
        /// <returns></returns>
        public bool HasFreiposOhneStuecklistenVater()
        {
            // Same test, except that bill-of-material fathers do not count.
            if (lBestellungsPackItems.Any(oBestellungsPackItem => oBestellungsPackItem.eTyp >= 0 && oBestellungsPackItem.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hilfsfunktion schaut ob Freipositionen in der Bestellung sind außer NachstCylatroPos.
        /// </summary>
        /// <returns></returns>
        public bool HasNonArtikelPos()
        {
            // Counts only the six listed types; WMSArtikel and StücklistenVater items do not
            // count.
            if (lBestellungsPackItems.Any(oBestellungsPackItem =>
                oBestellungsPackItem.eTyp == BestellungsPackItem.eFreiPosTyp.FreiPos
                || oBestellungsPackItem.eTyp == BestellungsPackItem.eFreiPosTyp.EbayFremdangebot
                || oBestellungsPackItem.eTyp == BestellungsPackItem.eFreiPosTyp.Geschenckverpackung
                || oBestellungsPackItem.eTyp == BestellungsPackItem.eFreiPosTyp.InaktivArtikel
                || oBestellungsPackItem.eTyp == BestellungsPackItem.eFreiPosTyp.OhneLagerbestand
                || oBestellungsPackItem.eTyp == BestellungsPackItem.eFreiPosTyp.VariationsArtikel))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Überprüft in der Liste ob insgesamt nur ein Artikel ungleich null genommen wurde.
        /// </summary>
        /// <returns></returns>
        public bool HasOnlyOneOrZeroArtScanned(string cLastInput = "", bool IstStuecklistenVater = false)
        {
            // fCount counts items, not units: an item with 3 packed adds 1.
            double fCount = 0;
            double fTeilbarCount = 0;
            bool bIstTeilbar = false;

            //HOOK_WMS_HASONLYONEORZEROARTSCANNED_BP
            foreach (var oItem in lBestellungsPackItems)
            {
                // Bill-of-material mode: a component with more than one packed unit needs a last
                // input, and its packed count must not exceed its per-set share. Example: a start
                // share of 4 with a father fMaxAnzahl of 2 gives 2 per set; 3 packed returns
                // false, 2 packed passes.
                if (oItem.kStueckliste > 0 && oItem.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel && oItem.fAnzahlGepackt > 1)
                {
                    if (IstStuecklistenVater == true)
                    {
                        if (String.IsNullOrEmpty(cLastInput) == true)
                        {
                            return false;
                        }

                        // GetStuecklisteVater returns null when no father shares the key.
                        var oVater = GetStuecklisteVater(oItem.kStueckliste);

                        if (oItem.nMaxAnzahlStuecklisteOnStart / (decimal)oVater.fMaxAnzahl < (decimal)oItem.fAnzahlGepackt)
                        {
                            return false;
                        }
                    }

                }

                // Outside bill-of-material mode, more than one packed unit is allowed only if the
                // last input is a pack barcode of this item whose count equals the total from
                // GetArtScanned, within 1e-6. Example: one scan of a pack of 6, with 6 scanned in
                // all, passes.
                if (oItem.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel && oItem.fAnzahlGepackt > 1 && IstStuecklistenVater == false)
                {
                    if (String.IsNullOrEmpty(cLastInput) == true)
                    {
                        return false;
                    }

                    double fAnzahl;

                    bool bIsGebinde = oItem.CheckForGebinde(cLastInput, out fAnzahl);

                    if (bIsGebinde == false || Math.Abs(fAnzahl - GetArtScanned()) >= 1e-06)
                    {
                        return false;
                    }
                }

                // Records whether any article in the order is divisible, packed or not.
                if (oItem.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel && oItem.oArtikel.IstTeilbar == true)
                {
                    bIstTeilbar = true;
                }

                if (oItem.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel && oItem.fAnzahlGepackt > 0 && oItem.oArtikel.IstTeilbar == true)
                {
                    fTeilbarCount += 1;
                }


                if (oItem.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel && oItem.fAnzahlGepackt > 0)
                {
                    fCount += 1;
                }
            }

            // Nothing packed yet with a divisible article present gives true, any packed divisible
            // article gives false, and otherwise at most one packed item gives true.
            if (fCount == 0 && bIstTeilbar == true)
                return true;

            if (fTeilbarCount > 0)
                return false;

            return fCount <= 1;

        }

        /// <summary>
        /// Holt sich die Artikelmenge von allen gepackten Artikeln in der Bestellung
        /// </summary>
        /// <returns></returns>
        public double GetArtScanned()
        {
            //HOOK_WMS_GETARTSCANNED_BP //HOOK_DIRV_BEST_PACKEN_HAS_ITEM_

            return lBestellungsPackItems
                .Where(bestellungsPackItem =>
                    bestellungsPackItem.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel
                    || (bestellungsPackItem.eTyp != BestellungsPackItem.eFreiPosTyp.WMSArtikel && bestellungsPackItem.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && GlobalWMS.Instance.AktivApplication == Applikation.DirektVerpacken))
                .Sum(bestellungsPackItem => bestellungsPackItem.fAnzahlGepackt);

        }

        /// <summary>
        /// Macht alles außer nicht Charge & MHD & SerNo voll gepackt
        /// /// //HOOK_WMS_MAKEALLEXCEPTSERNOCHARGEMHD_BP_NO_CHARGE_MHD
        /// </summary>
        public void MakeAllButSerNoArtikelScanned()
        {

            foreach (var oItem in lBestellungsPackItems)
            {
                // When nPLStatus is 10, items for which IsMHDOrChargeOrSerNoArtikel is true are
                // left open; with any other status, only the serial-number and type tests below
                // apply.
                if (this.nPLStatus != 10 || !oItem.IsMHDOrChargeOrSerNoArtikel())
                {

                    // Sets only WMSArtikel items without serial numbers to full; free positions
                    // and fathers stay as they are.
                    if (oItem.bIsSerNoArt == false && (oItem.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel))
                    {
                        oItem.fAnzahlGepackt = oItem.fMaxAnzahl;
                    }
                }
            }
        }

        /// <summary>
        /// Macht alles außer SerCharge & MHD voll gepackt
        /// </summary>
        public void MakeAllButSerNoAndMHDChargeArtikelScanned()
        {
            //HOOK_WMS_MAKEALLEXCEPTSERNOCHARGEMHD_GEF//HOOK_WMS_MAKEALLEXCEPTSERNOCHARGEMHD_BP
            foreach (var oItem in lBestellungsPackItems)
            {
                // Unlike the method above, fills every type, including free positions and fathers,
                // and does not check nPLStatus.
                if (!oItem.IsMHDOrChargeOrSerNoArtikel())
                {
                    oItem.fAnzahlGepackt = oItem.fMaxAnzahl;
                }
            }
        }

        /// <summary>
        /// Schaut ob der Packvorgang beendet werden kann, oder ob noch Artikel in der Bestellung sind.
        /// </summary>
        /// <returns></returns>
        public bool CanPack()
        {
            // True when no item has open quantity, and also for an empty list, because All over
            // nothing is true.
            return lBestellungsPackItems.All(oBestellungsPackItem => !(oBestellungsPackItem.GetOffeneMenge() > 0)); //HOOK_WMS_CANPACK_BP
        }

        /// <summary>
        /// Schaut ab einer der Bestellartikel teilbar ist.
        /// </summary>
        /// <returns></returns>
        public bool IsArtTeilbar(string cArtNr)
        {
            //HOOK_WMS_ARTIKEL_TEILBAR_ABFRAGE_EAZYSHIPPING_BP

            foreach (var oBestellungsPackItem in lBestellungsPackItems.Where(oBestellungsPackItem => oBestellungsPackItem.CheckIfArtikelIdValid(cArtNr)))
            {
                // Only the first item whose id matches decides; cTeilbar must be exactly "Y", case
                // included.
                return oBestellungsPackItem.oArtikel.cTeilbar == "Y"; //HOOK_WMS_ARTIKEL_TEILBAR_REINGABE_BP
            }
            return false;
        }

        public List<Tuple<int, string>> GetAllSerNoWithArtikel()
        {
            List<Tuple<int, string>> oList = new List<Tuple<int, string>>();

            // Yields one pair of article key and serial number for each pack-data entry with a
            // non-empty serial; duplicates are kept.
            foreach (var oItem in lBestellungsPackItems.Where(oBestellungsPackItems => oBestellungsPackItems.bIsSerNoArt))
            {
                foreach (var oWmsPackData in oItem.lWmspackitemdataListe.Where(oWmspackitemdata => !String.IsNullOrEmpty(oWmspackitemdata.cSerNo)))
                {
                    oList.Add(new Tuple<int, string>(oItem.oWmspackitem.kArtikel, oWmsPackData.cSerNo));
                }
            }
            return oList;
        }

        /// <summary>
        /// Holt sich die Menge des aktuellen Artikels falls ChargenNr eine ist.
        /// </summary>
        /// <returns></returns>
        public decimal GetMengeOfChargenForArtikel(int kArtikel, string cCharge)
        {
            decimal fRet = 0;

            // Looks only at charge-mandatory items of the article, matched on
            // oWmspackitem.kArtikel, and adds every pack-data quantity whose charge text equals
            // cCharge exactly.
            foreach (var item in lBestellungsPackItems.Where(oBestellungsPackItems => oBestellungsPackItems.oWmspackitem.kArtikel == kArtikel && oBestellungsPackItems.bIsChargeMand && oBestellungsPackItems.lWmspackitemdataListe.Count > 0))
            {
                foreach (var oWmspackitemdata in item.lWmspackitemdataListe.Where(oWmspackitemdata => oWmspackitemdata.cChargenNr == cCharge))
                {
                    fRet += (decimal)oWmspackitemdata.fMenge;
                }

                //HOOK_WMS_CHARGE_MENGE_WEITERE_ABFRAGEN /HOOK_WMS_CHARGE_MENGE_WEITERE_ABFRAGEN_BP
            }
            return fRet;
        }

        /// <summary>
        /// Holt sich die erfasste Gesamtmenge eines spez. Artikels mit Charge
        /// </summary>
        /// <param name="kArtikel"></param>
        /// <param name="cCharge"></param>
        /// <returns></returns>
        public decimal GetScannedMengeForArtikelWithCharge(int kArtikel, string cCharge)
        {
            // Unlike GetMengeOfChargenForArtikel, this matches on oArtikel.kArtikel and does not
            // require the item to be charge-mandatory; the quantities are summed over all items of
            // the article.
            decimal fRet = lBestellungsPackItems
                .Where(oBestellPackItem => oBestellPackItem.oArtikel.kArtikel == kArtikel)
                .SelectMany(oBestellPackItem => oBestellPackItem.lWmspackitemdataListe, (oBestellPackItem, oWmspackData) => new { oBestellPackItem, oWmspackData })
                .Where(a => a.oWmspackData.cChargenNr == cCharge) //HOOK_BESTPACKLISTE_GETSCANNEDMENGE
                .Sum(a => (decimal)a.oWmspackData.fMenge);
            return fRet;
        }

        /// <summary>
        /// Holt sich die Menge des aktuellen Artikels falls MHD eine ist.
        /// </summary>
        /// <returns></returns>
        public decimal GetMengeOfMHDForArtikel(int kArtikel, string cMHD, string cCharge = "")
        {
            decimal fRet = 0;
            System.DateTime dMHD;
            // TryParse uses the current culture. If cMHD does not parse, dMHD stays
            // DateTime.MinValue, and only entries that hold that value match.
            System.DateTime.TryParse(cMHD, out dMHD);

            foreach (var item in lBestellungsPackItems.Where(oBestellungsPackItems => oBestellungsPackItems.oWmspackitem.kArtikel == kArtikel && oBestellungsPackItems.bIsMHDMand && oBestellungsPackItems.lWmspackitemdataListe.Count > 0))
            {

                // Dates must match exactly, time part included. An empty cCharge turns off the
                // charge filter; otherwise the charge must match exactly.
                foreach (var oWmspackitemdata in item.lWmspackitemdataListe.Where(oWmspackitemdata => oWmspackitemdata.dMHD == dMHD && (String.IsNullOrEmpty(cCharge) || oWmspackitemdata.cChargenNr == cCharge)))
                {
                    fRet += (decimal)oWmspackitemdata.fMenge;
                }
            }
            //HOOK_WMSMHD_MENGE_WEITERE_ABFRAGEN / HOOK_WMS_NO_CHARGE_MHD_MENGE_WEITERE_ABFRAGEN_BP

            return fRet;
        }

        /// <summary>
        /// Hilfsfunktion schauu ob der Bestellung WMSPositionen vorhanden sind.
        /// </summary>
        /// <returns></returns>
        public bool HasItemData()
        {
            // True as soon as any item holds a charge, best-before or serial entry.
            return lBestellungsPackItems.Any(oPackItem => oPackItem.lWmspackitemdataListe.Count > 0);
        }

        // ---------- SavePlatzMenge - Methoden ------------//

        /// <summary>
        /// Speichert bei gültiger verpackung die Menge vom Warenlagerplatz vom Artikel & Charge
        /// </summary>
        /// <param name="kArtikel"></param>
        /// <param name="kWarenlagerplatz"></param>
        /// <param name="fMenge"></param>
        public void SavePlatzMengeChargen(int kArtikel, int kWarenlagerplatz, decimal fMenge)
        {
            // Adds into the entry for the article and place pair if one exists. A new entry is
            // appended only after the loop, so the list is not changed while it is being
            // enumerated. Example: saving 2 and then 3 for article 7 on place 12 leaves one entry
            // of 5.
            bool bFound = false;
            //HOOK_WMS_SAVEPLATZ
            foreach (ErfassteChargenArtikelProPlatz oArtikelProPlatz in lErfassteChargenArtikelProPlatz.Where(oArtikelProPlatz => (oArtikelProPlatz.kArtikel == kArtikel) && (oArtikelProPlatz.kWarenlagerplatz == kWarenlagerplatz)))
            {
                oArtikelProPlatz.AddMenge(fMenge);
                bFound = true;
            }

            if (bFound == false)
            {
                lErfassteChargenArtikelProPlatz.Add(new ErfassteChargenArtikelProPlatz(kArtikel, kWarenlagerplatz, fMenge));
            }
        }

        /// <summary>
        /// Speichert bei gültiger verpackung die Menge vom Warenlagerplatz vom Artikel & MHD
        /// </summary>
        /// <param name="kArtikel"></param>
        /// <param name="kWarenlagerplatz"></param>
        /// <param name="fMenge"></param>
        public void SavePlatzMengeMhd(int kArtikel, int kWarenlagerplatz, decimal fMenge)
        {
            // Same accumulation as SavePlatzMengeChargen, applied to the best-before list.
            bool bFound = false;
            //HOOK_WMS_SAVEPLATZMHD
            foreach (var oArtikelProPlatz in lErfassteMhdArtikelProPlatz.Where(oArtikelProPlatz => (oArtikelProPlatz.kArtikel == kArtikel) && (oArtikelProPlatz.kWarenlagerplatz == kWarenlagerplatz)))
            {
                oArtikelProPlatz.AddMenge(fMenge);
                bFound = true;
            }

            if (bFound == false)
            {
                lErfassteMhdArtikelProPlatz.Add(new ErfassteMhdArtikelProPlatz(kArtikel, kWarenlagerplatz, fMenge));
            }
        }

        /// <summary>
        /// Holt sich die Artikelmenge von erfassten Artikel von bestimmten Warenlagerplatz bei dem Artikel und Charge
        /// </summary>
        /// <param name="kArtikel"></param>
        /// <param name="kWarenlagerplatz"></param>
        /// <returns></returns>
        public decimal getErfasstePlatzMengeFromArtikelCharge(int kArtikel, int kWarenlagerplatz)
        {

            // Returns 0 when the pair was never saved. The Save methods keep one entry per pair,
            // so the first match holds the total.
            var result = lErfassteChargenArtikelProPlatz.FirstOrDefault(o => o.kArtikel == kArtikel && o.kWarenlagerplatz == kWarenlagerplatz); //HOOK_BSTL_CHARGMHD_PLATZMENGE
            if (result != null)
                return result.fMenge;

            return 0;
        }

        /// <summary>
        /// Holt sich die Artikelmenge von erfassten Artikel von bestimmten Warenlagerplatz bei dem Artikel und MHD
        /// </summary>
        /// <param name="kArtikel"></param>
        /// <param name="kWarenlagerplatz"></param>
        /// <returns></returns>
        public decimal getErfasstePlatzMengeFromArtikelMhd(int kArtikel, int kWarenlagerplatz)
        {


            // Same lookup on the best-before list: 0 when the pair is absent, otherwise the
            // accumulated quantity.
            var result = lErfassteMhdArtikelProPlatz.FirstOrDefault(o => o.kArtikel == kArtikel && o.kWarenlagerplatz == kWarenlagerplatz);
            if (result != null)
                return result.fMenge;

            return 0;
        }

        // ---------- SavePlatzMenge - Methoden ENDE ------------//    

        // ---------- PackfensterAlsEinePosition - Methoden ------------//
        /// <summary>
        /// Schaut ob im Auftrag der Option PackfensterAlsEinePos aktiv ist
        /// </summary>
        /// <returns>true falls erlaubt</returns>
        public bool CanAllAtOneVerpacken()
        {
            //HOOK_WMS_CHECKCANALLATONEVERPACKEN
            return fGesamtAnzahlFuerAuftrag > 1
                && HasOnlyOneOrZeroArtScanned()
                && nBestellungen == 1
                && !bAllAtOneVerpackenAsked
                && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.GanzeBestellungVerpackenInEazyShip
                && ((nPLStatus == 10 || nPLStatus == 20) && !GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.GanzeBestellungVerpackenNurPickInEazyShip
                   || (nPLStatus == 20 && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.GanzeBestellungVerpackenNurPickInEazyShip));
        }


        /// <summary>
        /// In Box legen die RMA ID aus der Liste nehmen, weil die komplette Bestellung in den Karton gelegt wird.
        /// </summary>
        /// <param name="kPickliste"></param>
        /// <param name="kBenutzer"></param>
        /// <param name="kBestellung"></param>
        /// <param name="kWarenlager"></param>
        /// <param name="cKommentar"></param>
        /// <returns></returns>
        public int InBoxLegen(int kPickliste, int kBenutzer, int kBestellung, int kWarenlager, string cKommentar, VerpackModus eVerpackModus = VerpackModus.Standard)
        {
            // Receives the stored procedure's @nRet output through the ref argument and is what
            // this method returns; the procedure's own return value is not used here.
            int fFrachtkosten = 0;

            // Fetches the delivery-note number before the procedure runs and hands it to the
            // procedure.
            string sLSNummer = cylatroLieferschein.getLieferscheinNummer(kBestellung, false);

            // Passes the current local time as @dTimestamp.
            this.RunLongRunningspWMSVerpackeEazyshipping(kPickliste, kBenutzer, kBestellung, System.DateTime.Now, kWarenlager, sLSNummer, cKommentar, eVerpackModus, ref fFrachtkosten);

            return fFrachtkosten;
        }

        /// <summary>
        /// Holt sich die Artikelanmerkungen von allen artikeln
        /// </summary>
        /// <returns></returns>
        public string GetArtikelAnmerkungen()
        {

            string cFinal = "";

            // Skips items with a null or blank note; every other item adds "<BR> ArtNr: note", so
            // notes x on A1 and y on B2 give "<BR> A1: x<BR> B2: y".
            cFinal = lBestellungsPackItems.Where(oBestellungsPackItem => oBestellungsPackItem.ArtAnmerkung != null && oBestellungsPackItem.ArtAnmerkung.Trim().Length > 0)
                .Aggregate(cFinal, (current, oBestellungsPackItem) => current + string.Format("<BR> {0}: {1}", oBestellungsPackItem.cArtNr, oBestellungsPackItem.ArtAnmerkung));

            // An empty result stays an empty string, with no frame around it.
            if (cFinal.Length > 0)
            {
                string cFont = "<font face=\"Courier\">";
                // Placeholder {1} puts the Courier font tag first, and {0} puts the collected
                // notes between the dashed header and footer; the line breaks and spaces inside
                // the literal become part of the output.
                cFinal = string.Format("{1}<BR><BR>------ Artikel Anmerkungen ------\r\n                                                 {0}\r\n                                                 <BR>-------------------------------------</font>", cFinal, cFont);
            }

            return cFinal;
        }
        // ---------- PackfensterAlsEinePosition - Methoden ENDE ------------//  

        #region private

        /// <summary>
        /// Schaut ob Artikel 'Artikelteilbar' und in der Liste enthalten ist.
        /// </summary>
        /// <returns></returns>
        private bool IsOneArtTeilbar()
        {
            // True if any item's article has cTeilbar exactly "Y"; CanPackOneArtikel rejects such
            // orders.
            return lBestellungsPackItems.Any(oBestellungsPackItem => oBestellungsPackItem.oArtikel.cTeilbar == "Y"); //HOOK_WMS_ARTIKEL_TEILBAR_BP
        }


        private int RunLongRunningspWMSVerpackeEazyshipping(int kPickliste, int kBenutzer, int kBestellung, DateTime dTimestamp,
            int kWarenlager, string cLieferscheinNr, string cKommentar, EazyShipping2.VerpackModus eVerpackModus, ref int nRet)
        {
            // The command is created without a connection here; DB.executeNonQuery runs it.
            using (SqlCommand cmd = new SqlCommand("spWMSVerpackeEazyshipping"))
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // The timeout is 1200 seconds, twenty minutes, instead of the ADO.NET default of
                // 30.
                cmd.CommandTimeout = 1200;

     

                SqlParameter paramkPickliste = new SqlParameter("@kPickliste", System.Data.SqlDbType.Int, 0);
                paramkPickliste.Direction = System.Data.ParameterDirection.Input;
                paramkPickliste.Value = kPickliste;
                cmd.Parameters.Add(paramkPickliste);
                SqlParameter paramkBenutzer = new SqlParameter("@kBenutzer", System.Data.SqlDbType.Int, 0);
                paramkBenutzer.Direction = System.Data.ParameterDirection.Input;
                paramkBenutzer.Value = kBenutzer;
                cmd.Parameters.Add(paramkBenutzer);
                SqlParameter paramkBestellung = new SqlParameter("@kBestellung", System.Data.SqlDbType.Int, 0);
                paramkBestellung.Direction = System.Data.ParameterDirection.Input;
                paramkBestellung.Value = kBestellung;
                cmd.Parameters.Add(paramkBestellung);
                SqlParameter paramdTimestamp = new SqlParameter("@dTimestamp", System.Data.SqlDbType.DateTime, 0);
                paramdTimestamp.Direction = System.Data.ParameterDirection.Input;
                paramdTimestamp.Value = dTimestamp;
                cmd.Parameters.Add(paramdTimestamp);
                SqlParameter paramkWarenlager = new SqlParameter("@kWarenlager", System.Data.SqlDbType.Int, 0);
                paramkWarenlager.Direction = System.Data.ParameterDirection.Input;
                paramkWarenlager.Value = kWarenlager;
                cmd.Parameters.Add(paramkWarenlager);
                SqlParameter paramcLieferscheinNr = new SqlParameter("@cLieferscheinNr", System.Data.SqlDbType.VarChar,255);
                paramcLieferscheinNr.Direction = System.Data.ParameterDirection.Input;
                paramcLieferscheinNr.Value = cLieferscheinNr;
                cmd.Parameters.Add(paramcLieferscheinNr);
                SqlParameter paramnVerpackModus = new SqlParameter("@nVerpackModus", System.Data.SqlDbType.Int, 0);
                paramnVerpackModus.Direction = System.Data.ParameterDirection.Input;
                paramnVerpackModus.Value = (int)eVerpackModus;
                cmd.Parameters.Add(paramnVerpackModus);
                // A size of -1 declares the comment as varchar(max).
                SqlParameter paramcKommentar = new SqlParameter("@cKommentar", System.Data.SqlDbType.VarChar, -1);
                paramcKommentar.Direction = System.Data.ParameterDirection.Input;
                paramcKommentar.Value = cKommentar;
                cmd.Parameters.Add(paramcKommentar);
                // @nRet is InputOutput: the caller's value is sent, and the procedure's value is
                // read back into the ref argument after execution.
                SqlParameter paramnRet = new SqlParameter("@nRet", System.Data.SqlDbType.Int, 0);
                paramnRet.Direction = System.Data.ParameterDirection.InputOutput;
                paramnRet.Value = nRet;
                cmd.Parameters.Add(paramnRet);


                // Captures the procedure's RETURN value, which this method returns.
                SqlParameter returnValue = new SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                returnValue.Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters.Add(returnValue);
                DB.executeNonQuery(cmd);
                // Output and return values exist only after execution, so they are read after
                // executeNonQuery.
                nRet = (int)paramnRet.Value;

                return (int)returnValue.Value;
            }
        }

        /// <summary>
        /// Übernimmt die Gebinde-EAN/UPC der Pickposition in das BestellungsPackItem.
        /// </summary>
        /// <param name="oPicklistePos"></param>
        /// <returns></returns>
        private void CheckGebinde(cylatroPicklistepos oPicklistePos, BestellungsPackItem oBestellungsPackItems, jallaZaspeicherList lAktivArtikelspeicher)
        {
            // Nachschualen ob barcode da ist
            if (oPicklistePos.GetInt32OrDefault("kGebinde", -1) > 0)
            {
                // Ignores rows without a positive kGebinde. A pack EAN is taken from the row only
                // if the number list has a Gebinde_EAN entry for this article, otherwise it
                // becomes empty; the UPC follows the same rule with Gebinde_UPC.
                string sEanGebinde = lAktivArtikelspeicher.Any(o => o.kArtikel == oBestellungsPackItems.oArtikel.kArtikel && o.nID == jallaZaspeicher.Nummernart.Gebinde_EAN) ?
                    oPicklistePos.GetStringOrDefault("cGebindeEAN", null) : "";

                string sUpcGebinde = lAktivArtikelspeicher.Any(o => o.kArtikel == oBestellungsPackItems.oArtikel.kArtikel && o.nID == jallaZaspeicher.Nummernart.Gebinde_UPC) ?
                    oPicklistePos.GetStringOrDefault("cGebindeUPC", null) : "";

                // Adds nothing when both are empty; otherwise AddGebinde gets the pack count from
                // fGebAnzahl, which is -1 when missing.
                if (!String.IsNullOrEmpty(sEanGebinde) || !String.IsNullOrEmpty(sUpcGebinde))
                {
                    oBestellungsPackItems.AddGebinde(oPicklistePos.GetDoubleOrDefault("fGebAnzahl", -1), sEanGebinde, sUpcGebinde);
                }
            }
        }

        private void CheckLiefArtNr(string cLiefArtNr, BestellungsPackItem oBestellungsPackItems, jallaZaspeicherList lAktivArtikelspeicher)
        {
            // A null or empty supplier number is skipped.
            if (!String.IsNullOrEmpty(cLiefArtNr) && lAktivArtikelspeicher.Any(o => o.kArtikel == oBestellungsPackItems.oArtikel.kArtikel &&
                                                o.nID == jallaZaspeicher.Nummernart.Lieferanten_Artikelnummer))
            {
                // Taken only when the number list has a Lieferanten_Artikelnummer entry for the
                // article. The constructor and BerechneFreiPositionen call this again for every
                // row of an article, so the same number can arrive repeatedly.
                oBestellungsPackItems.AddLieferArtNrIfNotExisting(cLiefArtNr);
            }
        }

        /// <summary>
        /// Schaut ob Artikelnummer ein Gebinde ist und falls, sucht er nach dem ersten Artikel
        /// und holt sich aus den Infos aus dem Gebinde +Artikel die zu packene Anzahl
        /// </summary>
        /// <param name="cInput"></param>
        /// <param name="fMenge"></param>
        /// <returns></returns>
        private double GetRealGebindeMenge(string cInput, double fMenge)
        {
            double fGebindeAnzahl;
            // The first item whose CheckForGebinde accepts the input sets the factor: 2 scans of a
            // pack of 12 become 24. With no match, the quantity is returned unchanged.
            foreach (BestellungsPackItem oItem in lBestellungsPackItems)
            {
                if (oItem.CheckForGebinde(cInput, out fGebindeAnzahl))
                {
                    return fMenge * fGebindeAnzahl;
                }
            }

            return fMenge;
        }

        /// <summary>
        /// Berechnet das Gesamtgewicht aller Artikel
        /// </summary>
        private void SetGesammtGewichtArtikel()
        {
            // Uses each item's maximum count, not its packed count, so the result is the weight of
            // all listed items at full quantity, whatever has been scanned.
            fGesammtgewicht = lBestellungsPackItems.Sum(oBestellungsPackItem => oBestellungsPackItem.fGewicht * oBestellungsPackItem.fMaxAnzahl);
        }

        /// <summary>
        /// Holt sich BestellungsplistenItem der Stückliste mit dem Typ StücklistenVater
        /// </summary>
        /// <param name="kStueckliste"></param>
        /// <returns></returns>
        private BestellungsPackItem GetStuecklisteVater(int kStueckliste)
        {
            // Returns null when no father with this key is in the list.
            return lBestellungsPackItems.FirstOrDefault(oitem => oitem.kStueckliste == kStueckliste && oitem.eTyp == BestellungsPackItem.eFreiPosTyp.StücklistenVater);
        }

        /// <summary>
        /// Sucht nach Stücklisteartikeln die in der Bestellung /Picklistenposten vorhanden sind
        /// </summary>
        /// <param name="kStueckliste"></param>
        private bool FindStücklistenChilds(int kStueckliste, int kBestellung, bool bIsVaterKonfi)
        {
            cylatroPicklisteposList posList = new cylatroPicklisteposList();

            // In DirektVerpacken, or with the option istWAKeinAuftragSplittBeiTeillief, reads
            // components bound to this pick list; otherwise it reads them by warehouse.
            if (GlobalWMS.Instance.AktivApplication == Applikation.DirektVerpacken || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWAKeinAuftragSplittBeiTeillief)
            {
                posList.fillWithNoWMSStücklistenPosObjektOnPickliste(kStueckliste, kBestellung, this.kPickliste);
            }
            else
            {
                posList.fillWithNoWMSStücklistenPosObjekt(kStueckliste, kBestellung, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            }


            // Returning false makes BerechneFreiPositionen drop the father.
            if (!posList.Any()) return false; // Stückliste nicht in Bestellung enthalten

            // New items are collected here and appended after both loops, because adding to
            // lBestellungsPackItems while it is being enumerated would throw
            // InvalidOperationException.
            List<BestellungsPackItem> newBPIList = new List<BestellungsPackItem>();

            foreach (var oArtStücklist in posList)
            {
                // The quantity this component needs, which is taken from standalone items first.
                double fMengeToAdd = oArtStücklist.GetDoubleOrDefault("fAnzahl", -1);
                bool bFound = false;

                // Only items still standalone (kStueckliste 0) of the same article, matched on
                // oWmspackitem.kArtikel, can be moved into this bill of material.
                foreach (var oBestellungsPackItem in lBestellungsPackItems.Where(oBestellungsPackItem => oBestellungsPackItem.oWmspackitem.kArtikel == oArtStücklist.GetInt32OrDefault("kArtikel", -1) && oBestellungsPackItem.kStueckliste == 0))
                {

                    // Larger item: Splitt carves the needed amount off as a new item, which is
                    // tagged with this bill of material. Example: a standalone item of 5 and a
                    // need of 2 produce a new tagged item from Splitt(2).
                    if (oBestellungsPackItem.fMaxAnzahl > fMengeToAdd)
                    {
                        BestellungsPackItem newBPI = oBestellungsPackItem.Splitt(fMengeToAdd);
                        newBPI.kStueckliste = kStueckliste;
                        newBPI.oWmspackitem.kBestellStueckliste = kStueckliste;
                        newBPI.nMaxAnzahlStuecklisteOnStart = oArtStücklist.GetDecimalOrDefault("fMengeBestellPos", 0);
                        newBPIList.Add(newBPI);

                        fMengeToAdd = 0;
                    }
                    else
                    {
                        // Item no larger than the need: the whole item joins the bill of material
                        // and the need shrinks. Example: an item of 2 against a need of 5 is
                        // tagged, and 3 remain for the next matching item.
                        fMengeToAdd -= oBestellungsPackItem.fMaxAnzahl;
                        oBestellungsPackItem.kStueckliste = kStueckliste;
                        oBestellungsPackItem.nMaxAnzahlStuecklisteOnStart = oArtStücklist.GetDecimalOrDefault("fMengeBestellPos", 0);
                        oBestellungsPackItem.oWmspackitem.kBestellStueckliste = kStueckliste;
                    }

                    bFound = true;

                    // Exact zero check on the remaining need; it is reached after a split, or when
                    // whole items add up exactly.
                    if (fMengeToAdd == 0) break;
                }

                // No standalone item of the article: creates a new component item with the
                // father's configuration flag, an empty note and unique text, and this
                // bill-of-material key.
                if (!bFound)
                {
                    var bpi = new BestellungsPackItem(
                                            oArtStücklist.GetStringOrDefault("cArtNr", null),
                                            oArtStücklist.GetInt32OrDefault("kArtikel", -1),
                                            oArtStücklist.GetDecimalOrDefault("fAnzahl", -1),
                                            oArtStücklist.GetStringOrDefault("cName", null),
                                            bIsVaterKonfi == true ? 1 : 0,
                                            oArtStücklist.GetStringOrDefault("cBarcode", null),
                                            oArtStücklist.GetStringOrDefault("cISBN", null),
                                            oArtStücklist.GetStringOrDefault("cHAN", null),
                                            oArtStücklist.GetStringOrDefault("cUPC", null),
                                            oArtStücklist.GetStringOrDefault("cTeilbar", null),
                                            oArtStücklist.GetStringOrDefault("cASIN", null),
                                            kPickliste,
                                            kBestellung,
                                            oArtStücklist.GetInt32OrDefault("kBestellPos", 0),
                                            bMobilerPacktischModus,
                                            "",
                                            "",
                                            ArtikelSpeicherAktivArtikel,
                                            kStueckliste,
                                            oArtStücklist.GetDoubleOrDefault("fGewicht", 0),
                                            0);

                    bpi.eTyp = GetFreiPosTyp(oArtStücklist.GetInt32OrDefault("nFreiPosTyp", -1));
                    bpi.kStueckliste = kStueckliste;
                    bpi.nMaxAnzahlStuecklisteOnStart = oArtStücklist.GetDecimalOrDefault("fMengeBestellPos", 0);
                    newBPIList.Add(bpi);

                    CheckGebinde(oArtStücklist, bpi, ArtikelSpeicherAktivArtikel);
                    CheckLiefArtNr(oArtStücklist.GetStringOrDefault("cLiefArtNr", ""), bpi, ArtikelSpeicherAktivArtikel);

                    // Records the row's positive pick-position key, so BerechneFreiPositionen
                    // treats a row with this key as already covered.
                    if (oArtStücklist.GetInt32OrDefault("kPicklistePos", -1) > 0)
                    {
                        lPickPosList.Add(oArtStücklist.GetInt32OrDefault("kPicklistePos", -1));
                    }
                }
            }
            foreach (var item in newBPIList)
            {
                lBestellungsPackItems.Add(item);
            }


            // Recomputed here, before BerechneFreiPositionen adds the father and recomputes again.
            SetGesammtGewichtArtikel();

            return true;
        }

        private BestellungsPackItem.eFreiPosTyp GetFreiPosTyp(int nFreiPosID)
        {
            // Maps codes 0 to 5 onto the free-position types; any other value, including the -1
            // default for a missing column, means a normal WMSArtikel.
            switch (nFreiPosID)
            {
                case 0: return BestellungsPackItem.eFreiPosTyp.FreiPos;
                case 1: return BestellungsPackItem.eFreiPosTyp.VariationsArtikel;
                case 2: return BestellungsPackItem.eFreiPosTyp.OhneLagerbestand;
                case 3: return BestellungsPackItem.eFreiPosTyp.InaktivArtikel;
                case 4: return BestellungsPackItem.eFreiPosTyp.Geschenckverpackung;
                case 5: return BestellungsPackItem.eFreiPosTyp.EbayFremdangebot;
                default: return BestellungsPackItem.eFreiPosTyp.WMSArtikel;
            }
        }

        /// <summary>
        /// Falls vorhanden, wird Bestellhinweis & Anmerkung gesetzt
        /// </summary>
        /// <param name="kBestellung"></param>
        private void SetHint(int kBestellung)
        {
            // Runs only if at least one of the two options is on. The local oBestellung hides the
            // field of the same name, so the field is not touched.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenBestellhinweis == 1 ||
                GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenAnmerkung == 1)
            {

                cylatroBestellung oBestellung = new cylatroBestellung();

                oBestellung.getFullBestellhinweis(kBestellung);
                // Takes each text only when it is non-blank and its own option is 1, then pads it
                // to at least 75 characters; otherwise the existing value stays.
                if (!string.IsNullOrWhiteSpace(oBestellung.GetStringOrDefault("cBestellHinweis", null)) && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenBestellhinweis == 1)
                {
                    cHint = oBestellung.GetStringOrDefault("cBestellHinweis", null).PadRight(75);
                }

                if (!string.IsNullOrWhiteSpace(oBestellung.GetStringOrDefault("cAnmerkung", null)) && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenAnmerkung == 1)
                {
                    cAnmerkung = oBestellung.GetStringOrDefault("cAnmerkung", null).PadRight(75);
                }


            }
        }

        /// <summary>
        /// Schaut ob Artikel sind mit der eTyp StücklistenVater in der Liste enthalten sind.
        /// </summary>
        /// <returns></returns>
        public bool HasStuecklisten()
        {
            return lBestellungsPackItems.Any(oPackItem => oPackItem.eTyp == BestellungsPackItem.eFreiPosTyp.StücklistenVater);
        }

        /// <summary>
        /// Hilfsfunktion schaut ob der Bestellgegenstand Artikel enthält die eine Charge benötigen.
        /// </summary>
        /// <returns></returns>
        public bool HasChargenOrMhd()
        {
            if (lBestellungsPackItems != null)
            {
                return lBestellungsPackItems.Any(oPackItem => oPackItem.IsMHDOrChargeOrSerNoArtikel());
            }

            return false;
        }

        /// <summary>
        /// Hilfsfunktion schaut ob der Bestellgegenstand Artikel enthält die eine SerNo benötigen.
        /// </summary>
        /// <returns></returns>
        public bool HasSerNo()
        {
            return lBestellungsPackItems.Any(oPackItem => oPackItem.bIsSerNoArt);
        }

        /// <summary>
        /// Hilfsfunktion schaut ob der gescannte Artikel Gültigkeit besitzt.
        /// </summary>
        /// <param name="artikel"></param>
        /// <returns></returns>
        public bool IstArtikelNonWMSArtikel(string artikel)
        {
            // True when the input matches any item that is neither a WMSArtikel nor a father, such
            // as a free position.
            return lBestellungsPackItems.Any(oBestellungsPackItem => oBestellungsPackItem.eTyp != BestellungsPackItem.eFreiPosTyp.WMSArtikel
                && oBestellungsPackItem.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater
                && oBestellungsPackItem.CheckIfArtikelIdValid(artikel));
        }

        /// <summary>
        /// Holt sich die Anzahl eines Artikels von allen Komponenten, die Stuecklisten Vater sind.
        /// MHD Version, welche den Artikel ermittelt, wenn alle außer Mhd voll sind.
        /// </summary>
        /// <returns></returns>
        public int GetKomponentenArtikelFromAktivVaterMitMHDHandling(BestellungsPackItem oPackItem = null, bool CountGepackte = false)
        {
            //HOOK_WMS_NO_CHARGE_MHD_BP
            if (oPackItem == null)
            {
                // Without an argument, uses the item chosen by the last CheckArtikel call.
                oPackItem = oAktivBestellungsPackItem;
            }

            // Anything other than a father yields 0.
            if (oPackItem == null || oPackItem.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater)
            {
                return 0;
            }

            // Counts distinct articles among the father's best-before components that still have
            // open quantity, or among all of them when CountGepackte is true.
            int nComps = lBestellungsPackItems.Where(o => o.kStueckliste == oPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.bIsMHDMand && (o.GetOffeneMenge() > 0 || CountGepackte != false)).GroupBy(o => o.oArtikel.kArtikel).Count();

            // One distinct article returns its key, several return -1, and none returns 0.
            // Example: two components that are both article 11 give 11; articles 11 and 12 give
            // -1.
            if (nComps == 1)
            {
                return lBestellungsPackItems.First(o => o.kStueckliste == oPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.bIsMHDMand && (o.GetOffeneMenge() > 0 || CountGepackte != false)).oArtikel.kArtikel;
            }
            else if (nComps > 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Hilfsfunktion um ne Charge von Stücklisten zu bekommen
        /// Charge Version, welche den Artikel ermittelt, wenn alle außer Charge voll sind.
        /// </summary>
        /// <param name="oPackItem"></param>
        /// <param name="CountGepackte"></param>
        /// <returns></returns>

        public int GetKomponentenArtikelFromAktivVaterMitChargenHandling(BestellungsPackItem oPackItem = null, bool CountGepackte = false)
        {
            if (oPackItem == null)
            {
                oPackItem = oAktivBestellungsPackItem;
            }

            if (oPackItem == null || oPackItem.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater)
            {
                return 0;
            }

            // Same rule as the best-before version, applied to charge-mandatory components: one
            // distinct article gives its key, several give -1, none gives 0.
            int nComps = lBestellungsPackItems.Where(o => o.kStueckliste == oPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.bIsChargeMand && (o.GetOffeneMenge() > 0 || CountGepackte != false)).GroupBy(o => o.oArtikel.kArtikel).Count();

            if (nComps == 1)
            {
                return lBestellungsPackItems.First(o => o.kStueckliste == oPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.bIsChargeMand && (o.GetOffeneMenge() > 0 || CountGepackte != false)).oArtikel.kArtikel;
            }
            else if (nComps > 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Charge & MHD Version, welche den Artikel ermittelt, wenn alle außer Charge & MHD voll sind.
        /// </summary>
        /// <param name="oPackItem"></param>
        /// <returns></returns>
        public int GetKomponentenArtikelFromAktivVaterMitChargenUndMHDHandling(BestellungsPackItem oPackItem = null)
        {
            if (oPackItem == null)
            {
                oPackItem = oAktivBestellungsPackItem;
            }

            if (oPackItem == null || oPackItem.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater)
            {
                return 0;
            }

            // Requires components that need both charge and best-before, and always looks at open
            // quantity only; this variant has no CountGepackte switch.
            int nComps = lBestellungsPackItems.Where(o => o.kStueckliste == oPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.bIsChargeMand && o.bIsMHDMand && (o.GetOffeneMenge() > 0)).GroupBy(o => o.oArtikel.kArtikel).Count();

            if (nComps == 1)
            {
                return lBestellungsPackItems.First(o => o.kStueckliste == oPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.bIsChargeMand && o.bIsMHDMand && (o.GetOffeneMenge() > 0)).oArtikel.kArtikel;
            }
            else if (nComps > 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Hilfsfunktion um ne SerNo von Stücklisten zu bekommen
        /// SerNo Version, welche den Artikel ermittelt, wenn alle außer SerNo voll sind.
        /// //HOOK_WMS_NO_SER_NO_BP
        /// </summary>
        /// <param name="oPackItem"></param>
        /// <param name="CountGepackte"></param>
        /// <returns></returns>
        public int GetKomponentenArtikelFromAktivVaterMitSerNoHandling(BestellungsPackItem oPackItem = null, bool CountGepackte = false)
        {
            if (oPackItem == null)
            {
                oPackItem = oAktivBestellungsPackItem;
            }

            if (oPackItem == null || oPackItem.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater)
            {
                return 0;
            }

            // Same counting rule, applied to components with serial numbers.
            int nComps = lBestellungsPackItems.Where(o => o.kStueckliste == oPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.bIsSerNoArt && (o.GetOffeneMenge() > 0 || CountGepackte != false)).GroupBy(o => o.oArtikel.kArtikel).Count();

            if (nComps == 1)
            {
                return lBestellungsPackItems.First(o => o.kStueckliste == oPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.bIsSerNoArt && (o.GetOffeneMenge() > 0 || CountGepackte != false)).oArtikel.kArtikel;
            }
            else if (nComps > 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Falls der Packtisch ausgewählt wurde, werden alle Buttons zu den Infos gesetzt
        /// </summary>

        public void SetKnoepfeToMobilerPacktischModus()
        {

            // Flags only items already in the list; items created later get the mode through
            // bMobilerPacktischModus in their constructor.
            foreach (var oArtPos in lBestellungsPackItems)
            {
                oArtPos.bMobilerPacktischArtikel = true;
            }
        }

        /// <summary>
        /// Setzt Packtischmodus und Buttons
        /// </summary>
        public void SetMobilerPacktischModus()
        {
            // Sets the field first, so items created later inherit it, then flags the existing
            // ones.
            bMobilerPacktischModus = true;
            SetKnoepfeToMobilerPacktischModus();
        }

        /// <summary>
        /// Schaut ob Freipositionen in der Bestellung sind außer NachstCylatroPos ist, 
        /// und ob sie nicht vollständig erfasst sind und auch nicht 0 sind.
        /// </summary>
        /// <returns></returns>
        public bool IsFreiPosArtikelNurTeilerfasst()
        {
            // Covers every type except WMSArtikel, fathers included. The counts are compared for
            // exact equality, so any packed count above zero and different from the maximum
            // qualifies.
            return lBestellungsPackItems.Where(oBestellungsPackItems => oBestellungsPackItems.eTyp != BestellungsPackItem.eFreiPosTyp.WMSArtikel)
                .Any(oBestellungsPackItems => oBestellungsPackItems.fAnzahlGepackt != oBestellungsPackItems.fMaxAnzahl && oBestellungsPackItems.fAnzahlGepackt > 0);
        }

        /// <summary>
        /// Schaut ob nur noch Freipositionen offen sind, die verpackt werden müssen. Falls WMS-Artikel
        /// in der Bestellung sind, und nicht vollgepackt sind, wird false returnt. 
        /// </summary>
        /// <returns></returns>
        public bool AreOnlyFreiPosLeftUnpacked()
        {
            // True only when the order has one of the six non-article types and every WMSArtikel
            // item is full.
            if (HasNonArtikelPos() && IsAllNonFreiPosArtikelScanned())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Schaut ob alle Artikel, die verpackt werden müssen vollständig gepackt sind.
        /// Nur in diesem Fall werden die NachstCylatro Positionen verpackt.
        /// </summary>
        /// <returns></returns>
        private bool IsAllNonFreiPosArtikelScanned()
        {
            // True when there are no WMSArtikel items, because All over nothing holds.
            return lBestellungsPackItems.Where(o => o.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel).All(oBestellungsPackItems => !(oBestellungsPackItems.fAnzahlGepackt < oBestellungsPackItems.fMaxAnzahl));
        }

        /// <summary>
        /// Hilfsfunktion die Unterkomponenten (=WMSArtikel) bei einem Stuecklistenvater rechnet.
        /// </summary>
        /// <param name="fInputMenge"></param>
        public void AddComponentsForStuecklistenVater(BestellungsPackItem aktivBestellungsPackItem, decimal fInputMenge, string cCharge, string cMHD)
        {
            // Scales the father's entered quantity to sets: the factor is the input divided by the
            // father's set count, which must be non-zero. Example: a father start of 2 with an
            // input of 1 gives 0.5.
            decimal fFaktor = fInputMenge / aktivBestellungsPackItem.nMaxAnzahlStuecklisteOnStart;

            // Only components of this bill of material that are still open take part.
            foreach (var oBestellungsPackItem in lBestellungsPackItems.Where(o => o.kStueckliste == aktivBestellungsPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.fMaxAnzahl > o.fAnzahlGepackt))
            {

                // Each component gets its start share times the factor, rounded to four places and
                // capped at its open quantity. Example: a start share of 6 at a factor of 0.5
                // gives 3, or less if fewer are open.
                decimal fMengeToAdd = Math.Min(Math.Round(oBestellungsPackItem.nMaxAnzahlStuecklisteOnStart * fFaktor, 4), oBestellungsPackItem.GetOffeneMenge());

                oBestellungsPackItem.FillWithMenge(fMengeToAdd);

                // cCharge and cMHD must not be null, since their Length is read. A component gets
                // charge and best-before together only when it needs both; otherwise it gets the
                // one it needs, if that one was given.
                if (oBestellungsPackItem.bIsMHDMand && oBestellungsPackItem.bIsChargeMand && cCharge.Length > 0 && cMHD.Length > 0)
                {
                    oBestellungsPackItem.AddPackDataItem(cCharge, cMHD, "", fMengeToAdd);
                }
                else if (oBestellungsPackItem.bIsChargeMand && cCharge.Length > 0)
                {
                    oBestellungsPackItem.AddPackDataItem(cCharge, "", "", fMengeToAdd);
                }
                else if (oBestellungsPackItem.bIsMHDMand && cMHD.Length > 0)
                {
                    oBestellungsPackItem.AddPackDataItem("", cMHD, "", fMengeToAdd);
                }

            }

            // Sets the no-open flag only when nothing is left open; this method never clears it.
            if (!lBestellungsPackItems.Any(o => o.kStueckliste == aktivBestellungsPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.fMaxAnzahl > o.fAnzahlGepackt))
            {
                aktivBestellungsPackItem.HasStueckListeKeineOffeneKomponenten = true;
            }

            // Recomputed on every call from the components' packed counts.
            aktivBestellungsPackItem.HasStueckListeKeineGepacktenKomponenten = !lBestellungsPackItems.Any(o => o.kStueckliste == aktivBestellungsPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.fAnzahlGepackt > 0);
        }

        /// <summary>
        /// Hilfsfunktion die Unterkomponenten (=WMSArtikel) bei einem Stuecklistenvater rechnet.
        /// </summary>
        /// <param name="fInputMenge"></param>
        public void RemoveComponentsForStuecklistenVater(BestellungsPackItem aktivBestellungsPackItem, decimal fInputMenge)
        {
            // Uses the same factor as AddComponentsForStuecklistenVater, so removing the amount
            // that was added reverses it. Only components with packed units are reduced, and the
            // subtraction is not capped here.
            decimal fFaktor = fInputMenge / aktivBestellungsPackItem.nMaxAnzahlStuecklisteOnStart;

            foreach (var oBestellungsPackItem in lBestellungsPackItems.Where(o => o.kStueckliste == aktivBestellungsPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.fAnzahlGepackt > 0))
            {
                oBestellungsPackItem.SubstractMenge(Math.Round(oBestellungsPackItem.nMaxAnzahlStuecklisteOnStart * fFaktor, 4));
            }

            // Clears the no-open flag as soon as a component has room again; this method does not
            // set it.
            if (lBestellungsPackItems.Any(o => o.kStueckliste == aktivBestellungsPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.fMaxAnzahl > o.fAnzahlGepackt))
            {
                aktivBestellungsPackItem.HasStueckListeKeineOffeneKomponenten = false;
            }

            aktivBestellungsPackItem.HasStueckListeKeineGepacktenKomponenten = !lBestellungsPackItems.Any(o => o.kStueckliste == aktivBestellungsPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.fAnzahlGepackt > 0);
        }

        /// <summary>
        /// Hilfsfunktion wir verwendet um den Löschen-Button einzublenden, wenn bislang keine Komponente verpackt wurde.
        /// Es werden die Mobilen Knöpfe nicht mit beachtet
        /// </summary>
        /// <param name="kStueckliste"></param>
        public void CheckStuecklistenButtonVisibilityFromKomponenten(int kStueckliste)
        {
            var oPackItem = lBestellungsPackItems.FirstOrDefault(o => o.kStueckliste == kStueckliste && o.eTyp == BestellungsPackItem.eFreiPosTyp.StücklistenVater);
            if (oPackItem != null)
            {
                // Recomputes both father flags from the components: no-open when no component's
                // maximum exceeds its packed count, and no-packed when no component has any units
                // packed.
                oPackItem.HasStueckListeKeineOffeneKomponenten = !lBestellungsPackItems.Any(o => o.kStueckliste == oPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.fMaxAnzahl > o.fAnzahlGepackt);
                oPackItem.HasStueckListeKeineGepacktenKomponenten = !lBestellungsPackItems.Any(o => o.kStueckliste == oPackItem.kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater && o.fAnzahlGepackt > 0);
            }
        }

        /// <summary>
        /// Schaut ob von einer Stueckliste vollständig verpackt ist.
        /// Wenn dies als true Returnt wird, kann das Stuecklistenvater-Item in der ArtikelVerpacken-Liste entfernt werden.
        /// </summary>
        /// <param name="kStueckliste"></param>
        /// <returns></returns>
        public bool IsStuecklisteKomplettVerpackt(int kStueckliste)
        {
            // Also true for a key that has no components.
            return !lBestellungsPackItems.Any(o => o.kStueckliste == kStueckliste && o.eTyp != BestellungsPackItem.eFreiPosTyp.StücklistenVater
                && o.GetOffeneMenge() > 0);
        }

        /// <summary>
        /// Entfernt letztes Element von ErfassteChargenArtikelProPlatz-Liste
        /// </summary>
        /// <param name="kArtikel"></param>
        /// <param name="fInputMenge"></param>
        public void EntfernePlatzMengeChargen(int kArtikel, double fInputMenge)
        {
            // Acts only on the last entry, and only if it belongs to this article; other entries
            // are never touched. Example: with a last entry of 5 for article 7, removing 2 leaves
            // 3, and removing 5 deletes the entry.
            if (lErfassteChargenArtikelProPlatz.Any() && lErfassteChargenArtikelProPlatz.Last().kArtikel == kArtikel)
            {
                // Casts the double to decimal and compares the two exactly.
                if (lErfassteChargenArtikelProPlatz.Last().fMenge == (decimal)fInputMenge)
                {
                    lErfassteChargenArtikelProPlatz.RemoveAt(lErfassteChargenArtikelProPlatz.Count - 1);
                }
                else
                {
                    lErfassteChargenArtikelProPlatz.Last().fMenge -= (decimal)fInputMenge;
                }
            }
        }
        #endregion
        /// <summary>
        /// Members have implicit values starting at 0 in declaration order, so KeineFehler is 0 and
        /// the default, and inserting or reordering members shifts the numbers of all later
        /// members. This class returns only KeineFehler, WrongArtikel, MengeZuGroß,
        /// BestWMSGesperrt, ArtikelNichtEindeutig and BestellungNichtBezahlt.
        /// </summary>
        public enum eCheckArtikelErrors
        {
            KeineFehler,
            WrongArtikel,
            MengeZuGroß,
            BestWMSGesperrt,
            SplittErrorAuftrHatRechnung,
            SplittErrorKonfiOderStueckList,
            SplittErrorAuftragNichtVollInPL,
            ArtikelNichtEindeutig,
            ArtikelNichtInPickliste,
            KeineChargeEingegeben,
            ChargeUngültig,
            KeineMHDEingegeben,
            MHDUngültig,
            KeineSerNoEingegeben, //HOOK_WMS_ERROR_KEINE_SERNO_EINGEGEBEN
            UmbuchungsPlatzUngueltig,
            LoeschungErfolgreich,
            ScanAlsMenge,
            UngueltigeMenge,
            BestellungNichtBezahlt,
            WrongArtikelPacktisch,
            UnbekannterFehlerBeimSplit,
            StuecklistenKomponenteMitSerNoGefunden //HOOK_WMS_ERROR_STUCKLISTEN_KOMPONENTE_MIT_SERNO_GEFUNDEN
        };
    }
}
