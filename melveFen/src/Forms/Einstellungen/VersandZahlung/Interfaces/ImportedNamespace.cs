namespace melveFen.Forms.Einstellungen.VersandZahlung.Interfaces
{
    /// <summary>
    /// 001 imports this namespace (the DPD Meta predict and international panels) and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
