namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tBestellEigenschaft.
    /// </summary>
    public class cylatroBestelleigenschaftList : cylatroObjectList<cylatroBestelleigenschaft>
    {
    }
}
