namespace melveFen.Classes.Tools
{
    /// <summary>Converts prices between currencies by their factor to the standard currency (tWaehrung.fFaktor).</summary>
    public static class WaehrungsConverter
    {
        /// <summary>The price in the standard currency: a price in a currency worth <paramref name="faktor"/> per standard unit, divided by it.</summary>
        public static decimal GetConvertedPriceToStandard(decimal price, decimal faktor)
        {
            return faktor == 0 ? price : decimal.Round(price / faktor, 4);
        }
    }
}
