namespace CYLATRO.Wawi.ArtikelVerwaltung.Types
{
    /// <summary>
    /// A category of the Wawi's category tree (tKategorie) with its name in the standard language.
    /// </summary>
    public class Kategorie
    {
        public Kategorie(int pk, string standardName)
        {
            Pk = pk;
            StandardName = standardName;
        }

        /// <summary>The category's key (kKategorie).</summary>
        public int Pk { get; }

        /// <summary>The category's name in the standard language (tKategorieSprache).</summary>
        public string StandardName { get; }
    }
}
