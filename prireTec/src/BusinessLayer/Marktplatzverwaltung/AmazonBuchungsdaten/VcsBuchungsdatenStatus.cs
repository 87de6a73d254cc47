namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten
{
    /// <summary>
    /// The state of a VCS document, as its list derives it: failed, processed by hand, processed, or still in progress.
    /// </summary>
    public enum VcsBuchungsdatenStatus
    {
        InProzess,
        Verarbeitet,
        ManuellVerarbeiten,
        Fehlerhaft
    }
}
