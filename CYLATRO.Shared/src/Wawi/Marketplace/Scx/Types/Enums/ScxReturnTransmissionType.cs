namespace CYLATRO.Wawi.Marketplace.Scx.Types.Enums
{
    /// <summary>
    /// How return requests are transmitted to an SCX sales channel.
    /// </summary>
    public enum ScxReturnTransmissionType
    {
    }
}
