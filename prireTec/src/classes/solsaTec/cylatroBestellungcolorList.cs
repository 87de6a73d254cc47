namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tBestellungColor.
    /// </summary>
    public class cylatroBestellungcolorList : cylatroObjectList<cylatroBestellungcolor>
    {    }
}
