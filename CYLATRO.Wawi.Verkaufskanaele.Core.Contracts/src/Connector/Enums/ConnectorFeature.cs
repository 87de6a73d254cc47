namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Enums
{
    /// <summary>
    /// Each member is one distinct bit so features combine with bitwise OR; test with HasFlag or a
    /// mask, not equality.
    /// </summary>
    [Flags]
    public enum ConnectorFeature
    {
        /// <summary>
        /// Zero means no features, so HasFlag(None) is true for every value.
        /// </summary>
        None = 0,

        /// <summary>
        /// Child Variations first, then their parents.
        /// </summary>
        ChildVariationsFirst = 1 << 0,

        PartialPaymentPossible = 1 << 1,

        OrderUpdatePossible = 1 << 2,

        OrderReactivationPossible = 1 << 3,

        SupportsArticleImages = 1 << 4,

        SupportsCategoryImages = 1 << 5,

        SupportsManufacturerImages = 1 << 6,

        SupportsAttributeImages = 1 << 7,

        SupportsAttributeValueImages = 1 << 8,

        SupportsConfigGroupImages = 1 << 9,

        SupportsVariationImages = 1 << 10,

        /// <summary>
        /// Within Variations, there can be a default Variation.
        /// </summary>
        SupportsNormalVariations = 1 << 11,

        /// <summary>
        /// A Variation can contain more than one Attribute (Combi Variations).
        /// </summary>
        SupportsVariationCombinations = 1 << 12,

        /// <summary>
        /// If requested, a completion call will be sent from WaWi to the Connector, after
        /// all entities were pulled.
        /// </summary>
        RequiresCompletionCall = 1 << 14,

        SupportsFreeFields = 1 << 15,

        RequiresRootCategory = 1 << 16,

        /// <summary>
        /// Attributes support translation.
        /// </summary>
        AttributesMultilingual = 1 << 17,

        /// <summary>
        /// Connector handles its own filtering of entities that should not be returned,
        /// eg inactive articles.
        /// </summary>
        RespectArticleActiveFlag = 1 << 18,

        /// <summary>
        /// Do not show currency and price related statistics for shops that have this feature enabled
        /// </summary>
        IgnoreStatistics = 1 << 19,

        /// <summary>
        /// Highest bit in use is 1 &lt;&lt; 20, value 1048576; an int-based enum allows up to 1
        /// &lt;&lt; 30 before the sign bit.
        /// </summary>
        SendAllAcks = 1 << 20,
    }
}
