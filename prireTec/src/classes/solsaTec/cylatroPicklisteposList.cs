namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tPicklistePos.
    /// </summary>
    public class cylatroPicklisteposList : cylatroObjectList<cylatroPicklistepos>
    {
    }
}
