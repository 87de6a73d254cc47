namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Umlagerung
{
    /// <summary>
    /// A suggested position of an FBA transfer: the article and the quantity to send.
    /// </summary>
    public interface IAmazonUmlagerungVorschlagResultEntity
    {
        int kArtikel { get; }

        decimal Menge { get; }
    }
}
