namespace melveFen.Controls.Forms
{
    /// <summary>
    /// 001 imports this namespace and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
