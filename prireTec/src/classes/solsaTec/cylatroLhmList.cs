namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLHM.
    /// </summary>
    public class cylatroLhmList : cylatroObjectList<cylatroLhm>
    {
    }
}
