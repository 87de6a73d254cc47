namespace WMS.Controls
{
    /// <summary>The buttons of a touch prompt. Written from its caller: no file holds it.</summary>
    public enum ButtonTypes
    {
        OK
    }
}
