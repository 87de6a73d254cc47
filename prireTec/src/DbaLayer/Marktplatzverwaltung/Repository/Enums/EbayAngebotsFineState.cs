namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums
{
    /// <summary>
    /// The finer state of an eBay listing that the listing lists colour a row by; None for a listing without a fault.
    /// </summary>
    public enum EbayAngebotsFineState
    {
        None = 0,
        InvalidData = 1,
        InvalidListing = 2,
        RollbackException = 3,
        StatusFehler = 4,
        Error = 5
    }
}
