namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWmsByLight: ein Lagerplatz, dessen Licht (Pick-by-Light) für einen Benutzer leuchtet; nAktiv 1: hier
    /// wird gerade gepickt, 2: hier als nächstes, 0: auf der Liste.
    /// </summary>
    public class cylatroWmsbylight : cylatroObject
    {
        public cylatroWmsbylight()
            : base("tWmsByLight", "kWmsByLight")
        {
        }

        public int kWmsByLight
        {
            get { return getInt("kWmsByLight"); }
            set { set("kWmsByLight", value); }
        }

        /// <summary>
        /// Wofür das Licht leuchtet (nTyp): 0 die Plätze einer Pickliste; die Lichter des Versands, seiner Konfiguration und
        /// eines Pakets der Reihe nach (der erste Stand gibt die Zahlen nicht an).
        /// </summary>
        public enum Typ
        {
            Versand = 1,
            Versandkonfiguration = 2,
            Versandpaket = 3
        }

        public Typ nTyp
        {
            get { return (Typ)getInt("nTyp"); }
            set { set("nTyp", (int)value); }
        }

        public int kWarenlager
        {
            get { return getInt("kWarenlager"); }
            set { set("kWarenlager", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public System.DateTime dZeitstempel
        {
            get { return getDate("dZeitstempel"); }
            set { set("dZeitstempel", value); }
        }

        public int nAktiv
        {
            get { return getInt("nAktiv"); }
            set { set("nAktiv", value); }
        }

        /// <summary>Die Nummer, für die das Licht leuchtet (eine Box, ein Paket).</summary>
        public string cId
        {
            get { return get("cId", true); }
            set { set("cId", value); }
        }

        /// <summary>Der Arbeitsplatz (Rechnername), dessen Licht es ist.</summary>
        public string cArbeitsPlatz
        {
            get { return get("cArbeitsPlatz", true); }
            set { set("cArbeitsPlatz", value); }
        }
    }
}
