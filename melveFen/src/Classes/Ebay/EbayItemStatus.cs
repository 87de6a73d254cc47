namespace melveFen.Classes.Ebay
{
    /// <summary>
    /// Where an eBay listing stands (ebay_item.Status). No file numbers them beside the running listing (3, as the lists'
    /// filters name it): chosen, a listing to be listed starts at 0.
    /// </summary>
    public enum EbayItemStatus
    {
        /// <summary>To be listed, not yet handed to eBay.</summary>
        NichtFreigegeben = 0,

        /// <summary>Handed to the eBay service; its result is fetched with the next sync.</summary>
        Uebertragen = 1,

        /// <summary>Could not be listed (its errors in ebay_item_adderror).</summary>
        FehlerAufgetreten = 2,

        /// <summary>Running on eBay.</summary>
        Angeboten = 3,

        /// <summary>Its changes could not be sent (its errors in ebay_item_reviseerror).</summary>
        Fehlgeschlagen = 4,
    }
}
