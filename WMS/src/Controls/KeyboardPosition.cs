namespace WMS.Controls
{
    /// <summary>
    /// The edge of the screen where the on-screen keyboard of an input field opens.
    /// </summary>
    public enum KeyboardPosition
    {
        Bottom,
        Top
    }
}
