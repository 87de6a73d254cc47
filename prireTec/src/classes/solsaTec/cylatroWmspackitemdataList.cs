namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWMSPackItemData.
    /// </summary>
    public class cylatroWmspackitemdataList : cylatroObjectList<cylatroWmspackitemdata>
    {
    }
}
