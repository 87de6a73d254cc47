// Stand-in for the voucher cloud's setup check (the vendor's server, not reachable here): no action finds the voucher cloud set up.
using CYLATRO.Wawi.VoucherCloud.Contracts;

namespace VoucherCloud
{
    public class VoucherEinrichtungMessageService : IVoucherEinrichtungMessageService
    {
        public bool HasEinrichtung()
        {
            return false;
        }

        public void ShowMessage(AufrufeTyp aufrufeTyp)
        {
        }

        public bool ValidateEinrichtung(AufrufeTyp aufrufeTyp)
        {
            return HasEinrichtung();
        }
    }
}
