namespace CYLATRO.Wawi.Marketplace.Scx.Types.Enums
{
    /// <summary>
    /// How refunds are transmitted to an SCX sales channel.
    /// </summary>
    public enum ScxRefundTransmissionType
    {
    }
}
