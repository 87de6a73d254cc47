namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tBenutzer.
    /// </summary>
    public class cylatroBenutzerList : cylatroObjectList<cylatroBenutzer>
    {
    }
}
