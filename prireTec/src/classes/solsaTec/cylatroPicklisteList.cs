namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tPickliste.
    /// </summary>
    public class cylatroPicklisteList : cylatroObjectList<cylatroPickliste>
    {
    }
}
