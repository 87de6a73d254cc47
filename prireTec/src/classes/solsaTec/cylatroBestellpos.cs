namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tbestellpos: eine Position eines Auftrags.
    /// </summary>
    public class cylatroBestellpos : cylatroObject
    {
        /// <summary>Die Art einer Position (nType): 1 ein Artikel, wie die Abfragen der WMS sie lesen.</summary>
        public enum eType
        {
            Artikel = 1
        }

        public cylatroBestellpos()
            : base("tbestellpos", "kBestellPos")
        {
        }

        public int kBestellPos
        {
            get { return getInt("kBestellPos"); }
            set { set("kBestellPos", value); }
        }

        public double nAnzahl
        {
            get { return getDouble("nAnzahl"); }
            set { set("nAnzahl", value); }
        }

        /// <summary>Der Verkaufspreis der Position je Stück (netto).</summary>
        public double fVKPreis
        {
            get { return getDouble("fVKPreis"); }
            set { set("fVKPreis", value); }
        }
    }
}
