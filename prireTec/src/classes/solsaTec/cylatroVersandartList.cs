namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tVersandArt.
    /// </summary>
    public class cylatroVersandartList : cylatroObjectList<cylatroVersandart>
    {
    }
}
