using CYLATRO.Database.Entities.SCX;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.DataSource
{
    /// <summary>
    /// What a price detail of the further channels' offer list shows: one price of the chosen offer and the currency of
    /// the offer's shop.
    /// </summary>
    public class OfferPriceDetailDataSource
    {
        public string Waehrung { get; set; }

        public OfferPriceDetailEntity PriceDetailEntity { get; set; }
    }
}
