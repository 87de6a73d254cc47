namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikelEpid.
    /// </summary>
    public class jallaZaepidList : cylatroObjectList<jallaZaepid>
    {
    }
}
