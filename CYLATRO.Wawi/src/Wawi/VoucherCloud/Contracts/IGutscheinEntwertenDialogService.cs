using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.VoucherCloud.Contracts
{
    /// <summary>
    /// Opens the dialog that voids the vouchers that a credit note takes back.
    /// </summary>
    public interface IGutscheinEntwertenDialogService
    {
        void GutscheinEntwerten(GutschriftKey gutschriftKey, bool modal);
    }
}
