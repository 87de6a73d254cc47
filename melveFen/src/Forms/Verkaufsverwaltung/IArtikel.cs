namespace melveFen.Forms.Verkaufsverwaltung
{
    /// <summary>
    /// Detailansicht für Artikel.
    /// </summary>
    public interface IArtikel
    {
        /// <summary>
        /// Artikel-Schlüssel
        /// </summary>
        int kArtikel { get; }

        /// <summary>
        /// Artikel-Anzahl
        /// </summary>
        decimal? Anzahl { get; }
    }
}
