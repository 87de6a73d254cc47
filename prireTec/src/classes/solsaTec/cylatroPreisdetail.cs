namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tPreisDetail: der Nettopreis eines Preises (tPreis) ab einer Menge (Staffelpreis).
    /// </summary>
    public class cylatroPreisdetail : cylatroObject
    {
        public cylatroPreisdetail()
            : base("tPreisDetail", "kPreisDetail")
        {
        }

        public int kPreis
        {
            get { return getInt("kPreis"); }
            set { set("kPreis", value); }
        }

        /// <summary>Die Menge, ab der der Preis gilt.</summary>
        public int nAnzahlAb
        {
            get { return getInt("nAnzahlAb"); }
            set { set("nAnzahlAb", value); }
        }

        public double fNettoPreis
        {
            get { return getDouble("fNettoPreis"); }
            set { set("fNettoPreis", value); }
        }
    }
}
