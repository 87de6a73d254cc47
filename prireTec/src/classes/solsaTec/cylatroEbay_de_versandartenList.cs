namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_de_versandarten.
    /// </summary>
    public class cylatroEbay_de_versandartenList : cylatroObjectList<cylatroEbay_de_versandarten>
    {
    }
}
