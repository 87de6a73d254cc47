namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLand.
    /// </summary>
    public class cylatroLandList : cylatroObjectList<cylatroLand>
    {
    }
}
