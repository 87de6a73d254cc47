using prireTec.classes.Models.Artikeldetails.AusgabeWege;
using prireTec.classes.Models.Sprache.Interface;

namespace prireTec.classes.Models.Artikeldetails.ArtikeDetaillBeschreibung
{
    /// <summary>
    /// Die Texte eines Artikels für einen Ausgabeweg (Plattform und Shop) in einer Sprache (eine Zeile von tArtikelBeschreibung).
    /// </summary>
    public interface IArtikelBeschreibung
    {
        /// <summary>Der Artikel, unter dem die Zeile gelesen wurde; 0, solange sie nicht gespeichert ist.</summary>
        int Pk { get; }

        /// <summary>Plattform (tArtikelBeschreibung.kPlattform) und Shop (kShop) der Texte.</summary>
        IAusgabeWeg AusgabeWeg { get; set; }

        ISpracheUsed Sprache { get; set; }

        /// <summary>tArtikelBeschreibung.kSprache.</summary>
        int SprachePK { get; set; }

        string Name { get; set; }

        string Beschreibung { get; set; }

        string KurzBeschreibung { get; set; }

        string TitleTag { get; set; }

        string MetaKeywords { get; set; }

        string MetaDescription { get; set; }

        string UrlPfad { get; set; }

        /// <summary>Macht die Texte zu neuen, die beim Speichern als eigene Zeile angelegt werden.</summary>
        void ResetPks();
    }
}
