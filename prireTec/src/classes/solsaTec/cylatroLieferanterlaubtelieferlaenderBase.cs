namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tLieferantErlaubteLieferlaender: ein Land (cIso), in das der Lieferant liefert.
    /// </summary>
    public class cylatroLieferanterlaubtelieferlaenderBase : cylatroObject
    {
        protected cylatroLieferanterlaubtelieferlaenderBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }

        public string cIso
        {
            get { return get("cIso", true); }
            set { set("cIso", value); }
        }
    }
}
