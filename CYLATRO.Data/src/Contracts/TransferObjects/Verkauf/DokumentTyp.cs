namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// The type of a document stored with a sales document (nDokumentTyp). The first commit names no stored
    /// numbers for its members.
    /// </summary>
    public enum DokumentTyp
    {
        /// <summary>A PDF kept with an invoice (Rechnung.tRechnungFile).</summary>
        PDFUnterRechnung,

        /// <summary>An invoice's document from a sales channel (the SCX sync's; the number is chosen).</summary>
        Rechnung,

        /// <summary>A credit note's document from a sales channel (the SCX sync's; the number is chosen).</summary>
        Gutschrift
    }
}
