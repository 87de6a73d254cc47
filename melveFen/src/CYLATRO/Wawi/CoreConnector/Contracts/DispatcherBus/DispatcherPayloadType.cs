namespace CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus
{
    /// <summary>
    /// The kind of record of a dispatcher bus payload (in no file; written from the parsers and the payload factories; the
    /// numbers are chosen).
    /// </summary>
    public enum DispatcherPayloadType
    {
        /// <summary>No record the bus passes on (<see cref="DispatcherPayload.Unknown"/>).</summary>
        Unknown = 0,
        Auftrag,
        Angebot,
        Rechnung,
        Paket,
        Retoure,
        Rechnungskorrektur,
        Kunde,
        Artikel,

        /// <summary>
        /// The article's master data: the article's type (the article parser and its payload factory name it so, the
        /// receiver's switch <see cref="Artikel"/>).
        /// </summary>
        ArtikelStamm = Artikel,
        Lieferschein,
        Abonnement,
    }
}
