namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tSpracheUsed.
    /// </summary>
    public class cylatroSpracheusedList : cylatroObjectList<cylatroSpracheused>
    {
    }
}
