using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Versand
{
    /// <summary>
    /// The ship-from addresses that the shipment confirmations of Amazon orders report.
    /// </summary>
    public interface IAmazonVersandadresseService
    {
        /// <summary>The addresses of the positions of the delivery note of the company.</summary>
        IAmazonLieferscheinposVersandadresseService GetPositionService(LieferscheinKey lieferschein, FirmaKey firma);
    }
}
