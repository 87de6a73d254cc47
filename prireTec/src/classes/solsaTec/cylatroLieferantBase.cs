namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tLieferant: der Schlüssel des Lieferanten.
    /// </summary>
    public class cylatroLieferantBase : cylatroObject
    {
        protected cylatroLieferantBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }
    }
}
