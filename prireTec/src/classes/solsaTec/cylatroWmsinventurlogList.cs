namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWMSInventurLog.
    /// </summary>
    public class cylatroWmsinventurlogList : cylatroObjectList<cylatroWmsinventurlog>
    {
    }
}
