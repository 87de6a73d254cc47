namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums
{
    /// <summary>
    /// Which SCX offers the marketplace window's offer list shows: its four nodes (all, active, to upload, to update) set
    /// it on the list's filter before it reloads.
    /// </summary>
    public enum ScxAngebotModus
    {
        All,
        Active,
        ToUpload,
        ToUpdate
    }
}
