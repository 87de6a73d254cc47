namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikel.
    /// </summary>
    public partial class jallaZa : cylatroObject
    {
        public jallaZa()
            : base("tArtikel", "kArtikel")
        {
        }

        public string cArtNr
        {
            get { return get("cArtNr", true); }
            set { set("cArtNr", value); }
        }

        /// <summary>Netto-Einkaufspreis.</summary>
        public double fEKNetto
        {
            get { return getDouble("fEKNetto"); }
            set { set("fEKNetto", value); }
        }

        /// <summary>"Y", wenn der Bestand unter null fallen darf.</summary>
        public string cLagerKleinerNull
        {
            get { return get("cLagerKleinerNull", true); }
            set { set("cLagerKleinerNull", value); }
        }

        /// <summary>Wahr, wenn der Bestand des Artikels geführt wird (cLagerAktiv = "Y").</summary>
        public bool Lagerartikel
        {
            get { return get("cLagerAktiv", true) == "Y"; }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public jallaZa(long kArtikel)
            : this()
        {
            fillFromDB((int)kArtikel);
        }
    }
}
