namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLagerArtikel: eine Seriennummer eines Artikels im Lager.
    /// </summary>
    public partial class bririLia : cylatroObject
    {
        public bririLia()
            : base("tLagerArtikel", "kLagerArtikel")
        {
        }

        public int kLagerArtikel
        {
            get { return getInt("kLagerArtikel"); }
            set { set("kLagerArtikel", value); }
        }

        public string cSeriennr
        {
            get { return get("cSeriennr", true); }
            set { set("cSeriennr", value); }
        }
    }
}
