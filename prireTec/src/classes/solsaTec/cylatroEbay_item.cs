namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_item.
    /// </summary>
    public partial class cylatroEbay_item : cylatroObject
    {
        public cylatroEbay_item()
            : base("ebay_item", "kItem")
        {
        }
    }
}
