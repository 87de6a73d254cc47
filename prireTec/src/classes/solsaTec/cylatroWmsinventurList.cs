namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWMSInventur.
    /// </summary>
    public class cylatroWmsinventurList : cylatroObjectList<cylatroWmsinventur>
    {
    }
}
