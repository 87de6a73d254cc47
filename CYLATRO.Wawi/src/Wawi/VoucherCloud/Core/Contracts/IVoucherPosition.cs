using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.VoucherCloud.Core.Contracts
{
    /// <summary>
    /// The vouchers of an order position in the voucher cloud: the position, the quantity delivered and the vouchers'
    /// numbers.
    /// </summary>
    public interface IVoucherPosition
    {
        VerkaufAuftragPositionKey PositionKey { get; }

        decimal AnzahlGeliefert { get; }

        IList<string> Gutscheinnummern { get; }
    }
}
