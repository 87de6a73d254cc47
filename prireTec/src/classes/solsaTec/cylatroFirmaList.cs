namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tFirma.
    /// </summary>
    public class cylatroFirmaList : cylatroObjectList<cylatroFirma>
    {
    }
}
