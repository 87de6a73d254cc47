namespace prireTec.classes.Models.Artikeldetails.Lieferantenzuordnung
{
    /// <summary>
    /// Die Zuordnung eines Artikels zu einem Lieferanten (eine Zeile von tLiefArtikel).
    /// </summary>
    public interface ILiefArtikel
    {
        /// <summary>Die Artikelnummer beim Lieferanten (tLiefArtikel.cLiefArtNr).</summary>
        string LiefArtNr { get; set; }

        /// <summary>Die Bezeichnung beim Lieferanten (tLiefArtikel.cName).</summary>
        string Name { get; set; }
    }
}
