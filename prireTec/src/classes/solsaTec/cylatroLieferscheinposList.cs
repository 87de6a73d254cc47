namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferscheinPos.
    /// </summary>
    public class cylatroLieferscheinposList : cylatroObjectList<cylatroLieferscheinpos>
    {
        /// <summary>Die Positionen des Artikels (kArtikel der Position) als neue Liste.</summary>
        public cylatroLieferscheinposList addFilter(int kArtikel)
        {
            var lGefiltert = new cylatroLieferscheinposList();
            lGefiltert.lObject.AddRange(lObject.FindAll(oPosition => oPosition.getInt("kArtikel") == kArtikel));
            return lGefiltert;
        }
    }
}
