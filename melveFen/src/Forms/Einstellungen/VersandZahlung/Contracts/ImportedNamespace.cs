namespace melveFen.Forms.Einstellungen.VersandZahlung.Contracts
{
    /// <summary>
    /// 001 imports this namespace (the DHL returns panel) and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
