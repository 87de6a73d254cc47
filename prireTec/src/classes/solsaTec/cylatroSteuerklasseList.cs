namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tSteuerklasse.
    /// </summary>
    public class cylatroSteuerklasseList : cylatroObjectList<cylatroSteuerklasse>
    {
    }
}
