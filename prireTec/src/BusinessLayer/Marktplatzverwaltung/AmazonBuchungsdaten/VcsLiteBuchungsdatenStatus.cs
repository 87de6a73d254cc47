namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten
{
    /// <summary>
    /// The state of a VCS Lite document, as its list derives it: failed, processed by hand, processed, or waiting for the
    /// automatic processing.
    /// </summary>
    public enum VcsLiteBuchungsdatenStatus
    {
        Automatisch,
        Verarbeitet,
        ManuellVerarbeiten,
        Fehlgeschlagen
    }
}
