namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tConnectorKategorieTemp: eine Kategorie aus dem Abgleich mit einem Connector-Shop, deren
    /// Oberkategorie noch nicht in der Wawi ist; gemerkt mit der ID, unter der der Shop die Oberkategorie führt.
    /// </summary>
    public class cylatroConnectorkategorietemp : cylatroObject
    {
        public cylatroConnectorkategorietemp()
            : base("tConnectorKategorieTemp", "kKindKategorie")
        {
        }

        public int kKindKategorie
        {
            get { return getInt("kKindKategorie"); }
            set { set("kKindKategorie", value); }
        }

        /// <summary>Die ID der Oberkategorie im Shop.</summary>
        public string cVaterEndpointID
        {
            get { return get("cVaterEndpointID", true); }
            set { set("cVaterEndpointID", value); }
        }
    }
}
