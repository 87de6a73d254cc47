namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferschein.
    /// </summary>
    public class cylatroLieferscheinList : cylatroObjectList<cylatroLieferschein>
    {
    }
}
