namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Documents
{
    /// <summary>
    /// The kind of document an Amazon booking entry (VCS, VCS Lite) stands for. A number that is no member reads as
    /// <see cref="Unknown"/>, which no booking action processes.
    /// </summary>
    public enum AmazonDocumentType
    {
        Unknown = 0,
        Invoice = 1,
        CreditNote = 2
    }
}
