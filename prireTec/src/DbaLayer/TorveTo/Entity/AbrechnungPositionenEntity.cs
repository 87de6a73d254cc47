/*
 * Carries one billing position as TorveToRepository reads it. Quantity, net price, VAT rate and
 * discount are stored values; gross price and totals are computed by the repository.
 */
namespace prireTec.DbaLayer.TorveTo.Entity
{
    /// <summary>
    /// A position of a fulfilment billing (FulfillmentNetwork.tAbrechnungPos) with its totals.
    /// </summary>
    public class AbrechnungPositionenEntity
    {
        public int kAbrechnungPos { get; set; }

        public string cArtikelnummer { get; set; }

        public string cBezeichnung { get; set; }

        public string cEinheit { get; set; }

        public string cHinweis { get; set; }

        public decimal fAnzahl { get; set; }

        public decimal fVkNetto { get; set; }

        public decimal fMwSt { get; set; }

        public decimal fVkBrutto { get; set; }

        public decimal fRabatt { get; set; }

        public decimal? fVkNettoGesamt { get; set; }

        public decimal? fVkBruttoGesamt { get; set; }

        /// <summary>
        /// Applies the percentage discount: a gross total of 23.80 with 10 percent discount gives
        /// 21.42.
        /// </summary>
        public decimal? fVkBruttoGesamtNachRabatt { get; set; }
    }
}
