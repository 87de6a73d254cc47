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

        /// <summary>Das Skonto des Lieferanten in Prozent.</summary>
        public double fSkonto
        {
            get { return getDouble("fSkonto"); }
            set { set("fSkonto", value); }
        }
    }
}
