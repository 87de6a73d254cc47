namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Ein Datensatz aus Verkauf.tAuftragAttributSprache: der Wert eines Attributs eines Auftrags in einer Sprache
    /// (0: für alle Sprachen).
    /// </summary>
    public class cylatroAuftragattributsprache : cylatroObject
    {
        public cylatroAuftragattributsprache()
            : base("Verkauf.tAuftragAttributSprache", "kAuftragAttribut", "kSprache")
        {
        }

        public int kAuftragAttribut
        {
            get { return getInt("kAuftragAttribut"); }
            set { set("kAuftragAttribut", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public string cWertVarchar
        {
            get { return get("cWertVarchar", true); }
            set { set("cWertVarchar", value); }
        }
    }
}
