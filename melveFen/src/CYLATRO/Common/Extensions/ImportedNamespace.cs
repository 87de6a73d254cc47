namespace CYLATRO.Common.Extensions
{
    /// <summary>
    /// 001's GlsShipperAccountControl imports this namespace and uses nothing from it; this type lets the import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
