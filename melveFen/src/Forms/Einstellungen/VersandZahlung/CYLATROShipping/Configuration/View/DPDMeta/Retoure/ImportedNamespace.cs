namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.Retoure
{
    /// <summary>
    /// 001 imports this namespace (the DPD Meta settings panel) and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
