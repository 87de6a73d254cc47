namespace prireTec.classes.Interfaces
{
    /// <summary>
    /// Ein Artikel (tArtikel), wie ihn die Verträge des Amazon-Listings übergeben; das Listing liest Schlüssel, Artikelnummer
    /// und Namen der Gruppe daraus.
    /// </summary>
    public interface IJallaZa
    {
        int kArtikel { get; }

        string cArtNr { get; }

        string cName { get; }
    }
}
