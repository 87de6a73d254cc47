namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_buyer.
    /// </summary>
    public class cylatroEbay_buyerList : cylatroObjectList<cylatroEbay_buyer>
    {
    }
}
