namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tShop.
    /// </summary>
    public class drameTorList : cylatroObjectList<drameTor>
    {
    }
}
