namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarenLagerPlatz.
    /// </summary>
    public class cylatroWarenlagerplatzList : cylatroObjectList<cylatroWarenlagerplatz>
    {
    }
}
