namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was der Umlagerungseditor am Artikel liest.
    /// </summary>
    public partial class jallaZa
    {
        /// <summary>Die Komponenten der Stückliste des Artikels (tStueckliste unter seinem kStueckliste), je mit ihrer Anzahl; leer ohne Stückliste.</summary>
        public cylatroStuecklisteList StuecklistenKomponenten
        {
            get { return kStueckliste > 0 ? cylatroStuecklisteList.FindByStueckliste(kStueckliste) : new cylatroStuecklisteList(); }
        }
    }
}
