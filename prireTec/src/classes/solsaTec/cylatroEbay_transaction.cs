namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_transaction.
    /// </summary>
    public partial class cylatroEbay_transaction : cylatroObject
    {
        public cylatroEbay_transaction()
            : base("ebay_transaction", "kTransaction")
        {
        }
    }
}
