namespace prireTec.classes.Models.Artikeldetails
{
    /// <summary>
    /// Die Stammdaten eines Artikels, die die Dialoge anzeigen und bearbeiten.
    /// </summary>
    public interface IArtikelProperties
    {
        /// <summary>
        /// Artikelnummer (tArtikel.cArtNr).
        /// </summary>
        string Artikelnummer { get; set; }

        /// <summary>
        /// Name des Artikels (tArtikelBeschreibung.cName der Standardsprache).
        /// </summary>
        string Name { get; set; }
    }
}
