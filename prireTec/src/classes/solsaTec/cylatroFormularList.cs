namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tFormular.
    /// </summary>
    public class cylatroFormularList : cylatroObjectList<cylatroFormular>
    {
    }
}
