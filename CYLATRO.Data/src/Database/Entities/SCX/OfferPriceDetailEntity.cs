using System;

namespace CYLATRO.Database.Entities.SCX
{
    /// <summary>
    /// A price of an SCX offer from a quantity on (the offers list's price details): the article's net price for the
    /// customer group of the offer's shop as it stands now, and the price last sent to the channel with its time.
    /// </summary>
    public class OfferPriceDetailEntity
    {
        /// <summary>The quantity from which the price applies (0: the net price).</summary>
        public int Quantity { get; set; }

        public decimal? CurrentPrice { get; set; }

        public decimal? LastPrice { get; set; }

        public DateTime? LastPriceDateUtc { get; set; }
    }
}
