namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Grundlage eines Datensatzes aus tShop: die Arten der Shops (tShop.nTyp).
    /// </summary>
    public class drameTorBase : cylatroObject
    {
        /// <summary>Die Art eines Shops (tShop.nTyp). Keine Datei nennt ihre Nummern.</summary>
        public enum Typ
        {
            DrameTor = 0,
            CYLATROEbayShop = 1
        }

        /// <summary>Der Schlüssel des Shops (tShop.kShop).</summary>
        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        protected drameTorBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }
    }
}
