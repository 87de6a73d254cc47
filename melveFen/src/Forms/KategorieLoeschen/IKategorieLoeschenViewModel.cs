using System.Collections.Generic;

namespace melveFen.Forms.KategorieLoeschen
{
    /// <summary>
    /// What the category delete dialog shows: the category with its path, how many subcategories it has, and the
    /// categories the affected items can be attached to (key as text, path).
    /// </summary>
    internal interface IKategorieLoeschenViewModel
    {
        string Kategorie { get; }

        int AnzahlUnterkategorien { get; }

        IReadOnlyList<KeyValuePair<string, string>> Zielkategorien { get; }
    }
}
