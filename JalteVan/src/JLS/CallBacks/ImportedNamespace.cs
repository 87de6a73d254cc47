namespace JalteVan.JLS.CallBacks
{
    /// <summary>
    /// JalteVan's own files import this namespace and use nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
