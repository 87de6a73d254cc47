namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarenLagerPlatzTyp.
    /// </summary>
    public class cylatroWarenlagerplatztypList : cylatroObjectList<cylatroWarenlagerplatztyp>
    {
    }
}
