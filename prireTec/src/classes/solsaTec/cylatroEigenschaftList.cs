namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tEigenschaft.
    /// </summary>
    public class cylatroEigenschaftList : cylatroObjectList<cylatroEigenschaft>
    {
    }
}
