/*
 * Carries one position row of an invoice correction as plain settable values, with no logic of its
 * own.
 */
namespace prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungskorrekturliste
{
    /// <summary>
    /// Eine Position der gewählten Rechnungskorrektur (dbo.tGutschriftPos).
    /// </summary>
    public class RechnungskorrekturpositionBase
    {
        public int kGutschriftPos { get; set; }

        public int kArtikel { get; set; }

        public string Artikelnummer { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Nullable, so a row may carry no quantity at all.
        /// </summary>
        public decimal? Anzahl { get; set; }
    }
}
