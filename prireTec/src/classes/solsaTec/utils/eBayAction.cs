namespace prireTec.classes.solsaTec.utils
{
    /// <summary>Was ein Eintrag der eBay-Ausgangswarteschlange (ebay_queue_out.nType) an eBay meldet, wie CallEbayCompleteSale ihn liest.</summary>
    public enum eBayAction : short
    {
        /// <summary>Der Verkauf ist versandt, mit Sendungsnummer und Versender.</summary>
        UploadTrackingInfo = 1
    }
}
