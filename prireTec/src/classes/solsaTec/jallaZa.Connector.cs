using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was der Connector-Abgleich an einem Artikel liest und schreibt.
    /// </summary>
    public partial class jallaZa
    {
        private List<cylatroEigenschaft> _lVariationseigenschaften;

        /// <summary>Die Variationen des Artikels (tEigenschaft), nach ihrer Stelle, einmal gelesen.</summary>
        [System.ComponentModel.Browsable(false)]
        public List<cylatroEigenschaft> Variationseigenschaften
        {
            get
            {
                if (_lVariationseigenschaften == null)
                {
                    var lListe = new cylatroObjectList<cylatroEigenschaft>();
                    lListe.fillListFromDB("SELECT * FROM dbo.tEigenschaft WHERE kArtikel = @kArtikel ORDER BY nSort", true, new pelriTix("@kArtikel", kArtikel));
                    _lVariationseigenschaften = lListe.lObject;
                }
                return _lVariationseigenschaften;
            }
        }

        /// <summary>Die Maßeinheit des Grundpreises.</summary>
        public int kGrundPreisEinheit
        {
            get { return getInt("kGrundPreisEinheit"); }
            set { set("kGrundPreisEinheit", value); }
        }

        public int kHersteller
        {
            get { return getInt("kHersteller"); }
            set { set("kHersteller", value); }
        }

        public int kVersandklasse
        {
            get { return getInt("kVersandklasse"); }
            set { set("kVersandklasse", value); }
        }

        public int kMassEinheit
        {
            get { return getInt("kMassEinheit"); }
            set { set("kMassEinheit", value); }
        }

        public int kLieferStatus
        {
            get { return getInt("kLieferStatus"); }
            set { set("kLieferStatus", value); }
        }

        public double fMassMenge
        {
            get { return getDouble("fMassMenge"); }
            set { set("fMassMenge", value); }
        }

        public double fGrundpreisMenge
        {
            get { return getDouble("fGrundpreisMenge"); }
            set { set("fGrundpreisMenge", value); }
        }

        public double fBreite
        {
            get { return getDouble("fBreite"); }
            set { set("fBreite", value); }
        }

        public double fHoehe
        {
            get { return getDouble("fHoehe"); }
            set { set("fHoehe", value); }
        }

        public double fLaenge
        {
            get { return getDouble("fLaenge"); }
            set { set("fLaenge", value); }
        }

        /// <summary>Der Mindestbestand (tArtikel.nMidestbestand, so schreibt die Spalte der erste Stand).</summary>
        public double nMidestbestand
        {
            get { return getDouble("nMidestbestand"); }
            set { set("nMidestbestand", value); }
        }

        public double nZulaufVerfuegbarMenge
        {
            get { return getDouble("nZulaufVerfuegbarMenge"); }
            set { set("nZulaufVerfuegbarMenge", value); }
        }

        public int nLiefertageWennAusverkauft
        {
            get { return getInt("nLiefertageWennAusverkauft"); }
            set { set("nLiefertageWennAusverkauft", value); }
        }

        public System.DateTime dMod
        {
            get { return GetDateTimeOrDefault("dMod"); }
            set { set("dMod", value); }
        }

        public System.DateTime dErscheinungsdatum
        {
            get { return GetDateTimeOrDefault("dErscheinungsdatum"); }
            set { set("dErscheinungsdatum", value); }
        }

        public System.DateTime dNeuImSortiment
        {
            get { return GetDateTimeOrDefault("dNeuImSortiment"); }
            set { set("dNeuImSortiment", value); }
        }

        public System.DateTime dZulaufVerfuegbarAm
        {
            get { return GetDateTimeOrDefault("dZulaufVerfuegbarAm"); }
            set { set("dZulaufVerfuegbarAm", value); }
        }

        /// <summary>Wahr bei einem Kind eines Vaterartikels (kVaterArtikel &gt; 0).</summary>
        public bool IstKindArtikel => kVaterArtikel > 0;

        /// <summary>Wahr bei einem Artikel mit Mindesthaltbarkeitsdatum (nMHD).</summary>
        public bool IstMHDArtikel
        {
            get { return nMHD != 0; }
            set { nMHD = value ? 1 : 0; }
        }

        /// <summary>Wahr bei einem Artikel mit Chargen (nCharge).</summary>
        public bool IstChargenArtikel
        {
            get { return nCharge != 0; }
            set { nCharge = value ? 1 : 0; }
        }

        /// <summary>Ob auf den Artikel Rabatt gegeben wird (cRabattfaehig "Y"; die Spalte nennt keine Datei: gewählt wie cTeilbar).</summary>
        public bool IstRabattfähig
        {
            get { return get("cRabattfaehig", true) != "N"; }
            set { set("cRabattfaehig", value ? "Y" : "N"); }
        }

        /// <summary>Ob die Lieferzeit aus den Lieferzeiten der Lieferanten berechnet wird (nAutomatischeLiefertageberechnung; gewählt).</summary>
        public bool AutomatischeLiefertageberechnung
        {
            get { return getInt("nAutomatischeLiefertageberechnung") != 0; }
            set { set("nAutomatischeLiefertageberechnung", value ? 1 : 0); }
        }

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
            if (kArtikel > 0)
                lListe.fillListFromDB(cSQL, true, new pelriTix("@kArtikel", kArtikel));
            return lListe.lObject;
        }

        /// <summary>Vergisst die gelesenen Variationen: das nächste Lesen holt sie neu aus der Datenbank.</summary>
        public void ResetVariationseigenschaften()
        {
            _lVariationseigenschaften = null;
        }
    }
}
