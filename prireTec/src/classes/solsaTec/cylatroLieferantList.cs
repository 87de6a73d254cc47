namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferant.
    /// </summary>
    public class cylatroLieferantList : cylatroObjectList<cylatroLieferant>
    {
    }
}
