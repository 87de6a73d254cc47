namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_item2kombi.
    /// </summary>
    public class cylatroEbay_item2kombiList : cylatroObjectList<cylatroEbay_item2kombi>
    {
    }
}
