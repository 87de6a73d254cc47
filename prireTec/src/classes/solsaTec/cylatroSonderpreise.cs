namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tSonderpreise: der Nettopreis eines Sonderpreises (tArtikelSonderpreis) für eine Kundengruppe
    /// in einem Shop (kShop 0: die Wawi).
    /// </summary>
    public class cylatroSonderpreise : cylatroObject
    {
        public cylatroSonderpreise()
            : base("tSonderpreise", "kArtikelSonderpreis", "kKundenGruppe", "kShop")
        {
        }

        public int kArtikelSonderpreis
        {
            get { return getInt("kArtikelSonderpreis"); }
            set { set("kArtikelSonderpreis", value); }
        }

        public int kKundenGruppe
        {
            get { return getInt("kKundenGruppe"); }
            set { set("kKundenGruppe", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        public double fNettoPreis
        {
            get { return getDouble("fNettoPreis"); }
            set { set("fNettoPreis", value); }
        }
    }
}
