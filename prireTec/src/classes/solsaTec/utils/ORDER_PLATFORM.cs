namespace prireTec.classes.solsaTec.utils
{
    /// <summary>
    /// Die Plattformen eines Auftrags (tBestellung.nPlatform), die der Versandinfo-Sender unterscheidet; die Nummern wie 019's
    /// SalesChannelId sie liest (eBay ab 30, die Amazon-Konten 51 bis 69).
    /// </summary>
    public enum ORDER_PLATFORM : short
    {
        EBAY = 30,
        AMAZON = 51,
        AMAZON_SELLERCENTRAL = 69
    }
}
