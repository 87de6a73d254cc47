namespace WMS.Controls
{
    /// <summary>What a touch prompt shows. Written from its caller: no file holds it.</summary>
    public enum ShowControl
    {
        cylatroError
    }
}
