namespace WMS.Views
{
    /// <summary>
    /// The background of an overlay dialog (BaseView.ShowOverlay): the normal dimmed view, black,
    /// or white without dimming.
    /// </summary>
    public enum ColorMode
    {
        Normal,
        Black,
        None
    }
}
