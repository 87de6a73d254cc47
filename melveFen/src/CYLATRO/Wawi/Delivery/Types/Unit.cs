namespace CYLATRO.Wawi.Delivery.Types
{
    /// <summary>
    /// The DHL business customer API 3 settings' view model names this type in an alias (<c>using Unit = …</c>) and uses
    /// nothing of it; no file holds it. This type lets the alias compile.
    /// </summary>
    internal static class Unit
    {
    }
}
