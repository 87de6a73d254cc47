namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarenLager.
    /// </summary>
    public class cylatroWarenlagerList : cylatroObjectList<cylatroWarenlager>
    {
    }
}
