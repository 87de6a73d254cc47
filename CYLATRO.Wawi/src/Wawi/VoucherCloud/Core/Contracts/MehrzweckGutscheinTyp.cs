namespace CYLATRO.Wawi.VoucherCloud.Core.Contracts
{
    /// <summary>
    /// The kind of a multi-purpose voucher article: one of a value, a digital one, or one imported from elsewhere.
    /// </summary>
    public enum MehrzweckGutscheinTyp
    {
        WertGutschein,
        Digital,
        Import
    }
}
