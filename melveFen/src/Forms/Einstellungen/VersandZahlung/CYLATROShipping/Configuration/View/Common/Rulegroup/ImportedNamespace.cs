namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Common.Rulegroup
{
    /// <summary>
    /// 001 imports this namespace (the ParcelOne settings panel) and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
