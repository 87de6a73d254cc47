namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.UI.Forms.Shared
{
    /// <summary>
    /// 001 imports this namespace (the DHL API 4 international parcel panel) and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
