namespace melveFen.Classes.Retouren.Business
{
    /// <summary>
    /// Woher der Auftrag einer Retoure seine Versandart nimmt (in no file; written from its callers: mit 0 als übergebener Versandart
    /// gilt die des Auftrags).
    /// </summary>
    public enum RetoureAuftragVersandartModus
    {
        /// <summary>Die Versandart des Auftrags der Retoure.</summary>
        VonAuftrag,

        /// <summary>Die übergebene Versandart.</summary>
        Vorgabe
    }
}
