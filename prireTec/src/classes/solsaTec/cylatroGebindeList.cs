namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tGebinde.
    /// </summary>
    public class cylatroGebindeList : cylatroObjectList<cylatroGebinde>
    {
    }
}
