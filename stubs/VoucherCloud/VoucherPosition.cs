// Stand-in for the voucher cloud's position of an order's vouchers (the vendor's server, not reachable here): the values
// as given.
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;

namespace VoucherCloud
{
    public class VoucherPosition : IVoucherPosition
    {
        public VoucherPosition(VerkaufAuftragPositionKey positionKey, decimal anzahlGeliefert, IList<string> gutscheinnummern)
        {
            PositionKey = positionKey;
            AnzahlGeliefert = anzahlGeliefert;
            Gutscheinnummern = gutscheinnummern ?? new List<string>();
        }

        public VerkaufAuftragPositionKey PositionKey { get; }

        public decimal AnzahlGeliefert { get; }

        public IList<string> Gutscheinnummern { get; }
    }
}
