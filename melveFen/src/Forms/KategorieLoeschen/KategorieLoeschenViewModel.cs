using System.Collections.Generic;

namespace melveFen.Forms.KategorieLoeschen
{
    /// <summary>
    /// The category to delete, its number of subcategories and the categories outside it that the affected items can be
    /// attached to.
    /// </summary>
    internal class KategorieLoeschenViewModel : IKategorieLoeschenViewModel
    {
        public KategorieLoeschenViewModel(string kategorie, int anzahlUnterkategorien, IReadOnlyList<KeyValuePair<string, string>> zielkategorien)
        {
            Kategorie = kategorie;
            AnzahlUnterkategorien = anzahlUnterkategorien;
            Zielkategorien = zielkategorien;
        }

        public string Kategorie { get; }

        public int AnzahlUnterkategorien { get; }

        public IReadOnlyList<KeyValuePair<string, string>> Zielkategorien { get; }
    }
}
