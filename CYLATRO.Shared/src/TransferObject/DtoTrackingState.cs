namespace CYLATRO.Shared.TransferObject
{
    /// <summary>
    /// What has happened to a data transfer object since it was read.
    /// </summary>
    public enum DtoTrackingState
    {
        Unchanged
    }
}
