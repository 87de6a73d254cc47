namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWMSBoxenPackVerpackteSerNos.
    /// </summary>
    public class cylatroWmsboxenpackverpacktesernosList : cylatroObjectList<cylatroWmsboxenpackverpacktesernos>
    {
    }
}
