namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferscheinPos.
    /// </summary>
    public class cylatroLieferscheinposList : cylatroObjectList<cylatroLieferscheinpos>
    {
    }
}
