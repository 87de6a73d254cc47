namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tEinheit.
    /// </summary>
    public class cylatroEinheitList : cylatroObjectList<cylatroEinheit>
    {
    }
}
