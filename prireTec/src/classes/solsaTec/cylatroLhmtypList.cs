namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLHMTyp.
    /// </summary>
    public class cylatroLhmtypList : cylatroObjectList<cylatroLhmtyp>
    {
    }
}
