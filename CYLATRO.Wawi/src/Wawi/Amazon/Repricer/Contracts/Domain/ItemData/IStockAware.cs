namespace CYLATRO.Wawi.Amazon.Repricer.Contracts.Domain.ItemData
{
    /// <summary>
    /// The stock of an offer for the repricer (in no file of the first commit; the members its price calculation model
    /// <c>OfferStock</c> gives): the Wawi's stock, Amazon's own and FBA stock, the offer's fulfilment and the article's
    /// stock settings.
    /// </summary>
    public interface IStockAware
    {
        decimal? Stock { get; }

        int StockAmazon { get; }

        int? StockAmazonFba { get; }

        string Fulfillment { get; }

        bool IsNegativeStockPermitted { get; }

        bool IsStockActive { get; }
    }
}
