namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikelEinkaufsliste.
    /// </summary>
    public class jallaZaeinkaufslisteList : cylatroObjectList<jallaZaeinkaufsliste>
    {
    }
}
