namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_transaction.
    /// </summary>
    public class cylatroEbay_transactionList : cylatroObjectList<cylatroEbay_transaction>
    {
    }
}
