namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarenlagerOptionenArtikelBild.
    /// </summary>
    public class cylatroWarenlageroptionenartikelbildList : cylatroObjectList<cylatroWarenlageroptionenartikelbild>
    {
        /// <summary>Lädt alle Artikelspalten der Artikelinfo.</summary>
        public void fetchAllObjects()
        {
            fillListFromDB("SELECT * FROM tWarenlagerOptionenArtikelBild ORDER BY kWarenlagerOptionenArtikelBild", true);
        }
    }
}
