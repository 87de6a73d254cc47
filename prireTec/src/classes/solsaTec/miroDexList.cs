namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_user.
    /// </summary>
    public class miroDexList : cylatroObjectList<miroDex>
    {
    }
}
