namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tHersteller.
    /// </summary>
    public class cylatroHerstellerList : cylatroObjectList<cylatroHersteller>
    {    }
}
