namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Zeile der Sicht vLagerbestandProLager: der Bestand eines Artikels in einem Lager.
    /// </summary>
    public partial class cylatroVlagerbestandprolager : cylatroObject
    {
        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kWarenlager
        {
            get { return getInt("kWarenlager"); }
            set { set("kWarenlager", value); }
        }

        /// <summary>Bestand im Lager.</summary>
        public double fBestand
        {
            get { return getDouble("fBestand"); }
            set { set("fBestand", value); }
        }
    }
}
