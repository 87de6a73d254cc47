namespace CYLATRO.Wawi.VoucherCloud.Contracts
{
    /// <summary>
    /// What is done with a reserved voucher when its payment is deleted. No file names a member; a payment's voucher
    /// data holds the zero value until one is set.
    /// </summary>
    public enum GutscheinDeleteAction
    {
    }
}
