namespace prireTec.Ebay.ChangeTracking
{
    /// <summary>
    /// What of a running eBay listing was changed, so that the sync's update step sends only that part (the offers-to-update
    /// queue <c>ebay_geaenderte_laufende_angebote</c>). The members are the ones the item form and the listing import
    /// record; a change may name several (flags; the numbers are chosen, no file gives them).
    /// </summary>
    [System.Flags]
    public enum ChangeGroup
    {
        /// <summary>Nothing changed.</summary>
        None = 0,

        /// <summary>The listing's title.</summary>
        Title = 1,

        /// <summary>The pictures of the listing or of its variations.</summary>
        ProductImage = 2,

        /// <summary>The SKUs of the listing's variations (the listing import: variations mapped to children of other numbers).</summary>
        SKU = 4,

        /// <summary>The listing's stock, kept under one field (the listing import: a SKU other than the article number).</summary>
        OneFieldNeededForItemOrCommonStock = 8,

        /// <summary>Only the common stock of the variations (the listing import: variations mapped to children of other numbers).</summary>
        NoFieldNeededForItemOrCommonStockOnly = 16,
    }
}
