namespace prireTec.Ebay.ChangeTracking
{
    /// <summary>
    /// What of a running eBay listing was changed, so that the sync's update step sends only that part (the offers-to-update
    /// queue <c>ebay_geaenderte_laufende_angebote</c>). The members are the ones the item form records.
    /// </summary>
    public enum ChangeGroup
    {
        /// <summary>The listing's title.</summary>
        Title,

        /// <summary>The pictures of the listing or of its variations.</summary>
        ProductImage,
    }
}
