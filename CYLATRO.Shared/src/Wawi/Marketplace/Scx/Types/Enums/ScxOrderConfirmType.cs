namespace CYLATRO.Wawi.Marketplace.Scx.Types.Enums
{
    /// <summary>
    /// How orders of an SCX seller are confirmed.
    /// </summary>
    public enum ScxOrderConfirmType
    {
    }
}
