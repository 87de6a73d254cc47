namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_checkout.
    /// </summary>
    public class cylatroEbay_checkoutList : cylatroObjectList<cylatroEbay_checkout>
    {
    }
}
