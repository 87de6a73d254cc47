namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tOptions.
    /// </summary>
    public class cylatroOptionsList : cylatroObjectList<cylatroOptions>
    {
    }
}
