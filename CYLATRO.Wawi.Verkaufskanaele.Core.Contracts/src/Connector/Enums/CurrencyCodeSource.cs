namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Enums
{
    /// <summary>
    /// Iso is zero, so a default value claims a real ISO code; set UserAssigned explicitly for
    /// substitute codes.
    /// </summary>
    public enum CurrencyCodeSource
    {
        /// <summary>
        /// The real ISO code from <see cref="System.Globalization.RegionInfo.ISOCurrencySymbol"/>.
        /// </summary>
        Iso,

        /// <summary>
        /// A WaWi-assigned substitute code, used when the culture has no real ISO code.
        /// </summary>
        UserAssigned
    }
}
