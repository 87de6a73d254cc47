namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_de_versandlaender.
    /// </summary>
    public class cylatroEbay_de_versandlaenderList : cylatroObjectList<cylatroEbay_de_versandlaender>
    {
    }
}
