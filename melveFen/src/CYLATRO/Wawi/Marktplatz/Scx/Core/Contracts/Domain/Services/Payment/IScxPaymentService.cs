using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Entities.dbo.Table;

namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Payment
{
    /// <summary>The Wawi's payment methods (dbo.tZahlungsart) for the SCX channels' payments.</summary>
    public interface IScxPaymentService
    {
        /// <summary>The payment method named as the channel names it, created where the Wawi has none; none for no name.</summary>
        ZahlungsartEntity GetOrCreateZahlungsart(string name);

        /// <summary>The payment method that stands for a channel's payment of no known method.</summary>
        ZahlungsartEntity GetDefault();

        /// <summary>The payment method of <paramref name="zahlungsartKey"/>, else that of <paramref name="fallbackKey"/>; none where neither is known.</summary>
        ZahlungsartEntity GetZahlungsartByIdOrFallback(ZahlungsartKey zahlungsartKey, ZahlungsartKey fallbackKey);
    }
}
