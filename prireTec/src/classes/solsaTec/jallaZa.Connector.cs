/*
 * Adds the columns and sub-lists of the article that the connector sync reads and writes. Each
 * scalar property reads or writes its tArtikel column by name through the inherited get and set
 * helpers. The boolean flags turn a Y/N text or a 0/1 number into true or false. The variations,
 * prices, special prices and visibilities are queried by kArtikel on first read and kept in
 * private fields. Later reads return the same list: the variations until
 * ResetVariationseigenschaften, the others for the life of the instance.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was der Connector-Abgleich an einem Artikel liest und schreibt.
    /// </summary>
    public partial class jallaZa
    {
        /// <summary>
        /// Null means the variations have not been read yet; the getter fills the field and
        /// ResetVariationseigenschaften sets it back to null.
        /// </summary>
        private List<cylatroEigenschaft> _lVariationseigenschaften;

        /// <summary>Die Variationen des Artikels (tEigenschaft), nach ihrer Stelle, einmal gelesen.</summary>
        [System.ComponentModel.Browsable(false)]
        public List<cylatroEigenschaft> Variationseigenschaften
        {
            get
            {
                // The query runs only while the field is null; after that every read returns the
                // same list instance, so changes callers make to it stay in the cache.
                if (_lVariationseigenschaften == null)
                {
                    var lListe = new cylatroObjectList<cylatroEigenschaft>();
                    // Unlike LiesListe, this query runs even when kArtikel is 0; ORDER BY nSort
                    // puts the variations in sort order, for example nSort 2 before nSort 5.
                    lListe.fillListFromDB("SELECT * FROM dbo.tEigenschaft WHERE kArtikel = @kArtikel ORDER BY nSort", true, new pelriTix("@kArtikel", kArtikel));
                    _lVariationseigenschaften = lListe.lObject;
                }
                return _lVariationseigenschaften;
            }
        }

        /// <summary>Die Maßeinheit des Grundpreises.</summary>
        [System.ComponentModel.Browsable(false)]
        public int kGrundPreisEinheit
        {
            // The string names the column: renaming the property leaves the column untouched, but
            // changing the string reads and writes a different column.
            get { return getInt("kGrundPreisEinheit"); }
            set { set("kGrundPreisEinheit", value); }
        }

        /// <summary>
        /// Browsable(false) on this and the following properties keeps them out of
        /// property-browsing views such as a PropertyGrid; code can still read and write them.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int kHersteller
        {
            get { return getInt("kHersteller"); }
            set { set("kHersteller", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public int kVersandklasse
        {
            get { return getInt("kVersandklasse"); }
            set { set("kVersandklasse", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public int kMassEinheit
        {
            get { return getInt("kMassEinheit"); }
            set { set("kMassEinheit", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public int kLieferStatus
        {
            get { return getInt("kLieferStatus"); }
            set { set("kLieferStatus", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public double fMassMenge
        {
            get { return getDouble("fMassMenge"); }
            set { set("fMassMenge", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public double fGrundpreisMenge
        {
            get { return getDouble("fGrundpreisMenge"); }
            set { set("fGrundpreisMenge", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public double fBreite
        {
            get { return getDouble("fBreite"); }
            set { set("fBreite", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public double fHoehe
        {
            get { return getDouble("fHoehe"); }
            set { set("fHoehe", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public double fLaenge
        {
            get { return getDouble("fLaenge"); }
            set { set("fLaenge", value); }
        }

        /// <summary>Der Mindestbestand (tArtikel.nMidestbestand, so schreibt die Spalte der erste Stand).</summary>
        [System.ComponentModel.Browsable(false)]
        public double nMidestbestand
        {
            get { return getDouble("nMidestbestand"); }
            set { set("nMidestbestand", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public double nZulaufVerfuegbarMenge
        {
            get { return getDouble("nZulaufVerfuegbarMenge"); }
            set { set("nZulaufVerfuegbarMenge", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public int nLiefertageWennAusverkauft
        {
            get { return getInt("nLiefertageWennAusverkauft"); }
            set { set("nLiefertageWennAusverkauft", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public System.DateTime dMod
        {
            get { return GetDateTimeOrDefault("dMod"); }
            set { set("dMod", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public System.DateTime dErscheinungsdatum
        {
            get { return GetDateTimeOrDefault("dErscheinungsdatum"); }
            set { set("dErscheinungsdatum", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public System.DateTime dNeuImSortiment
        {
            get { return GetDateTimeOrDefault("dNeuImSortiment"); }
            set { set("dNeuImSortiment", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public System.DateTime dZulaufVerfuegbarAm
        {
            get { return GetDateTimeOrDefault("dZulaufVerfuegbarAm"); }
            set { set("dZulaufVerfuegbarAm", value); }
        }

        /// <summary>Wahr bei einem Kind eines Vaterartikels (kVaterArtikel &gt; 0).</summary>
        [System.ComponentModel.Browsable(false)]
        public bool IstKindArtikel => kVaterArtikel > 0;

        /// <summary>Wahr bei einem Artikel mit Mindesthaltbarkeitsdatum (nMHD).</summary>
        [System.ComponentModel.Browsable(false)]
        public bool IstMHDArtikel
        {
            // Any nonzero nMHD reads as true, for example 2; the setter writes back only 1 or 0
            // through the nMHD property.
            get { return nMHD != 0; }
            set { nMHD = value ? 1 : 0; }
        }

        /// <summary>Wahr bei einem Artikel mit Chargen (nCharge).</summary>
        [System.ComponentModel.Browsable(false)]
        public bool IstChargenArtikel
        {
            // Same rule as IstMHDArtikel: a nonzero nCharge reads as true, and the setter stores 1
            // or 0.
            get { return nCharge != 0; }
            set { nCharge = value ? 1 : 0; }
        }

        /// <summary>Ob auf den Artikel Rabatt gegeben wird (cRabattfaehig "Y"; die Spalte nennt keine Datei: gewählt wie cTeilbar).</summary>
        [System.ComponentModel.Browsable(false)]
        public bool IstRabattfähig
        {
            // The getter compares against "N", so any other value, including empty text, reads as
            // discountable; the setter always writes "Y" or "N".
            get { return get("cRabattfaehig", true) != "N"; }
            set { set("cRabattfaehig", value ? "Y" : "N"); }
        }

        /// <summary>Ob die Lieferzeit aus den Lieferzeiten der Lieferanten berechnet wird (nAutomatischeLiefertageberechnung; gewählt).</summary>
        [System.ComponentModel.Browsable(false)]
        public bool AutomatischeLiefertageberechnung
        {
            // Any nonzero number reads as true; the setter stores 1 or 0.
            get { return getInt("nAutomatischeLiefertageberechnung") != 0; }
            set { set("nAutomatischeLiefertageberechnung", value ? 1 : 0); }
        }

        /// <summary>
        /// Caches for the three lists below, filled through LiesListe on first read;
        /// ResetVariationseigenschaften does not clear them.
        /// </summary>
        private List<cylatroPreis> _lStaffelpreise;
        private List<jallaZasonderpreis> _lSonderpreise;
        private List<jallaZasichtbarkeit> _lSichtbarkeiten;

        /// <summary>Die Preise des Artikels je Kundengruppe, Kunde und Shop (tPreis), einmal gelesen.</summary>
        [System.ComponentModel.Browsable(false)]
        public List<cylatroPreis> Staffelpreise => _lStaffelpreise ?? (_lStaffelpreise = LiesListe<cylatroPreis>("SELECT * FROM dbo.tPreis WHERE kArtikel = @kArtikel"));

        /// <summary>Der Sonderpreis des Artikels (tArtikelSonderpreis), einmal gelesen.</summary>
        [System.ComponentModel.Browsable(false)]
        public List<jallaZasonderpreis> Sonderpreise => _lSonderpreise ?? (_lSonderpreise = LiesListe<jallaZasonderpreis>("SELECT * FROM dbo.tArtikelSonderpreis WHERE kArtikel = @kArtikel"));

        /// <summary>Die Kundengruppen, die den Artikel in einem Shop nicht sehen (tArtikelSichtbarkeit), einmal gelesen.</summary>
        [System.ComponentModel.Browsable(false)]
        public List<jallaZasichtbarkeit> Sichtbarkeiten => _lSichtbarkeiten ?? (_lSichtbarkeiten = LiesListe<jallaZasichtbarkeit>("SELECT * FROM dbo.tArtikelSichtbarkeit WHERE kArtikel = @kArtikel"));

        private List<T> LiesListe<T>(string cSQL) where T : cylatroObject, new()
        {
            var lListe = new cylatroObjectList<T>();
            // For an unsaved article (kArtikel 0 or less) no query runs and an empty list is
            // returned; the calling property caches it, so a list read before saving stays empty
            // on that instance.
            if (kArtikel > 0)
                lListe.fillListFromDB(cSQL, true, new pelriTix("@kArtikel", kArtikel));
            return lListe.lObject;
        }

        /// <summary>Vergisst die gelesenen Variationen: das nächste Lesen holt sie neu aus der Datenbank.</summary>
        public void ResetVariationseigenschaften()
        {
            // Callers still holding the old list keep it; only the next read of
            // Variationseigenschaften queries again.
            _lVariationseigenschaften = null;
        }
    }
}
