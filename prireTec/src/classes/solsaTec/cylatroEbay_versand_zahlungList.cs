namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_versand_zahlung.
    /// </summary>
    public class cylatroEbay_versand_zahlungList : cylatroObjectList<cylatroEbay_versand_zahlung>
    {
    }
}
