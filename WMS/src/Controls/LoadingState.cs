namespace WMS.Controls
{
    /// <summary>
    /// Where a list stands with its data: loading, loaded with rows, or loaded without any.
    /// </summary>
    public enum LoadingState
    {
        Loading,
        Loaded,
        NoData
    }
}
