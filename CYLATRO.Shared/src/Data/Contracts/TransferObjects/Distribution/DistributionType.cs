namespace CYLATRO.Data.Contracts.TransferObjects.Distribution
{
    /// <summary>
    /// The kind of a sales channel.
    /// </summary>
    public enum DistributionType
    {
        Voucher
    }
}
