namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tMandant.
    /// </summary>
    public class cylatroMandantList : cylatroObjectList<cylatroMandant>
    {
    }
}
