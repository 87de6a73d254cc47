namespace melveFen.Classes.Retouren.Business
{
    /// <summary>
    /// Woher der Auftrag einer Retoure seine Zahlungsart nimmt (in no file; written from its callers: mit 0 als übergebener Zahlungsart
    /// gilt die des Auftrags).
    /// </summary>
    public enum RetoureAuftragZahlungsartModus
    {
        /// <summary>Die Zahlungsart des Auftrags der Retoure.</summary>
        VonAuftrag,

        /// <summary>Die übergebene Zahlungsart.</summary>
        Vorgabe
    }
}
