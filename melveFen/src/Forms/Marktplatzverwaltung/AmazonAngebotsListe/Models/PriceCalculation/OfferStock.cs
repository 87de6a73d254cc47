/*
 * Carries one offer's stock figures for the IStockAware contract: a nullable decimal stock, a
 * required int Amazon stock, a nullable FBA stock and a fulfillment string.
 */
namespace melveFen.Forms.Marktplatzverwaltung.AmazonAngebotsListe.Models.PriceCalculation
{
    using CYLATRO.Wawi.Amazon.Repricer.Contracts.Domain.ItemData;

    public class OfferStock : IStockAware
    {
        /// <summary>
        /// Copies the arguments unchanged, with no validation, so nulls stay null and the
        /// fulfillment string may be anything.
        /// </summary>
        public OfferStock(decimal? stock, int stockAmazon, int? stockAmazonFba, string fulfillment)
        {
            this.Stock = stock;
            this.StockAmazon = stockAmazon;
            this.StockAmazonFba = stockAmazonFba;
            this.Fulfillment = fulfillment;
        }

        public decimal? Stock { get; set; }
        public int StockAmazon { get; set; }
        public int? StockAmazonFba { get; set; }
        public string Fulfillment { get; set; }
    }
}
