namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tLiefArtikel: ob der Lieferant den Artikel per Dropshipping versendet.
    /// </summary>
    public class cylatroLiefartikelBase : cylatroObject
    {
        protected cylatroLiefartikelBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>1, wenn der Lieferant den Artikel direkt an den Kunden versendet.</summary>
        public short nDropShipping
        {
            get { return (short)getInt("nDropShipping"); }
            set { set("nDropShipping", value); }
        }
    }
}
