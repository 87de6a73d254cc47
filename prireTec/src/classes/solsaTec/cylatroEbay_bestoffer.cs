namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_bestoffer.
    /// </summary>
    public partial class cylatroEbay_bestoffer : cylatroObject
    {
        public cylatroEbay_bestoffer()
            : base("ebay_bestoffer", "kBestOffer")
        {
        }
    }
}
