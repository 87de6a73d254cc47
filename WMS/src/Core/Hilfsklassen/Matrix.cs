namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// The scan state the packing view sets after each packing (EazyShipping2.Pakete: ScanBlockierung = true once the scan field
    /// has the focus again).
    /// Written from its caller: no file holds it, and no file reads it.
    /// </summary>
    public static class Matrix
    {
        public static bool ScanBlockierung { get; set; }
    }
}
