namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_item2kombi: eine Variationskombination eines eBay-Angebots mit ihrer Menge.
    /// </summary>
    public class cylatroEbay_item2kombi : cylatroObject
    {
        public cylatroEbay_item2kombi()
            : base("ebay_item2kombi", "kItem", "kEigenschaftKombi")
        {
        }

        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }
    }
}
