using System.Collections.Generic;

namespace CYLATRO.Wawi.ArtikelVerwaltung.KategorienSelector
{
    /// <summary>
    /// A category in the tree of the category selector, with its subcategories.
    /// </summary>
    public class KategorieKnoten
    {
        public KategorieKnoten(int kKategorie, string name)
        {
            KKategorie = kKategorie;
            Name = name;
        }

        public int KKategorie { get; }

        public string Name { get; }

        public List<KategorieKnoten> Unterkategorien { get; } = new List<KategorieKnoten>();
    }
}
