namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_alienitem.
    /// </summary>
    public partial class cylatroEbay_alienitem : cylatroObject
    {
        public cylatroEbay_alienitem()
            : base("ebay_alienitem", "kAlienItem")
        {
        }
    }
}
